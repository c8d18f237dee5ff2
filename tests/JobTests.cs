using Soomla.Store;
using UnityEngine;
using Xunit;

/// <summary>One short test for each job the game offers, run from the start.</summary>
public class JobTests : GameTest
{
	[Fact]
	public void SplashSavesTheSceneAndOpensTheTitleAfterThreeSeconds ()
	{
		Program.Start (null);
		// The scene is saved before 3 s, and the title opens only after them: waits of 2.9 s and
		// then 0.2 s fall on either side of 3 s.
		Program.Wait (2.9f);
		Assert.Equal ("Title", PlayerPrefs.GetString ("Scene", ""));
		Assert.DoesNotContain ("[scene] TitleMenu", Log);
		Program.Wait (0.2f);
		Assert.Contains ("[scene] TitleMenu", Log);
	}

	[Fact]
	public void TitleShowsPricesBalanceSoundUnlocksAndTheTapToStart ()
	{
		PlayerPrefs.SetInt ("Sound", 0);
		PlayerPrefs.SetInt ("UnlockedCharacterToby", 1);
		Title ();
		Assert.Equal (new[] { "0.99", "1.99", "2.99" }, new[] { Text ("CanvasShop/Crucifixes_50"), Text ("CanvasShop/Crucifixes_150"), Text ("CanvasShop/Crucifixes_300") });
		Assert.Equal ("0", Text ("CanvasSelection/BoxScore/Numbers"));
		// The label updates on a later frame, so the new balance is only read after a short wait.
		Balance = 7;
		Run ("wait 0.1");
		Assert.Equal ("7", Text ("CanvasSelection/BoxScore/Numbers"));
		Assert.True (Find ("CanvasSettings/Btn_SpeakerOff").activeSelf);
		Assert.False (Find ("CanvasSettings/Btn_SpeakerOn").activeSelf);
		Assert.False (Find ("CanvasSelection/Toby/Lock").activeSelf);
		Assert.True (Find ("CanvasSelection/Anna/Lock").activeSelf);
		Assert.True (Shown ("CanvasTitle"));
		Assert.Contains ("[ads] MobusiAds load YOUR_MOBUSIADS_BANNER_ZONE_ID at 5", Log);
		Assert.Contains ("GetOfferIncent", Log);
		Assert.Contains ("GCMMobusi.init", Log);
		// Btn_Start stays hidden at first and shows within 4.5 s.
		Assert.False (Shown ("CanvasTitle/Btn_Start"));
		Run ("wait 4.5");
		Assert.True (Shown ("CanvasTitle/Btn_Start") && Shown ("CanvasTitle/ImageTap"));
	}

	[Fact]
	public void StartOpensTheFreeJimOfferOnAFirstPlay ()
	{
		Title ();
		Run ("press Start");
		Assert.True (Shown ("CanvasAwesome"));
		Assert.Equal ("5", Text ("CanvasAwesome/TextNumGames"));
		// The default of 5 differs from the expected 4, so a key that was never written fails the
		// check.
		Assert.Equal (4, PlayerPrefs.GetInt ("PlayedTimesJim", 5));
		Assert.Equal (1, PlayerPrefs.GetInt ("UnlockedCharacterJim", 0));
	}

	[Fact]
	public void CharactersPlayOnceUnlockedElseOpenTheShop ()
	{
		Title ();
		Run ("press Anna");
		Assert.True (Shown ("CanvasShop"));
		Run ("press CloseShop");
		Assert.False (Shown ("CanvasShop"));
		Run ("press LetsGo", "wait 0.1");
		Assert.Equal ("Jim", PlayerPrefs.GetString ("PlayerAnim", ""));
		Assert.Contains ("[scene] Gameplay", Log);
		Assert.True (Shown ("Level/Decoration/Jim"));
	}

	[Fact]
	public void SettingsSwitchTheSoundAndCreditsAndBackReturnToTheTitle ()
	{
		Title ();
		Run ("press Settings");
		Assert.True (Shown ("CanvasSettings"));
		Run ("press SpeakerOn", "press Close");
		Assert.Equal (0, PlayerPrefs.GetInt ("Sound", 1));
		Assert.True (AudioListener.pause);
		// With the speaker off, pressing Close must not log the select sound.
		Assert.Equal (0, Count ("[sound] Sounds/select1"));
		Run ("press SpeakerOff", "press Credits");
		Assert.True (AudioListener.pause == false && Shown ("CanvasCredits"));
		Run ("press CloseCredits", "press Back");
		Assert.False (Shown ("CanvasCredits"));
		Assert.True (Shown ("CanvasTitle"));
		// Title_Show is sent twice, once when the title first opens and once on Back.
		Assert.Equal (2, Count ("[analytics] Title_Show"));
	}

	[Fact]
	public void LeaderboardAndAchievementsGoToTheSignInService ()
	{
		Title ();
		Run ("press Leaderboard", "press Achievements");
		Assert.Contains ("[social] sign-in asked: not signed in", Log);
		Assert.Contains ("[social] leaderboard screen asked for", Log);
		Assert.Contains ("[social] achievements screen asked for", Log);
	}

	[Fact]
	public void APaidPackRaisesTheBalanceAndUnlocksASecondLater ()
	{
		Title ();
		// With no pay the balance stays 0. After a paid 150 pack it shows 150 at once, and a
		// second later Anna's unlock takes 100: 150 - 100 = 50.
		Run ("send ManageButtons shopCrucifixes 50", "wait 1.1");
		Assert.Contains ("[market] pack50: not paid", Log);
		Assert.Equal (0, Balance);
		Host.MarketPays = true;
		Run ("send ManageButtons shopCrucifixes 150");
		Assert.Equal (150, Balance);
		Run ("wait 1.1");
		Assert.Equal (1, PlayerPrefs.GetInt ("UnlockedCharacterAnna", 0));
		Assert.Equal (50, Balance);
	}

	[Fact]
	public void NoAdsIsBoughtOnceAndRestoreAsksTheMarket ()
	{
		Title ();
		Host.MarketPays = true;
		// The second press buys nothing, because the no-ads item is a lifetime good already held.
		Run ("press NoAds", "press NoAds");
		Assert.Equal (1, Count ("[market] noadsexorcism: paid"));
		Assert.Equal (1, PlayerPrefs.GetInt ("Purchased", 0));
		Run ("press Crosses");
		Assert.False (Shown ("CanvasCrosses/Book/Btn_NoAds"));
		Run ("press Restore");
		Assert.Contains ("[market] restore purchases", Log);
	}

	[Fact]
	public void CrucifixesScreenOffersWhatCanBeHadAndPlayClosesIt ()
	{
		Title ();
		Run ("press Crosses");
		Assert.True (Shown ("CanvasCrosses"));
		Assert.False (Shown ("CanvasCrosses/Book/Btn_FreeCrucifixes"));
		Assert.True (Shown ("CanvasCrosses/Book/Btn_NoAds"));
		Run ("press Play");
		Assert.False (Shown ("CanvasCrosses"));
	}

	[Fact]
	public void AVideoForFreeCrucifixesCountsFiveIntoTheBalance ()
	{
		Title ();
		// The offer message is the app link, the icon link and the name, joined by '#'.
		Run ("send SDKIncentMobusi OFFER_RECEIVED http://offer.test/app#http://offer.test/icon.png#Offer", "press FreeCrucifixes");
		Assert.Equal ("Offer", Text ("CanvasAlertIncent/Btn_Download/Name"));
		Assert.Contains ("[ads] MobusiAds hide banner", Log);
		// focus false stands for leaving the app for the video. The close button and the reward of
		// 5 only appear a further second later.
		Run ("press Video", "focus false", "wait 1.5");
		Assert.False (Shown ("CanvasAlertIncent"));
		Assert.True (Shown ("CanvasAlertIncentPostback"));
		Assert.False (Shown ("CanvasAlertIncentPostback/Btn_Close"));
		Run ("wait 1");
		Assert.Equal (5, Balance);
		Assert.Equal ("5", Text ("CanvasAlertIncentPostback/BoxScore/Numbers"));
		Assert.True (Shown ("CanvasAlertIncentPostback/Btn_Close"));
		Title ();
		// A download pays 10 and takes longer than a video. It is still unpaid at 2.2 s and paid
		// by 3.3 s: 5 + 10 = 15.
		Run ("press FreeCrucifixes", "press Download", "focus false", "wait 2.2");
		Assert.False (Shown ("CanvasAlertIncentPostback/Btn_Close"));
		Run ("wait 1.1");
		Assert.Equal (15, Balance);
		Assert.True (Shown ("CanvasAlertIncentPostback/Btn_Close"));
	}

	[Fact]
	public void AnAppOfferInAGameCountsTenAndClosingChecksUnlocks ()
	{
		Game ();
		// 95 + 10 = 105. Closing the postback then unlocks Anna for 100, which leaves 5, and the
		// next target becomes Toby's price.
		Balance = 95;
		Run ("press FreeCrucifixes", "press Download", "focus false", "wait 2.2");
		Assert.Contains ("OpenOffer", Log);
		Assert.Contains ("GetTokenIncent(com.unity3d.player.UnityPlayer.currentActivity, YOUR_MOBUSI_API_KEY, YOUR_INCENT_ID)", Log);
		Assert.False (Shown ("CanvasAlertIncentPostback/Btn_Close"));
		Run ("wait 1.1");
		Assert.Equal (105, Balance);
		Assert.EndsWith ("/100", Text ("CanvasScore/Book/BoxRound/Unlock"));
		Run ("press CloseAlertIncentPostback");
		Assert.Equal (5, Balance);
		Assert.Equal ("Anna", Text ("CanvasUnlockedCharacter/NameCharacter"));
		Assert.Equal (GlobalGame.CRUCIFIXES_TOBY, Find ("GameController").GetComponent<GameController> ().crossesNextUnlock);
	}

	[Fact]
	public void UnlockingTakesTheCheapestLockedCharacterAndItsPrice ()
	{
		Title ();
		Balance = 400;
		// The market does not pay here, so the pack adds nothing. Only the unlock moves the
		// balance: 400 - 100 for Anna = 300.
		Run ("send ManageButtons shopCrucifixes 50", "wait 1.1");
		Assert.Equal (300, Balance);
		Assert.False (Find ("CanvasSelection/Anna/Lock").activeSelf);
		Assert.True (Find ("CanvasSelection/Toby/Lock").activeSelf);
		Assert.True (Shown ("CanvasUnlockedCharacter"));
		Assert.Equal ("Anna", Text ("CanvasUnlockedCharacter/NameCharacter"));
		// The next unlock, Toby, takes 300 - 75 = 225.
		Run ("press CloseUnlockedCharacter", "send ManageButtons shopCrucifixes 50", "wait 1.1");
		Assert.Equal (75, Balance);
		Assert.Equal (1, PlayerPrefs.GetInt ("UnlockedCharacterToby", 0));
	}

	[Fact]
	public void TheDailyBonusWheelPaysItsSlotAndSpinsAgain ()
	{
		PlayerPrefs.SetInt ("PlayedTimes", 1);
		DayOld ();
		Title ();
		Run ("press Start", "wait 1.6");
		Assert.True (Shown ("CanvasDailyBonus"));
		Run ("send Wheel InitWheel", "wait 3");
		Assert.True (Shown ("CanvasDailyBonusWin"));
		Assert.Equal ("10", Text ("CanvasDailyBonusWin/Number"));
		Assert.Equal (10, Balance);
		Run ("press SpinAgain", "send Wheel InitWheel", "wait 3");
		Assert.True (Shown ("CanvasDailyBonusLoose"));
		// A losing spin leaves the 10 from the first spin untouched.
		Assert.Equal (10, Balance);
		Run ("press BackDailyBonus");
		Assert.False (Shown ("CanvasDailyBonusLoose"));
		Assert.True (Shown ("CanvasAwesome"));
	}

	[Fact]
	public void AGameRunsTheTutorialThenRoundsUntilAWrongGlobe ()
	{
		Title ();
		Run ("press Caroline", "wait 0.1");
		Assert.True (Shown ("PanelTutorial01"));
		Run ("press Right01", "press Left01", "wait 1.1");
		Assert.True (Find ("PanelTutorial01/Right/Wrong").activeSelf);
		Assert.True (Shown ("PanelTutorial02"));
		Run ("press Right02", "wait 1.1");
		Assert.True (Shown ("PanelCountdown"));
		Run ("wait 3");
		GameController game = Find ("GameController").GetComponent<GameController> ();
		Assert.Equal (1, game.round);
		Run ("press " + Winner ());
		Assert.Equal (2, game.round);
		// Picks a globe other than the winner within 1 to 7. A winner of 7 gives 1, and a winner
		// of 3 gives 4.
		Run ("press " + (Winner () % 7 + 1), "wait 0.1");
		Assert.True (Shown ("CanvasScore"));
		Assert.Equal ("2", Text ("CanvasScore/Book/BoxRound/Round"));
		Assert.Equal (1, PlayerPrefs.GetInt ("ShowTutorial", 0));
		Run ("press Play", "wait 0.2");
		Assert.True (Shown ("CanvasSelection"));
	}

	[Fact]
	public void SceneObjectsAnimateByThemselves ()
	{
		Game ();
		// Six seconds is longer than the largest MaxRange the scene gives these animations (4, for
		// Fountain).
		Run ("wait 6");
		Assert.Contains ("[anim] Lamp: trigger Up", Log);
		Assert.Contains ("[anim] Lamp: trigger Rotate", Log);
		Assert.Contains ("[anim] Fountain: trigger Action", Log);
		Assert.Contains ("[anim] MainCharacter: Blend", Log);
		Assert.Contains ("[sound] PlayerSound plays Sounds/Caroline", Log);
		Sprite before = Find ("Sidetable").GetComponent<UnityEngine.UI.Image> ().sprite;
		Run ("wait 1.7");
		Assert.NotSame (before, Find ("Sidetable").GetComponent<UnityEngine.UI.Image> ().sprite);
	}

	[Fact]
	public void BlinkingTitleObjectsHideAndShowThemselves ()
	{
		Title ();
		// Thirty samples 0.1 s apart cover 3 s, and both states must appear among them.
		bool[] seen = new bool[30];
		for (int i = 0; i < seen.Length; i++) {
			Run ("wait 0.1");
			seen [i] = Shown ("CanvasTitle/Eyes");
		}
		Assert.Contains (true, seen);
		Assert.Contains (false, seen);
	}

	[Fact]
	public void MediationFallsBackToItsBuiltInTablesAndTakesBannersDown ()
	{
		Title ();
		Assert.Contains ("[ads] UnityAds initialize", Log);
		Assert.Contains ("[ads] Vungle init", Log);
		Assert.Contains ("[ads] MobusiAds load YOUR_MOBUSIADS_BANNER_ZONE_ID at 5", Log);
		// The first title screen counts as one session.
		Assert.Equal (1, PlayerPrefs.GetInt (MobusiMediationLayerConstants.PREFS_SESSIONS, 0));
		Run ("press Start");
		Assert.Contains ("[ads] MobusiAds hide banner", Log);
	}

	[Fact]
	public void IncentCallbacksKeepTheOfferAndPayTokens ()
	{
		Title ();
		Run ("send SDKIncentMobusi OFFER_RECEIVED http://offer.test/app#http://offer.test/icon.png#Offer", "wait 0.1");
		Assert.Equal ("Offer", SDKIncentMobusi.nameOffer);
		Assert.Equal ("http://offer.test/icon.png", SDKIncentMobusi.imageOffer);
		Assert.True (Find ("CanvasAlertIncent/Btn_Download").activeSelf);
		Assert.Equal ("http://offer.test/app", SDKIncentMobusi.urlOffer);
		// An empty link before the first '#' hides the download button.
		Run ("send SDKIncentMobusi OFFER_RECEIVED #http://offer.test/icon.png#Offer", "wait 0.1");
		Assert.False (Find ("CanvasAlertIncent/Btn_Download").activeSelf);
		// Three tokens raise the balance to 15, so each token is worth 5.
		Run ("send SDKIncentMobusi TOKEN_RECEIVED 3");
		Assert.Equal (15, Balance);
	}

	[Fact]
	public void ScreensAndClicksSendTheirEvents ()
	{
		Title ();
		Run ("press Credits", "press Anna", "press Crosses", "press FreeCrucifixes", "press Video", "press Caroline");
		foreach (string name in new[] { "Title_Show", "Menu_Credits_Show", "Menu_Store_Show", "Incent_Freecrucifixes_Show", "Incent_Freecrucifixes_Video_Click", "Menu_Character_Caroline_Click" })
			Assert.Contains ("[analytics] " + name, Log);
	}
}
