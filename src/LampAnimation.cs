using UnityEngine;

public class LampAnimation : MonoBehaviour {
	
	/// <summary>
	/// The time anim.
	/// </summary>
	public float TimeAnim;

	/// <summary>
	/// The min range.
	/// </summary>
	public float MinRange;
	
	/// <summary>
	/// The max range.
	/// </summary>
	public float MaxRange;

	/// <summary>
	/// The animator.
	/// </summary>
	private Animator animator;

	/// <summary>
	/// The number.
	/// </summary>
	private int num, oldNum;

	/// <summary>
	/// Start this instance.
	/// </summary>
	void Start () {
		num = 1; oldNum = 1;
		animator = this.gameObject.GetComponent<Animator>();

		// TimeAnim is the first delay; the repeat interval is drawn once here and stays fixed.
		InvokeRepeating("CreateAnimation", TimeAnim, Random.Range(MinRange, MaxRange));
	}
	
	/// <summary>
	/// Update this instance.
	/// </summary>
	void Update () {	
		
	}

	/// <summary>
	/// Creates the animation.
	/// </summary>
	private void CreateAnimation() {
	
		while(num == oldNum) {
			// The integer range excludes 3, giving 1 or 2, so the triggers strictly alternate,
			// starting with Up.
			num = Random.Range(1, 3);
		}	
		
		switch(num) {
			case 1: animator.SetTrigger("Rotate");
					break;
			case 2: animator.SetTrigger("Up");
					break;
		}		
		
		oldNum = num;
	}
}
