// Stand-in for the Flurry analytics plug-in: each call logs a line.
using UnityEngine;

public static class FlurryManager
{
	public static void setTesting (bool testing)
	{
	}

	public static void LoginFlurryUnity (string apiKey)
	{
		Debug.Log ("[analytics] session " + apiKey);
	}

	public static void SendFlurryEventUnity (string eventName)
	{
		Debug.Log ("[analytics] " + eventName);
	}
}
