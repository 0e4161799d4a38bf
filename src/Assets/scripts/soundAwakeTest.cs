using UnityEngine;

public class soundAwakeTest : MonoBehaviour {
	private float counter;
	public soundManagerCtrl soundHook;
	// Update is called once per frame
	void Update () {
		counter += Time.deltaTime;
		// Plays one bulletLaunch clip about every second, using Unity time.
		if (counter > 1f) {
			soundHook.playSFX(sfxClip.bulletLaunch);
			counter = 0f;
		}
	}
}
