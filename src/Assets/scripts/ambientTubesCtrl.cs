/*
 * Each frame it moves its child tubes down in z by moveSpeed × gameCtrl's delta time and adds
 * pathwayLength to any tube below 0, so z -0.1 becomes 24.9; moveFaster multiplies the speed by
 * 1.5.
 */
using UnityEngine;
using System.Collections.Generic;

public class ambientTubesCtrl : MonoBehaviour {
	public float moveSpeed = 5f;
	public float pathwayLength = 25f;
	List<Transform> tubes = new List<Transform>();
	gameCtrl hook;

	void Start () {
		hook = GameObject.Find("_main").GetComponent<gameCtrl>();
		foreach(Transform t in transform) {
			tubes.Add(t);
		}
	}

	void Update () {
		//move the tubes towards the player, wrapping each back to the far end
		foreach(Transform t in tubes) {
			Vector3 pos = t.localPosition;
			pos.z -= moveSpeed * hook.getDeltaTime();
			if( pos.z < 0 ) {
				pos.z += pathwayLength;
			}
			t.localPosition = pos;
		}
	}

	public void moveFaster() {
		moveSpeed = moveSpeed * 1.5f;
	}
}
