/*
 * Turns this object about its local Z axis at rotateSpeed degrees per second of gameCtrl time,
 * reversing direction whenever a Perlin noise sample of the game clock crosses 0.5, so the fins
 * sway back and forth.
 */
using UnityEngine;

public class bossDefenseFinRandom : MonoBehaviour {
	gameCtrl hook;
	public float rotateSpeed = 80f;
	public float noiseFreq = 1f;
	private float currZRot;
	// Use this for initialization
	void Start () {
		hook = (GameObject.Find ("_main")).GetComponent<gameCtrl>();
	}
	
	// Update is called once per frame
	void Update () {
		moveFins ();
	}

	void moveFins(){
		float noiseVal = Mathf.PerlinNoise (hook.getGameTime () * noiseFreq, 9.6671f);
		if(noiseVal > 0.5f){
			currZRot += rotateSpeed*hook.getDeltaTime();
		}else{
			currZRot -= rotateSpeed*hook.getDeltaTime();
		}
		// C# % keeps the sign, so the angle stays within -360..360 whichever way it drifts.
		currZRot = currZRot % 360f;
		Quaternion rotation = Quaternion.Euler (new Vector3 (0f, 0f, currZRot));
		transform.localRotation = rotation;
	}
}
