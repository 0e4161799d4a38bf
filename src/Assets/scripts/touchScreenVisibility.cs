/*
 * Hides a stage button unless stageCtrl reports it unlocked. Unlocked buttons start at z = -3 -
 * screenId and slide to 0 at moveSpeed, so higher ids arrive later. For example, id 2 starts at -5
 * and takes about 1.7 s at speed 3.
 */
using UnityEngine;

public class touchScreenVisibility : MonoBehaviour {
	public int screenId;
	public float moveSpeed = 3;
	bool screenActive;
	float currentZ;
	
	void Start () {
		screenActive = GameObject.Find("_stageCtrl").GetComponent<stageCtrl>().getStageState(screenId);
		if( !screenActive ) {
			gameObject.SetActive(false);
		} else {
			//set the initial position for later
			doAppear();
		}
	}
	
	void doAppear() {
		currentZ = -3 + (-1*screenId);
	}
	
	void Update () {
		updateZ();
	}
	
	void updateZ() {
		if( currentZ < 0 ) {
			currentZ += Time.deltaTime*moveSpeed;
			if( currentZ > 0 ) {
				currentZ = 0;
			}
			Vector3 newPos = transform.position;
			newPos.z = currentZ;
			transform.position = newPos;
		}
	}
}
