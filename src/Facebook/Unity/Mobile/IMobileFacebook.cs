/*
 * Extends IFacebook with a settable ShareDialogMode and with app invite and deferred app link
 * requests that report through FacebookDelegate callbacks.
 */
namespace Facebook.Unity.Mobile {
  using System;
  using System.Security.Cryptography;
  using UnityEngine;

  internal interface IMobileFacebook : IFacebook {
    ShareDialogMode ShareDialogMode { get; set; }

    void AppInvite(
      Uri appLinkUrl,
      Uri previewImageUrl,
      FacebookDelegate<IAppInviteResult> callback);

    void FetchDeferredAppLink(FacebookDelegate<IAppLinkResult> callback);
  }
}
