/*
 * Tracks one boss weak point's own hit points alongside the boss's shared health bar. Damage is
 * clipped to what the point has left and passed to hpHook, and the core's glow color and speed are
 * updated to match. When the point reaches zero, selfDestruct runs the reaction chosen by
 * bossType, which can sound an alarm, play an angry animation, fire a bullet and launch an enemy
 * unit. Then it destroys the point. Start finds the game and sound managers, so damage should only
 * arrive after Start has run.
 */
using UnityEngine;

public class bossWeakpoint : MonoBehaviour {

	//vars
	public GameObject neuralBullet;
	public boss bossType;
	public gameCtrl hook;
	public bossHPCtrl hpHook;
	public float individualHP = 200.0f;
	public float currentHP;
	public GameObject core;
	public bossCoreStateAnimation bossAnimStateHook;
	private soundManagerCtrl soundHook;


	// Use this for initialization
	void Start () {
		hook = GameObject.Find ("_main").GetComponent<gameCtrl> ();
		soundHook = GameObject.Find ("soundManager").GetComponent<soundManagerCtrl> ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Sets both the maximum and the current HP, so a point can be re-armed at full health; for
	/// example, init(300) gives 300 of 300.
	/// </summary>
	public void init (float hp = 88) {
		individualHP = hp;
		currentHP = hp;
	}

	public void doDamage (float inDamage) {
		// Once a point is at zero, later hits are ignored, so selfDestruct runs at most once per
		// point.
		if (currentHP <= 0.0f) {
			return;
		}
		float damage = inDamage;
		// This clip keeps overkill from reaching the shared bar: with 180 HP left, a hit of 500
		// passes only 180 to hpHook.
		if (inDamage > currentHP) {
			damage = currentHP;
		}

		hpHook.doDamage (damage);
		currentHP -= damage;
		if (currentHP <= 0.0f) {
			selfDestruct ();
		} 
		// This runs even on the killing hit, where percent is 0 and the glow goes fully red; at
		// half HP, percent is 0.5 and the color is halfway between red and green.
		float percent = currentHP / individualHP;
		Color glowColor = Color.Lerp (Color.red, Color.green, percent);
		float glowSpeed = globalFunctions.fit (percent, 0.0f, 1.0f, 30.0f, 5.0f);
		core.renderer.material.SetColor("_GlowColor",glowColor); 
		core.renderer.material.SetFloat("_GlowSpeed",glowSpeed); 

	}

	private void selfDestruct(){

		// Cases boss2 to boss4 launch their unit on this object's own pad, read from
		// unitMovementScript. Cases boss5 and boss6 pick a random pad instead, and the default
		// case does nothing before the destroy.
		switch (bossType) {
		case boss.boss2:
			unitMovementScript umS = gameObject.GetComponent<unitMovementScript> ();
			int id = umS.padId;
			soundHook.playSFX (sfxClip.alarm);
			hook.launchEnemyUnit (id, virusUnits.VG_neuralWhip, transform.position);
		
			break;
		
		case boss.boss3:
		
			umS = gameObject.GetComponent<unitMovementScript> ();
			id = umS.padId;
			soundHook.playSFX (sfxClip.alarm);
			
			//play angry!
			GameObject coreTest1 = GameObject.Find("core");
			if (coreTest1 != null) {
				if(coreTest1.tag=="coreAnim"){
					coreTest1.GetComponent<bossCoreRandomMovements>().playAngry();	
				}
			}
			hook.launchEnemyUnit (id, virusUnits.VG_neuralWhip, transform.position);
		
			break;
		
		case boss.boss4:

			umS = gameObject.GetComponent<unitMovementScript> ();
			id = umS.padId;
		
			soundHook.playSFX (sfxClip.alarm);

			//play angry!
			GameObject coreTest2 = GameObject.Find("core");
			if (coreTest2 != null) {
				if(coreTest2.tag=="coreAnim"){
					coreTest2.GetComponent<bossCoreRandomMovements>().roar();	
				}
			}	
			retaliate ();
			hook.launchEnemyUnit (id, virusUnits.VM_DrillTrain, new Vector3(0,0,0));
		
			break;

		case boss.boss5:
			soundHook.playSFX (sfxClip.alarm);
			bossAnimStateHook.play_BossAngry();
			retaliate ();
			// The integer Random.Range excludes its upper bound, so the pad index runs from 0 to
			// numInjectorPads - 1.
			hook.launchEnemyUnit (Random.Range(0,hook.numInjectorPads), virusUnits.VJ_trueFalse, new Vector3(0,0,0));
			break;

		case boss.boss6:
			soundHook.playSFX (sfxClip.alarm);
			bossAnimStateHook.play_BossAngry();
			retaliate ();
			hook.launchEnemyUnit (Random.Range(0,hook.numInjectorPads), virusUnits.VJ_trueFalse, new Vector3(0,0,0));
			break;

		default:
				
			break;
		}
		Destroy (gameObject);
	}

	public void retaliate() {
		GameObject tempBullet = (GameObject)Instantiate (neuralBullet);
		tempBullet.transform.position = transform.position;
		// The target is a random point 1.5 units from the world origin, minus this position, so
		// the bullet heads from the weak point toward a spot near the origin.
		tempBullet.GetComponent<neuralWhipBulletCtrl> ().moveDir = Random.onUnitSphere * 1.5f - transform.position;
		soundHook.playSFX (sfxClip.bulletLaunch);
	}
}
