/*
 * Fills one globe's Sym slots with random symbol sprites and drives its animator from a time bar.
 * In mode 0, CreateGameSymbols also copies each sprite into the sibling Character. The other modes
 * compare against those Character sprites or copy some of them. Update fires triggers once the
 * slider passes fixed fractions of its maximum.
 */
using UnityEngine;
using UnityEngine.UI;

public class CreateSymbols : MonoBehaviour
{
	/// <summary>
	/// These hold the sprite indices of the current and previous draws. They keep their values
	/// across calls, so the first symbol of a call differs from the last symbol of the call before.
	/// </summary>
	private int num;
	private int oldNum;
	[HideInInspector]
	public bool optionOK;
	[HideInInspector]
	public bool active;
	public Slider timeBarSlider;
	public GameController gameCtl;
	private Animator animator;

	// Use this for initialization
	void Start ()
	{
		num = oldNum = 0;
		animator = gameObject.GetComponent<Animator> ();
	}

	// Update is called once per frame
	void Update ()
	{
		// The bound is maxValue minus a quarter of it. With maxValue 20 the bound is 15, so values
		// above 15 fire Yellow on the mode 0 globe while round is below 6, and other values above
		// 10 fire Move. The trigger is set again on every frame while its condition holds.
		if (timeBarSlider.value > timeBarSlider.maxValue - (timeBarSlider.maxValue / 2) / 2 && optionOK && gameCtl.round < 6) { 
			animator.SetTrigger ("Yellow");
		} else if (timeBarSlider.value > timeBarSlider.maxValue / 2) {
			animator.SetTrigger ("Move");
		}
	}

	//mode 0 is correct option, 1 and 2 copy part of it, otherwise mode -1
	public void CreateGameSymbols (int numSymbols, int mode)
	{
		active = true;
		for (int i = 1; i <= numSymbols; i++) {
			// Range(1, 14) yields 1 to 13. The loop redraws until the index differs from the
			// previous one, so adjacent slots never repeat a sprite.
			while (num == oldNum) {
				num = UnityEngine.Random.Range (1, 14); //max exclusive
			}
			// The PlayerAnim preference chooses the sprite folder. Two names have their own
			// folders, and any other value, the default included, uses the base folder.
			if (PlayerPrefs.GetString ("PlayerAnim", "Caroline") == "Toby") {
				transform.FindChild ("Sym" + i).GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Images/Symbols/Toby/" + num);
			} else if (PlayerPrefs.GetString ("PlayerAnim", "Caroline") == "Jim") {
				transform.FindChild ("Sym" + i).GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Images/Symbols/Jim/" + num);
			} else 
				transform.FindChild ("Sym" + i).GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Images/Symbols/" + num);
			oldNum = num;
			if (mode == 0) {
				optionOK = true;
				if (PlayerPrefs.GetString ("PlayerAnim", "Caroline") == "Toby") {
					gameObject.transform.parent.gameObject.transform.FindChild ("Character").FindChild ("Sym" + i).GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Images/Symbols/Toby/" + num);
				} else if (PlayerPrefs.GetString ("PlayerAnim", "Caroline") == "Jim") {
					gameObject.transform.parent.gameObject.transform.FindChild ("Character").FindChild ("Sym" + i).GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Images/Symbols/Jim/" + num);
				} else {
					gameObject.transform.parent.gameObject.transform.FindChild ("Character").FindChild ("Sym" + i).GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Images/Symbols/" + num);
				}
				gameObject.transform.parent.gameObject.transform.FindChild ("Character").FindChild ("Sym" + i).gameObject.SetActive (true);
			} else if (mode == 1 && i < 3) {
				// With more than two symbols, slots 1 and 2 copy the Character sprites. With one
				// or two symbols, the last slot is compared with its Character sprite and redrawn
				// if they are equal. Example: numSymbols 4 copies slots 1 and 2, slot 3 stays
				// random, and slot 4 goes to the final branch.
				if (numSymbols > 2) {
					var testSprite = gameObject.transform.parent.gameObject.transform.FindChild ("Character").FindChild ("Sym" + i).GetComponent<Image> ().sprite;
					transform.FindChild ("Sym" + i).GetComponent<Image> ().sprite = testSprite;
				} else if (i == numSymbols) {
					var testSprite = gameObject.transform.parent.gameObject.transform.FindChild ("Character").FindChild ("Sym" + i).GetComponent<Image> ().sprite;
					if (transform.FindChild ("Sym" + i).GetComponent<Image> ().sprite == testSprite) {
						// oldNum already equals num here, so this always draws a new index that
						// differs from the one the slot shows.
						while (num == oldNum) {
							num = UnityEngine.Random.Range (1, 14); //max exclusive
						}
						if (PlayerPrefs.GetString ("PlayerAnim", "Caroline") == "Toby") {
							transform.FindChild ("Sym" + i).GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Images/Symbols/Toby/" + num);
						} else if (PlayerPrefs.GetString ("PlayerAnim", "Caroline") == "Jim") {
							transform.FindChild ("Sym" + i).GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Images/Symbols/Jim/" + num);
						}else 
						transform.FindChild ("Sym" + i).GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Images/Symbols/" + num);
						oldNum = num;
					}
				}
			} else if (mode == 2 && i > 2) {
				// With three or more symbols, mode 2 copies every slot from 3 on from the
				// Character, so only slots 1 and 2 keep their own random sprites.
				if (numSymbols > 2) {
					var testSprite = gameObject.transform.parent.gameObject.transform.FindChild ("Character").FindChild ("Sym" + i).GetComponent<Image> ().sprite;
					transform.FindChild ("Sym" + i).GetComponent<Image> ().sprite = testSprite;
				} else if (i == numSymbols) {
					var testSprite = gameObject.transform.parent.gameObject.transform.FindChild ("Character").FindChild ("Sym" + i).GetComponent<Image> ().sprite;
					if (transform.FindChild ("Sym" + i).GetComponent<Image> ().sprite == testSprite) {
						while (num == oldNum) {
							num = UnityEngine.Random.Range (1, 14); //max exclusive
						}
						if (PlayerPrefs.GetString ("PlayerAnim", "Caroline") == "Toby") {
							transform.FindChild ("Sym" + i).GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Images/Symbols/Toby/" + num);
						} else if (PlayerPrefs.GetString ("PlayerAnim", "Caroline") == "Jim") {
							transform.FindChild ("Sym" + i).GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Images/Symbols/Jim/" + num);
						}else 
						transform.FindChild ("Sym" + i).GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Images/Symbols/" + num);
						oldNum = num;
					}
				}
			} else if (i == numSymbols) {
				// Mode -1 reaches this branch, and so do modes 1 and 2 for slots outside their
				// ranges. Only the last slot is checked, and it is redrawn when it matches the
				// Character sprite in the same position.
				var testSprite = gameObject.transform.parent.gameObject.transform.FindChild ("Character").FindChild ("Sym" + i).GetComponent<Image> ().sprite;
				if (transform.FindChild ("Sym" + i).GetComponent<Image> ().sprite == testSprite) {
					while (num == oldNum) {
						num = UnityEngine.Random.Range (1, 14); //max exclusive
					}
					if (PlayerPrefs.GetString ("PlayerAnim", "Caroline") == "Toby") {
						transform.FindChild ("Sym" + i).GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Images/Symbols/Toby/" + num);
					} else if (PlayerPrefs.GetString ("PlayerAnim", "Caroline") == "Jim") {
						transform.FindChild ("Sym" + i).GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Images/Symbols/Jim/" + num);
					}else 
					transform.FindChild ("Sym" + i).GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Images/Symbols/" + num);
					oldNum = num;
				}
			}
			transform.FindChild ("Sym" + i).gameObject.SetActive (true);
		}
	}

}
