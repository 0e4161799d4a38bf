using UnityEngine;
using System.Collections.Generic;
/// <summary>
/// Children 0 to 6 are idle icons in playerUnits order and 7 to 13 the matching selected icons.
/// </summary>
public class weaponButton2Ctrl : MonoBehaviour {
	List<GameObject> buttonList = new List<GameObject>();
	public int maxId = 5;
	private playerUnits lastSelectedUnit;
	public GameObject fingerPointer;
	// Use this for initialization
	void Start () {
		// weaponsAtStart is indexed by level, which defaults to 1 when nothing is saved.
		maxId = weaponsAtGameStart.weaponsAtStart[PlayerPrefs.GetInt("levelToPlay", 1)];
		foreach(Transform t in transform){
			buttonList.Add(t.gameObject);
		}
		setButtonActive (playerUnits.A_absorber);
	}

	void disableAll(){
		foreach (GameObject g in buttonList) {
			g.SetActive(false);
		}
	}

	public void changeMaxId(int newId){
		//used mainly in stage_04 when we unlock a new weapon
		maxId = newId;
		// Reapplies the last selection so the newly allowed button shows at once.
		setButtonActive (lastSelectedUnit);
	}

	public void setButtonActive(playerUnits chosenUnit){
		lastSelectedUnit = chosenUnit;
		disableAll ();
		// maxId is inclusive, so maxId 2 shows buttons 0, 1 and 2.
		for (int i = 0; i <= maxId; i++) {
			buttonList [i].SetActive (true);
		}
		//disable the 'idle' icon, since it will be replaced by the 'selected' icon
		buttonList [(int)chosenUnit].SetActive (false);
		//enable the 'selected' icon
		buttonList [(int)chosenUnit+7].SetActive (true);
	}
}
