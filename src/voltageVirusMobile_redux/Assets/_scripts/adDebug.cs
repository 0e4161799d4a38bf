using UnityEngine;

// ------------------------------------------------------------------------ --> CLASS [AD DEBUG]
public class adDebug : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		// - screen size --
		print("Screen Resolution: " + Screen.width + " " + Screen.height);
		
	}
	
} // --------------------------------------------------------------------------------------------------- !CLASS
