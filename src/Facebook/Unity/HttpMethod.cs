namespace Facebook.Unity {
  /// <summary>
  /// HTTP method used for graph requests.
  /// </summary>
  public enum HttpMethod
  {
    /// <summary>
    /// GET is value 0, so it is the method of an unset HttpMethod.
    /// </summary>
    GET,
    POST,
    DELETE
  }
}
