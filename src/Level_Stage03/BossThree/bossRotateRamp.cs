/*
 * Spins the object about local Z at a speed that ramps up and down with a sine of game time.
 */
using UnityEngine;

public class bossRotateRamp : MonoBehaviour {
	gameCtrl hook;
	public float rotateSpeed = 35f;
	public float sinFreq = 1f;
	public float rotateDelta = 10f;
	private float currRot;
	// Use this for initialization
	void Start () {
		hook = (GameObject.Find ("_main")).GetComponent<gameCtrl>();
	}
	
	// Update is called once per frame
	void Update () {
		variableRotate ();
	}

	void variableRotate(){
		// With the defaults this added term runs from −5 to 15, so the total speed swings between
		// 30 and 50 degrees per second.
		float sinVal = (Mathf.Sin(hook.getGameTime()*sinFreq) + 0.5f)*rotateDelta;
		currRot += (rotateSpeed + sinVal)*hook.getDeltaTime();
		Quaternion rotation = Quaternion.Euler (new Vector3 (0f, 0f, currRot));
		transform.localRotation = rotation;
	}
}
