// The start: does the engine's part and no more. It builds the scenes the game loads, runs the
// frames and hands the game the player's taps, read one command a line from standard input.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	public static void Main (string[] args)
	{
		Start (args.Length > 0 ? args [0] : null);
		string line;
		while ((line = Console.ReadLine ()) != null)
			Command (line);
	}

	/// <summary>Opens the game on Splash, with its PlayerPrefs kept in prefsFile if one is named.</summary>
	public static void Start (string prefsFile)
	{
		if (prefsFile != null)
			Host.LoadPrefs (prefsFile);
		Host.SceneBuilder = Scenes.Build;
		Host.LoadScene ("Splash");
	}

	public static void Command (string line)
	{
		string[] words = line.Trim ().Split (new[] { ' ' }, 4);
		switch (words [0]) {
		case "press":
			foreach (MonoBehaviour script in Host.Scripts.ToList ())
				Host.Call (script, "pressedButton", words [1]);
			break;
		case "send":
			GameObject target = GameObject.Find (words [1]);
			if (target == null)
				Console.WriteLine ("no active object " + words [1]);
			else
				target.SendMessage (words [2], words.Length > 3 ? words [3] : null);
			break;
		case "focus":
			foreach (MonoBehaviour script in Host.Scripts.ToList ())
				Host.Call (script, "OnApplicationFocus", bool.Parse (words [1]));
			break;
		case "wait":
			Wait (float.Parse (words [1], CultureInfo.InvariantCulture));
			break;
		case "show":
			foreach (GameObject root in Host.Roots)
				Show (root.transform, "");
			break;
		case "":
			break;
		default:
			Console.WriteLine ("commands: press NAME, send OBJECT METHOD [ARG], focus false|true, wait SECONDS, show");
			break;
		}
	}

	public static void Wait (float seconds)
	{
		for (int frame = 0; frame < Math.Round (seconds * 60); frame++) {
			Host.Frame ();
			Scenes.CheckWheels ();
		}
	}

	static void Show (Transform item, string indent)
	{
		if (!item.gameObject.activeSelf)
			return;
		string line = indent + item.name;
		foreach (Component component in item.gameObject.Components) {
			if (component is Text)
				line += " text \"" + ((Text)component).text + "\"";
			else if (component is Image && ((Image)component).sprite != null)
				line += " sprite " + ((Image)component).sprite.name;
			else if (component is Slider)
				line += string.Format (CultureInfo.InvariantCulture, " slider {0:0.00}/{1:0.00}", ((Slider)component).value, ((Slider)component).maxValue);
		}
		Console.WriteLine (line);
		foreach (Transform child in item.Children)
			Show (child, indent + "  ");
	}
}
