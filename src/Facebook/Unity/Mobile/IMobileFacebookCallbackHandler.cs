/*
 * Adds string-message completion handlers for app invites and deferred app link fetches.
 */
namespace Facebook.Unity.Mobile {
  using UnityEngine;

  internal interface IMobileFacebookCallbackHandler : IFacebookCallbackHandler {
    void OnAppInviteComplete(string message);

    void OnFetchDeferredAppLinkComplete(string message);
  }
}
