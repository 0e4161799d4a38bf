using UnityEngine;

public class rotateAlongX : MonoBehaviour {
	
	public float rotateAmount = -55;
	float currRot;
	gameCtrl hook;
	
	// Use this for initialization
	void Start () {
		hook = GameObject.Find("_main").GetComponent<gameCtrl>();
	}
	
	// Update is called once per frame
	void Update () {
		// The angle advances on pause-aware time. The wrap fires only above 360, so negative
		// speeds grow without bound.
		currRot += hook.getDeltaTime()*rotateAmount;
		if( currRot > 360 ) {
			currRot = currRot % 360;
		}
		transform.rotation = Quaternion.Euler(new Vector3(currRot,0,0));
	}
}
