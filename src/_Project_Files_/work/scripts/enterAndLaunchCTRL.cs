using UnityEngine;

public class enterAndLaunchCTRL : MonoBehaviour {

	//vars
	public float moveSpeed = 2.0f;
	private bool activated;
	private Transform cameraTransform;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(activated){
			// Moves along the camera's local z until world z reaches 0.5, then loads the preloader
			// scene.
			cameraTransform.Translate(new Vector3(0,0,Time.deltaTime*moveSpeed));

			if(cameraTransform.position.z >= 0.5f){
				Application.LoadLevel("scene06_preloader");
			}
		}	
	}

	/// <summary>
	/// Only starts the fly-out; Update does the movement and the scene load.
	/// </summary>
	public void enterAndLaunch() {
		//player floats out into space
		cameraTransform = GameObject.Find ("Main Camera").GetComponent<Transform>();
		if (cameraTransform == null) {
			print ("WARNING: Unable to find camera transform for animation <enterAndLaunchCTRL>");
		}
		activated = true;
		//when arrives load the game
	}
}
