/*
 * Animates the boss head and its two jaws with a small state machine. Each frame Update first lets
 * a timer switch at random between idle wandering and a jaw shake, then the current state writes
 * targetRot and targetJawAmount, and finally moveTowardsTargets eases the real transforms toward
 * those targets. The angry state is entered only through play_BossAngry and runs to completion,
 * because the random switch skips it. Angry and shake both fall back to randomMovement when their
 * timer ends.
 */
using UnityEngine;

public enum bossAnimStates
{
	randomMovement = 0,
	angry,
	shake,
	yawn
}
public class bossCoreStateAnimation : MonoBehaviour {

	bossAnimStates currState;
	gameCtrl hook;
	public float xRotMin = -10f;
	public float xRotMax = 5f;
	public float yRotMin = -10f;
	public float yRotMax = 10f;
	Vector3 targetRot = Vector3.zero;
	public float randomMovementSpeed = 2f;
	public float randomMovementFreq = 0.978f;
	public float targetBlendFactor = 0.5f;
	public GameObject jawA;
	public GameObject jawB;
	private float jawCounter;
	public float jawAnimTime = 1f;
	private float targetJawAmount;
	private float currentJawAmount;
	public float jawOpenMax = 30f;
	public float shakeTiltMax = 30f;
	public AnimationCurve jawAnim;
	public AnimationCurve shakeHeadTilt;
	public float angryAnimTime = 3f;
	private float angryTimer;
	public AnimationCurve angryRotateMult;
	public AnimationCurve angryJawOpen;
	public float angryJawOpenMax = 30f;
	Vector3 angryRotTarget = new Vector3(27f,35f,5f);
	private float currRotX;
	private float currRotY;
	private float randomTimer;
	// Use this for initialization
	void Start () {
		currState = bossAnimStates.randomMovement;
		hook = (GameObject.Find ("_main")).GetComponent<gameCtrl>();
		// The int overload of Random.Range excludes the maximum, so the first switch comes after 3
		// to 7 whole seconds.
		randomTimer = Random.Range(3,8);
	}
	
	// Update is called once per frame
	void Update () {
		randomAnimChanges ();
		calculateTargetAnim ();
		moveTowardsTargets ();
	}

	void calculateTargetAnim(){
		switch (currState) {
		case bossAnimStates.angry:
			doAnimBossAngry();
			break;
		case bossAnimStates.randomMovement:
			//get two different starting points from which to sample perlin noise
			float startNoiseX = Mathf.PerlinNoise(hook.getGameTime()*randomMovementFreq,5.6671f);
			float startNoiseY = Mathf.PerlinNoise(hook.getGameTime()*randomMovementFreq+13.144f,1.5671f);
			// Each axis drifts at randomMovementSpeed degrees per second in the direction its
			// noise sample picks; at 2 deg/s and a 0.02 s frame that is 0.04 degrees per frame
			// before clamping.
			if(startNoiseX > 0.5f){
				currRotX += randomMovementSpeed*hook.getDeltaTime();
			}else{
				currRotX -= randomMovementSpeed*hook.getDeltaTime();
			}
			if(startNoiseY > 0.5f){
				currRotY += randomMovementSpeed*hook.getDeltaTime();
			}else{
				currRotY -= randomMovementSpeed*hook.getDeltaTime();
			}
			currRotX = Mathf.Clamp(currRotX, xRotMin, xRotMax);
			currRotY = Mathf.Clamp(currRotY, yRotMin, yRotMax);
			targetRot = new Vector3(currRotX, currRotY ,0f);
			targetJawAmount = 0f;
			break;
		case bossAnimStates.shake:
			doAnimShake();
			break;
		}
	}

	void randomAnimChanges(){
		randomTimer -= hook.getDeltaTime ();
		// Random switches are held off while angry so that animation can finish; the timer keeps
		// running below zero meanwhile, so the first frame after angry ends switches at once.
		if (randomTimer <= 0 && currState != bossAnimStates.angry) {
			float coinflip = Random.Range(0f,1f);
			if(coinflip > 0.5){
				print ("Switch to randomMovement");
				currState = bossAnimStates.randomMovement;
			}else{
				print ("Switch to shake");
				currState = bossAnimStates.shake;
			}
			randomTimer = Random.Range(3,8);
		}
	}

	public void play_BossAngry(){
		currState = bossAnimStates.angry;
	}
	
	void doAnimBossAngry(){
		angryTimer += hook.getDeltaTime();
		float fitTimer = globalFunctions.fit (angryTimer,0f,angryAnimTime,0f,1f);
		targetJawAmount = angryJawOpen.Evaluate (fitTimer)*angryJawOpenMax;
		// The head rotation is angryRotTarget scaled by the same angryJawOpen curve sample used
		// for the jaw, so head and jaw move in step.
		targetRot = angryJawOpen.Evaluate (fitTimer )*angryRotTarget;
		if (angryTimer >= angryAnimTime) {
			currState = bossAnimStates.randomMovement;
			angryTimer = 0f;
		}
	}

	void doAnimShake(){
		jawCounter += hook.getDeltaTime ();
		float fitTimer = globalFunctions.fit (jawCounter,0f,jawAnimTime,0f,1f);
		float jawVal = jawAnim.Evaluate (fitTimer) * jawOpenMax;
		targetJawAmount = jawVal;
		float headTilt = shakeHeadTilt.Evaluate (fitTimer) * shakeTiltMax;
		// The shake tilts only around Z, replacing the wandering X and Y target while it lasts.
		targetRot = new Vector3 (0f, 0f, headTilt);
		if (jawCounter >= jawAnimTime) {
			currState = bossAnimStates.randomMovement;
			jawCounter = 0f;
		}
	}

	void moveTowardsTargets(){
		Quaternion targetOrientation = Quaternion.Euler (targetRot);
		// Slerp with t = 2 × delta time closes about that fraction of the remaining angle each
		// frame, e.g. 4% at a 0.02 s frame.
		transform.rotation = Quaternion.Slerp (transform.rotation, targetOrientation, hook.getDeltaTime () * 2f);
		// Keeps 20% of the previous jaw angle each frame: from 0 toward a target of 30 it goes 24,
		// then 28.8, then 29.76.
		currentJawAmount = 0.8f * targetJawAmount + (1f - 0.8f)*currentJawAmount;
		Vector3 jawRot = new Vector3 (currentJawAmount, 0, 0);
		Quaternion jawRotation = Quaternion.Euler (jawRot);
		jawA.transform.localRotation = jawRotation;
		jawB.transform.localRotation = jawRotation;
	}
}
