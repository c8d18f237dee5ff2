/*
 * Boot scene: sets the Scene preference to "Title", initializes the Soomla store with
 * SoomlaAssets, records a no-ads purchase as Purchased = 1, and loads TitleMenu after three
 * seconds.
 */
using UnityEngine;
using Soomla.Store;

public class Splash : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
		PlayerPrefs.SetString ("Scene", "Title");
		SoomlaStore.Initialize (new SoomlaAssets ());
		StoreEvents.OnItemPurchased += OnItemPurchased;
		Invoke ("LoadScene", 3f);
	}

	static void OnItemPurchased (PurchasableVirtualItem item, string payload)
	{
		if (item.ItemId == SoomlaAssets.NO_ADS_LIFETIME_PRODUCT_ID)
			PlayerPrefs.SetInt ("Purchased", 1);
	}

	void LoadScene ()
	{
		Application.LoadLevel ("TitleMenu");
	}
}
