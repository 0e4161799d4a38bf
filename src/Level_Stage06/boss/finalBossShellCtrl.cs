/*
 * Drives the final boss shell: over its first five seconds it blends from a fixed point into a
 * noise-driven orbit, fires an enemy bullet every timeBetweenLaunches seconds, and grows more
 * aggressive with each hit. Reaching maxNumHits spawns the death animation, clears the sequencer's
 * wait on _main and hides the shell.
 */
using UnityEngine;

public class finalBossShellCtrl : MonoBehaviour {
	gameCtrl hook;
	public int maxNumHits = 6;
	private int currNumHits;
	public float timeBetweenLaunches = 3.5f;
	public float moveSpeed = 30f;
	public GameObject deathAnimation;
	private float timeToLaunch;
	// Use this for initialization
	void Start () {
		waitHook = (GameObject.Find("_main")).GetComponent<sequencer>();
		hook = (GameObject.Find ("_main")).GetComponent<gameCtrl>();
		currentRotation = UnityEngine.Random.Range(0f,360f);
		currentBlendTime = blendTimeToProcedural;
		timeToLaunch = timeBetweenLaunches;
	}
	public float zFreq = 10f;
	public float rotFreq = 1f;
	public float zPosMin = 15f;
	public float zPosMax = 50f;
	private float currentRotation;
	private float currMoveDelta;
	private sequencer waitHook;
	private float blendTimeToProcedural = 5f;
	private float currentBlendTime;
	void Update () {
		if (currentBlendTime > 0f) {
			currentBlendTime -= hook.getDeltaTime ();
			if(currentBlendTime < 0f){
				currentBlendTime = 0f;
			}
		}

		moveAllOverThePlace ();
		timeToLaunch -= hook.getDeltaTime ();
		if (timeToLaunch < 0f) {
			launchBullet();
		}
	}

	public float moveSpeedDelta = 30f;
	public void takeDamage(){
		currNumHits++;
		// Each hit shortens the launch interval by 0.5 s and raises the orbit's speed cap by 10%;
		// with the defaults the interval is 1.0 s after five hits.
		timeBetweenLaunches -= 0.5f;
		moveSpeed *= 1.1f;
		print ("BOSSHELL HIT!");
		if (currNumHits == maxNumHits) {
			GameObject death = Instantiate(deathAnimation) as GameObject;
			death.transform.position = transform.position;
			waitHook.clearWait();
			gameObject.SetActive(false);
		}
	}

	void launchBullet(){
		// Maps the orbit angle to one of eight 45° sectors counted the opposite way: 100° gives
		// 260/45 = 5.78, so id 5; the double modulo folds negative angles into 0..359, so id is
		// always 0..7.
		int id = Mathf.FloorToInt (((360 - currentRotation %360f) %360f)/ 45);
		hook.launchEnemyUnit ( id, virusUnits.VC_bullet, transform.position);
		timeToLaunch = timeBetweenLaunches;
	}

	void moveAllOverThePlace(){
		float zVal = Mathf.PerlinNoise (hook.getGameTime () * zFreq, 3.142f);
		zVal = globalFunctions.fit (zVal, 0f, 1f, zPosMin, zPosMax);
		Vector3 basePos = new Vector3 (0f, hook.pathwayRadiusStart, zVal);
		
		float sample = Mathf.PerlinNoise (hook.getGameTime () * rotFreq, 5.6671f);
		if (sample > 0.5f) {
			currMoveDelta += moveSpeedDelta*hook.getDeltaTime();
		} else {
			currMoveDelta -= moveSpeedDelta*hook.getDeltaTime();
		}
		currMoveDelta = Mathf.Clamp (currMoveDelta, -moveSpeed, moveSpeed);
		// currMoveDelta is added whole each frame, so it is in degrees per frame; it accelerates
		// by moveSpeedDelta per second and is clamped to ±moveSpeed.
		currentRotation += currMoveDelta;
		basePos = Quaternion.AngleAxis (currentRotation, Vector3.forward) * basePos;
		float blendTime = globalFunctions.fit (currentBlendTime, 0f, blendTimeToProcedural, 0f, 1f);
		if (blendTimeToProcedural == 0f) {
			transform.position = basePos;
		} else {
			transform.position = blendTime * new Vector3 (0f, 0f, 15f) + (1f - blendTime) * basePos;
		}
	}
}
