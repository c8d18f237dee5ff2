using UnityEngine;
using System.Net;
using System;
using System.Globalization;

public class GlobalGame : MonoBehaviour {
	
	/// <summary>
	/// The crucifixes anna.
	/// </summary>
	public const int CRUCIFIXES_ANNA = 100;

	/// <summary>
	/// The crucifixes toby.
	/// </summary>
	public const int CRUCIFIXES_TOBY = 225;

	/// <summary>
	/// The crucifixes jim.
	/// </summary>
	public const int CRUCIFIXES_JIM = 350;
	
	/// <summary>
	/// The play free jim.
	/// </summary>
	public const int PLAY_FREE_JIM = 5;

	/// <summary>
	/// The show tutorial.
	/// </summary>
	public const int SHOW_TUTORIAL = 3;

	/// <summary>
	/// The crucifixes incent app.
	/// </summary>
	public const int CRUCIFIXES_INCENT_APP = 10;

	/// <summary>
	/// The crucifixes incent video.
	/// </summary>
	public const int CRUCIFIXES_INCENT_VIDEO = 5;

	/// <summary>
	/// The I d_ title.
	/// </summary>
	public const string ID_TITLE = "10";

	/// <summary>
	/// The I d_ awesom e_ jim.
	/// </summary>
	public const string ID_AWESOME_JIM = "12";

	/// <summary>
	/// The I d_ dail y_ bonus.
	/// </summary>
	public const string ID_DAILY_BONUS = "16";

	/// <summary>
	/// The I d_ fre e_ crucifixes.
	/// </summary>
	public const string ID_FREE_CRUCIFIXES = "15";

	/// <summary>
	/// The I d_ game.
	/// </summary>
	public const string ID_GAME = "13";

	/// <summary>
	/// The I d_ gam e_ over.
	/// </summary>
	public const string ID_GAME_OVER = "14";

	/// <summary>
	/// Checks the daily bonus.
	/// </summary>
	/// <returns><c>true</c>, if daily bonus was checked, <c>false</c> otherwise.</returns>
	public static bool CheckDailyBonus() {
		string stringDateTime = PlayerPrefs.GetString("DateTime", string.Empty);
		if(stringDateTime == string.Empty) {
			// The first call saves now and returns false; the bonus first comes a full day later.
			stringDateTime = DateTime.Now.ToString(CultureInfo.InvariantCulture);
			PlayerPrefs.SetString("DateTime", stringDateTime);
		}

		DateTime dateTime = DateTime.Now;

		// Written and parsed in the invariant culture, so a change of device locale keeps it readable.
		TimeSpan d = dateTime - Convert.ToDateTime(stringDateTime, CultureInfo.InvariantCulture);

		// Counts 24 hours, not calendar days: saved at 10:00 Monday gives false at 09:59 Tuesday
		// and true at 10:00.
		if(d.TotalDays >= 1) {
			// Saved only on true, so the next day counts from this claim.
			PlayerPrefs.SetString("DateTime", Convert.ToString(dateTime, CultureInfo.InvariantCulture));
			return true;
		}
		else return false;
	}

	/// <summary>
	/// Checks the internet acces.
	/// </summary>
	/// <returns><c>true</c>, if internet acces was checked, <c>false</c> otherwise.</returns>
	public static bool CheckInternetAcces() {
		try {
			// Blocks until the request ends; any exception, such as no network, returns false.
			var client = new WebClient();
			var stream = client.OpenRead("http://www.google.com");
			stream.Close();			
			return true;
		} catch {
			return false;
		}
	}
}
