namespace GoogleMobileAds.Common
{
  using GoogleMobileAds.Api;

  /// <summary>
  /// This interface defines the callback methods expected to be triggered from IGoogleMobileAdsClient.
  /// </summary>
  internal interface IInAppPurchaseListener
  {
      /// <summary>
      /// These mirror OnInAppPurchaseFinished and IsValidPurchase of IInAppPurchaseHandler.
      /// </summary>
      void FireOnInAppPurchaseFinished(IInAppPurchaseResult result);

      bool FireIsValidPurchase (string sku);
  }
}
