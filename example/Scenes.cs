// The scenes a Unity scene file would hold: GameObjects with the game's components and the
// references of their public fields. What a scene starts hidden starts hidden.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Builds each scene by hand when Host.LoadScene calls Build through Host.SceneBuilder. After every
/// frame of Program.Wait, CheckWheels reports the slot under the mark once a daily bonus wheel
/// stops.
/// </summary>
public static class Scenes
{
	/// <summary>The slots around the daily bonus wheel, clockwise from the mark.</summary>
	static readonly string[] WheelSlots = { "1", "Hen", "5", "10", "Hen", "20", "Hen", "5" };
	/// <summary>
	/// Holds each wheel's IsEndWheel result from the previous CheckWheels call, so a wheel reports
	/// its slot only on the frame it goes from spinning to ended, not on every later frame it stays
	/// stopped.
	/// </summary>
	static readonly Dictionary<Wheel, bool> wheelsEnded = new Dictionary<Wheel, bool> ();

	public static void Build (string name)
	{
		// Host.LoadScene has already dropped the old objects; clearing here also drops the old
		// wheels' entries so they cannot count as already ended.
		wheelsEnded.Clear ();
		// A name other than these three builds nothing, which leaves the scene empty.
		switch (name) {
		case "Splash":
			Item ("Splash").AddComponent<Splash> ();
			break;
		case "TitleMenu":
			TitleMenu ();
			break;
		case "Gameplay":
			Gameplay ();
			break;
		}
	}

	/// <summary>
	/// Returns the new object so callers can chain AddComponent or pass it on as a parent; a false
	/// active flag gives the objects a scene starts hidden.
	/// </summary>
	static GameObject Item (string name, GameObject parent = null, bool active = true)
	{
		GameObject item = new GameObject (name);
		// With no parent the object is a root, which is how Program's show command reaches it
		// through Host.Roots.
		if (parent != null)
			item.transform.parent = parent.transform;
		item.SetActive (active);
		return item;
	}

	/// <summary>Hidden children: a check, a light, a close button...</summary>
	static GameObject Hidden (GameObject parent, params string[] names)
	{
		// Each named child is made inactive. The parent comes back unchanged, so the call can wrap
		// Item, as with CanvasAlertIncentPostback and its Btn_Close.
		foreach (string name in names)
			Item (name, parent, false);
		return parent;
	}

	/// <summary>
	/// These are the canvases Common makes that both scenes hand to several script fields, so the
	/// same object lands in each field.
	/// </summary>
	class Shared
	{
		public GameObject alertIncent, alertIncentPostback, unlockedCharacter, dailyBonus, dailyBonusWin, dailyBonusLoose;
	}

	/// <summary>What both TitleMenu and Gameplay hold: sound, ads, the incent plug-in, the offers
	/// and the daily bonus wheel.</summary>
	static Shared Common ()
	{
		Shared shared = new Shared ();
		GameObject sound = Item ("SoundController");
		sound.AddComponent<SoundController> ().audioSource = sound.GetComponent<AudioSource> ();
		Item ("MobusiMediationLayer").AddComponent<MobusiMediationLayer> ();
		shared.alertIncent = Item ("CanvasAlertIncent", null, false);
		// The download button is a hidden child of the incent alert canvas, given to
		// SDKIncentMobusi as AppDownload.
		Item ("SDKIncentMobusi").AddComponent<SDKIncentMobusi> ().AppDownload = Item ("Btn_Download", shared.alertIncent, false);
		shared.alertIncentPostback = Hidden (Item ("CanvasAlertIncentPostback", null, false), "Btn_Close");
		shared.unlockedCharacter = Item ("CanvasUnlockedCharacter", null, false);
		shared.dailyBonus = Item ("CanvasDailyBonus", null, false);
		shared.dailyBonusWin = Item ("CanvasDailyBonusWin", null, false);
		shared.dailyBonusLoose = Item ("CanvasDailyBonusLoose", null, false);
		foreach (GameObject result in new[] { shared.dailyBonusWin, shared.dailyBonusLoose }) {
			Item ("Btn_SpinAgain", result);
			Item ("Text_AnotherTry", result);
		}
		// The wheel's children are exactly the WheelSlots in array order. CheckWheels divides 360
		// by the child count and indexes children by position, so any extra child under Wheel
		// shifts every result.
		GameObject wheel = Item ("Wheel", shared.dailyBonus);
		// Arrow is made under the canvas, not under Wheel, which keeps the wheel's child count at
		// the eight slots.
		wheel.AddComponent<Wheel> ().arrow = Item ("Arrow", shared.dailyBonus);
		foreach (string slot in WheelSlots)
			Item (slot, wheel).AddComponent<Collider2D> ();
		// CheckWheels finds marks by comparing mark.Wheel with the wheel's GameObject, so this
		// assignment is what routes a stopped wheel's slot to this mark.
		MarkWheel mark = Item ("Mark", shared.dailyBonus).AddComponent<MarkWheel> ();
		mark.Wheel = wheel;
		mark.CanvasDailyBonus = shared.dailyBonus;
		mark.CanvasDailyBonusWin = shared.dailyBonusWin;
		mark.CanvasDailyBonusLoose = shared.dailyBonusLoose;
		return shared;
	}

	static void TitleMenu ()
	{
		Shared shared = Common ();
		GameObject title = Item ("CanvasTitle");
		Item ("Cross", title);
		Item ("Btn_Start", title).AddComponent<TapToStart> ().imageTap = Item ("ImageTap", title);
		foreach (string blinking in new[] { "Eyes", "Candle" }) {
			ObjectAnimation blink = Item (blinking, title).AddComponent<ObjectAnimation> ();
			blink.TimeAnim = 1f;
			blink.MinRange = 0.5f;
			blink.MaxRange = 1.5f;
		}
		GameObject selection = Item ("CanvasSelection", null, false);
		// Each character is an active object under the hidden selection canvas, with a hidden
		// Light child.
		GameObject[] characters = new[] { "Caroline", "Anna", "Toby", "Jim" }.Select (c => Hidden (Item (c, selection), "Light")).ToArray ();
		// Every character after Caroline gets an active Lock child.
		foreach (GameObject character in characters.Skip (1))
			Item ("Lock", character);
		GameObject shop = Item ("CanvasShop", null, false);
		ManageButtonsTitleMenu buttons = Item ("ManageButtons").AddComponent<ManageButtonsTitleMenu> ();
		buttons.CanvasTitle = title;
		buttons.CanvasSelection = selection;
		buttons.CanvasSettings = Item ("CanvasSettings", null, false);
		buttons.CanvasCredits = Item ("CanvasCredits", null, false);
		buttons.CanvasCrosses = Item ("CanvasCrosses", null, false);
		buttons.CanvasAlertIncent = shared.alertIncent;
		buttons.CanvasAlertIncentPostback = shared.alertIncentPostback;
		buttons.CanvasShop = shop;
		buttons.CanvasUnlockedCharacter = shared.unlockedCharacter;
		buttons.CanvasDailyBonus = shared.dailyBonus;
		buttons.CanvasDailyBonusWin = shared.dailyBonusWin;
		buttons.CanvasDailyBonusLoose = shared.dailyBonusLoose;
		buttons.CanvasAwesome = Item ("CanvasAwesome", null, false);
		// These indexes follow the name order in the array built above.
		buttons.Caroline = characters [0];
		buttons.Anna = characters [1];
		buttons.Toby = characters [2];
		buttons.Jim = characters [3];
		buttons.Crucifixes_50 = Item ("Crucifixes_50", shop).GetComponent<UnityEngine.UI.Text> ();
		buttons.Crucifixes_150 = Item ("Crucifixes_150", shop).GetComponent<UnityEngine.UI.Text> ();
		buttons.Crucifixes_300 = Item ("Crucifixes_300", shop).GetComponent<UnityEngine.UI.Text> ();
		buttons.backgroundSound = Item ("BackgroundSound").GetComponent<AudioSource> ();
	}

	static void Gameplay ()
	{
		Shared shared = Common ();
		GameObject level = Item ("Level");
		DesignLevel design = level.AddComponent<DesignLevel> ();
		design.backgroundSound = Item ("BackgroundSound").GetComponent<AudioSource> ();
		GameObject timeBar = Item ("TimeBar", level);
		Item ("Bar_Inside", timeBar);
		Hidden (Item ("Decoration", level), "Caroline", "Anna", "Toby", "Jim");
		GameObject playerSound = Item ("PlayerSound");
		MainCharacterAnimation mainCharacter = Item ("MainCharacter").AddComponent<MainCharacterAnimation> ();
		mainCharacter.playerSound = playerSound.GetComponent<AudioSource> ();
		GameObject controllerItem = Item ("GameController");
		// GameController's Start, run on its first active frame, looks up MobusiMediationLayer by
		// that name, so Common must have created it in this scene.
		GameController controller = controllerItem.AddComponent<GameController> ();
		GameObject globes = Item ("Globes");
		controller.createGlobes = globes.AddComponent<CreateGlobes> ();
		controller.timeBarSlider = timeBar.GetComponent<UnityEngine.UI.Slider> ();
		controller.mainCharacter = mainCharacter;
		controller.CanvasScore = Item ("CanvasScore", null, false);
		controller.CanvasUnlockedCharacter = shared.unlockedCharacter;
		controller.CanvasDailyBonus = shared.dailyBonus;
		// The Character holder and globes 1 to 7 start hidden. GameController.NextRound looks them
		// up by the names "Character" and "1" to "7" and shows those whose CreateSymbols is
		// active.
		Hidden (Item ("Character", globes, false), "Sym1", "Sym2", "Sym3", "Sym4");
		for (int i = 1; i < 8; i++) {
			// Each globe gets four hidden symbol children and shares the controller's slider and
			// the controller itself.
			CreateSymbols globe = Hidden (Item ("" + i, globes, false), "Sym1", "Sym2", "Sym3", "Sym4").AddComponent<CreateSymbols> ();
			globe.timeBarSlider = controller.timeBarSlider;
			globe.gameCtl = controller;
		}
		ManageButtonsTutorial tutorial = Item ("Tutorial").AddComponent<ManageButtonsTutorial> ();
		tutorial.panelTutotial01 = TutorialPanel ("PanelTutorial01");
		tutorial.panelTutotial02 = TutorialPanel ("PanelTutorial02");
		tutorial.panelCountdown = Item ("PanelCountdown", null, false);
		Item ("Caroline", tutorial.panelCountdown);
		// The tutorial and ManageButtonsGameplay get the controller's GameObject, not the
		// GameController component.
		tutorial.gamemController = controllerItem;
		tutorial.playerSound = playerSound;
		ManageButtonsGameplay buttons = Item ("ManageButtons").AddComponent<ManageButtonsGameplay> ();
		buttons.CanvasUnlockedCharacter = shared.unlockedCharacter;
		buttons.CanvasAlertIncent = shared.alertIncent;
		buttons.CanvasAlertIncentPostback = shared.alertIncentPostback;
		buttons.CanvasDailyBonus = shared.dailyBonus;
		buttons.CanvasDailyBonusWin = shared.dailyBonusWin;
		buttons.CanvasDailyBonusLoose = shared.dailyBonusLoose;
		buttons.gameController = controllerItem;
		LampAnimation lamp = Item ("Lamp").AddComponent<LampAnimation> ();
		lamp.TimeAnim = 1f;
		lamp.MinRange = 2f;
		lamp.MaxRange = 3f;
		FountainAnimation fountain = Item ("Fountain").AddComponent<FountainAnimation> ();
		fountain.TimeAnim = 2f;
		fountain.MinRange = 2f;
		fountain.MaxRange = 4f;
		Item ("Sidetable").AddComponent<SidetableAnimation> ();
	}

	/// <summary>
	/// A hidden panel holds active Left, Center and Right choices, each with hidden Check and Wrong
	/// children.
	/// </summary>
	static GameObject TutorialPanel (string name)
	{
		GameObject panel = Item (name, null, false);
		foreach (string choice in new[] { "Left", "Center", "Right" })
			Hidden (Item (choice, panel), "Check", "Wrong");
		return panel;
	}

	/// <summary>The wheel's collider: when a spin ends, the slot at the mark, worked out from the
	/// wheel's rotation, touches the MarkWheel.</summary>
	public static void CheckWheels ()
	{
		foreach (Wheel wheel in Host.Scripts.OfType<Wheel> ().ToList ()) {
			bool ended = wheel.IsEndWheel ();
			bool wasEnded;
			// For a wheel not seen before, TryGetValue leaves wasEnded false, so a wheel already
			// ended on its first check still reports once.
			wheelsEnded.TryGetValue (wheel, out wasEnded);
			wheelsEnded [wheel] = ended;
			if (!ended || wasEnded)
				continue;
			List<Transform> slots = wheel.transform.Children.ToList ();
			float sector = 360f / slots.Count;
			// The rotation is first brought into 0 to 360, then rounded to the nearest sector.
			// With 8 slots each sector is 45 degrees: z = -100 gives 260, and 260/45 ≈ 5.78 rounds
			// to slot 6 ("Hen"). z = 350 gives 7.78, which rounds to 8, and the final modulo wraps
			// that to slot 0 ("1").
			int index = (int)Math.Round (((wheel.transform.eulerAngles.z % 360f) + 360f) % 360f / sector) % slots.Count;
			Collider2D slot = slots [index].GetComponent<Collider2D> ();
			// Only marks wired to this wheel's GameObject receive the slot's collider.
			foreach (MarkWheel mark in Host.Scripts.OfType<MarkWheel> ().Where (m => m.Wheel == wheel.gameObject).ToList ())
				Host.Call (mark, "OnTriggerEnter2D", slot);
		}
	}
}
