// Stand-in for the Unity Ads SDK (UnityEngine.Advertisements): no ad is ready unless a test sets
// Host.AdsReady; each call logs a line.
using System;

namespace UnityEngine.Advertisements
{
	public enum ShowResult
	{
		Failed,
		Skipped,
		Finished
	}

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement
	{
		public static bool isSupported { get { return Application.platform == RuntimePlatform.Android; } }

		public static void Initialize (string appId, bool testMode)
		{
			Debug.Log ("[ads] UnityAds initialize " + appId);
		}

		public static bool IsReady ()
		{
			return Host.AdsReady;
		}

		public static void Show (string zoneId, ShowOptions options)
		{
			Debug.Log ("[ads] UnityAds show " + zoneId);
			options.resultCallback (ShowResult.Finished);
		}
	}
}
