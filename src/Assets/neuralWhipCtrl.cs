/*
 * Counts down recycleRate seconds of unpaused game time, then starts a coroutine that spawns
 * burstCount bullets at this object's position. Each bullet gets a randomized direction, and each
 * shot plays a launch sound.
 */
using UnityEngine;
using System.Collections;

public class neuralWhipCtrl : MonoBehaviour {

	
	private float counter;
	public GameObject neuralWhipBulletPF;
	
	private gameCtrl hook;
	private soundManagerCtrl soundHook;

	public float recycleRate = 5.00f;
	public int burstCount = 3;
	public float bulletSpread = 1.0f;
	public float timeBetweenShots = 0.5f;

	// Use this for initialization
	void Start () {
		soundHook = GameObject.Find("soundManager").GetComponent<soundManagerCtrl>();
		hook = GameObject.Find("_main").GetComponent<gameCtrl>();

		counter = recycleRate;
	}
	
	// Update is called once per frame
	void Update () {
		assault();
	}

	void assault(){
		if(hook.paused)return;
		
		counter -= hook.getDeltaTime();

		// The timer is reset before the burst starts. With the defaults (every 5 s, 3 shots 0.5 s
		// apart), a new burst begins 5 s after the previous one began.
		if(counter <= 0){
			counter = recycleRate;
			StartCoroutine(fireBullets());
		}
	}

	IEnumerator fireBullets(){
		for(int i=0; i<burstCount; i++){
			GameObject tempBullet = (GameObject) Instantiate(neuralWhipBulletPF);
			tempBullet.transform.position = this.transform.position;
			tempBullet.GetComponent<neuralWhipBulletCtrl>().moveDir = Random.onUnitSphere * bulletSpread - transform.position;
			soundHook.playSFX(sfxClip.bulletLaunch);
			// The burst loop itself does not check hook.paused.
			yield return new WaitForSeconds(timeBetweenShots);
		}
	}
}
