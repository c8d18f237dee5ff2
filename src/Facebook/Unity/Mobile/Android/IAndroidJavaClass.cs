/*
 * Abstracts static method calls by name, either returning a typed value or void.
 */
namespace Facebook.Unity.Mobile.Android {
  using UnityEngine;

  internal interface IAndroidJavaClass {
    T CallStatic<T>(string methodName);

    void CallStatic(string methodName, params object[] args);
  }
}
