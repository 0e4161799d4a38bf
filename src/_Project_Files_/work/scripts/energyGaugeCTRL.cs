/*
 * Shows the nano energy level as 20 bar objects named en_0 to en_19. Each frame it works out the
 * filled fraction from the game controller and turns the bars on or off.
 */
using UnityEngine;
using System.Collections.Generic;

public class energyGaugeCTRL : MonoBehaviour {

	//var
	private gameCtrl hook;
	private List<GameObject> energyBars = new List<GameObject>();
	private int divisions = 20;

	// Use this for initialization
	void Start () {

		for (int i = 0; i < divisions; i ++) {
			string tempVar = "en_"+i.ToString();
			GameObject tempObj = GameObject.Find(tempVar);
			energyBars.Add (tempObj);
		}
		hook = GameObject.Find ("_main").GetComponent<gameCtrl> ();
	}
	
	// Update is called once per frame
	void Update () {
		updateEnergyStatus ();
	}

	private void updateEnergyStatus() {
		float p = hook.getCurrentNanoLevel () / hook.getMaxNanoLevel ();		
		float calcDivisions = p * divisions;
		for (int i = 0; i < divisions; i ++) {
			// A bar is lit when its index is below p × 20. At 52%, this gives 10.4, so bars 0 to
			// 10 are lit and a partly filled division shows as a whole bar.
			if (i >= calcDivisions) {
				energyBars[i].SetActive(false);
			}else{
				energyBars[i].SetActive(true);
			}
		}
	}
}
