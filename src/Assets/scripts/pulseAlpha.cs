using UnityEngine;

public class pulseAlpha : MonoBehaviour {

	public SpriteRenderer spriteHook;
	public float speed;

	// Update is called once per frame
	void Update () {
		// Alpha swings between 0.6 and 1.0 around 0.8.
		float sinNumber = Mathf.Sin (Time.time*speed) * 0.2f + 0.8f;
		Color temp = spriteHook.color;
		temp.a = sinNumber;
		spriteHook.color = temp;
	}
}
