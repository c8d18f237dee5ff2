namespace Facebook.Unity {

  /// </summary>
  /// Delegate that is called when the Facebook SDK has finished initialization.
  public delegate void InitDelegate();
}
