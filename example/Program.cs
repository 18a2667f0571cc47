/*
 * Builds a scene of named objects carrying the game's scripts, then reads commands from standard
 * input. A "tap NAME" command delivers a press and release to that object, and "wait SECONDS"
 * advances the stub's game clock so waiting coroutines resume. The screen's state is printed once
 * before the first command and again after each one. BuildScene is also the tests' reset: it
 * empties the stub scene, adds components (each Awake runs as it is added), assigns fields, hides
 * panels and only then sends Start.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

/// <summary>
/// Plays the part of Unity's player: builds the scene as the scene file would, then delivers
/// typed taps and lets game time pass, printing what the screen shows after each command.
/// </summary>
public static class Program {
	/// <summary>
	/// Names both the panel objects BuildScene creates and the order in which Show lists the active
	/// ones.
	/// </summary>
	static readonly string[] Panels = { "panelHome", "panelHelp", "panelShareHelp", "panelError", "panelSuggest", "panelEndSlot" };

	public static void Main() {
		BuildScene();
		Show();
		string line;
		while ((line = Console.ReadLine()) != null) {
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			// A blank line or an unknown word gets the usage text. A wait value is parsed with a
			// dot as decimal mark in any locale, and one that is not a number throws and ends the
			// program.
			if (words.Length == 2 && words[0] == "tap")
				Tap(words[1]);
			else if (words.Length == 2 && words[0] == "wait")
				MonoBehaviour.PassTime(float.Parse(words[1], CultureInfo.InvariantCulture));
			else
				Console.WriteLine("commands: tap NAME, wait SECONDS");
			Show();
		}
	}

	public static void BuildScene() {
		// Clears the stub's object list and its coroutines, but not static state such as
		// PlayerPrefs values.
		GameObject.NewScene();
		var scene = new List<GameObject>();
		Func<string, GameObject> add = name => { var o = new GameObject(name); scene.Add(o); return o; };
		Dictionary<string, GameObject> panels = Panels.ToDictionary(name => name, add);

		GameObject camera = add("Main Camera");
		camera.AddComponent<AudioSource>();
		camera.AddComponent<MusicClick>();
		MainScr main = camera.AddComponent<MainScr>();

		GameObject error = add("textError");
		error.AddComponent<TextMesh>();
		GameObject numberHelp = add("textNumberHelp");
		main.textNumberHelp = numberHelp.AddComponent<TextMesh>();

		PatternGroupScr group = add("groupPattern").AddComponent<PatternGroupScr>();
		// Seven sticks, one per character of the level patterns, since InitPattern reads a pattern
		// character for each stick.
		group.sticks = new StickScr[7];
		for (int i = 0; i < group.sticks.Length; i++) {
			GameObject stick = add("stick" + i);
			stick.AddComponent<SpriteRenderer>();
			group.sticks[i] = stick.AddComponent<StickScr>();
		}
		group.errorMsg = error.AddComponent<ErrorMsgScr>();
		group.panelError = panels["panelError"];
		main.patternGroup = group;
		main.panelHome = panels["panelHome"];
		main.panelEndSlot = panels["panelEndSlot"];

		add("buttonPlay").AddComponent<ButtonScr>();
		add("buttonHome").AddComponent<HomeButton>();
		add("buttonHome2").AddComponent<HomeButton2>();
		add("buttonShare").AddComponent<ShareButton>();
		HelpButton help = add("buttonHelp").AddComponent<HelpButton>();
		help.panelHelp = panels["panelHelp"];
		help.panelShareHelp = panels["panelShareHelp"];
		help.panelEndSlot = panels["panelEndSlot"];
		add("buttonShareHelp").AddComponent<ShareHelpAnswer>().panelShareHelp = panels["panelShareHelp"];
		add("closeHelp").AddComponent<ClosePanelHelp>().panelHelp = panels["panelHelp"];
		add("closeShareHelp").AddComponent<ClosePanelShareHelp>().panelShareHelp = panels["panelShareHelp"];
		add("closeError").AddComponent<ClosePanelError>().panelError = panels["panelError"];
		add("closeSuggest").AddComponent<ClosePanelSuggest>().panelSuggest = panels["panelSuggest"];
		add("closeEndSlot").AddComponent<ClosePanelEndSlot>().panelEndSlot = panels["panelEndSlot"];

		GameObject charactor = add("charactor");
		charactor.AddComponent<ConstantForce2D>();
		charactor.AddComponent<CharactorTumble>();

		// panelHome and panelSuggest stay shown. Hidden objects are skipped by Find, so Show
		// leaves them out and Tap can't reach them.
		foreach (string name in new[] { "panelHelp", "panelShareHelp", "panelError", "panelEndSlot" })
			panels[name].SetActive(false);
		// Start comes after every field is set, so that, for one, MainScr.Start can write the hint
		// count into textNumberHelp.
		foreach (GameObject o in scene)
			o.SendMessage("Start");
	}

	/// <summary>
	/// A press and release on the object, as Unity sends them.
	/// </summary>
	public static void Tap(string name) {
		GameObject target = GameObject.Find(name);
		if (target == null) {
			Console.WriteLine(name + " is not on the screen");
			return;
		}
		target.SendMessage("OnMouseUp");
		target.SendMessage("OnMouseUpAsButton");
	}

	static void Show() {
		StickScr selected = StickScr.SelectedStick;
		Console.WriteLine("panels: " + string.Join(" ", Panels.Where(name => GameObject.Find(name) != null))
			+ " | sticks " + GameObject.Find("groupPattern").GetComponent<PatternGroupScr>().GetCurrentPattern()
			+ ", selected " + (selected == null ? "none" : selected.gameObject.name));
		Console.WriteLine("hints: " + GameObject.Find("textNumberHelp").GetComponent<TextMesh>().text
			+ " | error: " + GameObject.Find("textError").GetComponent<TextMesh>().text);
	}
}
