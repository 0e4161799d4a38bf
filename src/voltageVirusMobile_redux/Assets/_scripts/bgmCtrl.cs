using UnityEngine;

// ------------------------------------------------------------------------ --> CLASS [BGM CTRL]
public class bgmCtrl : MonoBehaviour {
	
	
	// hook
	public gameCtrl 		hook;
	
	
	// in-editor
	public float 		fadeInTime 		= 10.0f;		// change this value to alter BGM fade-in time
	
	
	// in-editor visible
	public AudioSource 	bgMusic;
	
	
	
	
	// private
	bool 				fadedIn;
	
	/// <summary>
	/// Counts down from fadeInTime. For example, with 10 s, after 4 s it is 6, tick is 0.6, and the
	/// volume is 40% of the BGM setting.
	/// </summary>
	float				fadeInTimer;
	
	
	
	
	
	// ------------------------------------------------------------------------ --> INIT
	
	// Use this for initialization
	void Start () {
	
		// init fadeInTimer
		fadeInTimer = fadeInTime;
		
	}
	
	
	
	
	// ------------------------------------------------------------------------ --> MAIN
	
	// Update is called once per frame
	void Update () {
		
		// fade-in BGM @ start
		fadeInBGM();	
	}
	
	
	
	
	// ------------------------------------------------------------------------ --> UPDATE BGM VOLUME
	
	// this is going to be run by the options menu when the slider is updated
	public void updateBGMVolume(float in_newVol) {
		
		// prevent volume from updating before the BGM is supposed to fade in
		if(!fadedIn) { return; }
		
		
		
		// update bgmusic's volume
		bgMusic.volume = in_newVol;
		
	} //-   																								###UPDATE BGM VOLUME
	
	
	
	
	
	// ------------------------------------------------------------------------ --> FADE IN BGM
	// - called from: update
	void fadeInBGM() {
		
		
		// already faded in? bail.
		if(fadedIn) { return; }
		
		
		// timer countdown
		fadeInTimer -= hook.getDeltaTime();
		
		
		// set volume blend
		float tick = fadeInTimer / fadeInTime;
		
		// force clamp
		tick = Mathf.Clamp01(tick);
		
		
		// convert to volume
		float finalVolume = (1-tick) * hook.getBgmVolume();
		
		
		// update BGM audio source's volume
		bgMusic.volume = finalVolume;
		
		
		// end state
		if(fadeInTimer <= 0) {
			// Once this is set, fadeInBGM stops touching the volume and updateBGMVolume starts
			// applying slider values. Until then, slider values are dropped.
			fadedIn = true;
		}
		
		
	} //-   																								### FADE IN BGM
	
} // --------------------------------------------------------------------------------------------------- !CLASS	
