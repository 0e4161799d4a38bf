using UnityEngine;

/// <summary>
/// Places this object near the top-right of the main camera's view once, at start.
/// </summary>
public class pauseButtonAutoAlign : MonoBehaviour {

	public float xOffset = 5.0f;
	public float zOffset = 30.0f;

	// Use this for initialization
	void Start () {
		//set up reference to main camera
		Camera mainCam = GameObject.Find("Main Camera").GetComponent<Camera>();

		if(mainCam == null){
			print("WARNING: Unable to find main camera <pauseButtonAutoAlign>");
			return;		
		}

		//camera aspect ratio
		float aspectRatio = (mainCam.pixelWidth / mainCam.pixelHeight);

		//find world position using ViewportToWorldPoint
		Vector3 newPos =  mainCam.ViewportToWorldPoint(new Vector3(1 - xOffset , 1 - (xOffset * aspectRatio) , zOffset) );
		// Viewport x and y run from 0 to 1, starting bottom-left. Viewport z is the world distance
		// in front of the camera.
		transform.position = newPos;
	}
}
