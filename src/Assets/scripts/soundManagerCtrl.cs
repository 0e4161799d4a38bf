/*
 * Plays one-shot sound effects from a pool of prefab instances. Start fills a clip list in the
 * same order as the sfxClip enum and pre-creates poolInitial inactive copies. playSFX pops one, or
 * instantiates a new one when the stack is empty, assigns the clip and gameCtrl's volume, and arms
 * its returnToSfxPool countdown, which later calls returnSfxClip to push it back.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public enum sfxClip {
	bulletLaunch=0,
	noDamageToEnemy,
	noEnergy,
	playerLaunchedUnit,
	powerUpCollect,
	enemyDestroyed,
	enemyTakeDamage,
	weaponChoice,
	enemyLaunch,
	destroyPowerUp,
	pause,
	teleport,
	clearBullet,
	alarm,
	playerGetsHit,
	mainMenuSelect,
	mainMenuDive
}
public class soundManagerCtrl : MonoBehaviour {
	public gameCtrl hook;
	public GameObject sfxPf;
	public int poolInitial = 20;
	//sfx clips to play for each sound
	public AudioClip bulletLaunch;
	public AudioClip noDamageToEnemy;
	public AudioClip noEnergy;
	public AudioClip playerLaunchedUnit;
	public AudioClip powerUpCollect;
	public AudioClip enemyDestroyed;
	public AudioClip enemyTakeDamage;
	public AudioClip weaponChoice;
	public AudioClip enemyLaunch;
	public AudioClip destroyPowerUp;
	public AudioClip pause;
	public AudioClip teleport;
	public AudioClip clearBullet;
	public AudioClip alarm;
	public AudioClip playerGetsHit;
	public AudioClip mainMenuSelect;
	public AudioClip mainMenuDive;
	/// <summary>
	/// Idle, inactive sound objects; the last one returned is reused first.
	/// </summary>
	private Stack<GameObject> sfxPool = new Stack<GameObject>();
	//list of sfx clips to be played
	private List<AudioClip> sfxClips = new List<AudioClip>();
	// Use this for initialization
	void Start () {
		//add clips to the list
		sfxClips.Add (bulletLaunch);
		// The adds must follow the sfxClip order, because getClipToPlay uses the enum's integer
		// value as the list index.
		sfxClips.Add (noDamageToEnemy);
		sfxClips.Add (noEnergy);
		sfxClips.Add (playerLaunchedUnit);
		sfxClips.Add (powerUpCollect);
		sfxClips.Add (enemyDestroyed);
		sfxClips.Add (enemyTakeDamage);
		sfxClips.Add (weaponChoice);
		sfxClips.Add (enemyLaunch);
		sfxClips.Add (destroyPowerUp);
		sfxClips.Add (pause);
		sfxClips.Add (teleport);
		sfxClips.Add (clearBullet);
		sfxClips.Add (alarm);
		sfxClips.Add (playerGetsHit);
		sfxClips.Add (mainMenuSelect);
		sfxClips.Add (mainMenuDive);
		//pool a few clips
		for(int i = 0; i<poolInitial; i++){
			GameObject pool = Instantiate(sfxPf) as GameObject;
			pool.name = "sfxClip_"+i.ToString();
			pool.transform.parent = transform;
			pool.SetActive(false);
			sfxPool.Push(pool);
		}
	}

	// tells the clips being played that they have finished playing
	public void returnSfxClip(GameObject in_toRecycle){
		// Resetting to the origin matters because playSFX only moves the object when given a
		// non-zero position.
		in_toRecycle.transform.position = Vector3.zero;
		in_toRecycle.GetComponent<AudioSource> ().enabled = false;
		in_toRecycle.SetActive (false);
		sfxPool.Push (in_toRecycle);
	}

	public void playSFX(sfxClip clipToPlay, Vector3 in_position = new Vector3()){
		// Calls made before Start has filled the list play nothing.
		if (sfxClips.Count <=0) {
			return;
		}
		GameObject temp = null;
		if (sfxPool.Count > 0) {
			temp = sfxPool.Pop ();
			temp.SetActive (true);
		} else {
			temp = Instantiate(sfxPf) as GameObject;
			temp.name = "SFX_instantiated";
			temp.transform.parent = transform;
		}
		// The zero default means no position, so such a sound plays where the object already sits:
		// the origin for a recycled object, the prefab's own position for a new one.
		if (in_position != Vector3.zero) {
			temp.transform.position = in_position;
		}
		temp.GetComponent<AudioSource> ().clip = getClipToPlay (clipToPlay);
		temp.GetComponent<AudioSource> ().volume = hook.getSfxVolume ();
		temp.GetComponent<AudioSource> ().enabled = true;
		//clip will return back to the pool in 1.5secs
		temp.GetComponent<returnToSfxPool> ().returnCounter = 1.5f;
		temp = null;
	}

	AudioClip getClipToPlay(sfxClip clipToPlay){
		// Values above the list count print a message and yield a null clip.
		if ((int)clipToPlay > sfxClips.Count) {
			print ("Unable to find audio clip. Return null.");
			return null;
		}
		return sfxClips [(int)clipToPlay];
	}
}
