namespace Facebook.Unity {
  /// </summary>
  /// The Facebook delegate. Called on FacebookMonoBehaviour recieving a 
  /// callback url (in the case of the web build)/ after the Facebook SDK 
  /// sends a JSON response to the game (in the cases of iOS / Android)
  /// <typeparam name="T"></typeparam> the dictionary containing the populated
  /// data sent back.
  public delegate void FacebookDelegate<T>(T result)
    where T : IResult;
}
