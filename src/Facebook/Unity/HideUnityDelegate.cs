namespace Facebook.Unity {

  /// </summary>
  /// Called when the Unity SDK needs Unity to decide whether or not to hide
  /// the game. This is only for the web build right now where we need to 
  /// pause the game. <param name="isUnityShown"> true if the game is to be 
  /// shown, false if game should be hidden or paused
  public delegate void HideUnityDelegate(bool isUnityShown);
}
