/*
 * Runs the pre-game tutorial and countdown. First-time players must pick the right answer on two
 * panels (Left on the first, Right on the second), while everyone else goes straight to the
 * countdown. Every path ends in ShowDownCounter, which shows the countdown and 3 s later switches
 * on the player's sound object and calls GameController.StartGame.
 */
using UnityEngine;


public class ManageButtonsTutorial : MonoBehaviour
{
		public GameObject panelTutotial01;
		public GameObject panelTutotial02;
		public GameObject panelCountdown;
		public GameObject gamemController;
		public GameObject playerSound;

		void Start ()
		{
				playerSound.SetActive(false);

				// The tutorial runs while ShowTutorial is below SHOW_TUTORIAL. Skipping it also
				// hides Caroline on the countdown panel.
				if (PlayerPrefs.GetInt ("ShowTutorial", 0) < GlobalGame.SHOW_TUTORIAL) {
						panelTutotial01.SetActive (true);
						panelTutotial02.SetActive (false);
						panelCountdown.SetActive (false);
				} else {
						panelCountdown.transform.FindChild ("Caroline").gameObject.SetActive (false);
						Invoke ("ShowDownCounter", 0f);
				}
		}

		public void pressedButton (string name)
		{
				switch (name) {
				// Wrong answers only mark themselves and play a sound. Only Left01 and Right02
				// move on, each after 1 s.
				case "Left01":
						SoundController.Static.PlayFX ("unlock");
						panelTutotial01.transform.FindChild ("Left").FindChild ("Check").gameObject.SetActive (true);
						Invoke ("ShowTutorial02", 1f);
						break;
				case "Center01":
						SoundController.Static.PlayFX ("sucio4");
						panelTutotial01.transform.FindChild ("Center").FindChild ("Wrong").gameObject.SetActive (true);
						break;
				case "Right01":
						SoundController.Static.PlayFX ("sucio4");
						panelTutotial01.transform.FindChild ("Right").FindChild ("Wrong").gameObject.SetActive (true);
						break;
				case "Left02":
						SoundController.Static.PlayFX ("sucio4");
						panelTutotial02.transform.FindChild ("Left").FindChild ("Wrong").gameObject.SetActive (true);
						break;
				case "Center02":
						SoundController.Static.PlayFX ("sucio4");
						panelTutotial02.transform.FindChild ("Center").FindChild ("Wrong").gameObject.SetActive (true);
						break;
				case "Right02":
						SoundController.Static.PlayFX ("unlock");
						panelTutotial02.transform.FindChild ("Right").FindChild ("Check").gameObject.SetActive (true);
						Invoke ("ShowDownCounter", 1f);
						break;
				}
		}

		void ShowTutorial02 ()
		{
				panelTutotial01.SetActive (false);
				panelTutotial02.SetActive (true);
		}

		void ShowDownCounter ()
		{
				panelTutotial02.SetActive (false);
				panelCountdown.SetActive (true);
				// gamemController must carry a GameController component for StartGame to run.
				Invoke ("StartGame", 3f);
		}

		void StartGame ()
		{
				playerSound.SetActive(true);
				gamemController.GetComponent<GameController> ().StartGame ();
		}
}
