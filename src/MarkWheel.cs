/*
 * Settles a daily bonus wheel. Once the Wheel component reports that its spin has ended, a 2D
 * trigger contact with a segment collider picks the outcome from that collider's name, and a
 * one-second Invoke delay then shows the win or lose panel. A winning name is kept in
 * numCrucifixes, which the win handler displays and parses to grant that many units of the first
 * store currency. Both handlers hide the spin-again controls when there is no internet.
 */
using UnityEngine;
using UnityEngine.UI;

public class MarkWheel : MonoBehaviour
{
	public GameObject Wheel;
	public GameObject CanvasDailyBonus;
	public GameObject CanvasDailyBonusWin;
	public GameObject CanvasDailyBonusLoose;


	private string numCrucifixes;

	// Use this for initialization
	void Start ()
	{
		numCrucifixes = string.Empty;
	}
	
	void OnTriggerEnter2D (Collider2D other)
	{
		// Trigger entries that happen while the wheel is still turning are ignored, so only the
		// segment reached after the spin ends decides the outcome.
		if (Wheel.GetComponent<Wheel> ().IsEndWheel ()) {
			switch (other.name) {
			case "1":
			case "5":
			case "10":
			case "20":
				// Kept for ShowDailyBonusWin, which runs later through Invoke and parses this name
				// as the reward; for example, segment "20" grants 20.
				numCrucifixes = other.name;
				Invoke ("ShowDailyBonusWin", 1.0f);
				break;
			case "Hen":
				Invoke ("ShowDailyBonusLoose", 1.0f);
				break;
			}
		}
	}

	void ShowDailyBonusWin ()
	{
		SoundController.Static.PlayFX ("WheelGood");
		if (!GlobalGame.CheckInternetAcces ()) {
			CanvasDailyBonusWin.transform.FindChild ("Btn_SpinAgain").gameObject.SetActive (false);
			CanvasDailyBonusLoose.transform.FindChild ("Btn_SpinAgain").gameObject.SetActive (false);
			CanvasDailyBonusWin.transform.FindChild ("Text_AnotherTry").gameObject.SetActive (false);
			CanvasDailyBonusLoose.transform.FindChild ("Text_AnotherTry").gameObject.SetActive (false);
		}
		CanvasDailyBonusLoose.SetActive (false);
		CanvasDailyBonus.SetActive (false);
		CanvasDailyBonusWin.transform.FindChild ("Number").GetComponent<Text> ().text = numCrucifixes;
		CanvasDailyBonusWin.SetActive (true);
		// The parse succeeds because this handler is invoked only from the numeric cases, after
		// numCrucifixes has been set to one of those names.
		Soomla.Store.StoreInventory.GiveItem (Soomla.Store.StoreInfo.Currencies [0].ItemId, int.Parse (numCrucifixes));
	}

	void ShowDailyBonusLoose ()
	{
		SoundController.Static.PlayFX ("WheelBad");
		if (!GlobalGame.CheckInternetAcces ()) {
			CanvasDailyBonusWin.transform.FindChild ("Btn_SpinAgain").gameObject.SetActive (false);
			CanvasDailyBonusLoose.transform.FindChild ("Btn_SpinAgain").gameObject.SetActive (false);
			CanvasDailyBonusWin.transform.FindChild ("Text_AnotherTry").gameObject.SetActive (false);
			CanvasDailyBonusLoose.transform.FindChild ("Text_AnotherTry").gameObject.SetActive (false);
		}
		CanvasDailyBonusWin.SetActive (false);
		CanvasDailyBonus.SetActive (false);
		CanvasDailyBonusLoose.SetActive (true);
	}

}
