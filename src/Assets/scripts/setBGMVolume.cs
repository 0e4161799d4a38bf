using UnityEngine;

public class setBGMVolume : MonoBehaviour {
	public AudioSource audioHook;
	// Use this for initialization
	void Start () {
		// Playback stays at half volume until a bgmVolume preference is saved.
		audioHook.volume = PlayerPrefs.GetFloat ("bgmVolume", 0.5f);
	}
}
