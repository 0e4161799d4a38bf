/*
 * Makes a remote cannon fire a bullet virus every recycleRate seconds of unpaused game time. The
 * bullet is launched in the parent unit's lane from the parent's position.
 */
using UnityEngine;

public class remoteCannonCTRL : MonoBehaviour {

	private float counter;
	
	private gameCtrl hook;

	public float recycleRate = 2.00f;

	// Use this for initialization
	void Start () {
		hook = GameObject.Find("_main").GetComponent<gameCtrl>();

		counter = recycleRate;
	}
	
	// Update is called once per frame
	void Update () {
		fireWhenReady();
	}

	void fireWhenReady(){
		if(hook.paused)return;
		
		counter -= hook.getDeltaTime();

		// Time past zero is dropped on reset, so with the default of 2 s, shots come at least 2 s
		// apart.
		if(counter <= 0){
			fireBullet();
			counter = recycleRate;
		}
	}

	void fireBullet(){
		unitMovementScript tempScript = this.transform.parent.GetComponent<unitMovementScript>();
		int padId = tempScript.padId;

		hook.launchEnemyUnit(padId, virusUnits.VC_bullet, this.transform.parent.position);
	}
}
