/*
 * Hides a target at start, then adds up frame time. Once the total exceeds appearTime, it shows
 * the target and removes this component so the check stops.
 */
using UnityEngine;

// ------------------------------------------------------------------------ --> CLASS [WAIT FOR TOUCH]
public class waitForTouch : MonoBehaviour {
	

	// in-editor
	public float 		appearTime 	= 3.0f;

	// visble
	public GameObject 	toAppear;
	
	
	//private
	float 				counter;
	
	
	// ------------------------------------------------------------------------ --> INIT
	void Start () {
		counter = 0;
		toAppear.SetActive(false);
	}
	
	
	// ------------------------------------------------------------------------ --> MAIN
	void Update () {
		
		counter += Time.deltaTime;
		
		if(counter > appearTime) {
			toAppear.SetActive(true);
			// Removes only this component, leaving its GameObject and the shown target in place.
			Destroy(this);
		}
		
	}
} // --------------------------------------------------------------------------------------------------- !CLASS
