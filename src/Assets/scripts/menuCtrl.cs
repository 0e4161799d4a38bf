/*
 * Shows one mission description at a time. Start finds mission0 to mission6 and hides them all.
 * displayMenu moves the panel to y 0, reveals the chosen text and tells the dive button which
 * mission it launches, and cancel moves the panel up to y 10 to hide it.
 */
using UnityEngine;
using System.Collections.Generic;

public class menuCtrl : MonoBehaviour {
	List<GameObject> textObjects = new List<GameObject>();
	GameObject diveButton;
	
	void Start () {
		//setup the levels
		for( int counter=0; counter<=6; counter++ ) {
			string newName = "mission" + counter;
			GameObject tempObj = GameObject.Find(newName);
			textObjects.Add(tempObj);
			tempObj.SetActive(false);
		}
		//setup dive button
		diveButton = GameObject.Find("text_dive");
	}
	
	void disableAll() {
		foreach(GameObject TO in textObjects ) {
			TO.SetActive(false);
		}
	}
	
	public void displayMenu(int menuId) {
		disableAll();
		Vector3 pos = transform.position;
		pos.y = 0;
		transform.position = pos;
		// menuId must be 0 to 6, since it indexes the list built in Start.
		textObjects[menuId].SetActive(true);
		diveButton.GetComponent<UITouchCTRL>().mainMenuId = menuId;
	}
	
	public void cancel() {
		//hide menu
		Vector3 pos = transform.position;
		pos.y = 10;
		transform.position = pos;
	}
	
	void Update () {
	
	}
}
