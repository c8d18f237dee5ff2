/*
 * Takes offer and token messages as strings and keeps the offer in static fields that other
 * classes, such as MobusiIncentSDKV2, read. It downloads the offer's icon and turns rising token
 * counts into store currency through Soomla.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Soomla.Store;


public class SDKIncentMobusi : MonoBehaviour
{
	public static string urlOffer = null;
	public static string nameOffer;
	public static string imageOffer=null;
	public static Sprite spriteIcon;
	public GameObject AppDownload;

	private char separator = '#';

	enum DataPos
	{
		URL,
		IMAGE,
		NAME}

	;


	public void OFFER_RECEIVED (String message)
	{

		// The parts follow DataPos order, so "u#i#n" gives URL u, image i and name n. A message
		// with fewer than three parts throws at the log line.
		String[] parts = message.Split (separator);
		Debug.Log ("DATA: " + parts [0] + " " + parts [1] + " " + parts [2]);
		//Set local variables:
		urlOffer = parts [(int)DataPos.URL];
		nameOffer = parts [(int)DataPos.NAME];
		imageOffer = parts [(int)DataPos.IMAGE];

		LoadImage ();
		if (!urlOffer.Equals (String.Empty)) {
			AppDownload.SetActive(true);	

		}else 
		AppDownload.SetActive(false);
	}



	public void TOKEN_RECEIVED (String num)
	{
		//Remember all incent got by user.
		int crossIncent = PlayerPrefs.GetInt ("CrossIncent", 0);
		// CrossIncent keeps the highest count seen, so only an increase pays, at 5 per unit.
		// Example: with 2 stored and num 5, the code stores 5 and gives 15 of the first currency.
		if (crossIncent < int.Parse(num)) {
			PlayerPrefs.SetInt ("CrossIncent", int.Parse(num)); 
	
			StoreInventory.GiveItem (StoreInfo.Currencies [0].ItemId, (int.Parse (num) - crossIncent)* 5);
		}
	}


	public void LoadImage()
	{
		StartCoroutine (RealLoadImage ());
	}

	IEnumerator RealLoadImage()
	{
		//Use this when using WWW class
		WWW imageURLWWW = new WWW (imageOffer);

		//Wait for the download
		yield return imageURLWWW;  

		//IMAGES
		Texture2D texture = imageURLWWW.texture;
		// A failed download yields no texture, so spriteIcon keeps its earlier value. Otherwise
		// the sprite covers the whole texture with a centered pivot.
		if (texture != null) {
			spriteIcon =  Sprite.Create (texture, new Rect (0, 0,    texture.width, texture.height), new Vector2 (0.5f, 0.5f));
		}
		yield return null;
	}

}
