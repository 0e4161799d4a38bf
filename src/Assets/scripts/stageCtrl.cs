/*
 * Loads maxStage once in Awake, defaulting to 1, so that touchScreenVisibility can ask in Start
 * whether a stage id is unlocked. Ids up to maxStage count as unlocked.
 */
using UnityEngine;

public class stageCtrl : MonoBehaviour {
	int stageData;
	
	void Awake () {
		readSaveState();
	}

	// Use this for initialization
	void Start () {
	
	}
	
	public bool getStageState(int selectorId) {
		if( selectorId <= stageData ) {
			return true;
		}
		return false;
	}
	
	private void readSaveState() {
		stageData = PlayerPrefs.GetInt("maxStage",1);
	}
}
