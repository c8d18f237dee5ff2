using System;
using UnityEngine;
using UnityEngine.UI;
using Soomla.Store;

/// <summary>
/// Runs the rounds of globes: the globe with the Character's symbols wins the round, a wrong globe
/// or the full time bar ends the game on the score screen.
/// </summary>
public class GameController : MonoBehaviour
{
	public GameObject CanvasScore;
	public GameObject CanvasUnlockedCharacter;
	public GameObject CanvasDailyBonus;
	public CreateGlobes createGlobes;
	public Slider timeBarSlider;
	public MainCharacterAnimation mainCharacter;
	[HideInInspector]
	public int round;
	[HideInInspector]
	public int crossesNextUnlock;
	[HideInInspector]
	public MobusiMediationLayer mobusiMediationLayer;
	private bool playing = false;
	private int globeWinner;

	void Start ()
	{
		mobusiMediationLayer = GameObject.Find ("MobusiMediationLayer").GetComponent<MobusiMediationLayer> ();
		mobusiMediationLayer.OnMediationSDKInit = OnMediationSDKInit;
		mobusiMediationLayer.OnMediationAdsInit = OnMediationAdsInit;
		mobusiMediationLayer.getSDKSAndInit (MobusiMediationLayerConstants.APP_ID);
		CanvasScore.SetActive (false);
		CanvasUnlockedCharacter.SetActive (false);
		round = 0;
		SetCrossesNextUnlock ();
	}

	private void OnMediationSDKInit (bool initialized)
	{
		mobusiMediationLayer.GetMediation (GlobalGame.ID_GAME, MobusiMediationLayerConstants.MEDIATION_FAKE_BANNER);
	}

	private void OnMediationAdsInit (bool initialized, string zone_id)
	{
		// As on the title, "Purchased" set to 1 stops the ads shown by themselves.
		if (PlayerPrefs.GetInt ("Purchased", 0) == 0) {
			if (zone_id.Equals (GlobalGame.ID_GAME) || zone_id.Equals (GlobalGame.ID_GAME_OVER)) {
				mobusiMediationLayer.Show ();
			}
		}
	}

	void Update ()
	{
		if (playing) {
			timeBarSlider.value = Math.Min (timeBarSlider.value + Time.deltaTime, timeBarSlider.maxValue);
			if (timeBarSlider.value >= timeBarSlider.maxValue) {
				SoundController.Static.PlayFX ("sucio4");
				GameOver ();
			}
		}
	}

	public void StartGame ()
	{
		PlayerPrefs.SetInt ("PlayedTimes", PlayerPrefs.GetInt ("PlayedTimes", 0) + 1);
		if (PlayerPrefs.GetInt ("ShowTutorial", 0) < GlobalGame.SHOW_TUTORIAL) {
			PlayerPrefs.SetInt ("ShowTutorial", PlayerPrefs.GetInt ("ShowTutorial", 0) + 1);
		}
		round = 0;
		NextRound ();
	}

	/// <summary>
	/// Starts with 3 globes of 2 symbols and 6 seconds; every second round adds a globe (up to 7),
	/// every third a symbol (up to 4), and each round takes a quarter second off (down to 3).
	/// </summary>
	private void NextRound ()
	{
		round++;
		int numGlobes = Math.Min (3 + (round - 1) / 2, 7);
		int numSymbols = Math.Min (2 + (round - 1) / 3, 4);
		globeWinner = createGlobes.CreateGameGlobes (numGlobes, numSymbols);
		createGlobes.transform.FindChild ("Character").gameObject.SetActive (true);
		for (int i = 1; i < 8; i++) {
			Transform globe = createGlobes.transform.FindChild ("" + i);
			if (globe.GetComponent<CreateSymbols> ().active) {
				globe.gameObject.SetActive (true);
			}
		}
		timeBarSlider.maxValue = Math.Max (6f - 0.25f * (round - 1), 3f);
		timeBarSlider.value = 0;
		mainCharacter.CreateAnimation ();
		playing = true;
	}

	public void pressedButton (string name)
	{
		int globe;
		if (!playing || !int.TryParse (name, out globe) || globe < 1 || globe > 7) {
			return;
		}
		if (globe == globeWinner) {
			SoundController.Static.PlayFX ("unlock");
			NextRound ();
		} else {
			SoundController.Static.PlayFX ("sucio4");
			GameOver ();
		}
	}

	private void GameOver ()
	{
		playing = false;
		mobusiMediationLayer.DestroyBanners ();
		CanvasScore.transform.FindChild ("Book").FindChild ("BoxRound").FindChild ("Round").GetComponent<Text> ().text = string.Empty + round;
		CanvasScore.transform.FindChild ("Book").FindChild ("BoxRound").FindChild ("Unlock").GetComponent<Text> ().text = StoreInventory.GetItemBalance (StoreInfo.Currencies [0].ItemId) + "/" + crossesNextUnlock;
		CanvasScore.SetActive (true);
		// As on the title, the daily bonus takes its own video zone for SpinAgain.
		if (GlobalGame.CheckDailyBonus ()) {
			mobusiMediationLayer.GetMediation (GlobalGame.ID_DAILY_BONUS, MobusiMediationLayerConstants.MEDIATION_FAKE_VIDEO_INCENT);
			CanvasDailyBonus.SetActive (true);
		} else {
			mobusiMediationLayer.GetMediation (GlobalGame.ID_GAME_OVER, MobusiMediationLayerConstants.MEDIATION_FAKE_INTERSTITIAL);
		}
	}

	private void SetCrossesNextUnlock ()
	{
		if (PlayerPrefs.GetInt ("UnlockedCharacterAnna", 0) == 0) {
			crossesNextUnlock = GlobalGame.CRUCIFIXES_ANNA;
		} else if (PlayerPrefs.GetInt ("UnlockedCharacterToby", 0) == 0) {
			crossesNextUnlock = GlobalGame.CRUCIFIXES_TOBY;
		} else {
			crossesNextUnlock = GlobalGame.CRUCIFIXES_JIM;
		}
	}

	/// <summary>
	/// The title menu's rule: at most one character per call, the cheapest locked one first.
	/// </summary>
	public void UnlockedCharacters ()
	{
		string[] names = { "Anna", "Toby", "Jim" };
		int[] prices = { GlobalGame.CRUCIFIXES_ANNA, GlobalGame.CRUCIFIXES_TOBY, GlobalGame.CRUCIFIXES_JIM };
		int balance = StoreInventory.GetItemBalance (StoreInfo.Currencies [0].ItemId);
		for (int i = 0; i < names.Length; i++) {
			if (balance >= prices [i] && PlayerPrefs.GetInt ("UnlockedCharacter" + names [i], 0) == 0) {
				PlayerPrefs.SetInt ("UnlockedCharacter" + names [i], 1);
				SoundController.Static.PlayFX ("unlock");
				CanvasUnlockedCharacter.transform.FindChild ("Character").GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Images/Selection/" + names [i]);
				CanvasUnlockedCharacter.transform.FindChild ("NameCharacter").GetComponent<Text> ().text = names [i];
				CanvasUnlockedCharacter.SetActive (true);
				StoreInventory.GiveItem (StoreInfo.Currencies [0].ItemId, -prices [i]);
				SetCrossesNextUnlock ();
				return;
			}
		}
	}
}
