namespace Facebook.Unity {
  /// <summary>
  /// Common interface for the login result.
  /// </summary>
  public interface ILoginResult : IResult {

    /// <summary>
    /// The access token data.
    /// </summary>
    AccessToken AccessToken { get; }

  }
}
