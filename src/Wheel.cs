using UnityEngine;
using System.Collections;

public class Wheel : MonoBehaviour
{
	private bool spinning;
	private bool endSpin;

	public GameObject arrow;

	// Use this for initialization
	void Start ()
	{
		spinning = true;
		endSpin = false;
	}

	public void Restart ()
	{
		spinning = true;
		endSpin = false;
		arrow.SetActive (true);
	}

	/// <summary>
	/// Turns by angle degrees per frame, so the total turn depends on frame rate. For example, 60
	/// fps for 1.5 s gives 90 frames × 45 = 4050 degrees.
	/// </summary>
	public	IEnumerator DoSpin (float time, float angle)
	{
		arrow.SetActive (false);
		spinning = false;
		float timer = 0.0f;
		while (timer < time) {
			// Yields first, so the first rotation happens on the next frame.
			yield return 0;
			transform.Rotate (0, 0, angle);
			timer += Time.deltaTime;
		}
		EndWheel ();
	}

	void EndWheel ()
	{
		spinning = false;	
		endSpin = true;	
	}

	public bool IsEndWheel ()
	{
		return endSpin;	
	}

	public void InitWheel ()
	{
		// Once a spin has begun, calls do nothing until Restart sets spinning again.
		if (spinning) {
			SoundController.Static.PlayFX ("Wheel");
			StartCoroutine (DoSpin (1.5f, 45));
		}
	}
}
