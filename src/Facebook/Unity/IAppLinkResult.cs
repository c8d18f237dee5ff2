using System.Collections.Generic;
using UnityEngine;

namespace Facebook.Unity {

  /// <summary>
  /// Common interface for app link dictionaries.
  /// </summary>
  public interface IAppLinkResult : IResult {
    /// <summary>
    /// Gets the target url.
    /// </summary>
    /// <value>The url.</value>
    string Url { get; }

    /// <summary>
    /// Gets the target url.
    /// </summary>
    /// <value>The url.</value>
    string TargetUrl { get; }

    /// <summary>
    /// Gets a ref for this app link as passed by the Facebook SDK.
    /// </summary>
    /// <value>The reference.</value>
    string Ref { get; }

    /// <summary>
    /// Gets a map of extras from the Facebook SDK.
    /// </summary>
    /// <value>The extras.</value>
    IDictionary<string, object> Extras { get; }
  }
}
