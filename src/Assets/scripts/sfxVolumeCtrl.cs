/*
 * Backs the options sliders: Start fills them from the volumes saved in PlayerPrefs, and the
 * slider callbacks pass new values to gameCtrl.
 */
using UnityEngine;
using UnityEngine.UI;

public class sfxVolumeCtrl : MonoBehaviour {
	public gameCtrl hook;
	public soundManagerCtrl soundHook;
	public Slider sfxSliderHook;
	public Slider BGMSliderHook;
	// Use this for initialization
	void Start () {
		sfxSliderHook.value = PlayerPrefs.GetFloat ("sfxVolume", 0.8f);
		BGMSliderHook.value = PlayerPrefs.GetFloat ("bgmVolume", 0.8f);
	}

	public void updateSFX(float in_volume){
		hook.setSfxVolume (in_volume);
		// Plays a sample sound so the new effects volume can be heard at once.
		soundHook.playSFX (sfxClip.weaponChoice);
	}

	public void updateBGM(float in_volume){
		hook.setBgmVolume (in_volume);
	}
}
