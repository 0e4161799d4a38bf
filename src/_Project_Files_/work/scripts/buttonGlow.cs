/*
 * Flashes a button's material. PushToGlow sets the glow to 1, and Update writes it to _GlowMult
 * each frame, then lowers it by glowSpeed per second of game delta time. At the default of 2, the
 * glow fades out in half a second.
 */
using UnityEngine;

public class buttonGlow : MonoBehaviour {

	//var
	private float addAmount;
	public float glowSpeed = 2.0f;
	private gameCtrl gameHook;
	private Material materialCache; 

	// Use this for initialization
	void Start () {
		gameHook = GameObject.Find ("_main").GetComponent<gameCtrl> ();
		if (gameHook == null) {
			print ("WARNING: Unable to find gameCtrl <buttonGlow>");
		}
		materialCache = renderer.material;
	}
	
	// Update is called once per frame
	void Update () {
		if (addAmount > 0.0f) {
			materialCache.SetFloat ("_GlowMult", addAmount);
			addAmount -= (gameHook.getDeltaTime () * glowSpeed);
			if (addAmount < 0.0f) {
				addAmount = 0.0f;
			}
		}
	}

	public void PushToGlow() {
		addAmount = 1.0f;
	} 
}
