/*
 * Oscillates the TextMesh alpha between baseSolidity − (1 − baseSolidity) and 1; with 0.8 it
 * pulses between 0.6 and 1.0.
 */
using UnityEngine;

public class pulseTextMeshAlpha : MonoBehaviour {

	public TextMesh textHook;
	public float speed;
	public float baseSolidity = 0.8f;
	// Update is called once per frame
	void Update () {
		float disparity = 1f - baseSolidity;
		float sinNumber = Mathf.Sin (Time.time*speed) * disparity + baseSolidity;
		Color temp = textHook.color;
		temp.a = sinNumber;
		textHook.color = temp;
	}
}
