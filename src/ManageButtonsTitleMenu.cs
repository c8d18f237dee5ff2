/*
 * Runs the title and character-selection screens. Unity UI buttons call pressedButton with a
 * string name, and a switch on that name toggles canvases, sends analytics events, requests or
 * shows mediated ads and loads the Gameplay scene. Start picks the title or selection canvas from
 * the saved "Scene" preference, fills in pack prices from the store catalog and hides the overlay
 * canvases, and Update then redraws the crucifix balance every frame. Rewards move through delayed
 * Invoke chains: closing the reward alert, buying a pack or leaving the daily bonus schedules
 * UnlockedCharacters, which spends the balance on the next locked character. The static flags
 * showDailyBonus and showAwesome are never cleared here, so each of those screens is offered at
 * most once while the app runs.
 */
using UnityEngine;
using UnityEngine.UI;
using Soomla.Store;
using Soomla;

public class ManageButtonsTitleMenu : MonoBehaviour
{
		public GameObject CanvasTitle;
		public GameObject CanvasSelection;
		public GameObject CanvasSettings;
		public GameObject CanvasCredits;
		public GameObject CanvasCrosses;
		public GameObject CanvasAlertIncent;
		public GameObject CanvasAlertIncentPostback;
		public GameObject CanvasShop;
		public GameObject CanvasUnlockedCharacter;
		public GameObject CanvasDailyBonus;
		public GameObject CanvasDailyBonusWin;
		public GameObject CanvasDailyBonusLoose;
		public GameObject CanvasAwesome;
		/// <summary>
		/// Selection-screen character entries. Each must have children named "Lock" and "Light",
		/// because FindChild looks them up by name. Caroline is never locked.
		/// </summary>
		public GameObject Caroline;
		public GameObject Anna;
		public GameObject Toby;
		public GameObject Jim;
		/// <summary>
		/// Price labels for the three currency packs, filled in once in Start from the store
		/// catalog.
		/// </summary>
		public Text Crucifixes_50;
		public Text Crucifixes_150;
		public Text Crucifixes_300;
		public AudioSource backgroundSound;
		/// <summary>
		/// Java-side handles created at the end of Start. The current Unity activity is passed to
		/// the plugin object held in gcmMobusi.
		/// </summary>
		AndroidJavaClass unityPlayer;
		AndroidJavaObject activity;
		AndroidJavaObject gcmMobusi;
		/// <summary>
		/// Static, so they keep their value across Application.LoadLevel. Each is set when the
		/// daily-bonus or Jim screen is shown, which limits that screen to one showing per run.
		/// </summary>
		public static bool showDailyBonus = false;
		public static bool showAwesome = false;
		/// <summary>
		/// pressedButtonIncent records that the player picked an incentive offer, so the next focus
		/// loss counts as leaving to complete it. app records which offer was picked (true for the
		/// download, false for the video) and decides the reward size.
		/// </summary>
		bool pressedButtonIncent = false;
		bool app = false;
		/// <summary>
		/// Start finds this by name, so the scene must contain an object named MobusiMediationLayer
		/// that carries this component.
		/// </summary>
		MobusiMediationLayer mobusiMediationLayer;

		void Start ()
		{
				FlurryManager.setTesting (false);
				FlurryManager.LoginFlurryUnity ("YOUR_FLURRY_API_KEY");

				// The three handlers are wired before getSDKSAndInit is called, so they are
				// already in place for any notification the init raises.
				mobusiMediationLayer = GameObject.Find ("MobusiMediationLayer").GetComponent<MobusiMediationLayer> ();
				mobusiMediationLayer.SetLoggable (false);
				mobusiMediationLayer.OnMediationSDKInit = OnMediationSDKInit;
				mobusiMediationLayer.OnMediationAdsInit = OnMediationAdsInit;
				mobusiMediationLayer.OnMediationAdsShow = OnMediationAdsShow;
				mobusiMediationLayer.getSDKSAndInit (MobusiMediationLayerConstants.APP_ID);
				GameServicesScript.login ();

				// Scene defaults to "Title". "Menu" means go straight back to character selection
				// with banners removed. Any other value leaves both canvases as they are set in
				// the scene.
				if (PlayerPrefs.GetString ("Scene", "Title") == "Title") {
						CanvasTitle.SetActive (true);
						CanvasSelection.SetActive (false);
						FlurryManager.SendFlurryEventUnity ("Title_Show");
				} else if (PlayerPrefs.GetString ("Scene", "Title") == "Menu") {
						CanvasTitle.SetActive (false);
						CanvasSelection.SetActive (true);
						mobusiMediationLayer.DestroyBanners ();
				}
				// Packs are matched by display name, and each matched pack must be bought with
				// market money or the cast throws. The localized price-and-currency string is used
				// when present; otherwise the raw Price is formatted with two decimals, e.g. 1.5
				// becomes "1.50" with no currency sign.
				string price = string.Empty;
				foreach (VirtualCurrencyPack vcp in Soomla.Store.StoreInfo.CurrencyPacks) {
						switch (vcp.Name) {
						case "50 Crucifixes":
								price = ((PurchaseWithMarket)vcp.PurchaseType).MarketItem.MarketPriceAndCurrency;
								if (string.IsNullOrEmpty (price)) {
										price = ((PurchaseWithMarket)vcp.PurchaseType).MarketItem.Price.ToString ("0.00");
								}

								Crucifixes_50.text = string.Empty + price;
								break;
						case "150 Crucifixes":
								price = ((PurchaseWithMarket)vcp.PurchaseType).MarketItem.MarketPriceAndCurrency;
								if (string.IsNullOrEmpty (price)) {
										price = ((PurchaseWithMarket)vcp.PurchaseType).MarketItem.Price.ToString ("0.00");
								}

								Crucifixes_150.text = string.Empty + price;
								break;
						case "300 Crucifixes":
								price = ((PurchaseWithMarket)vcp.PurchaseType).MarketItem.MarketPriceAndCurrency;
								if (string.IsNullOrEmpty (price)) {
										price = ((PurchaseWithMarket)vcp.PurchaseType).MarketItem.Price.ToString ("0.00");
								}

								Crucifixes_300.text = string.Empty + price;
								break;
						}
				}

				// Every overlay starts hidden regardless of its state in the scene. The
				// daily-bonus canvas and its win and lose panels are not touched here.
				CanvasSettings.SetActive (false);
				CanvasCredits.SetActive (false);
				CanvasCrosses.SetActive (false);
				CanvasAlertIncent.SetActive (false);
				CanvasAlertIncentPostback.SetActive (false);
				CanvasShop.SetActive (false);
				CanvasUnlockedCharacter.SetActive (false);
				CanvasAwesome.SetActive (false);

				// Currencies[0] is treated as the crucifix currency throughout this class. Update
				// also refreshes this same label every frame.
				CanvasSelection.transform.FindChild ("BoxScore").FindChild ("Numbers").gameObject.GetComponent<Text> ().text = string.Empty + StoreInventory.GetItemBalance (StoreInfo.Currencies [0].ItemId);
				// Sound defaults to 1 (on). Only the speaker button that matches the stored
				// setting stays visible.
				if (PlayerPrefs.GetInt ("Sound", 1) == 1) {
						CanvasSettings.transform.FindChild ("Btn_SpeakerOn").gameObject.SetActive (true);
						CanvasSettings.transform.FindChild ("Btn_SpeakerOff").gameObject.SetActive (false);
				} else {
						CanvasSettings.transform.FindChild ("Btn_SpeakerOn").gameObject.SetActive (false);
						CanvasSettings.transform.FindChild ("Btn_SpeakerOff").gameObject.SetActive (true);
				}

				CheckUnlockCharacter ();

				// The same id is passed to reclaimRewards in OnApplicationFocus.
				MobusiIncentSDKV2.requestIncentWithid ("YOUR_INCENT_APP_ID");
				pressedButtonIncent = false;
				app = false;

				// The Java bridge only works in the Android player. The plugin's init receives a
				// name and a server address.
				unityPlayer = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
				activity = unityPlayer.GetStatic<AndroidJavaObject> ("currentActivity");
				gcmMobusi = new AndroidJavaObject ("com.mobusi.gcmunityplugin.GCMMobusi", activity);
				gcmMobusi.Call ("init", new object[]{
					"The-Exorcism",
					"http://rtb16.impresionesweb.com/apps/push/keepRegistration.php"
				});
		}

		/// <summary>
		/// When the mediation SDK is ready, this requests the title banner only if the title screen
		/// is the one showing. Otherwise it resets Scene to "Title", so the next load of this scene
		/// opens on the title unless Scene is set to "Menu" again.
		/// </summary>
		private void OnMediationSDKInit (bool initialized)
		{
				if (PlayerPrefs.GetString ("Scene", "Title") == "Title")
						mobusiMediationLayer.GetMediation (GlobalGame.ID_TITLE, MobusiMediationLayerConstants.MEDIATION_FAKE_BANNER);
				else
						PlayerPrefs.SetString ("Scene", "Title");
		}

		/// <summary>
		/// Shows an ad only while Purchased is 0 and only for the title or Jim zone. The
		/// daily-bonus and free-crucifix zones are shown from the SpinAgain and Video buttons
		/// instead.
		/// </summary>
		private void OnMediationAdsInit (bool initialized, string zone_id)
		{
				if (PlayerPrefs.GetInt ("Purchased", 0) == 0) {
						if (zone_id.Equals (GlobalGame.ID_TITLE) || zone_id.Equals (GlobalGame.ID_AWESOME_JIM)) {
								mobusiMediationLayer.Show ();
						}
				}
		}

		private void OnMediationAdsShow ()
		{
		}

		/// <summary>
		/// Hides the Lock of each character whose UnlockedCharacter flag is 1. It never shows a
		/// lock, so locked characters keep the lock set in the scene.
		/// </summary>
		private void CheckUnlockCharacter ()
		{
				if (PlayerPrefs.GetInt ("UnlockedCharacterAnna", 0) == 1) {
						Anna.transform.FindChild ("Lock").gameObject.SetActive (false);
				}
				if (PlayerPrefs.GetInt ("UnlockedCharacterToby", 0) == 1) {
						Toby.transform.FindChild ("Lock").gameObject.SetActive (false);
				}
				if (PlayerPrefs.GetInt ("UnlockedCharacterJim", 0) == 1) {
						Jim.transform.FindChild ("Lock").gameObject.SetActive (false);
				}
		}

		/// <summary>
		/// Run through Invoke 1.5 s after the Start button requests the daily-bonus ad.
		/// </summary>
		private void ShowDailyBonus ()
		{
				CanvasDailyBonus.SetActive (true);
		}

		/// <summary>
		/// Looks the label up with two FindChild calls every frame, so balances changed by
		/// purchases or rewards show up without an explicit refresh.
		/// </summary>
		void Update ()
		{
				CanvasSelection.transform.FindChild ("BoxScore").FindChild ("Numbers").gameObject.GetComponent<Text> ().text = string.Empty + StoreInventory.GetItemBalance (StoreInfo.Currencies [0].ItemId);
		}

		/// <summary>
		/// Buys the no-ads item only on Android or iOS, and only while its balance is below 1, so
		/// tapping again after the purchase does nothing.
		/// </summary>
		void StoreOperation ()
		{
				if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer) {
           			if (StoreInventory.GetItemBalance(SoomlaAssets.NO_ADS_LTVG.ItemId) < 1)
					StoreInventory.BuyItem(SoomlaAssets.NO_ADS_LTVG.ItemId);
				}
		}


		/// <summary>
		/// Rewards are reclaimed on every focus loss. If the incentive alert is open and Download
		/// or Video was pressed, leaving the app counts as going to the offer. The alert is then
		/// swapped for the reward postback, which Invoke runs on a later frame rather than inside
		/// this callback.
		/// </summary>
		void OnApplicationFocus (bool focusStatus)
		{
				if (!focusStatus) {
						MobusiIncentSDKV2.reclaimRewards ("YOUR_INCENT_APP_ID");
						if (CanvasAlertIncent.activeSelf && pressedButtonIncent) {
								CanvasAlertIncent.SetActive (false);
								Invoke ("ShowAlertIncentPostback", 0.0001f);
						}
				}
		}

		/// <summary>
		/// Unlocks at most one character per call. It tests Anna, then Toby, then Jim, takes the
		/// first still-locked one whose price the balance covers, and deducts that price. For
		/// example, with Anna already unlocked and enough for Toby, Toby is unlocked and paid for;
		/// Jim needs a later call.
		/// </summary>
		void UnlockedCharacters ()
		{
				string nameCharacter = string.Empty;
				int priceCharacter = 0;
				bool unlocked = false;

				// Each branch stores the flag before the deduction below, so a repeated call
				// cannot unlock or charge for the same character twice.
				if (StoreInventory.GetItemBalance (StoreInfo.Currencies [0].ItemId) >= GlobalGame.CRUCIFIXES_ANNA && PlayerPrefs.GetInt ("UnlockedCharacterAnna", 0) == 0) {
						nameCharacter = "Anna";
						priceCharacter = GlobalGame.CRUCIFIXES_ANNA;
						PlayerPrefs.SetInt ("UnlockedCharacterAnna", 1);
						unlocked = true;
						Anna.transform.FindChild ("Lock").gameObject.SetActive (false);
				} else if (StoreInventory.GetItemBalance (StoreInfo.Currencies [0].ItemId) >= GlobalGame.CRUCIFIXES_TOBY && PlayerPrefs.GetInt ("UnlockedCharacterToby", 0) == 0) {
						nameCharacter = "Toby";
						priceCharacter = GlobalGame.CRUCIFIXES_TOBY;
						PlayerPrefs.SetInt ("UnlockedCharacterToby", 1);
						unlocked = true;
						Toby.transform.FindChild ("Lock").gameObject.SetActive (false);
				} else if (StoreInventory.GetItemBalance (StoreInfo.Currencies [0].ItemId) >= GlobalGame.CRUCIFIXES_JIM && PlayerPrefs.GetInt ("UnlockedCharacterJim", 0) == 0) {
						nameCharacter = "Jim";
						priceCharacter = GlobalGame.CRUCIFIXES_JIM;
						PlayerPrefs.SetInt ("UnlockedCharacterJim", 1);
						unlocked = true;
						Jim.transform.FindChild ("Lock").gameObject.SetActive (false);
				}

				if (unlocked) {
						SoundController.Static.PlayFX ("unlock");
						// The sprite is loaded from Resources/Images/Selection/<name>, so each
						// character needs a sprite with exactly that name.
						CanvasUnlockedCharacter.transform.FindChild ("Character").gameObject.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Images/Selection/" + nameCharacter);
						CanvasUnlockedCharacter.transform.FindChild ("NameCharacter").gameObject.GetComponent<Text> ().text = string.Empty + nameCharacter;
						CanvasUnlockedCharacter.SetActive (true);
						// Subtracts the price by giving a negative amount of the currency.
						StoreInventory.GiveItem (StoreInfo.Currencies [0].ItemId, -priceCharacter);
				}
		}

		/// <summary>
		/// Single entry point for every UI button. name is the string set on the button's click
		/// event; unknown names match no case and do nothing.
		/// </summary>
		public void pressedButton (string name)
		{
				switch (name) {
				case "Start":
						SoundController.Static.PlayFX ("start");

						// Start chooses the first of four routes that applies. The first is the
						// daily bonus, shown once per run to players who have played before and
						// are due one. Next is Jim's free-play screen while free plays remain.
						// Next is a one-time relock of Jim when the count is exactly 0. Otherwise
						// it goes straight to selection.
						if (PlayerPrefs.GetInt ("PlayedTimes", 0) > 0 && GlobalGame.CheckDailyBonus () && !showDailyBonus) {
								CanvasTitle.transform.FindChild ("Cross").GetComponent<AudioSource> ().enabled = false;
								showDailyBonus = true;
								mobusiMediationLayer.DestroyBanners ();
								mobusiMediationLayer.GetMediation (GlobalGame.ID_DAILY_BONUS, MobusiMediationLayerConstants.MEDIATION_FAKE_VIDEO_INCENT);
								FlurryManager.SendFlurryEventUnity ("DailyBonus_Show");
								Invoke ("ShowDailyBonus", 1.5f);
						} else if (PlayerPrefs.GetInt ("PlayedTimesJim", GlobalGame.PLAY_FREE_JIM) > 0 && !showAwesome) {
								mobusiMediationLayer.DestroyBanners ();
								mobusiMediationLayer.GetMediation (GlobalGame.ID_AWESOME_JIM, MobusiMediationLayerConstants.MEDIATION_FAKE_BANNER);
								CanvasTitle.transform.FindChild ("Cross").GetComponent<AudioSource> ().enabled = false;
								backgroundSound.GetComponent<AudioSource> ().clip = Resources.Load<AudioClip> ("Sounds/JimAwesome");
								backgroundSound.Play ();
								showAwesome = true;
								CanvasAwesome.transform.FindChild ("TextNumGames").GetComponent<Text> ().text = string.Empty + PlayerPrefs.GetInt ("PlayedTimesJim", GlobalGame.PLAY_FREE_JIM);
								CanvasAwesome.SetActive (true);
								PlayerPrefs.SetInt ("PlayedTimesJim", PlayerPrefs.GetInt ("PlayedTimesJim", GlobalGame.PLAY_FREE_JIM) - 1);
								// Jim stays unlocked for free while free plays last, whatever his
								// crucifix price.
								PlayerPrefs.SetInt ("UnlockedCharacterJim", 1);
						} else if (PlayerPrefs.GetInt ("PlayedTimesJim", GlobalGame.PLAY_FREE_JIM) == 0) {
								mobusiMediationLayer.DestroyBanners ();
								PlayerPrefs.SetInt ("PlayedTimesJim", PlayerPrefs.GetInt ("PlayedTimesJim", GlobalGame.PLAY_FREE_JIM) - 1);
								PlayerPrefs.SetInt ("UnlockedCharacterJim", 0);
								Jim.transform.FindChild ("Lock").gameObject.SetActive (true);
								CanvasSelection.SetActive (true);
						} else {
								mobusiMediationLayer.DestroyBanners ();
								CanvasTitle.SetActive (false);
								CanvasSelection.SetActive (true);
						}
						break;
				case "Caroline":
						// Caroline needs no unlock check. The chosen name is stored in PlayerAnim
						// before Gameplay loads.
						FlurryManager.SendFlurryEventUnity ("Menu_Character_" + name + "_Click");
						Caroline.transform.FindChild ("Light").gameObject.SetActive (true);
						PlayerPrefs.SetString ("PlayerAnim", name);
						SoundController.Static.PlayFX ("start");
						Application.LoadLevel ("Gameplay");
						break;
				case "Anna":
				case "Toby":
				case "Jim":
						// A character counts as unlocked when its stored flag is above 0. Pressing
						// a locked character opens the shop instead.
						if (PlayerPrefs.GetInt ("UnlockedCharacter" + name, 0) > 0) {
								GameObject character = null;
								if (name == "Anna")
										character = Anna;
								else if (name == "Toby")
										character = Toby;
								else if (name == "Jim")
										character = Jim;
								
								FlurryManager.SendFlurryEventUnity ("Menu_Character_" + name + "_Click");
								character.transform.FindChild ("Light").gameObject.SetActive (true);
								PlayerPrefs.SetString ("PlayerAnim", name);
								SoundController.Static.PlayFX ("start");
								Application.LoadLevel ("Gameplay");
						} else {
								SoundController.Static.PlayFX ("golpe1");
								FlurryManager.SendFlurryEventUnity ("Menu_Store_Show");
								CanvasShop.SetActive (true);
						}
						break;
				// The speaker buttons swap places. Pressing On turns sound off by pausing the
				// AudioListener and saving 0; SpeakerOff reverses both.
				case "SpeakerOn":
						SoundController.Static.PlayFX ("select2");
						CanvasSettings.transform.FindChild ("Btn_SpeakerOn").gameObject.SetActive (false);
						CanvasSettings.transform.FindChild ("Btn_SpeakerOff").gameObject.SetActive (true);
						PlayerPrefs.SetInt ("Sound", 0);
						AudioListener.pause = true;
						break;
				case "SpeakerOff":
						SoundController.Static.PlayFX ("select2");
						CanvasSettings.transform.FindChild ("Btn_SpeakerOn").gameObject.SetActive (true);
						CanvasSettings.transform.FindChild ("Btn_SpeakerOff").gameObject.SetActive (false);
						PlayerPrefs.SetInt ("Sound", 1);
						AudioListener.pause = false;
						break;
				case "Credits":
						SoundController.Static.PlayFX ("select2");
						FlurryManager.SendFlurryEventUnity ("Menu_Credits_Show");
						CanvasCredits.SetActive (true);
						break;
				case "CloseCredits":
						SoundController.Static.PlayFX ("select1");
						CanvasCredits.SetActive (false);
						break;
				case "Leaderboard":
						SoundController.Static.PlayFX ("select2");
						GameServicesScript.showLeaderBoard ();
						break;
				case "Achievements":
						SoundController.Static.PlayFX ("select2");
						GameServicesScript.showAchievements ();
						break;
				case "NoAds":
						SoundController.Static.PlayFX ("select2");
						StoreOperation ();
						break;
				case "Restore":
						SoundController.Static.PlayFX ("select2");
						SoomlaStore.RestoreTransactions ();
						break;
				// Returns to the title and requests the title banner again, the same way Start
				// does on its title path.
				case "Back":
						SoundController.Static.PlayFX ("select1");
						CanvasTitle.SetActive (true);
						CanvasSelection.SetActive (false);
						CanvasSettings.SetActive (false);
						mobusiMediationLayer.DestroyBanners ();
						mobusiMediationLayer.GetMediation (GlobalGame.ID_TITLE, MobusiMediationLayerConstants.MEDIATION_FAKE_BANNER);
						FlurryManager.SendFlurryEventUnity ("Title_Show");
						break;
				case "Settings":
						SoundController.Static.PlayFX ("select2");
						CanvasSettings.SetActive (true);
						break;
				case "Close":
						SoundController.Static.PlayFX ("select1");
						CanvasSettings.SetActive (false);
						break;
				case "Crosses":
						SoundController.Static.PlayFX ("select2");
						// The free-crucifix offer appears only when there is internet access. The
						// No Ads button is hidden once Purchased is 1.
						if (GlobalGame.CheckInternetAcces ()) {
								CanvasCrosses.transform.FindChild ("Book").FindChild ("Btn_FreeCrucifixes").gameObject.SetActive (true);
						} else {
								CanvasCrosses.transform.FindChild ("Book").FindChild ("Btn_FreeCrucifixes").gameObject.SetActive (false);
						}

						if (PlayerPrefs.GetInt ("Purchased", 0) == 1) {
								CanvasCrosses.transform.FindChild ("Book").FindChild ("Btn_NoAds").gameObject.SetActive (false);
						} else {
								CanvasCrosses.transform.FindChild ("Book").FindChild ("Btn_NoAds").gameObject.SetActive (true);
						}
						CanvasCrosses.SetActive (true);
						break;
				// Requests the video zone, which the Video button later shows. The alert is filled
				// with the current offer's icon and name taken from SDKIncentMobusi's static
				// fields.
				case "FreeCrucifixes":
						SoundController.Static.PlayFX ("select2");
						mobusiMediationLayer.DestroyBanners ();
						mobusiMediationLayer.GetMediation (GlobalGame.ID_FREE_CRUCIFIXES, MobusiMediationLayerConstants.MEDIATION_FAKE_VIDEO_INCENT);
						CanvasAlertIncent.transform.FindChild ("Btn_Download").FindChild ("Image").gameObject.GetComponent<Image> ().sprite = SDKIncentMobusi.spriteIcon;
						CanvasAlertIncent.transform.FindChild ("Btn_Download").FindChild ("Name").gameObject.GetComponent<Text> ().text = SDKIncentMobusi.nameOffer;
						CanvasAlertIncent.SetActive (true);
						FlurryManager.SendFlurryEventUnity ("Incent_Freecrucifixes_Show");
						break;
				// Download and Video set app, which picks the reward size, and set
				// pressedButtonIncent so the next focus loss shows the postback.
				case "Download":
						SoundController.Static.PlayFX ("select2");
						app = true;
						pressedButtonIncent = true;
						FlurryManager.SendFlurryEventUnity ("Incent_Freecrucifixes_App_Click");
						MobusiIncentSDKV2.OpenIncent ();
						break;			
				case "Video":
						SoundController.Static.PlayFX ("select2");
						app = false;
						pressedButtonIncent = true;
						mobusiMediationLayer.Show ();
						FlurryManager.SendFlurryEventUnity ("Incent_Freecrucifixes_Video_Click");
						break;
				case "Play":
						SoundController.Static.PlayFX ("select2");
						CanvasCrosses.SetActive (false);
						break;
				case "CloseAlertIncent":
						SoundController.Static.PlayFX ("select1");
						CanvasAlertIncent.SetActive (false);
						break;
				case "CloseAlertIncentPostback":
						SoundController.Static.PlayFX ("select1");
						CanvasAlertIncentPostback.SetActive (false);
						// Tries an unlock 1 s later, after incNum has added the reward crucifixes.
						Invoke ("UnlockedCharacters", 1f);
						break;

				case "CloseShop":
						SoundController.Static.PlayFX ("select1");
						CanvasShop.SetActive (false);
						break;
				case "CloseUnlockedCharacter":
						SoundController.Static.PlayFX ("select1");
						CanvasUnlockedCharacter.SetActive (false);
						break;
				case "LetsGo":
						// Jim's free-play confirmation starts the game as Jim directly, without
						// checking his unlock flag.
						FlurryManager.SendFlurryEventUnity ("Menu_Character_Jim_Click");
						PlayerPrefs.SetString ("PlayerAnim", "Jim");
						SoundController.Static.PlayFX ("start");
						mobusiMediationLayer.DestroyBanners ();
						Application.LoadLevel ("Gameplay");
						break;

				case "BackDailyBonus":
						SoundController.Static.PlayFX ("select1");

						CanvasDailyBonusWin.SetActive (false);
						CanvasDailyBonusLoose.SetActive (false);
						CanvasDailyBonus.SetActive (false);

						// Applies the same Jim routes as the Start button, because the daily bonus
						// took Start's turn. An unlock is then tried 0.5 s later with the balance
						// the bonus left.
						if (PlayerPrefs.GetInt ("PlayedTimesJim", GlobalGame.PLAY_FREE_JIM) > 0 && !showAwesome) {
								mobusiMediationLayer.DestroyBanners ();
								mobusiMediationLayer.GetMediation (GlobalGame.ID_AWESOME_JIM, MobusiMediationLayerConstants.MEDIATION_FAKE_BANNER);
								backgroundSound.GetComponent<AudioSource> ().clip = Resources.Load<AudioClip> ("Sounds/JimAwesome");
								backgroundSound.Play ();
								showAwesome = true;
								CanvasAwesome.transform.FindChild ("TextNumGames").GetComponent<Text> ().text = string.Empty + PlayerPrefs.GetInt ("PlayedTimesJim", GlobalGame.PLAY_FREE_JIM);
								CanvasAwesome.SetActive (true);
								PlayerPrefs.SetInt ("PlayedTimesJim", PlayerPrefs.GetInt ("PlayedTimesJim", GlobalGame.PLAY_FREE_JIM) - 1);
								PlayerPrefs.SetInt ("UnlockedCharacterJim", 1);
						} else if (PlayerPrefs.GetInt ("PlayedTimesJim", GlobalGame.PLAY_FREE_JIM) == 0) {
								PlayerPrefs.SetInt ("PlayedTimesJim", PlayerPrefs.GetInt ("PlayedTimesJim", GlobalGame.PLAY_FREE_JIM) - 1);
								PlayerPrefs.SetInt ("UnlockedCharacterJim", 0);
								Jim.transform.FindChild ("Lock").gameObject.SetActive (true);
								CanvasSelection.SetActive (true);
						} else {
								CanvasTitle.SetActive (false);
								CanvasSelection.SetActive (true);
						}
						Invoke ("UnlockedCharacters", 0.5f);
						break;

				case "SpinAgain":
						SoundController.Static.PlayFX ("select2");
			
						// Shows the loaded ad, then brings back the wheel panel and calls Restart
						// on the Wheel for another spin.
						mobusiMediationLayer.Show ();

						CanvasDailyBonusWin.SetActive (false);
						CanvasDailyBonusLoose.SetActive (false);
						CanvasDailyBonus.SetActive (true);
						CanvasDailyBonus.transform.FindChild ("Wheel").gameObject.GetComponent<Wheel> ().Restart ();
						FlurryManager.SendFlurryEventUnity ("DailyBonus_SpinAgain_Click");
						break;
				}
		}

		/// <summary>
		/// Buys the item "pack" plus the count, e.g. 150 buys "pack150". Off-device nothing is
		/// bought, but an unlock is still tried 1 s later.
		/// </summary>
		public void shopCrucifixes (int numCrucifixes)
		{
				SoundController.Static.PlayFX ("unlock");
				
				if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer) {
						StoreInventory.BuyItem ("pack" + numCrucifixes);
						FlurryManager.SendFlurryEventUnity ("Purchase_Pack" + numCrucifixes + "_Click");
				}
				Invoke ("UnlockedCharacters", 1f);
		}

		void ShowAlertIncentPostback ()
		{
				// Clearing the flag stops later focus changes from reopening this alert. The
				// balance shown is the one before the reward; incNum counts it up.
				pressedButtonIncent = false;
				string numCrucifixes = string.Empty;
				if (app)
						numCrucifixes = string.Empty + GlobalGame.CRUCIFIXES_INCENT_APP;
				else
						numCrucifixes = string.Empty + GlobalGame.CRUCIFIXES_INCENT_VIDEO;
				CanvasAlertIncentPostback.transform.FindChild ("NumCrucifixes").gameObject.GetComponent<Text> ().text = numCrucifixes;
				CanvasAlertIncentPostback.transform.FindChild ("BoxScore").FindChild ("Numbers").gameObject.GetComponent<Text> ().text = string.Empty + StoreInventory.GetItemBalance (StoreInfo.Currencies [0].ItemId);
				CanvasAlertIncentPostback.SetActive (true);
				Invoke ("CounterCrosses", 0.4f);
		}

		/// <summary>
		/// Adds the reward one crucifix at a time every 0.25 s; e.g. 10 gives ticks from 0.25 to
		/// 2.5 s, and the close button appears after the last tick, at 2.85 s.
		/// </summary>
		void CounterCrosses ()
		{
				int numCrucifixes = 0;
				if (app)
						numCrucifixes = GlobalGame.CRUCIFIXES_INCENT_APP;
				else
						numCrucifixes = GlobalGame.CRUCIFIXES_INCENT_VIDEO;

				// A reward of zero or less schedules neither ticks nor the close button.
				for (int i = 1; i <= numCrucifixes; i++) {
						Invoke ("incNum", i * 0.25f);
						if (i == numCrucifixes) {
								Invoke ("ShowCloseButtonAlertIncentPostback", i * 0.25f + 0.35f);
						}
				}
		}

		void incNum ()
		{
				SoundController.Static.PlayFX ("sumarcruces");
				// Each tick shows the balance plus 1 and then grants 1, so the label and the
				// stored balance agree after every tick.
				CanvasAlertIncentPostback.transform.FindChild ("BoxScore").FindChild ("Numbers").gameObject.GetComponent<Text> ().text = string.Empty + (StoreInventory.GetItemBalance (StoreInfo.Currencies [0].ItemId) + 1);
				StoreInventory.GiveItem (StoreInfo.Currencies [0].ItemId, 1);
		}

		void ShowCloseButtonAlertIncentPostback ()
		{
				CanvasAlertIncentPostback.transform.FindChild ("Btn_Close").gameObject.SetActive (true);
		}
}
