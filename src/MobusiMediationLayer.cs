/*
 * Picks and shows one ad per call by mediating between several ad SDKs, using weights fetched from
 * a remote service. getSDKSAndInit posts the app ID, and the returned list of SDK names drives
 * InitSDKs, which sets up each named SDK and connects its completion callbacks to analytics
 * events. GetMediation then posts a zone ID and stores the returned weighted ad table. If either
 * request fails, canned JSON from MobusiMediationLayerConstants is parsed instead. Show needs both
 * steps to have succeeded; it advances a stored session counter that runs 1 to 10 and walks the
 * table, handing each entry to DoShowAds until one displays.
 */
using UnityEngine;
using GoogleMobileAds.Api;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using MiniJSON;
using UnityEngine.Advertisements;

public class MobusiMediationLayer : MonoBehaviour {

	#region DELEGATES
	/// <summary>
	/// Raised at the end of InitSDKs with whether the SDK set is initialized.
	/// </summary>
	public delegate void MediationSDKInit (bool initialized);
	public MediationSDKInit OnMediationSDKInit;
	/// <summary>
	/// Raised only when a parsed mediation table has at least one entry, passing the zone ID from
	/// the last GetMediation call.
	/// </summary>
	public delegate void MediationAdsInit (bool initialized, string zone_id);
	public MediationAdsInit OnMediationAdsInit;
	/// <summary>
	/// Raised at the end of every Show that passes its precondition checks, whether or not an ad
	/// was displayed.
	/// </summary>
	public delegate void MediationAdsShow ();
	public MediationAdsShow OnMediationAdsShow;
	#endregion

	#region CONSTANTS
	private const string TAG = "MobusiMediationLayer:";
	/// <summary>
	/// A caller passes one of these as fake_type to GetMediation to choose the canned ad table used
	/// when the request fails; they equal MobusiMediationLayerConstants.MEDIATION_FAKE_*.
	/// </summary>
	private const int RESPONSE_INTER = 0;		//INTERSTITIAL
	private const int RESPONSE_BANNER = 1;		//BANNER
	private const int RESPONSE_VIDEO_INCENT = 2;		//VIDEO INCENTIVIZED
	private const int RESPONSE_VIDEO = 3;		//VIDEO
	#endregion

	#region VARIABLES
	private string MOBUSI_MEDIATION_URL = "http://apps.mobusi.com/sdk/service.php";
	private bool unityadsTesting = false;
	/// <summary>
	/// Set by InitSDKs after it walks sdksTable; together with initializedMediation it gates Show
	/// and IsInitiliazed.
	/// </summary>
	private bool initializedSDKGang = false;
	private bool initializedMediation = false;
	private bool loggable = false;
	/// <summary>
	/// Each element is a one-pair dictionary that maps an SDK name to a code string whose first
	/// digit is a weight and whose remaining characters are an ad type, e.g. {"AdMob":"51"}.
	/// </summary>
	private List<object> adsTable = new List<object> ();
	private List<object> sdksTable = new List<object> ();
	private string lastZoneID = string.Empty;
	private int fakeType = 0;
	/// <summary>
	/// Counter kept in PlayerPrefs across launches, which Show advances through 1..10 and compares
	/// against the running weight totals.
	/// </summary>
	private int sessions = 0;
	/// <summary>
	/// Set by Vungle's cached-ad event; DoShowAds plays no Vungle ad until it is true.
	/// </summary>
	private bool adsAvailableVungle = false;
	//ADCOLONY
	private bool adsIncentivizedAdColony = false;
	//VUNGLE
	private bool adsIncentivizedVungle = false;
	//ADMOB
	private BannerView AdMobBannerView;
	private InterstitialAd AdMobInterstitial;

	#endregion

	#region INIT METHODS
	/// <summary>
	/// Sets up each SDK named in sdksTable, matching names case-insensitively; an unknown name is
	/// skipped but still logged as initialized. It then reports through OnMediationSDKInit. If the
	/// set is already initialized, the loop is skipped but the callback still fires with true.
	/// </summary>
	void InitSDKs ()
	{
		if (!initializedSDKGang) {
			for (int i = 0; i < sdksTable.Count; i++) {
				switch (sdksTable [i].ToString ().ToLower ()) {
				case "adcolony":
					// These callbacks read adsIncentivizedAdColony, which DoShowAds sets just
					// before showing, to decide which analytics event to send.
					AdColony.OnVideoFinished = OnVideoFinished;
					AdColony.OnV4VCResult = OnV4VCResult;
					AdColony.OnAdAvailabilityChange = AdAvailabilityChangeDelegate;
					AdColony.Configure ("version:1.0,store:google",
						MobusiMediationLayerConstants.ANDROID_SDK_ADCOLONY_APP_ID,
						new string[]{ MobusiMediationLayerConstants.ANDROID_SDK_ADCOLONY_VIDEO_ID,
							MobusiMediationLayerConstants.ANDROID_SDK_ADCOLONY_INCENTIVIZED_ID
						});
					break;
				case "vungle":

					Vungle.init (
						MobusiMediationLayerConstants.ANDROID_SDK_VUNGLE_APP_ID,
						MobusiMediationLayerConstants.IOS_SDK_VUNGLE_APP_ID);
					

					Vungle.onCachedAdAvailableEvent += () => {
						adsAvailableVungle = true;
					};

					// DoShowAds sets adsIncentivizedVungle before each play, so this handler
					// reports the kind of ad that just ended.
					Vungle.onAdEndedEvent += () => {
						
						if (adsIncentivizedVungle) {
							FlurryManager.SendFlurryEventUnity (MobusiMediationLayerConstants.INCENTIVIZED_VUNGLE_WATCHED);
						} else {
							FlurryManager.SendFlurryEventUnity (MobusiMediationLayerConstants.VIDEO_VUNGLE_WATCHED);
						}
					};
					break;
				case "unityads":
					if (Advertisement.isSupported) {
						Advertisement.Initialize (MobusiMediationLayerConstants.ANDROID_SDK_UNITYADS_APP_ID, unityadsTesting);
					}
					break;
				case "admob":
					// AdMob and Mobusi need no setup here beyond preloading an interstitial, so
					// one is ready when Show picks them.
					RefreshAdMob ();
					break;
				case "mobusiads":
					RefreshMobusiAd ();
					break;
				}

				DebugLog (TAG + "SDK initialized " + sdksTable [i].ToString ());
			}
			initializedSDKGang = true;
			DebugLog (TAG + " SDK Gang init successfully");
		}
		if (OnMediationSDKInit != null) {
			OnMediationSDKInit (initializedSDKGang);
		}
	}

	/// <summary>
	/// Starts the SDK-list request. The result arrives later through the coroutine, so callers
	/// should wait for OnMediationSDKInit instead of calling Show at once. Clearing the flag first
	/// makes InitSDKs set up the SDKs again.
	/// </summary>
	public void getSDKSAndInit (string app_ID)
	{
		initializedSDKGang = false;

		WWWForm form = new WWWForm ();
		form.AddField ("getConfig", "1");
		form.AddField ("appId", app_ID);
		WWW www = new WWW (MOBUSI_MEDIATION_URL, form);
		StartCoroutine (WaitForRequestGetSDKS (www));

	}
	
	/// <summary>
	/// On any request error the built-in list of five SDKs is parsed instead, so the SDKs still get
	/// set up offline.
	/// </summary>
	IEnumerator WaitForRequestGetSDKS (WWW www)
	{
		yield return www;
		
		// check for errors
		if (www.error == null) {
			ParseSDKJSON (www.text);
		} else {
			ParseSDKJSON (MobusiMediationLayerConstants.MEDIATION_FAKE_SDKS);
		}
	}

	/// <summary>
	/// Expects {"status":"ok","data":[names]}. Any other status, or an empty list, leaves the SDKs
	/// unconfigured and does not raise OnMediationSDKInit.
	/// </summary>
	void ParseSDKJSON (string jsonString)
	{
		DebugLog (TAG + " " + jsonString);
		var responseObject = Json.Deserialize (jsonString) as Dictionary<string, object>;
		string status = (string)responseObject ["status"];
		if (status.Equals ("ok")) {
			sdksTable = (List<object>)responseObject ["data"];
			if (sdksTable.Count > 0) {
				DebugLog (TAG + " SDKs initialization OK");
				InitSDKs ();
			} else {
				DebugLog (TAG + " SDKs panel not configured");
			}
		} else {
			DebugLog (TAG + " SDKs initialization failed");	
		}
	}

	void RefreshAdMob ()
	{
		AdMobAds.instance.loadInterstitial (MobusiMediationLayerConstants.ANDROID_SDK_ADMOB_INTERSTITIAL);
	}

	/// <summary>
	/// Preloads only on Android and iOS players; in the editor and on other platforms the Mobusi
	/// interstitial is not loaded.
	/// </summary>
	void RefreshMobusiAd ()
	{
		if (Application.platform == RuntimePlatform.Android ||Application.platform == RuntimePlatform.IPhonePlayer) {
			MobusiAdSDK.LoadAd (MobusiMediationLayerConstants.ANDROID_SDK_MOBUSIADS_INTERSTITIAL_ZONE_ID, 0);
		}
	}


	/// <summary>
	/// Clears initializedMediation first, so Show refuses to run until the new table has arrived
	/// and been parsed. fake_type is kept only to pick the fallback table if the request fails.
	/// </summary>
	public void GetMediation (string zoneId, int fake_type)
	{
		initializedMediation = false;
		lastZoneID = zoneId;
		fakeType = fake_type;

		WWWForm form = new WWWForm ();
		form.AddField ("mkt", "MED_");
		form.AddField ("id_zone", zoneId);
		WWW www = new WWW (MOBUSI_MEDIATION_URL, form);
		StartCoroutine (WaitForRequestGetMediation (www));
	}


	private IEnumerator WaitForRequestGetMediation (WWW www)
	{
		yield return www;
		
		// check for errors
		if (www.error == null) {
			ParseMediationJSON (www.text);
		} else {
			// A fakeType outside 0..3 parses nothing, so mediation stays uninitialized.
			if (fakeType == RESPONSE_BANNER) {				
				ParseMediationJSON (MobusiMediationLayerConstants.MEDIATION_FAKE_ADS_BANNER);
			} else if (fakeType == RESPONSE_INTER) {				
				ParseMediationJSON (MobusiMediationLayerConstants.MEDIATION_FAKE_ADS_INTERSTITIAL);
			} else if (fakeType == RESPONSE_VIDEO_INCENT) {				
				ParseMediationJSON (MobusiMediationLayerConstants.MEDIATION_FAKE_ADS_VIDEO_INCENT);
			} else if (fakeType == RESPONSE_VIDEO) {				
				ParseMediationJSON (MobusiMediationLayerConstants.MEDIATION_FAKE_ADS_VIDEO);
			}
		}
	}

	/// <summary>
	/// Expects {"status":"ok","ads":[...]} and replaces the whole ad table. A non-ok status or an
	/// empty list leaves initializedMediation false.
	/// </summary>
	void ParseMediationJSON (string jsonString)
	{
		DebugLog (TAG + " " + jsonString);
		var responseObject = Json.Deserialize (jsonString) as Dictionary<string, object>;
		string status = (string)responseObject ["status"];
		if (status.Equals ("ok")) {
			adsTable = (List<object>)responseObject ["ads"];
			if (adsTable.Count > 0) {
				initializedMediation = true;
				DebugLog (TAG + " Mediation configuration OK");
				if (OnMediationAdsInit != null) {
					OnMediationAdsInit (initializedMediation, lastZoneID);
				}
			} else {
				DebugLog (TAG + " Mediation panel not configured");
			}
		} else {
			DebugLog (TAG + " Mediation configuration failed");	
		}
	}
	#endregion

	#region PUBLIC METHODS
	public void SetLoggable (bool loggable)
	{
		this.loggable = loggable;
	}

	public bool IsLoggable ()
	{
		return loggable;
	}

	/// <summary>
	/// True only after both the SDK list and a non-empty ad table have been parsed.
	/// </summary>
	public bool IsInitiliazed ()
	{
		return initializedSDKGang && initializedMediation;
	}

	/// <summary>
	/// Hides both banner kinds, whichever one DoShowAds showed.
	/// </summary>
	public void DestroyBanners ()
	{
		Debug.Log ("hide");
		AdMobAds.instance.hideBanner ();
		MobusiAdSDK.HideBanner (MobusiMediationLayerConstants.ANDROID_SDK_MOBUSIADS_BANNER_ZONE_ID);
	}
    
	/// <summary>
	/// Needs getSDKSAndInit and GetMediation to have completed. Each entry's first digit is a
	/// weight (0 counts as 10) added to a running total. DoShowAds shows the entry only if the
	/// session number is at most that total and the SDK has an ad ready. With the offline
	/// incentivized table (UnityAds 3, AdColony 4, Vungle 3), session 5 skips UnityAds (5&gt;3),
	/// tries AdColony (5&lt;=7), then Vungle (5&lt;=10). The total is not reset for the second
	/// pass, so every entry there is at least 11 and gets tried as a fallback.
	/// </summary>
	public void Show ()
	{
		if (!initializedSDKGang) {
			DebugLog (TAG + " you MUST call GetSDKS(app_id) method first");
			return;
		}
		if (!initializedMediation) {
			DebugLog (TAG + " you MUST call GetMediation(zone_id) method first");
			return;
		}

		// The counter wraps after 10, so stored values run 1..10 across app launches.
		sessions = PlayerPrefs.GetInt (MobusiMediationLayerConstants.PREFS_SESSIONS, 0);
		if (sessions >= 10) {
			sessions = 0;
		}
		sessions++;
		PlayerPrefs.SetInt (MobusiMediationLayerConstants.PREFS_SESSIONS, sessions);


		int total = 0;
		bool adsShowed = false;
			
		for (int j = 0; j < 2; j++) {
			if (!adsShowed) {
				for (int i = 0; i < adsTable.Count; i++) {
					if (!adsShowed) {
						Dictionary<string, object> item = (Dictionary<string, object>)adsTable [i];
						foreach (KeyValuePair<string, object> pair in item) {
							// A code shorter than two characters has no type part, so it is
							// skipped without adding weight.
							if (pair.Value.ToString ().Length >= 2) {
								DebugLog (TAG + "SDK+Type " + pair.Key + " " + pair.Value);
								int percent = int.Parse (pair.Value.ToString ().Substring (0, 1));
								if (percent == 0) {
									percent = 10;
								}
								total = total + percent;
								DebugLog (TAG + "Percent+Session " + total + " " + sessions);
								if (DoShowAds (total, pair.Key, pair.Value)) {
									DebugLog (TAG + "Ads showed " + pair.Key);
									adsShowed = true;
									// Leaves only the pair loop; the outer loops stop through
									// their adsShowed checks.
									break;
								}
							} else {
								DebugLog (TAG + " Skypping " + pair.Key);
							}
						}
					}
				}
			}
		}



		// Preloads the next AdMob and Mobusi interstitials after every Show, whether or not one
		// was shown.
		RefreshAdMob ();
		RefreshMobusiAd ();
		if (OnMediationAdsShow != null) {
			OnMediationAdsShow ();
		}

	}

	#endregion

	#region INTERNAL METHODS
	/// <summary>
	/// Returns true when an ad was started, or for the "empty" key, which fills the slot with
	/// nothing. Returns false when the session falls outside the weight total or the SDK has
	/// nothing ready, letting Show try the next entry. key is lowercased to match the JSON_AD_*
	/// names, and type is the code without its weight digit, e.g. "42" gives "2", incentivized.
	/// </summary>
	private bool DoShowAds (int percent, string key, object value)
	{
		string type = value.ToString ().Substring (1, value.ToString ().Length - 1);
		if (sessions <= percent) {
			switch (key.ToLower ()) {
			case MobusiMediationLayerConstants.JSON_EMPTY:
				return true;
			case MobusiMediationLayerConstants.JSON_AD_ADCOLONY:
				string zone = MobusiMediationLayerConstants.ANDROID_SDK_ADCOLONY_VIDEO_ID;
				string zone2 = MobusiMediationLayerConstants.ANDROID_SDK_ADCOLONY_INCENTIVIZED_ID;
				if (type.Contains (MobusiMediationLayerConstants.TYPE_VIDEO)) {
					if (AdColony.IsVideoAvailable (zone)) {
						adsIncentivizedAdColony = false;
						AdColony.ShowVideoAd (zone);
						return true;
					}
				} else if (type.Contains (MobusiMediationLayerConstants.TYPE_INCENTIVIZED)) {
					if (AdColony.IsVideoAvailable (zone2)) {
						adsIncentivizedAdColony = true;
						AdColony.ShowV4VC (false, zone2);
						return true;
					}
				}
				DebugLog (TAG + " AdColony not available");
				break;
			case MobusiMediationLayerConstants.JSON_AD_ADMOB:
				if (type.Contains (MobusiMediationLayerConstants.TYPE_BANNER)) {
					// A banner load counts as shown at once, with no availability check.
					AdMobAds.instance.loadBanner (MobusiMediationLayerConstants.ANDROID_SDK_ADMOB_BANNER);
					return true;
				} else if (type.Contains (MobusiMediationLayerConstants.TYPE_INTERSTITIAL)) {
					if (AdMobAds.instance.ads_interstitial_available_AdMob) {
						AdMobAds.instance.showInterstitial ();
						return true;
					}
				}
				DebugLog (TAG + " AdMob not available");
				break;
			case MobusiMediationLayerConstants.JSON_AD_MOBUSIADS:
				if (type.Contains (MobusiMediationLayerConstants.TYPE_BANNER)) {
					MobusiAdSDK.LoadAd (MobusiMediationLayerConstants.ANDROID_SDK_MOBUSIADS_BANNER_ZONE_ID, MobusiMediationLayerConstants.MOBUSIADS_ANDROID_BANNER_POSITON);
					return true;
				} else if (type.Contains (MobusiMediationLayerConstants.TYPE_INTERSTITIAL)) {					
					MobusiAdSDK.showMobusiAd (MobusiMediationLayerConstants.ANDROID_SDK_MOBUSIADS_INTERSTITIAL_ZONE_ID);
					return true;
				}
				DebugLog (TAG + " MobusiAds not available");
				break;
			case MobusiMediationLayerConstants.JSON_AD_UNITYADS:
				if (type.Contains (MobusiMediationLayerConstants.TYPE_VIDEO)) {
					if (Advertisement.IsReady()) {
						

						// Only a finished view is reported; failed and skipped results send
						// nothing.
						Advertisement.Show ("defaultZone", new ShowOptions {
							resultCallback = result => {
								switch (result) {
								case ShowResult.Finished:
									FlurryManager.SendFlurryEventUnity (MobusiMediationLayerConstants.VIDEO_UNITYADS_WATCHED);
									break;
								case ShowResult.Failed:
									break;
								case ShowResult.Skipped:
									break;
								}
							}
						});
						return true;
					}
				} else if (type.Contains (MobusiMediationLayerConstants.TYPE_INCENTIVIZED)) {
					if (Advertisement.IsReady ()) {
						Advertisement.Show ("rewardedVideoZone", new ShowOptions {
							resultCallback = result => {
								switch (result) {
								case ShowResult.Finished:
									FlurryManager.SendFlurryEventUnity (MobusiMediationLayerConstants.INCENTIVIZED_UNITYADS_WATCHED);
									break;
								case ShowResult.Failed:
									break;
								case ShowResult.Skipped:
									break;
								}
							}
						});
						return true;
					}
				}
				DebugLog (TAG + " UnityAds not available");
				break;
			case MobusiMediationLayerConstants.JSON_AD_VUNGLE:
				// Both Vungle types depend on the cached-ad flag. The incentivized flag is set
				// before playing so onAdEndedEvent reports the right event.
				if (adsAvailableVungle) {
					if (type.Contains (MobusiMediationLayerConstants.TYPE_VIDEO)) {
						adsIncentivizedVungle = false;
						Vungle.playAd (false, string.Empty, 6);
						return true;
					} else if (type.Contains (MobusiMediationLayerConstants.TYPE_INCENTIVIZED)) {
						adsIncentivizedVungle = true;
						Vungle.playAdIncentivized (true, string.Empty, 6);
						return true;
					}
				}
				DebugLog (TAG + " Vungle not available");
				break;
			}
		}
		return false;
	}

	#endregion

	#region UTILS
	/// <summary>
	/// Writes only after SetLoggable(true) has been called.
	/// </summary>
	private void DebugLog (string message)
	{
		if (loggable) {
			Debug.Log (TAG + " " + message);
		}
	}
	#endregion

	#region CALLBACKS
	/// <summary>
	/// Reports a plain AdColony video only. Incentivized plays are skipped here because
	/// OnV4VCResult reports them, and only when the reward succeeded.
	/// </summary>
	private void OnVideoFinished (bool ad_was_shown)
	{
		if (!adsIncentivizedAdColony) {
			FlurryManager.SendFlurryEventUnity (MobusiMediationLayerConstants.VIDEO_ADCOLONY_WATCHED);
		}
	}

	private void OnV4VCResult (bool success, string name, int amount)
	{
		if (success) {
			FlurryManager.SendFlurryEventUnity (MobusiMediationLayerConstants.INCENTIVIZED_ADCOLONY_WATCHED);
		}
	}

	private void AdAvailabilityChangeDelegate (bool available, string zone_id)
	{
	}
	#endregion
}
