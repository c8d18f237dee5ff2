/*
 * Picks numGlobes distinct children named 1 to 7 at random, fills each through
 * CreateSymbols.CreateGameSymbols and returns the first pick's name as a number. The first pick
 * gets mode 0, the next two get modes 1 and 2, and the rest get -1. Mode 0 must run first because
 * the other modes read the Character sprites it writes.
 */
using UnityEngine;

public class CreateGlobes : MonoBehaviour
{
	int num;
	// Use this for initialization
	void Start ()
	{
			
	}
		
	// Update is called once per frame
	void Update ()
	{
		
	}
	/// <summary>
	/// Hides Character and clears active and optionOK on children 1 to 7, so the draw loop below
	/// can pick any of them again.
	/// </summary>
	private void InitGlobes ()
	{
		transform.FindChild ("Character").gameObject.SetActive (false);
		for (int i = 1; i < 8; i++) {
			transform.FindChild ("" + i).GetComponent<CreateSymbols> ().active = false;
			transform.FindChild ("" + i).GetComponent<CreateSymbols> ().optionOK = false;
			transform.FindChild ("" + i).gameObject.SetActive (false);
		}
	}

	public int CreateGameGlobes (int numGlobes, int numSymbols)
	{
		int globeWinner = 0;
		InitGlobes ();
		for (int i = 0; i < numGlobes; i++) {
			num = UnityEngine.Random.Range (1, 8); //max exclusive
			// Range(1, 8) yields 1 to 7. The loop redraws while the child is already active, which
			// CreateGameSymbols sets.
			while (transform.FindChild ("" + num).GetComponent<CreateSymbols> ().active) {
				num = UnityEngine.Random.Range (1, 8); //max exclusive
			}
			if (i == 0) {
				globeWinner = num;
				transform.FindChild ("" + num).GetComponent<CreateSymbols> ().CreateGameSymbols (numSymbols, 0);
			} else if (i == 1) {
				transform.FindChild ("" + num).GetComponent<CreateSymbols> ().CreateGameSymbols (numSymbols, 1);
			} else if (i == 2) {
				transform.FindChild ("" + num).GetComponent<CreateSymbols> ().CreateGameSymbols (numSymbols, 2);
			} else {
				transform.FindChild ("" + num).GetComponent<CreateSymbols> ().CreateGameSymbols (numSymbols, -1);
			}
		}
		return globeWinner;
	}
}
