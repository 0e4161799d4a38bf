using UnityEngine;

public class scrollUp : MonoBehaviour {

	private float scrollSpeed = 1;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Moves up one unit per second in local space, whatever the frame rate.
		transform.Translate(new Vector3(0,scrollSpeed * Time.deltaTime,0));
		
	}
}
