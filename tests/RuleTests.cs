using System.Globalization;
using System.Linq;
using Soomla.Store;
using UnityEngine;
using Xunit;

/// <summary>The rules, branches and error paths the jobs rest on.</summary>
public class RuleTests : GameTest
{
	[Fact]
	public void DailyBonusComesADayAfterTheFirstCallAndCountsFromTheClaim ()
	{
		// Switches culture so the first date is saved under de-DE; the original is put back before
		// DayOld so the rest of the test runs in it.
		CultureInfo culture = CultureInfo.CurrentCulture;
		CultureInfo.CurrentCulture = new CultureInfo ("de-DE");
		// The first call only stores the date and never pays out.
		Assert.False (GlobalGame.CheckDailyBonus ());
		Assert.NotEqual ("", PlayerPrefs.GetString ("DateTime", ""));
		// The device's locale changes between sessions: the saved date still reads.
		CultureInfo.CurrentCulture = new CultureInfo ("en-US");
		Assert.False (GlobalGame.CheckDailyBonus ());
		CultureInfo.CurrentCulture = culture;
		DayOld ();
		Assert.True (GlobalGame.CheckDailyBonus ());
		// A second call on the claim day is refused, so the next day counts from the claim.
		Assert.False (GlobalGame.CheckDailyBonus ());
	}

	[Fact]
	public void StartTakesDailyBonusThenJimRelockThenSelection ()
	{
		PlayerPrefs.SetInt ("PlayedTimes", 1);
		PlayerPrefs.SetInt ("PlayedTimesJim", 0);
		PlayerPrefs.SetInt ("UnlockedCharacterJim", 1);
		DayOld ();
		Title ();
		Run ("press Start", "wait 1.6");
		Assert.True (Shown ("CanvasDailyBonus"));
		Run ("press Start");
		// The default of 5 shows the key was actually written as -1, not left missing.
		Assert.Equal (-1, PlayerPrefs.GetInt ("PlayedTimesJim", 5));
		Assert.Equal (0, PlayerPrefs.GetInt ("UnlockedCharacterJim", 1));
		Assert.True (Find ("CanvasSelection/Jim/Lock").activeSelf);
		Run ("press Start");
		Assert.False (Shown ("CanvasTitle"));
		Assert.True (Shown ("CanvasSelection"));
		Assert.False (Shown ("CanvasAwesome"));
	}

	[Fact]
	public void WheelIgnoresSlotsWhileTurningSpinsOnceAndHidesSpinAgainOffline ()
	{
		PlayerPrefs.SetInt ("PlayedTimes", 1);
		DayOld ();
		Title ();
		Run ("press Start", "wait 1.6", "send Wheel InitWheel", "wait 0.5");
		MarkWheel mark = Find ("CanvasDailyBonus/Mark").GetComponent<MarkWheel> ();
		// Fires the mark's trigger on slot 20 while the wheel is still turning.
		Host.Call (mark, "OnTriggerEnter2D", Find ("CanvasDailyBonus/Wheel/20").GetComponent<Collider2D> ());
		Run ("wait 2.5");
		Assert.Equal (10, Balance);
		// A second InitWheel after the spin must neither turn the wheel again nor pay.
		Run ("send Wheel InitWheel", "wait 3");
		Assert.Equal (1, Count ("[sound] Sounds/Wheel"));
		Assert.Equal (10, Balance);
		foreach (string canvas in new[] { "CanvasDailyBonusWin", "CanvasDailyBonusLoose" }) {
			Assert.False (Find (canvas + "/Btn_SpinAgain").activeSelf);
			Assert.False (Find (canvas + "/Text_AnotherTry").activeSelf);
		}
	}

	MobusiMediationLayer Mediation (string table)
	{
		Title ();
		MobusiMediationLayer layer = Find ("MobusiMediationLayer").GetComponent<MobusiMediationLayer> ();
		layer.SetLoggable (true);
		layer.OnMediationAdsInit = null;
		Host.Call (layer, "ParseMediationJSON", "{\"status\":\"ok\",\"ads\":[" + table + "]}");
		return layer;
	}

	void ShowAtSession (MobusiMediationLayer layer, int session)
	{
		// Show counts the session first, so one less is stored. At session 11 the count comes back
		// as 1: the table repeats every ten sessions.
		PlayerPrefs.SetInt (MobusiMediationLayerConstants.PREFS_SESSIONS, session - 1);
		layer.Show ();
	}

	[Fact]
	public void EachFakeTypeTakesItsOwnBuiltInTable ()
	{
		MobusiMediationLayer layer = Mediation ("");
		string[] first = { "MobusiAds 51", "MobusiAds 50", "UnityAds 32", "UnityAds 33" };
		for (int fakeType = 0; fakeType < 4; fakeType++) {
			layer.GetMediation ("14", fakeType);
			Run ("wait 0.1");
			ShowAtSession (layer, 1);
			Assert.Contains ("SDK+Type " + first [fakeType], Log);
		}
	}

	[Fact]
	public void ShowRefusesWithoutSdksOrWithAnEmptyTable ()
	{
		MobusiMediationLayer layer = new GameObject ("Layer").AddComponent<MobusiMediationLayer> ();
		layer.SetLoggable (true);
		Host.Call (layer, "ParseSDKJSON", "{\"status\":\"error\",\"data\":[\"AdMob\"]}");
		layer.Show ();
		Assert.Contains ("you MUST call GetSDKS(app_id) method first", Log);
		Host.Call (layer, "ParseSDKJSON", "{\"status\":\"ok\",\"data\":[\"AdMob\"]}");
		Host.Call (layer, "ParseMediationJSON", "{\"status\":\"ok\",\"ads\":[]}");
		layer.Show ();
		Assert.Contains ("you MUST call GetMediation(zone_id) method first", Log);
	}

	[Fact]
	public void ShowPicksByWeightOverSessionsAndHandsOnWhenANetworkCannotShow ()
	{
		// Two weight-5 entries split sessions 1–5 and 6–10. Session 6 falls to AdMob, which is not
		// ready, so MobusiAds shows instead.
		MobusiMediationLayer layer = Mediation ("{\"MobusiAds\":\"51\"},{\"AdMob\":\"51\"}");
		ShowAtSession (layer, 6);
		Assert.Contains ("Ads showed MobusiAds", Log);
		Host.AdsReady = true;
		ShowAtSession (layer, 6);
		Assert.Contains ("[ads] AdMob show interstitial", Log);
		ShowAtSession (layer, 11);
		Assert.Equal (1, PlayerPrefs.GetInt (MobusiMediationLayerConstants.PREFS_SESSIONS, 0));
	}

	[Fact]
	public void ZeroWeighsTenShortValuesAreSkippedAndEmptyCountsAsShown ()
	{
		Host.AdsReady = true;
		// With a leading 0 weighing ten, AdMob covers session 9 ahead of MobusiAds.
		MobusiMediationLayer layer = Mediation ("{\"AdMob\":\"01\"},{\"MobusiAds\":\"51\"}");
		ShowAtSession (layer, 9);
		Assert.Contains ("Ads showed AdMob", Log);
		// A one-character value is skipped. The empty entry counts as shown, so MobusiAds is never
		// reached.
		Host.Call (layer, "ParseMediationJSON", "{\"status\":\"ok\",\"ads\":[{\"AdMob\":\"5\"},{\"empty\":\"51\"},{\"MobusiAds\":\"51\"}]}");
		ShowAtSession (layer, 1);
		Assert.Contains ("Skypping AdMob", Log);
		Assert.Contains ("Ads showed empty", Log);
		Assert.DoesNotContain ("[ads] MobusiAds show", Log);
	}

	[Fact]
	public void TokensArePaidOnce ()
	{
		Title ();
		// The same token sent twice pays only once.
		Run ("send SDKIncentMobusi TOKEN_RECEIVED 2", "send SDKIncentMobusi TOKEN_RECEIVED 2");
		Assert.Equal (10, Balance);
		Run ("send SDKIncentMobusi TOKEN_RECEIVED 3", "send SDKIncentMobusi TOKEN_RECEIVED 1");
		Assert.Equal (15, Balance);
	}

	[Fact]
	public void OnlyTheWinningGlobeCarriesTheCharactersSymbols ()
	{
		Game ();
		CreateGlobes globes = Find ("Globes").GetComponent<CreateGlobes> ();
		for (int symbols = 2; symbols <= 4; symbols++) {
			for (int asked = 1; asked <= 7; asked++) {
				int winner = globes.CreateGameGlobes (asked, symbols);
				int[] made = Enumerable.Range (1, 7).Where (i => Find ("Globes/" + i).GetComponent<CreateSymbols> ().active).ToArray ();
				Assert.Equal (asked, made.Length);
				foreach (int globe in made) {
					bool same = Enumerable.Range (1, symbols).All (s => Find ("Globes/" + globe + "/Sym" + s).GetComponent<UnityEngine.UI.Image> ().sprite
					            == Find ("Globes/Character/Sym" + s).GetComponent<UnityEngine.UI.Image> ().sprite);
					// Only the returned globe may match every symbol of the character.
					Assert.Equal (globe == winner, same);
				}
			}
		}
	}

	[Fact]
	public void PicksCountOnlyInARoundAndAFullTimeBarEndsTheGame ()
	{
		PlayerPrefs.SetInt ("ShowTutorial", GlobalGame.SHOW_TUTORIAL);
		Title ();
		// Picks pressed before a round starts leave the round at 0.
		Run ("press Caroline", "wait 1", "press 1", "press 2");
		GameController game = Find ("GameController").GetComponent<GameController> ();
		Assert.Equal (0, game.round);
		Run ("wait 2.2", "press 8", "press Play0");
		Assert.Equal (1, game.round);
		Assert.False (Shown ("CanvasScore"));
		// The full time bar ends the game; a later pick must not advance the round.
		Run ("wait 6.1");
		Assert.True (Shown ("CanvasScore"));
		Assert.Equal ("1", Text ("CanvasScore/Book/BoxRound/Round"));
		Run ("press " + Winner ());
		Assert.Equal (1, game.round);
	}

	[Fact]
	public void StorePurchasesChangeNothingUnpaidAndRestoreGivesNoAdsBack ()
	{
		Title ();
		// Without payment, the purchase must not set the flag.
		Run ("press NoAds");
		Assert.Equal (0, PlayerPrefs.GetInt ("Purchased", 0));
		Host.MarketPays = true;
		Run ("press NoAds");
		// After buying, going back must not load another banner.
		int banners = Count ("[ads] MobusiAds load YOUR_MOBUSIADS_BANNER_ZONE_ID at 5");
		Run ("press Back", "wait 0.1");
		Assert.Equal (banners, Count ("[ads] MobusiAds load YOUR_MOBUSIADS_BANNER_ZONE_ID at 5"));
		// Removes both the item and the flag so Restore has to bring both back.
		StoreInventory.GiveItem (SoomlaAssets.NO_ADS_LIFETIME_PRODUCT_ID, -1);
		PlayerPrefs.SetInt ("Purchased", 0);
		Run ("press Restore");
		Assert.Equal (1, StoreInventory.GetItemBalance (SoomlaAssets.NO_ADS_LIFETIME_PRODUCT_ID));
		Assert.Equal (1, PlayerPrefs.GetInt ("Purchased", 0));
	}

	[Fact]
	public void AGameShowsNoAdByItselfOnceNoAdsIsBought ()
	{
		PlayerPrefs.SetInt ("Purchased", 1);
		Game ();
		// Always a losing globe in 1..7: winner 7 gives 1, winner 3 gives 4.
		Run ("press " + (Winner () % 7 + 1), "wait 0.1");
		Assert.DoesNotContain ("[ads] MobusiAds load YOUR_MOBUSIADS_BANNER_ZONE_ID at 5", Log);
		Assert.DoesNotContain ("[ads] MobusiAds show", Log);
	}
}
