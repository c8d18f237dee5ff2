using UnityEngine;

public class TapToStart : MonoBehaviour
{
	public GameObject imageTap;

	// Use this for initialization
	void Start ()
	{
		// Hides this button and the tap image, then shows both after 4.5 seconds.
		gameObject.SetActive (false);	
		imageTap.SetActive (false);
		Invoke ("ShowButton", 4.5f);
	}
	
	// Update is called once per frame
	void Update ()
	{


	}

	void ShowButton ()
	{
		gameObject.SetActive (true);	
		imageTap.SetActive (true);	
	}
}
