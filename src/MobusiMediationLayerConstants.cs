/*
 * Holds the configuration that MobusiMediationLayer reads: app and zone IDs for each SDK,
 * analytics event names, the lowercase SDK keys and one-digit type codes used to decode mediation
 * tables, and canned JSON responses used when the mediation service can't be reached. The ID
 * fields are static strings with placeholder values to be filled in for each app. The codes and
 * fallback tables are constants that the layer's parsing depends on.
 */
using UnityEngine;

public class MobusiMediationLayerConstants
{
	//MOBUSI ADS : https://www.mobusi.com/studio/

	public static string APP_ID = "8"; //TEST ID (DO NOT MODIFY IT)

	//AdColony : https://adcolony.com/

	public static string ANDROID_SDK_VUNGLE_APP_ID = "YOUR_VUNGLE_APP_ID";
	/// <summary>
	/// Passed to AdColony.Configure in InitSDKs along with the video and incentivized zone IDs
	/// below, which DoShowAds also uses to check whether an ad is ready.
	/// </summary>
	public static string ANDROID_SDK_ADCOLONY_APP_ID = "YOUR_ADCOLONY_APP_ID";
	public static string ANDROID_SDK_ADCOLONY_VIDEO_ID = "YOUR_ADCOLONY_VIDEO_ZONE_ID";
	public static string ANDROID_SDK_ADCOLONY_INCENTIVIZED_ID = "YOUR_ADCOLONY_INCENTIVIZED_ZONE_ID";
	//UnityAds : http://unityads.unity3d.com/
	public static string ANDROID_SDK_UNITYADS_APP_ID = "YOUR_UNITYADS_GAME_ID";
	//MobusiAds : https://www.mobusi.com/studio/
	public static string ANDROID_SDK_MOBUSIADS_BANNER_ZONE_ID = "YOUR_MOBUSIADS_BANNER_ZONE_ID";
	public static string ANDROID_SDK_MOBUSIADS_INTERSTITIAL_ZONE_ID = "YOUR_MOBUSIADS_INTERSTITIAL_ZONE_ID";
	//AdMob : https://www.google.com/admob
	public static string ANDROID_SDK_ADMOB_BANNER = "YOUR_ADMOB_ANDROID_BANNER_UNIT_ID";
	public static string ANDROID_SDK_ADMOB_INTERSTITIAL = "YOUR_ADMOB_ANDROID_INTERSTITIAL_UNIT_ID";

	//AdColony
	public static string IOS_SDK_VUNGLE_APP_ID = string.Empty;
	public static string IOS_SDK_ADCOLONY_APP_ID = string.Empty;
	public static string IOS_SDK_ADCOLONY_VIDEO_ID = string.Empty;
	public static string IOS_SDK_ADCOLONY_INCENTIVIZED_ID = string.Empty;
	//UnityAds
	public static string IOS_SDK_UNITYADS_APP_ID = string.Empty;
	//MobusiAds
	public static string IOS_SDK_MOBUSIADS_BANNER_ZONE_ID = string.Empty;
	public static string IOS_SDK_MOBUSIADS_INTERSTITIAL_ZONE_ID = string.Empty;
	//Admob
	public static string IOS_SDK_ADMOB_BANNER = "YOUR_ADMOB_IOS_BANNER_UNIT_ID";
	public static string IOS_SDK_ADMOB_INTERSTITIAL = "YOUR_ADMOB_IOS_INTERSTITIAL_UNIT_ID";

	/// <summary>
	/// The position the layer passes to MobusiAdSDK.LoadAd when showing a Mobusi banner.
	/// </summary>
	public const int MOBUSIADS_ANDROID_BANNER_POSITON = 5;
	public const int MOBUSIADS_IOS_BANNER_POSITON = 5;

	public static string MEDIATION_APP_ID_TEST = "8";
	public static string MEDIATION_ZONE_ID_TEST = "10";

	/// <summary>
	/// Event names sent through FlurryManager when a video or incentivized ad from the named SDK
	/// completes.
	/// </summary>
	public const string INCENTIVIZED_ADCOLONY_WATCHED = "INCENTIVIZED_ADCOLONY_WATCHED";
	public const string VIDEO_ADCOLONY_WATCHED = "VIDEO_ADCOLONY_WATCHED";
	public const string INCENTIVIZED_VUNGLE_WATCHED = "INCENTIVIZED_VUNGLE_WATCHED";
	public const string VIDEO_VUNGLE_WATCHED = "VIDEO_VUNGLE_WATCHED";
	public const string INCENTIVIZED_UNITYADS_WATCHED = "INCENTIVIZED_UNITYADS_WATCHED";
	public const string VIDEO_UNITYADS_WATCHED = "VIDEO_UNITYADS_WATCHED";

	/// <summary>
	/// Lowercase because DoShowAds lowercases the JSON key before matching; "empty" marks a slot
	/// that shows nothing yet still ends the search.
	/// </summary>
	public const string JSON_EMPTY = "empty";
	public const string JSON_AD_ADCOLONY = "adcolony";
	public const string JSON_AD_ADMOB = "admob";
	public const string JSON_AD_MOBUSIADS = "mobusiads";
	public const string JSON_AD_UNITYADS = "unityads";
	public const string JSON_AD_VUNGLE = "vungle";
	/// <summary>
	/// Each type code is the part of an ad code after the weight digit, e.g. "51" means weight 5,
	/// interstitial.
	/// </summary>
	public const string TYPE_BANNER = "0";
	public const string TYPE_INTERSTITIAL = "1";
	public const string TYPE_INCENTIVIZED = "2";
	public const string TYPE_VIDEO = "3";
	/// <summary>
	/// Same values as the layer's RESPONSE_* constants; pass one as fake_type to GetMediation to
	/// choose the fallback table.
	/// </summary>
	public const int MEDIATION_FAKE_INTERSTITIAL = 0;
	public const int MEDIATION_FAKE_BANNER = 1;
	public const int MEDIATION_FAKE_VIDEO_INCENT = 2;
	public const int MEDIATION_FAKE_VIDEO = 3;

	/// <summary>
	/// PlayerPrefs key for the session counter that Show cycles through 1..10.
	/// </summary>
	public const string PREFS_SESSIONS = "PREFS_SESSIONS";

	/// <summary>
	/// The offline SDK list and ad tables the layer parses when a request fails.
	/// </summary>
	public const string MEDIATION_FAKE_SDKS = "{\"status\":\"ok\",\"data\":[\"UnityAds\",\"AdColony\",\"MobusiAds\",\"Vungle\",\"AdMob\"]}";
	/// <summary>
	/// In the banner and interstitial fallbacks both SDKs weigh 5, so sessions 1..5 try MobusiAds
	/// first and sessions 6..10 go to AdMob. The video tables weigh 3, 4 and 3, which also sum to
	/// 10.
	/// </summary>
	public const string MEDIATION_FAKE_ADS_BANNER = "{\"status\":\"ok\",\"ads\":[{\"MobusiAds\":\"50\"},{\"AdMob\":\"50\"}]}";
	public const string MEDIATION_FAKE_ADS_INTERSTITIAL = "{\"status\":\"ok\",\"ads\":[{\"MobusiAds\":\"51\"},{\"AdMob\":\"51\"}]}";
	public const string MEDIATION_FAKE_ADS_VIDEO_INCENT = "{\"status\":\"ok\",\"ads\":[{\"UnityAds\":\"32\"},{\"AdColony\":\"42\"},{\"Vungle\":\"32\"}]}";
	public const string MEDIATION_FAKE_ADS_VIDEO = "{\"status\":\"ok\",\"ads\":[{\"UnityAds\":\"33\"},{\"AdColony\":\"43\"},{\"Vungle\":\"33\"}]}";

}
