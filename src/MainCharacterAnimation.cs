using UnityEngine;
using UnityEngine.UI;

public class MainCharacterAnimation : MonoBehaviour {
	
	/// <summary>
	/// The animator.
	/// </summary>
	private Animator animator;

	/// <summary>
	/// The player name.
	/// </summary>
	private string playerName = string.Empty;

	/// <summary>
	/// The source image.
	/// </summary>
	private string sourceImage = string.Empty;

	/// <summary>
	/// The number.
	/// </summary>
	private int num, oldNum, maxNum;

	/// <summary>
	/// The player sound.
	/// </summary>
	public AudioSource playerSound;

	/// <summary>
	/// Start this instance.
	/// </summary>
	void Start () {
		// Zero is never drawn, so the loop in the first CreateAnimation call always picks a value.
		oldNum = num = 0;
		animator = this.gameObject.GetComponent<Animator>();

		// Defaults to Caroline; the name must match resource paths under Animations,
		// Images/Characters and Sounds.
		playerName = PlayerPrefs.GetString("PlayerAnim", "Caroline");
		animator.runtimeAnimatorController = Resources.Load("Animations/" + playerName) as RuntimeAnimatorController;

		switch(playerName) {
			case "Caroline": maxNum = 6;
							 sourceImage = "caro_head_1";
							 break;
			case "Anna": maxNum = 7;
						 sourceImage = "anna_stand_1";
						 break;
			case "Toby": maxNum = 7;
						 sourceImage = "toby_turn_1";
						 break;
			case "Jim": maxNum = 6;
						sourceImage = "heavy_headbang_1";
						break;
		}

		this.gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Images/Characters/" + playerName + "/" + sourceImage);
	}
	
	/// <summary>
	/// Update this instance.
	/// </summary>
	void Update () {	
		
	}

	/// <summary>
	/// Creates the animation.
	/// </summary>
	public void CreateAnimation() {

		while(num == oldNum) {
			// Max is exclusive: maxNum 6 gives 1 to 5, and a draw never repeats the last one.
			num = Random.Range(1, maxNum);
		}

		animator.SetFloat("Blend", num);

		// The same number picks the clip, e.g. Sounds/Anna3 with Blend 3.
		playerSound.GetComponent<AudioSource>().clip = Resources.Load<AudioClip>("Sounds/" + playerName + num);
		playerSound.Play();
		oldNum = num;
	}
}
