namespace GoogleMobileAds.Api
{
    /// <summary>
    /// This is the interface for an IAP result object.
    /// </summary>
    public interface IInAppPurchaseResult
    {
       string ProductId
       {
           get;
       }

       /// <summary>
       /// Completes the purchase of the product named by ProductId.
       /// </summary>
       void FinishPurchase ();
    }
}
