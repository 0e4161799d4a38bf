/*
 * Records this object's direct children at Start as indexed markers; displayFinger moves the
 * pointer onto one, shows it and arms its setInactiveOverTime countdown so it hides itself again.
 */
using UnityEngine;
using System.Collections.Generic;

public class getPositionsOfChildren : MonoBehaviour {
	public Transform pointer;
	private List<Transform> transformList = new List<Transform>();
	// Use this for initialization
	void Start () {
		foreach(Transform t in transform){
			transformList.Add(t);
		}
	}

	Vector3 getXform(int in_id){
		if (in_id >= transformList.Count) {
			return Vector3.zero;
		}else{
			return transformList[in_id].position;
		}
	}

	public void displayFinger(int in_fingerId){
		if (in_fingerId >= transformList.Count) {
			print ("ERROR: Over number in list.");
			return;
		}
		// The countdown is rearmed before activation, so a pointer that was already showing or
		// half-expired stays up for four full seconds.
		pointer.GetComponent<setInactiveOverTime> ().counter = 4f;
		pointer.position = transformList [in_fingerId].position;
		pointer.gameObject.SetActive (true);
	}
}
