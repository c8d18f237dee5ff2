using UnityEngine;

public class FountainAnimation : MonoBehaviour
{
	//First Animation Moment
	public float TimeAnim;
	//Range to Animation Moment
	public float MinRange;
	public float MaxRange;

	private Animator animator;
	private int num;
	private int oldNum;

	// Use this for initialization
	void Start ()
	{
		num = oldNum = 1;
		animator = gameObject.GetComponent<Animator> ();
		// The repeat interval is drawn once here, so every repeat uses that same value.
		InvokeRepeating ("CreateAnimation", TimeAnim, UnityEngine.Random.Range (MinRange, MaxRange));
	}

	// Update is called once per frame
	void Update ()
	{
	
	}

	void CreateAnimation ()
	{
		// With range 1 to 2 and num starting at 1, values alternate 2, 1, 2, and so on, so
		// "Action" fires on every other call.
		while (num == oldNum) {
			num = UnityEngine.Random.Range (1, 3); //max exclusive
		}
		switch (num) {
		case 2:
            animator.SetTrigger("Action");
            break;
		}
		oldNum = num;
	}
}
