/*
 * Spins a guide about x from a random starting orientation at rotSpeed degrees per game second. It
 * uses gameCtrl's pause-aware delta, so it stops while paused, and the angle is wrapped below 360.
 */
using UnityEngine;

public class neuralGuideRotation : MonoBehaviour {

	Vector3 localRot = new Vector3();
	public float rotSpeed = 5;
	gameCtrl mainHook;

	void Start () {
		mainHook = GameObject.Find("_main").GetComponent<gameCtrl>();
		if( mainHook == null ) {
			print("WARNING: Unable to get gameCtrl hook!!!");
		}
		localRot = Random.rotation.eulerAngles;
	}
	
	void Update () {
		if (mainHook.paused) {
			return;
		}
		transform.rotation = Quaternion.Euler(localRot);
		localRot.x += mainHook.getDeltaTime() * rotSpeed;
		localRot.x = localRot.x % 360;
	}
}
