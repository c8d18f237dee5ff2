using System.Collections.Generic;
using UnityEngine;

namespace Facebook.Unity {

  /// <summary>
  /// Common interface for reply objects.
  /// </summary>
  public interface IResult {

    /// <summary>
    /// Gets an error descripion, or null if no error occured.
    /// </summary>
    string Error { get; }

    /// <summary>
    /// The dictionary of parsed results.
    /// </summary>
    IDictionary<string, object> ResultDictionary { get; }

    /// <summary>
    /// Gets the raw result from the Facebook SDK. Unity only.
    /// </summary>
    string RawResult { get; }

    /// <summary>
    /// Gets a boolean indicating whether the batch was cancelled.
    /// </summary>
    bool Cancelled { get; }

  }
}
