using UnityEngine;

namespace Facebook.Unity {
  /// <summary>
  /// Result interface for sharing
  /// </summary>
  public interface IShareResult : IResult {

    /// <summary>
    /// Gets the post id.
    /// </summary>
    /// <value>The post identifier.</value>
    string PostId { get; }
  }
}
