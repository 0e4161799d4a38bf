/*
 * Damages enemy units that stay inside the wing's trigger, per frame and scaled by game delta
 * time. How much depends on the virus type, and displayObject is shown while the wing hits and
 * hidden when a player unit touches it.
 */
using UnityEngine;

public class cruiserWingCtrl : MonoBehaviour {

	//vars
	private gameCtrl hook;
	public GameObject displayObject;
	public float damageToInflict = 120.0f;

	void OnTriggerStay(Collider other){
		if (other.CompareTag ("enemyUnit")) {
			float multiplier = 1.0f;
			// The collider is on a child of the enemy, so the controller is read from its parent.
			enemyUnitCTRL enemyScript = other.transform.parent.GetComponent<enemyUnitCTRL>();
			switch(enemyScript.virusType){
			
			//these are absorbed, no effect
			case virusUnits.VC_bullet:
			case virusUnits.VE_codeAbsorber:
			case virusUnits.VF_bitShifter:
			case virusUnits.VG_neuralWhip:
			case virusUnits.VH_wall:
			case virusUnits.VJ_trueFalse:
			case virusUnits.VO_spikedOrb:
			case virusUnits.VP_movingWall:
				break;
				
			//LIGHT TANKERS (reduced effect)
			case virusUnits.VB_trojanData:
			case virusUnits.VD_shieldBomb:
			case virusUnits.VI_remoteCannon:
			case virusUnits.VK_drainBit:
			case virusUnits.VN_protectedData:
				displayObject.SetActive(true);
				multiplier = 0.33f;
				// At the default of 120, light tankers take 0.33 × 120 = 39.6 damage per second of
				// game time.
				enemyScript.takeDamage(multiplier*damageToInflict*hook.getDeltaTime());
				break;																			

			//HEAVY TANKERS
			case virusUnits.VL_megaDrainBit:
			case virusUnits.VM_DrillTrain:
				displayObject.SetActive(true);
				// Here the multiplier stays at 1, so heavy tankers take the full 120 per second.
				enemyScript.takeDamage(multiplier*damageToInflict*hook.getDeltaTime());
				break;
				
			default:
				break;
			}

		}
		if (other.CompareTag ("playerUnit")) {

			displayObject.SetActive(false);
		}
	}

	// Use this for initialization
	void Start () {
		hook = GameObject.Find ("_main").GetComponent<gameCtrl>();
	}
}
