/*
 * Finds the seven texts missionComplete0 to missionComplete6 by name and hides them. It then shows
 * the one indexed by lastLevelComplete, which gameCtrl.missionComplete saves, defaulting to 0.
 */
using UnityEngine;
using System.Collections.Generic;

public class levelCompleteCtrl : MonoBehaviour {
	List<GameObject> textObjs = new List<GameObject>();
	public void Start () {
		//load the text objects
		for(int counter=0;counter<7;counter++) {
			string textName = "missionComplete"+counter;
			GameObject tempObj = GameObject.Find(textName);
			textObjs.Add(tempObj);	
			tempObj.SetActive(false);
		}
		//which one to display?
		int displayIndex = PlayerPrefs.GetInt("lastLevelComplete",0);
		textObjs[displayIndex].SetActive(true);
	}
}
