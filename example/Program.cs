// Voltage Virus on the Unity stand-in: starts at the splash screen and reads the device's commands from standard input.
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

Scenes.Register();
Host.Load("scene01_splash");
string line;
while ((line = Console.ReadLine()) != null) {
	// Splits on spaces with empty entries dropped, so doubled spaces do no harm and a blank line
	// is skipped below; w[0] is the command and the later words are its arguments.
	string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
	if (w.Length == 0) continue;
	try {
		switch (w[0]) {
			case "run":
				// Steps in fixed frames of 1/30 s: "run 2" gives Math.Round(60) = 60 steps, "run
				// 0.5" gives 15, and a zero or negative time gives none.
				for (int i = (int)Math.Round(Number(w[1]) * 30); i > 0; i--) Host.Step(1 / 30f);
				break;
			case "key":
				Host.Press(Enum.Parse<KeyCode>(w[1]));
				break;
			case "tap":
				GameObject target = GameObject.Find(w[1]);
				if (target == null) Console.WriteLine("nothing named " + w[1] + " is on screen");
				else Host.Touch(Camera.main.WorldToScreenPoint(target.transform.position));
				break;
			case "pause":
				Host.ApplicationPause();
				break;
			case "slider":
				GameObject.Find(w[1]).GetComponent<Slider>().value = Number(w[2]);
				break;
			case "pref":
				// A value with a dot becomes a float pref and any other value an int, so "pref
				// levelToPlay 3" stores the int 3 and "pref x 3.0" stores the float 3.
				if (w[2].Contains('.')) PlayerPrefs.SetFloat(w[1], Number(w[2]));
				else PlayerPrefs.SetInt(w[1], int.Parse(w[2]));
				break;
			case "status":
				Status();
				break;
			default:
				Console.WriteLine("commands: run S | key K | tap NAME | pause | slider NAME V | pref KEY V | status");
				break;
		}
	} catch (Exception e) when (e is FormatException || e is ArgumentException || e is IndexOutOfRangeException || e is NullReferenceException) {
		Console.WriteLine("cannot do that: " + line);
	}
}

static float Number(string s) => float.Parse(s, CultureInfo.InvariantCulture);

static void Status() {
	Console.WriteLine("scene: " + Host.sceneName);
	foreach (GameObject g in Host.ActiveObjects) {
		gameCtrl game = g.GetComponent<gameCtrl>();
		// Prints gameCtrl readings for each active object that has one, and any non-empty TextMesh
		// with its line breaks shown as " / ".
		if (game != null)
			Console.WriteLine($"HP {game.getCurrentHP():0.#} energy {game.getCurrentNanoLevel():0} weapon {game.getCurrentWeapon()} paused {game.paused}");
		TextMesh text = g.GetComponent<TextMesh>();
		if (text != null && text.text != "") Console.WriteLine($"text {g.name}: {text.text.Replace(Environment.NewLine, " / ")}");
	}
}
