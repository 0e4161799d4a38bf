/*
 * Counts down returnCounter and hands its pooled sound object back to soundManagerCtrl when it
 * reaches zero; playSFX sets the counter to 1.5 on each reuse, which restarts the countdown.
 */
using UnityEngine;

public class returnToSfxPool : MonoBehaviour {
	gameCtrl hook;
	soundManagerCtrl soundHook;
	public float returnCounter = 2f;
	// Use this for initialization
	void Awake () {
		GameObject tempGO = GameObject.Find ("_main");
		if (tempGO == null) {
			print ("returnToSfxPool: Unable to located gameCtrl, setting hook to null.");
			hook = null;
		} else {
			hook = tempGO.GetComponent<gameCtrl> ();
		}
		soundHook = GameObject.Find ("soundManager").GetComponent<soundManagerCtrl> ();
	}
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Stopping at zero means the object is returned just once until playSFX rearms the
		// counter.
		if (returnCounter <= 0f) {
			return;
		}
		if (hook != null) {
			returnCounter -= hook.getDeltaTime ();
		} else {
			returnCounter -= Time.deltaTime;
		}
		if (returnCounter <= 0f) {
			soundHook.returnSfxClip(gameObject);
		}
	}
}
