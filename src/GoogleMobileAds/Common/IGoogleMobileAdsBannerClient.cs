namespace GoogleMobileAds.Common
{
    using GoogleMobileAds.Api;
    using UnityEngine;

    // This interface defines the necessary operations to take to show banner ad.
    internal interface IGoogleMobileAdsBannerClient
    {
        /// <summary>
        /// Operations on one banner view: create it with ad unit, size and position, load an ad,
        /// then show, hide or destroy it.
        /// </summary>
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        void LoadAd(AdRequest request);

        void ShowBannerView();

        void HideBannerView();

        void DestroyBannerView();
    }
}
