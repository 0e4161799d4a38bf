/*
 * Same spin as neuralGuideRotation, but on the local rotation and with real frame time. It needs
 * no gameCtrl and keeps turning during a pause.
 */
using UnityEngine;

public class neuralGuideRotationNoHook : MonoBehaviour {

	Vector3 localRot = new Vector3();
	public float rotSpeed = 5;
	
	void Start () {
		localRot = Random.rotation.eulerAngles;
	}
	
	void Update () {
		transform.localRotation = Quaternion.Euler(localRot);
		localRot.x += Time.deltaTime * rotSpeed;
		localRot.x = localRot.x % 360;
	}
}
