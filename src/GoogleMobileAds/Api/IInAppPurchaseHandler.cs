namespace GoogleMobileAds.Api
{
    /// <summary>
    /// This is the interface that defines the broker object for services requests to the game
    /// and encapsulate object interaction with the native Android or iOS client.
    /// </summary>
    public interface IInAppPurchaseHandler
    {
       /// <summary>
       /// The Android public key.
       /// </summary>
       string AndroidPublicKey
       {
           get;
       }

       /// <summary>
       /// Called when a purchase completes. IsValidPurchase decides per sku whether a purchase is
       /// accepted.
       /// </summary>
       void OnInAppPurchaseFinished(IInAppPurchaseResult result);
       
       bool IsValidPurchase (string sku);
    }
}
