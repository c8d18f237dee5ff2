/*
 * Shows a random sidetable sprite at start. After that, it switches to a different random sprite
 * on a repeating interval between 1.3 and 1.6 seconds, which is picked once in Start.
 */
using UnityEngine;
using UnityEngine.UI;

public class SidetableAnimation : MonoBehaviour
{
	private int num;
	private int oldNum;

	// Use this for initialization
	void Start ()
	{
		oldNum = 1;
		// The integer Random.Range excludes its upper bound, so frames 1 to 4 are possible.
		num = Random.Range (1, 5);
		GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Images/Gameplay/Caroline/Sidetable/Sidetable_" + num);
		InvokeRepeating ("CreateAnimation", 0.3f, Random.Range (1.3f, 1.6f));
	}

	// Update is called once per frame
	void Update ()
	{

	}

	void CreateAnimation ()
	{
		// Rerolls until the pick differs from the frame last recorded, so each switch shows a new
		// image.
		while (num == oldNum) {
			num = Random.Range (1, 5);
		}
		if (num != oldNum) {
			GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Images/Gameplay/Caroline/Sidetable/Sidetable_" + num);
			oldNum = num;
		}
	}
}
