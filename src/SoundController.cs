/*
 * Start publishes this instance through Static and pauses the AudioListener unless the Sound
 * preference is 1, which is its default; PlayFX plays Resources/Sounds clips only while that
 * preference is 1.
 */
using UnityEngine;

public class SoundController : MonoBehaviour
{
	public static SoundController Static;

	public AudioSource audioSource;

	// Use this for initialization
	void Start ()
	{
		Static = this;
		if (PlayerPrefs.GetInt ("Sound", 1) == 1) {
			AudioListener.pause = false;
		} else {
			AudioListener.pause = true;
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
	}

	public void PlayFX (string nameAudio)
	{
		if (PlayerPrefs.GetInt ("Sound", 1) == 1) {
			audioSource.PlayOneShot (Resources.Load<AudioClip> ("Sounds/" + nameAudio));
		}
	}
}
