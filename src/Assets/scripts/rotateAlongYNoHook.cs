using UnityEngine;

public class rotateAlongYNoHook : MonoBehaviour {
	private float currRot;
	public float rotateAmount = -55f;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Uses Unity time directly, so it turns without a gameCtrl in the scene.
		currRot += Time.deltaTime * rotateAmount;
		if (currRot > 360f) {
			currRot = currRot %  360f;
		}
		transform.localRotation = Quaternion.Euler (new Vector3 (0f, currRot, 0f));
	}
}
