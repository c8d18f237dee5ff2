using UnityEngine;

/// <summary>
/// Signs in to the game services and opens their leaderboard and achievements screens through
/// Unity's Social API.
/// </summary>
public class GameServicesScript : MonoBehaviour
{
	public static void login ()
	{
		Social.localUser.Authenticate ((bool success) => {
			Debug.Log ("Game services login: " + success);
		});
	}

	public static void showLeaderBoard ()
	{
		Social.ShowLeaderboardUI ();
	}

	public static void showAchievements ()
	{
		Social.ShowAchievementsUI ();
	}
}
