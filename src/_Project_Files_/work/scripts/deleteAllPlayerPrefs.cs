using UnityEngine;

public class deleteAllPlayerPrefs : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Wipes every saved preference each time this object starts in a scene.
		PlayerPrefs.DeleteAll ();
	}
}
