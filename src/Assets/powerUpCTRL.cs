/*
 * Shows one child model of a power-up according to its type, and returns the power-up to the
 * object pool when it is collected or destroyed.
 */
using UnityEngine;
using System.Collections.Generic;

public class powerUpCTRL : MonoBehaviour {

	List<GameObject> powerUps = new List<GameObject>();

	public powerUpType chosenPowerUp;

	private int divisionsMax = 4;

	private objectPoolCtrl poolHook;

	// Use this for initialization
	void Awake () {
		foreach(Transform child in transform){
			powerUps.Add(child.gameObject);		
		}
		poolHook = GameObject.Find("objectPool").GetComponent<objectPoolCtrl>();
	}
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void recycle(){
		// currentZ and position are reset before pooling, so a reused power-up does not start from
		// where the old one ended.
		this.GetComponent<unitMovementScript>().currentZ = 990;
		transform.position = new Vector3(99,99,99);
		poolHook.returnToPoolPowerUp(this.gameObject);
	}

	public void updateDisplay(powerUpType newType){
		chosenPowerUp = newType;
		// Hides the first four children, then shows the one at the type's integer value; children
		// must be in powerUpType order.
		for(int i=0; i<divisionsMax; i++){
			powerUps[i].SetActive(false);
		}
		powerUps[(int) newType].SetActive(true);
	}
}
