using Facebook.Unity;

namespace Facebook.Unity {   
  /// <summary>
  /// Defines the mode of a share dialog
  /// </summary>
  public enum ShareDialogMode
  {
    /// <summary>
    /// AUTOMATIC is value 0, so it is the mode of an unset ShareDialogMode.
    /// </summary>
    AUTOMATIC,
    NATIVE,
    WEB,
    FEED
  }
}
