using UnityEngine;

public class colorChanger : MonoBehaviour {
	public Color targetOne = Color.red;
	public Color targetTwo = Color.black;
	public float speed = 3.0f;
	private float blend;

	public TextMesh colorToChange;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Real time since startup keeps the pulse running regardless of Time.timeScale.
		blend = Mathf.Sin (Time.realtimeSinceStartup%(Mathf.PI*2.0f)*speed);
		// Remaps the sine from -1..1 to 0..1 for Lerp.
		blend = (0.5f*blend) + 0.5f;
		Color myTargetColor = Color.Lerp (targetOne, targetTwo, blend);
		colorToChange.color = myTargetColor;
	}
}
