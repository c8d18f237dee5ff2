using System;
using System.Globalization;
using System.IO;
using System.Linq;
using Soomla.Store;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>Starts each test on a fresh engine and reads the run's output and scene.</summary>
public abstract class GameTest : IDisposable
{
	readonly TextWriter console = Console.Out;
	readonly StringWriter output = new StringWriter ();

	protected GameTest ()
	{
		Host.Reset ();
		ManageButtonsTitleMenu.showDailyBonus = ManageButtonsTitleMenu.showAwesome = false;
		SDKIncentMobusi.urlOffer = SDKIncentMobusi.nameOffer = SDKIncentMobusi.imageOffer = null;
		Console.SetOut (output);
	}

	public void Dispose ()
	{
		Console.SetOut (console);
	}

	protected string Log { get { return output.ToString (); } }

	protected int Count (string line)
	{
		return Log.Split ('\n').Count (l => l.TrimEnd () == line);
	}

	/// <summary>The player's commands, as typed to the start.</summary>
	protected void Run (params string[] commands)
	{
		foreach (string command in commands)
			Program.Command (command);
	}

	/// <summary>From Splash to a TitleMenu that has run its Start.</summary>
	protected void Title ()
	{
		Program.Start (null);
		Program.Wait (3.2f);
	}

	/// <summary>From Splash to the first round of a game, past the tutorial.</summary>
	protected GameController Game ()
	{
		PlayerPrefs.SetInt ("ShowTutorial", GlobalGame.SHOW_TUTORIAL);
		Title ();
		Run ("press Caroline", "wait 3.2");
		return Find ("GameController").GetComponent<GameController> ();
	}

	protected GameObject Find (string path)
	{
		string[] names = path.Split ('/');
		Transform item = Host.Roots.First (o => o.name == names [0]).transform;
		foreach (string name in names.Skip (1))
			item = item.Children.First (c => c.name == name);
		return item.gameObject;
	}

	protected bool Shown (string path)
	{
		return Find (path).activeInHierarchy;
	}

	protected string Text (string path)
	{
		return Find (path).GetComponent<Text> ().text;
	}

	protected static int Balance {
		get { return StoreInventory.GetItemBalance (SoomlaAssets.CRUCIFIXES_CURRENCY_ITEM_ID); }
		set { StoreInventory.GiveItem (SoomlaAssets.CRUCIFIXES_CURRENCY_ITEM_ID, value - Balance); }
	}

	protected static void DayOld ()
	{
		PlayerPrefs.SetString ("DateTime", DateTime.Now.AddHours (-25).ToString (CultureInfo.InvariantCulture));
	}

	/// <summary>The shown globe that carries the Character's symbols.</summary>
	protected int Winner ()
	{
		for (int i = 1; i < 8; i++) {
			if (Shown ("Globes/" + i) && Enumerable.Range (1, 4).All (s => !Shown ("Globes/Character/Sym" + s)
			    || Find ("Globes/" + i + "/Sym" + s).GetComponent<Image> ().sprite == Find ("Globes/Character/Sym" + s).GetComponent<Image> ().sprite))
				return i;
		}
		return 0;
	}
}
