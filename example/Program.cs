// Plays the engine's part: builds each scene as its scene file would, runs one frame a line and prints what the player sees.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Program {

	/// <summary>
	/// Set once from the command line and handed to the menu's script on each menu load.
	/// </summary>
	public static bool playIntro;
	public static string scene;
	public static GUITexture pressSpace;
	public static GUITexture[] splash;
	public static playerMove player;
	static List<MonoBehaviour> scripts;

	public static void Main (string[] args) {
		playIntro = args.Contains ("intro");
		Load ("menu");
		string line;
		// Each input line is a frame time followed by the names of keys held, e.g. "0.5 Space
		// LeftArrow"; a name that is not a KeyCode makes Enum.Parse throw. Reading stops at end of
		// input or after a quit.
		while (!Application.quit && (line = Console.ReadLine ()) != null) {
			string[] words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
			Console.WriteLine (Frame (float.Parse (words [0]), words.Skip (1).Select (Enum.Parse<KeyCode>).ToArray ()));
		}
	}

	public static void Load (string name) {
		scene = name;
		// Clears the pending scene request; without this Frame would reload the same scene on
		// every later frame.
		Application.level = null;
		scripts = new List<MonoBehaviour> ();
		switch (name) {
		case "menu":
			pressSpace = new GUITexture ();
			scripts.Add (new FlashText { image = pressSpace, onDuration = 1, offDuration = 0.5f });
			scripts.Add (new PressSpaceToLoadGame { play_intro = playIntro });
			scripts.Add (new EscToQuit ());
			break;
		case "intro":
			FadeTime first = new FadeTime (), second = new FadeTime ();
			first.Set (1, 2, 1);
			second.Set (0, 1, 0.5f);
			splash = new [] { new GUITexture (), new GUITexture () };
			scripts.Add (new SplashFadeList { fadeList = splash, Timer = new [] { first, second }, NextScene = "game" });
			break;
		case "game":
			player = new playerMove { win = new GUITexture (), opponent = new GameObject (), punchArm = new GameObject () };
			player.transform.position = new Vector3 (0, 0, -9.2f);
			scripts.Add (player);
			scripts.Add (new EscToQuit ());
			break;
		}
		// All Awake calls run before any Start, across all scripts of the scene.
		Call ("Awake");
		Call ("Start");
	}

	public static string Frame (float deltaTime, params KeyCode[] keys) {
		Time.deltaTime = deltaTime;
		// Keeping the previous frame's keys lets GetKeyDown report a key only on the first frame
		// it is held.
		Input.before = Input.held;
		Input.held = keys;
		Call ("Update");
		if (Application.quit)
			return "quit";
		// The new scene is built after every Update of the old one has run, so this frame prints
		// the new scene's state just after Awake and Start.
		if (Application.level != null)
			Load (Application.level);
		return Show ();
	}

	static void Call (string method) {
		foreach (MonoBehaviour script in scripts)
			script.GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke (script, null);
	}

	static string Show () {
		if (scene == "menu")
			return "menu: press space " + (pressSpace.enabled ? "shown" : "hidden");
		if (scene == "intro")
			return string.Format ("intro: alpha {0:0.00} {1:0.00}", splash [0].color.a, splash [1].color.a);
		// Any scene other than menu and intro is printed as the game scene.
		Vector3 at = player.transform.position;
		return string.Format ("game: player at {0:0.00} {1:0.00} {2:0.00}, arm {3}{4}", at.x, at.y, at.z, player.punchArm.renderer.enabled ? "out" : "in", player.win.enabled ? ", WIN" : "");
	}
}
