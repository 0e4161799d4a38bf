using UnityEngine;

public class bosshellAnimCtrl : MonoBehaviour {

	// Use this for initialization
	void Start () {
		LeanTween.move (gameObject, new Vector3 (0,0,1), 3.0f).setEase (LeanTweenType.easeInOutCubic);
		// Starts after a 5 second delay, which is 2 seconds after the 3 second first move ends.
		LeanTween.move (gameObject, new Vector3 (0,0,150), 5.0f).setDelay (5.0f);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
