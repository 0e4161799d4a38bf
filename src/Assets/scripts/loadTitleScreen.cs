/*
 * Counts down waitTime seconds, one by default, from Start and then loads the main UI scene.
 */
using UnityEngine;

public class loadTitleScreen : MonoBehaviour {
	float currWaitTime;
	public float waitTime = 1f;
	
	void Start () {
		currWaitTime = waitTime;
	}
	
	void Update () {
		currWaitTime -= Time.deltaTime;
		if( currWaitTime <= 0 ) {
			Application.LoadLevel ("scene03_mainUI");
		}
	}
}
