using UnityEngine;

public class Splash : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
		// Records "Title" as the current scene, then shows the splash for three seconds before
		// TitleMenu.
		PlayerPrefs.SetString ("Scene", "Title");
		Invoke ("LoadScene", 3f);
	}

	void LoadScene ()
	{
		Application.LoadLevel ("TitleMenu");
	}
}
