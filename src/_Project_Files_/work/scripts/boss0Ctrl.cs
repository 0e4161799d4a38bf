using UnityEngine;

public class boss0Ctrl : MonoBehaviour {

	public GameObject weakpoint;

	// Use this for initialization
	void Start () {
		// Sets both the weakpoint's full and current HP to 300, replacing its inspector value.
		weakpoint.GetComponent<bossWeakpoint>().init(300.0f);
	}
}
