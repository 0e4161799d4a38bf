using UnityEngine;

public class finalBossShellDeathAnim : MonoBehaviour {

	// Use this for initialization
	void Start () {
		Vector3 targetPos = new Vector3 (transform.position.x, -50f, transform.position.z);
		Vector3 currPos = transform.position;
		float distance = Vector3.Distance (targetPos, currPos);
		// Duration scales with fall distance at 5 units per second, e.g. from y 10 it takes 12
		// seconds.
		float time = distance / 5f;
		LeanTween.move (gameObject, targetPos, time).setEase (LeanTweenType.easeInCubic);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
