/*
 * Static wrappers that call an Android bridge class through Unity's Java interop; they work only
 * in an Android player. Each one takes the current activity from UnityPlayer and posts the bridge
 * call to the Android UI thread with runOnUiThread.
 */
using UnityEngine;

public class MobusiIncentSDKV2 : MonoBehaviour
{

	public MobusiIncentSDKV2 ()
	{
	}

	/// <summary>
	/// Passes SDKIncentMobusi.urlOffer, which stays null until SDKIncentMobusi.OFFER_RECEIVED has
	/// stored an offer.
	/// </summary>
	public static void OpenIncent ()
	{
		AndroidJavaClass player = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
		AndroidJavaObject currentActivity = player.GetStatic<AndroidJavaObject> ("currentActivity");

		AndroidJavaClass pluginClass = new AndroidJavaClass ("com.mobusi.sdkincentmobusi.MobusiUnityIncentBridge");
		currentActivity.Call ("runOnUiThread", new AndroidJavaRunnable (() => {
			pluginClass.CallStatic ("OpenOffer", currentActivity, SDKIncentMobusi.urlOffer);
		}));
	}

	/// <summary>
	/// The bridge receives the activity, a key string and the caller's id, in that order.
	/// reclaimRewards passes its zoneID the same way.
	/// </summary>
	public static void requestIncentWithid (string id)
	{
		AndroidJavaClass player = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
		AndroidJavaObject currentActivity = player.GetStatic<AndroidJavaObject> ("currentActivity");

		AndroidJavaClass pluginClass = new AndroidJavaClass ("com.mobusi.sdkincentmobusi.MobusiUnityIncentBridge");
		currentActivity.Call ("runOnUiThread", new AndroidJavaRunnable (() => {
			pluginClass.CallStatic ("GetOfferIncent", currentActivity, "YOUR_MOBUSI_API_KEY",id);
		}));
	}

	public static void reclaimRewards (string zoneID)
	{
		AndroidJavaClass player = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
		AndroidJavaObject currentActivity = player.GetStatic<AndroidJavaObject> ("currentActivity");

		AndroidJavaClass pluginClass = new AndroidJavaClass ("com.mobusi.sdkincentmobusi.MobusiUnityIncentBridge");
		currentActivity.Call ("runOnUiThread", new AndroidJavaRunnable (() => {
			pluginClass.CallStatic ("GetTokenIncent", currentActivity, "YOUR_MOBUSI_API_KEY", zoneID);
		}));
	}
}
