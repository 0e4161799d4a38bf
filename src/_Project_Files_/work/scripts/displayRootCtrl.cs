/*
 * Slides a panel of tutorial displays into view and back out, pausing the game while it is shown.
 * Start collects the child displays by their order and hides them. displayData shows the display
 * at the given index, then moves the parent down to y 0 and enables touch input. hideAndClearWait
 * moves it down to y -15, parks it at y 15 for the next entry, hides everything and unpauses.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class displayRootCtrl : MonoBehaviour {

	//var
	public float travelTime = 0.5f;
	public gameCtrl hook;
	public Transform parentTransform;
	public GameObject fadeUpObject;
	public GameObject touchCtrl;
	public sequencer seqHook;
	public GameObject fingerHook;
	private List<GameObject> displayList = new List<GameObject>();

	// Use this for initialization
	void Start () {
		// A display's index is its child order, which is the index displayData expects.
		foreach (Transform child in transform) {
			displayList.Add (child.gameObject);		
		}
		disableAll ();
	}
	
	private void disableAll(){
		foreach(GameObject gObj in displayList){
			gObj.SetActive(false);
		}
		touchCtrl.SetActive (false);
	}

	public void displayData(int in_selected) {
		// The coroutine is started by its name string, so renaming the method breaks this call
		// without a compile error.
		StartCoroutine ("moveInAndDisplay", in_selected);
	}

	public void hideAndClearWait() {
		StartCoroutine ("moveOut");
	}

	private IEnumerator moveOut(){

		touchCtrl.SetActive (false);
		fingerHook.SetActive (false);
		Vector3 targetPos = parentTransform.position;

		targetPos.y = -15.0f;
		
		float distToTravel = Mathf.Abs (parentTransform.position.y - targetPos.y);
		// Speed is set so the trip takes about travelTime: from y 15 to y 0 in 0.5 seconds is 30
		// units per second.
		float travelSpeed = distToTravel / travelTime;
		
		while (parentTransform.position.y > -15.0f) {
			parentTransform.Translate(new Vector3(0, (-travelSpeed * Time.deltaTime), 0));
			yield return new WaitForEndOfFrame();
		}
		// The last step can go past the target, so the panel is snapped to y 15, ready to come
		// down again.
		targetPos.y = 15.0f;
		parentTransform.position = targetPos;
		disableAll ();
		hook.paused = false;
	}

	private IEnumerator moveInAndDisplay(int in_selected){
		hook.paused = true;
		//disable all the display
		disableAll ();
		//turn on target thingy
		if (in_selected < displayList.Count) {
			displayList [in_selected].SetActive (true);
		}
		
		Vector3 targetPos = parentTransform.position;

		targetPos.y = 0.0f;
		
		float distToTravel = Mathf.Abs (parentTransform.position.y - targetPos.y);
		float travelSpeed = distToTravel / travelTime;
		
		while (parentTransform.position.y > 0.0f) {
				parentTransform.Translate(new Vector3(0, (-travelSpeed*Time.deltaTime), 0));
				yield return new WaitForEndOfFrame();
		}
		// The position is snapped to y 0 to correct any overshoot from the last frame's step.
		parentTransform.transform.position = targetPos;

		fingerHook.SetActive (true);
		touchCtrl.SetActive (true);
	}
}
