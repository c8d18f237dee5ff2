using UnityEngine;

namespace Facebook.Unity {
  /// <summary>
  /// Result interface for group creation
  /// </summary>
  public interface IGroupCreateResult : IResult {

    /// <summary>
    /// The id of the new group.
    /// </summary>
    /// <value>The group id.</value>
    string GroupId { get; }
  }
}
