/*
 * Returns the pooled power-up text to the pool once timeOutCounter runs out. gameCtrl.getPowerUp
 * sets it to 2 s, and the countdown freezes while the game is paused.
 */
using UnityEngine;

public class messageTimer : MonoBehaviour {
	
	public float timeOutCounter = 5;
	
	gameCtrl hook;
	objectPoolCtrl poolHook;
	
	void Start () {
		hook = GameObject.Find("_main").GetComponent<gameCtrl>();
		poolHook = GameObject.Find("objectPool").GetComponent<objectPoolCtrl>();
	}
	
	void Update () {
		if( hook.paused ) {
			return;
		}
		timeOutCounter -= hook.getDeltaTime();
		if( timeOutCounter <= 0 ) {
			poolHook.returnToPoolPowerUpText(gameObject);
		}
	}
}
