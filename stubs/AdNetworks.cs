// Stand-ins for the ad networks' Unity plug-ins (AdColony, Vungle, MobusiAds, AdMob and Google
// Mobile Ads): no ad is ready unless a test sets Host.AdsReady (Vungle never caches one); each load or show logs a line.
using System;
using UnityEngine;

public static class AdColony
{
	public static Action<bool> OnVideoFinished;
	public static Action<bool, string, int> OnV4VCResult;
	public static Action<bool, string> OnAdAvailabilityChange;

	public static void Configure (string appVersion, string appId, string[] zoneIds)
	{
		Debug.Log ("[ads] AdColony configure " + appId);
	}

	public static bool IsVideoAvailable (string zoneId)
	{
		return Host.AdsReady;
	}

	public static void ShowVideoAd (string zoneId)
	{
		Debug.Log ("[ads] AdColony video " + zoneId);
		// No video plays here: OnVideoFinished(true) is raised at once, whereas the AdColony
		// plug-in raises it only after the ad closes.
		OnVideoFinished (true);
	}

	public static void ShowV4VC (bool popup, string zoneId)
	{
		Debug.Log ("[ads] AdColony rewarded video " + zoneId);
		OnV4VCResult (true, string.Empty, 1);
	}
}

public static class Vungle
{
	public static event Action onCachedAdAvailableEvent;
	public static event Action onAdEndedEvent;

	public static void init (string androidAppId, string iosAppId)
	{
		Debug.Log ("[ads] Vungle init " + androidAppId);
	}

	public static void playAd (bool incentivized, string user, int orientation)
	{
		Debug.Log ("[ads] Vungle video");
		// onAdEndedEvent fires at once with no ad shown, whereas Vungle raises it when the ad
		// ends.
		onAdEndedEvent ();
	}

	public static void playAdIncentivized (bool incentivized, string user, int orientation)
	{
		Debug.Log ("[ads] Vungle rewarded video");
		onAdEndedEvent ();
	}
}

public static class MobusiAdSDK
{
	public static void LoadAd (string zoneId, int position)
	{
		Debug.Log ("[ads] MobusiAds load " + zoneId + " at " + position);
	}

	public static void showMobusiAd (string zoneId)
	{
		Debug.Log ("[ads] MobusiAds show " + zoneId);
	}

	public static void HideBanner (string zoneId)
	{
		Debug.Log ("[ads] MobusiAds hide banner " + zoneId);
	}
}

public class AdMobAds
{
	public static AdMobAds instance = new AdMobAds ();

	public bool ads_interstitial_available_AdMob { get { return Host.AdsReady; } }

	public void loadInterstitial (string adUnitId)
	{
		Debug.Log ("[ads] AdMob load interstitial " + adUnitId);
	}

	public void showInterstitial ()
	{
		Debug.Log ("[ads] AdMob show interstitial");
	}

	public void loadBanner (string adUnitId)
	{
		Debug.Log ("[ads] AdMob banner " + adUnitId);
	}

	public void hideBanner ()
	{
		Debug.Log ("[ads] AdMob hide banner");
	}
}

namespace GoogleMobileAds.Api
{
	public class BannerView
	{
	}

	public class InterstitialAd
	{
	}

	public class AdSize
	{
	}

	public class AdRequest
	{
	}
}
