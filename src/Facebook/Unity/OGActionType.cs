namespace Facebook.Unity {
  /// <summary>
  /// Open graph action type of an app request.
  /// </summary>
  public enum OGActionType
  {
    /// <summary>
    /// SEND is value 0, so it is the action of an unset OGActionType.
    /// </summary>
    SEND,
    ASKFOR,
    TURN
  }
}
