/*
 * Adds devScene_01 to the open scene, then destroys itself once loading finishes.
 */
using UnityEngine;

public class sceneLoader : MonoBehaviour {

	// Use this for initialization
	void Start () {
		Application.LoadLevelAdditive("devScene_01");
	}

	void Update() {
		if (!Application.isLoadingLevel) {
			Destroy(gameObject);
		}
	}
}
