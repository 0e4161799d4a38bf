using UnityEngine;

public class rotateAlongZNoHook : MonoBehaviour {
	
	public float rotateAmount = -55;
	float currRot;
	
	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
		// Uses real time, so the spin continues while the game is paused.
		currRot += Time.deltaTime*rotateAmount;
		if( currRot > 360 ) {
			currRot = currRot % 360;
		}
		transform.localRotation = Quaternion.Euler(new Vector3(0,0,currRot));
	}
}
