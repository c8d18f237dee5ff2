using UnityEngine;
using UnityEngine.UI;

public class ObjectAnimation : MonoBehaviour
{
	public float TimeAnim;
	public float MinRange;
	public float MaxRange;

	// Use this for initialization
	void Start ()
	{
		// Starts after TimeAnim seconds. The repeat interval is drawn only once, so each object
		// keeps a fixed blink rate.
		InvokeRepeating ("ActiveAnimation", TimeAnim, Random.Range (MinRange, MaxRange));
	}

	// Update is called once per frame
	void Update ()
	{

	}

	void ActiveAnimation ()
	{
		gameObject.SetActive (!gameObject.activeSelf);
	}
}
