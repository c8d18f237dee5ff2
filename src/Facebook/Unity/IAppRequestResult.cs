using System.Collections.Generic;
using UnityEngine;

namespace Facebook.Unity {

  /// <summary>
  /// Result interface for app requests
  /// </summary>
  public interface IAppRequestResult : IResult {

    /// <summary>
    /// Gets the request id.
    /// </summary>
    /// <value>The request identifier.</value>
    string RequestID { get; }

    /// <summary>
    /// Gets the to enumerable.
    /// </summary>
    /// <value>The request to parameter.</value>
    IEnumerable<string> To { get; }
  }
}
