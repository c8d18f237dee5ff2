/*
 * Handles the button presses on the gameplay screen's panels: a reward offer panel, the panel that
 * counts out its reward, a daily bonus wheel, an unlocked-character notice, a no-ads purchase and
 * a return to the title menu. pressedButton picks the action from the button's name string. The
 * "Download" and "Video" choices set the app and pressedButtonIncent fields. When the application
 * later loses focus with the offer panel still open, OnApplicationFocus hides that panel and
 * schedules ShowAlertIncentPostback. Through CounterCrosses and incNum, that panel then adds one
 * unit of the first store currency per tick before the close button appears.
 */
using UnityEngine;
using UnityEngine.UI;
using Soomla;
using Soomla.Store;

public class ManageButtonsGameplay : MonoBehaviour
{

		public GameObject CanvasUnlockedCharacter;

		public GameObject CanvasAlertIncent;
		public GameObject CanvasAlertIncentPostback;

		public GameObject CanvasDailyBonus;
		public GameObject CanvasDailyBonusWin;
		public GameObject CanvasDailyBonusLoose;

		public GameObject gameController;

		/// <summary>
		/// Set by "Download" or "Video" and cleared in ShowAlertIncentPostback; OnApplicationFocus
		/// schedules the reward display only while this is true.
		/// </summary>
		private bool pressedButtonIncent = false;
		/// <summary>
		/// True after "Download" and false after "Video". It selects which GlobalGame reward amount
		/// ShowAlertIncentPostback and CounterCrosses use, so both must read the same value.
		/// </summary>
		private bool app;

		/// <summary>
		/// Looked up again from the GameController component in each case that uses it; it is not
		/// cached in Start.
		/// </summary>
		private MobusiMediationLayer mobusiMediationLayer;

		// Use this for initialization
		void Start ()
		{
				MobusiIncentSDKV2.requestIncentWithid ("YOUR_INCENT_ID");

				pressedButtonIncent = false;
				
				CanvasAlertIncent.SetActive (false);
				CanvasAlertIncentPostback.SetActive (false);

				CanvasDailyBonus.SetActive (false);
				CanvasDailyBonusWin.SetActive (false);
				CanvasDailyBonusLoose.SetActive (false);
		}

		/// <summary>
		/// Only on Android or iPhone, and only while the no-ads item's balance is below 1, it
		/// starts a purchase of that item and logs the click; otherwise it does nothing.
		/// </summary>
		void StoreOperation ()
		{
				if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer) {
						if (StoreInventory.GetItemBalance (SoomlaAssets.NO_ADS_LTVG.ItemId) < 1) {
								StoreInventory.BuyItem (SoomlaAssets.NO_ADS_LTVG.ItemId);
								FlurryManager.SendFlurryEventUnity ("Purchase_NoAds_Click");
						}
				}
		}
	
		void OnApplicationFocus (bool focusStatus)
		{
				
				if (focusStatus == false) {
						
						MobusiIncentSDKV2.reclaimRewards ("YOUR_INCENT_ID");
						
						// The reward display needs the offer panel to be open and a prior
						// "Download" or "Video" press, so losing focus without either changes
						// nothing visible.
						if ((CanvasAlertIncent.activeSelf == true) && (pressedButtonIncent == true)) {
								CanvasAlertIncent.SetActive (false);
								// Invoke by method name with a tiny delay runs
								// ShowAlertIncentPostback on a later frame instead of inside the
								// focus callback.
								Invoke ("ShowAlertIncentPostback", 0.0001f);
						}
				}
		}

		public void pressedButton (string name)
		{
				// A name that matches no case falls through the switch with no effect.
				switch (name) {
				//Alert Incent
				case "FreeCrucifixes":		
						SoundController.Static.PlayFX ("select2");
						mobusiMediationLayer = gameController.GetComponent<GameController> ().mobusiMediationLayer;
						mobusiMediationLayer.DestroyBanners ();
						mobusiMediationLayer.GetMediation (GlobalGame.ID_FREE_CRUCIFIXES, MobusiMediationLayerConstants.MEDIATION_FAKE_VIDEO_INCENT);
						// Copies the offer icon and name from static SDKIncentMobusi fields into
						// the download button before the panel is shown.
						CanvasAlertIncent.transform.FindChild ("Btn_Download").FindChild ("Image").GetComponent<Image> ().sprite = SDKIncentMobusi.spriteIcon;
						CanvasAlertIncent.transform.FindChild ("Btn_Download").FindChild ("Name").GetComponent<Text> ().text = SDKIncentMobusi.nameOffer;
						CanvasAlertIncent.SetActive (true);
						FlurryManager.SendFlurryEventUnity ("Incent_Freecrucifixes_Show");
						break;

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
						mobusiMediationLayer = gameController.GetComponent<GameController> ().mobusiMediationLayer;
						mobusiMediationLayer.Show ();
						FlurryManager.SendFlurryEventUnity ("Incent_Freecrucifixes_Video_Click");
						break;
				
				
				case "NoAds":
						SoundController.Static.PlayFX ("select2");
						StoreOperation ();
						break;


				case "Play":
						SoundController.Static.PlayFX ("select2");
						PlayerPrefs.SetString ("Scene", "Menu");
						mobusiMediationLayer = gameController.GetComponent<GameController> ().mobusiMediationLayer;
						mobusiMediationLayer.DestroyBanners ();
						Application.LoadLevel ("TitleMenu");
						break;

				case "CloseUnlockedCharacter":
						SoundController.Static.PlayFX ("select1");	
						CanvasUnlockedCharacter.SetActive (false);
						break;


				case "CloseAlertIncent":
						SoundController.Static.PlayFX ("select1");	
						CanvasAlertIncent.SetActive (false);
						break;

				case "CloseAlertIncentPostback":
						SoundController.Static.PlayFX ("select1");	
						CanvasAlertIncentPostback.SetActive (false);
						mobusiMediationLayer = gameController.GetComponent<GameController> ().mobusiMediationLayer;
						mobusiMediationLayer.DestroyBanners ();
						gameController.GetComponent<GameController> ().UnlockedCharacters ();
						break;


				case "BackDailyBonus":
						SoundController.Static.PlayFX ("select1");
						PlayerPrefs.SetString ("Scene", "Menu");
						CanvasDailyBonusWin.SetActive (false);
						CanvasDailyBonusLoose.SetActive (false);
						CanvasDailyBonus.SetActive (false);
		
						// The score text reads as the current balance of the first store currency,
						// a slash, and GameController's crossesNextUnlock, for example "7/10".
						gameController.GetComponent<GameController> ().CanvasScore.transform.FindChild ("Book").FindChild ("BoxRound").FindChild ("Unlock").GetComponent<Text> ().text = StoreInventory.GetItemBalance (Soomla.Store.StoreInfo.Currencies [0].ItemId) + "/" + gameController.GetComponent<GameController> ().crossesNextUnlock;
						gameController.GetComponent<GameController> ().UnlockedCharacters ();
			break;

				case "SpinAgain":
			SoundController.Static.PlayFX ("select2");
						
						mobusiMediationLayer = gameController.GetComponent<GameController> ().mobusiMediationLayer;
						mobusiMediationLayer.Show ();
						

			CanvasDailyBonusWin.SetActive (false);
						CanvasDailyBonusLoose.SetActive (false);
			CanvasDailyBonus.SetActive (true);
						// Restarts the Wheel component on the panel's "Wheel" child so another
						// spin can begin.
						CanvasDailyBonus.transform.FindChild ("Wheel").GetComponent<Wheel> ().Restart ();
						FlurryManager.SendFlurryEventUnity ("DailyBonus_SpinAgain_Click");
						break;

				}
		}

		private void ShowAlertIncentPostback ()
		{
				pressedButtonIncent = false;

				string numCrosses = string.Empty;
				
				// numCrosses is only display text; the balance itself changes later in incNum.
				if (app == true) {
						numCrosses = string.Empty + GlobalGame.CRUCIFIXES_INCENT_APP;
				} else {
						numCrosses = string.Empty + GlobalGame.CRUCIFIXES_INCENT_VIDEO;
				}
				
				CanvasAlertIncentPostback.transform.FindChild ("NumCrucifixes").GetComponent<Text> ().text = numCrosses;
				
				// Shows the balance before the reward so that incNum can count it up on screen.
				CanvasAlertIncentPostback.transform.FindChild ("BoxScore").FindChild ("Numbers").GetComponent<Text> ().text = string.Empty + StoreInventory.GetItemBalance (Soomla.Store.StoreInfo.Currencies [0].ItemId);

				CanvasAlertIncentPostback.SetActive (true);
				Invoke ("CounterCrosses", 0.4f);
		}
		
		private void CounterCrosses ()
		{
				int num = 0;
				
				if (app == true) {
						num = GlobalGame.CRUCIFIXES_INCENT_APP;
				} else {
						num = GlobalGame.CRUCIFIXES_INCENT_VIDEO;
				}
				
				// With num 3, incNum runs at 0.25, 0.5 and 0.75 seconds, and the close button
				// appears at 1.1 seconds, after the last increment. If num is 0 or less, the loop
				// never runs and the close button is never shown.
				for (int i = 1; i <= num; i++) {
						Invoke ("incNum", i * 0.25f);
						
						if (i == num) {
								Invoke ("ShowCloseButtonAlertIncentPostback", i * 0.25f + 0.35f);
						}
				}
		}

		void incNum ()
		{
				SoundController.Static.PlayFX ("sumarcruces");
				// The label shows the balance plus one before GiveItem adds that unit, so the text
				// and the stored balance match after each tick.
				CanvasAlertIncentPostback.transform.FindChild ("BoxScore").FindChild ("Numbers").GetComponent<Text> ().text = string.Empty + (StoreInventory.GetItemBalance (Soomla.Store.StoreInfo.Currencies [0].ItemId) + 1);
				StoreInventory.GiveItem (Soomla.Store.StoreInfo.Currencies [0].ItemId, 1);
		}

		private void ShowCloseButtonAlertIncentPostback ()
		{
				// Refreshes the score text in the same balance/next-unlock format used by
				// "BackDailyBonus", now including the granted reward.
				gameController.GetComponent<GameController> ().CanvasScore.transform.FindChild ("Book").FindChild ("BoxRound").FindChild ("Unlock").GetComponent<Text> ().text = StoreInventory.GetItemBalance (Soomla.Store.StoreInfo.Currencies [0].ItemId) + "/" + gameController.GetComponent<GameController> ().crossesNextUnlock;
		
				CanvasAlertIncentPostback.transform.FindChild ("Btn_Close").gameObject.SetActive (true);
		}
}
