using UnityEngine;

public class pauseButtonRotator : MonoBehaviour {

	public float rotateSpeed = 35.0f;

	private float currentRot;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		currentRot += ( rotateSpeed * Time.deltaTime);
		// Wraps the angle to keep it small. Only the y angle is driven; x and z are kept.
		if(currentRot > 360)currentRot = currentRot % 360;
		Vector3 tempV = transform.rotation.eulerAngles;
		tempV.y = currentRot;
		transform.rotation = Quaternion.Euler(tempV);
	}
}
