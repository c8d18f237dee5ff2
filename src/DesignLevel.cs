/*
 * Dresses the level for the character name stored in PlayerAnim. It loads that name's time bar
 * fill and background clip by path, starts the music and shows the Decoration child of the same
 * name.
 */
using UnityEngine;
using UnityEngine.UI;

public class DesignLevel : MonoBehaviour
{

	public AudioSource backgroundSound;
	private string namePlayer = string.Empty;
	// Use this for initialization
	void Start ()
	{
		namePlayer = PlayerPrefs.GetString ("PlayerAnim", "Caroline");
		transform.FindChild ("TimeBar").FindChild ("Bar_Inside").GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Images/Gameplay/" + namePlayer + "/bar_inside");
		backgroundSound.GetComponent<AudioSource> ().clip = Resources.Load<AudioClip> ("Sounds/" + namePlayer + "Background");
		backgroundSound.Play ();
		transform.FindChild ("Decoration").FindChild (namePlayer).gameObject.SetActive (true);
	}

	// Update is called once per frame
	void Update ()
	{
	
	}
}
