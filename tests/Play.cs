/*
 * Drives the game's scenes as a device would. Frames are stepped at 1/30 second, touches go to
 * screen points through the main camera, key presses are made, and every log line is gathered into
 * one buffer that tests search. Load must come first in each test, since it resets the prefs, the
 * random seed and the log before loading. The helpers then find objects, diff the active
 * components around an action, and compare floats within a tolerance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// drives the example's scenes through the engine stand-in, as the device would
static class Play {
	static readonly StringBuilder log = new StringBuilder();

	/// <summary>
	/// Runs once, before any helper is used, so every scene is registered and every Host log line
	/// reaches the buffer.
	/// </summary>
	static Play() {
		Scenes.Register();
		Host.Log = line => log.AppendLine(line);
	}

	/// <summary>
	/// The seed of 7 makes random choices repeat across runs. The final Step lets the new scene run
	/// its first frame before the test looks at it.
	/// </summary>
	public static void Load(string scene, int level = 0, int maxStage = 1) {
		PlayerPrefs.DeleteAll();
		PlayerPrefs.SetInt("levelToPlay", level);
		PlayerPrefs.SetInt("maxStage", maxStage);
		UnityEngine.Random.seed = 7;
		log.Clear();
		Host.Load(scene);
		Step();
	}

	// the preloader adds the game scene; the next frame starts it
	public static gameCtrl Mission(int level) {
		Load("scene06_preloader", level);
		// One more frame is needed after the preloader loads before the game object exists.
		Step();
		return Game;
	}

	public static void Step() => Host.Step(1 / 30f);

	public static void Run(float seconds) {
		// Seconds are rounded to whole frames; for example, 0.5 gives 15 frames and 0.2 gives 6.
		for (int i = (int)Math.Round(seconds * 30); i > 0; i--) Step();
	}

	public static void Tap(string name) {
		Host.Touch(Camera.main.WorldToScreenPoint(GameObject.Find(name).transform.position));
		Step();
	}

	public static void Key(KeyCode key) {
		Host.Press(key);
		Step();
	}

	public static GameObject Find(string name) => GameObject.Find(name);
	public static T Get<T>(string name) where T : Component => GameObject.Find(name).GetComponent<T>();
	public static gameCtrl Game => Get<gameCtrl>("_main");
	public static string Log => log.ToString();
	public static bool Printed(string text) => Log.Contains(text);

	public static List<T> Active<T>() where T : Component =>
		Host.ActiveObjects.Select(g => g.GetComponent<T>()).Where(c => c != null).ToList();

	// the one object with T that an action brings into play
	public static T Launched<T>(Action launch) where T : Component {
		// The launch must bring exactly one new active T, or Single throws and the test fails.
		var before = Active<T>();
		launch();
		return Active<T>().Except(before).Single();
	}

	public static GameObject Child(Component parent, string name) {
		// Searches only the direct children, returning null if no name matches.
		foreach (Transform child in parent.transform) if (child.name == name) return child.gameObject;
		return null;
	}

	/// <summary>
	/// The range is inclusive: with the default 0.01, an expected 40 accepts 39.99 to 40.01.
	/// </summary>
	public static void Near(float expected, float actual, float within = 0.01f) => Assert.InRange(actual, expected - within, expected + within);
}
