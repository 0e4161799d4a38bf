using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Each value is used as the index of its child model in enemyUnitCTRL, so reordering entries means
/// reordering those children too.
/// </summary>
public enum virusUnits{
	VA_null,		//0
	VB_trojanData,
	VC_bullet,
	VD_shieldBomb,
	VE_codeAbsorber,
	VF_bitShifter,	//5
	VG_neuralWhip,
	VH_wall,
	VI_remoteCannon,
	VJ_trueFalse,	
	VK_drainBit,	//10
	VL_megaDrainBit,
	VM_DrillTrain,
	VN_protectedData,
	VO_spikedOrb,   
	VP_movingWall,	//15
	VLAST_null		//16
}; 

public class enemyUnitCTRL : MonoBehaviour {

	//vars
	private float enemyUnitHP;
	private float enemyMaxHP;
	public virusUnits virusType;
	private List<GameObject> unitList = new List<GameObject>();
	public GameObject bulletPF;
	public float bulletSpread = 3.0f;
	private soundManagerCtrl soundHook;
	private objectPoolCtrl poolHook;
	public Transform trueFalseTransform;
	private gameCtrl hook;

	//initialization of game object
	//all are pre-initiated before calling 
	//so each time the object has an update is 
	//when it's own update function is called and
	//not beforehand
	void Awake () {
		// Child order must follow the virusUnits values, because models are looked up by
		// (int)virusType.
		foreach (Transform child in transform) {
			unitList.Add (child.gameObject);
		}		
		disableAll ();
		soundHook = GameObject.Find ("soundManager").GetComponent<soundManagerCtrl> ();
		hook = GameObject.Find ("_main").GetComponent<gameCtrl> ();
		poolHook = GameObject.Find ("objectPool").GetComponent<objectPoolCtrl> ();
	}

	// Use this for initialization
	void Start () {

	}

	public void retaliate() {
		GameObject tempBullet = (GameObject)Instantiate (bulletPF);
		tempBullet.transform.position = transform.position;
		// Aims from here toward a random point bulletSpread away from the origin.
		tempBullet.GetComponent<neuralWhipBulletCtrl> ().moveDir = Random.onUnitSphere * bulletSpread - transform.position;
		soundHook.playSFX (sfxClip.bulletLaunch);
	}

	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Returns the unit to the pool; protected data drops a good power-up first.
	/// </summary>
	public void recycle(){
		if (virusType == virusUnits.VN_protectedData) {
			//do powerup
			hook.launchPowerUP (powerUpType.PowerUpGood, GetComponent<unitMovementScript>().padId, transform.position.z);
		}
		// While pooled, the unit is parked at z 990 and position 99,99,99, away from the play
		// area.
		GetComponent<unitMovementScript> ().currentZ = 990.0f;
		transform.position = new Vector3 (99, 99, 99);
		poolHook.returnToPoolEnemyUnit (gameObject);
	}

	public float getVirusHP() {
		return enemyUnitHP;
	}

	public void takeDamage(float damage) {
			
			//bug test: this is called when it's destroyed
			if (enemyUnitHP <= 0.0f) {
				print ("Doing damage to already dead unit!");
				return ;
			}

			enemyUnitHP -= damage;
			// HP reaching exactly 0 counts as destroyed; any later hit stops at the guard above.
			if (enemyUnitHP <= 0.0f) {
					//destroy
					soundHook.playSFX (sfxClip.enemyDestroyed);
					recycle();
			} else {
					soundHook.playSFX(sfxClip.enemyTakeDamage);
					//CHANGE TEXTURE 
					if(unitList [(int)virusType].GetComponent<weakpointCtrl> ().hasWeakpoint){
						// Example: 65% HP maps to (0.65-0.30)/0.7 = 0.5, halfway between red and
						// green, and anything at or below 30% shows full red.
						float percent = enemyUnitHP/enemyMaxHP;
						//cut the value off by 30% and remap ( as close to dead/red)
						percent = Mathf.Clamp01((percent - 0.30f)*(1.0f/0.7f));
						Color a = Color.Lerp (Color.red, Color.green, percent);
						unitList [(int)virusType].GetComponent<weakpointCtrl> ().weakpoint.renderer.material.SetColor("_GlowColor",a);
					}
			}
	}
	
	//turn off all the virus units
	private void disableAll(){
		for (int i = 0; i < unitList.Count; i++) {
			unitList[i].SetActive(false);
		}
	}

	/// <summary>
	/// When trueFalseTransform faces away from world forward, the hit is turned into a bullet on
	/// every pad and the unit takes no damage.
	/// </summary>
	public void trueOrFalse(float incomingDamage) {
		//dot product with forward
		float test = Vector3.Dot(trueFalseTransform.forward, Vector3.forward);

		//if true, do the false action
		if (test < 0) {
			//send a bullet down to every pad
			int numPads = hook.numInjectorPads;
			soundHook.playSFX (sfxClip.alarm);
			// Pads are numbered 0 to numInjectorPads-1.
			for(int i=0; i <numPads; i ++){
				hook.launchEnemyUnit(i, virusUnits.VC_bullet, transform.position);	
			}
		
		}else {
			takeDamage(incomingDamage);
		}	
	}

	/// <summary>
	/// Resets HP and shows only the chosen model. VA_null and VLAST_null get 0 HP, so takeDamage
	/// ignores them.
	/// </summary>
	public void initializeVirus(virusUnits chosenVirus){
		virusType = chosenVirus;

		disableAll ();
		enemyUnitHP = enemyData.virusInitialHP (chosenVirus);
		enemyMaxHP = enemyData.virusInitialHP (chosenVirus);
		//turn on the chosen model
		unitList [(int)chosenVirus].SetActive (true);
		//CHANGE TEXTURE (do on start)
		if(unitList [(int)virusType].GetComponent<weakpointCtrl> ().hasWeakpoint){
			unitList [(int)virusType].GetComponent<weakpointCtrl> ().weakpoint.renderer.material.SetColor("_GlowColor",Color.green);
		}
	}
}
