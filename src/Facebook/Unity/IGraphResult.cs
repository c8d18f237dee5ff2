using System.Collections.Generic;
using UnityEngine;

namespace Facebook.Unity {

  /// <summary>
  /// Common interface for graph result dictionaries.
  /// </summary>
  public interface IGraphResult : IResult {

    /// <summary>
    /// Gets a list of dictionaries.
    /// </summary>
    /// <value>The result list.</value>
    IList<object> ResultList { get; }

    /// <summary>
    /// Gets a texture from a graph path that pulls down an image. /// 
    /// See https://developers.facebook.com/docs/graph-api for more info.
    /// </summary>
    /// <value>The texture.</value>
    Texture2D Texture { get; }

  }
}
