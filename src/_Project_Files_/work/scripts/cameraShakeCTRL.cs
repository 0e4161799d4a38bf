/*
 * Shakes the camera with Perlin noise. doShake adds to a shake amount clamped to 0..1, and each
 * frame the camera is offset and rolled around the origin in proportion to that amount. The amount
 * drops by one per real second until the shake stops.
 */
using UnityEngine;

public class cameraShakeCTRL : MonoBehaviour {

	//vars
	public float shakeFreq = 1.0f;
	public float rotationMax = 15.0f;
	public float jitterMax = 10.0f;
	private bool shakeState;
	private float currShakeAmt;
	private float noiseA;
	private float noiseB;
	private float noiseC;
	private gameCtrl hook;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		shake ();
	}

	private void shake(){
		// The game controller is looked up lazily, so no shaking happens until _main exists.
		if (hook == null) {
			if (GameObject.Find ("_main") == null) {
					return;
			}
			hook = GameObject.Find ("_main").GetComponent<gameCtrl> ();
		}
		if (!shakeState) {
			return;
		}
		// Subtracting 0.5 centers each noise sample around zero, at roughly ±0.5. The samples
		// follow game time, so the pattern freezes when game time stops.
		noiseA = Mathf.PerlinNoise (shakeFreq * hook.getGameTime () + 1.4f, shakeFreq * hook.getGameTime () + 5.67f) - 0.5f;
		noiseB = Mathf.PerlinNoise (shakeFreq * hook.getGameTime () + 3.2f, shakeFreq * hook.getGameTime () + 1.23f) - 0.5f;
		noiseC = Mathf.PerlinNoise (shakeFreq * hook.getGameTime () + 2.12f, shakeFreq * hook.getGameTime () + 0.23f) - 0.5f;

		// The camera is reset to the origin before the new offset, so offsets replace each other
		// rather than pile up.
		transform.position = Vector3.zero;
		transform.rotation = Quaternion.identity;
		// At full amount with jitterMax 10, the offset reaches about ±5 units and the roll about
		// ±7.5 degrees.
		transform.position = new Vector3 (noiseA * currShakeAmt * jitterMax, noiseB * currShakeAmt * jitterMax, 0.0f);
		transform.RotateAround (Vector3.zero, Vector3.back, noiseC * currShakeAmt * rotationMax);
		currShakeAmt -= Time.deltaTime;
		if (currShakeAmt <= 0.0f) {
			shakeState = false;
		}
	}

	public void doShake(float inShakeAmount) {
		// Two calls of 0.4 make 0.8; any total above 1 is capped, so a shake never lasts longer
		// than one second.
		currShakeAmt += inShakeAmount;
		currShakeAmt = Mathf.Clamp (currShakeAmt, 0.0f, 1.0f);
		shakeState = true;
	}
}
