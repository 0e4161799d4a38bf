/*
 * Slides the object along local X as a sine of game time; with the defaults x swings between −3.5
 * and −1.5, with y and z held at 0.
 */
using UnityEngine;

public class waveBackAndForth : MonoBehaviour {
	public gameCtrl hook;
	public float offsetAmount = 1f;
	public float offsetSpeed = 8f;
	public float offsetX = -2.5f;
	// Update is called once per frame
	void Update () {
		float xPos = Mathf.Sin (hook.getGameTime () * offsetSpeed) * offsetAmount + offsetX;
		Vector3 newPos = new Vector3 (xPos, 0f, 0f);
		transform.localPosition = newPos;
	}
}
