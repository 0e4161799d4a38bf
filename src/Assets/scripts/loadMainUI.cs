/*
 * Loads the main UI scene as soon as any key is pressed or the screen is touched.
 */
using UnityEngine;

public class loadMainUI : MonoBehaviour {
	
	void Start () {
	
	}
	
	void Update () {
		if( Input.anyKeyDown || Input.touchCount > 0 ) {
			Application.LoadLevel ("scene03_mainUI");
		}
	}
}
