/*
 * Reads levelToPlay and sets the _main gameCtrl's pad count and twist from mainData tables indexed
 * by that level. It then runs setupGame, points the sequencer at the file "level" plus the level
 * number, and starts it.
 */
using UnityEngine;

public class levelLoaderCtrl : MonoBehaviour {
	gameCtrl hook;
	sequencer runner;
	int levelToLoad;
	
	void Start () {
		levelToLoad = PlayerPrefs.GetInt("levelToPlay");
		hook = GameObject.Find("_main").GetComponent<gameCtrl>();
		runner = GameObject.Find("_main").GetComponent<sequencer>();

		string levelToRun = "level"+levelToLoad;
		print("Level To Load: " + levelToRun);
		hook.numInjectorPads = mainData.padCounts[PlayerPrefs.GetInt("levelToPlay")];
		hook.pathwayTwistAmt = mainData.twistAmount[PlayerPrefs.GetInt("levelToPlay")];
		hook.setupGame();
		runner.levelFileToLoad = levelToRun;
		runner.startUpSequencer();
	}
}
