using UnityEngine;

// ------------------------------------------------------------------------ --> CLASS [STATUS INDICATOR CTRL]
public class statusIndicatorCtrl : MonoBehaviour {
	
	
	// hook
	gameCtrl 		hook;
	
	// in-editor
	public GameObject quadDamage;
	/// <summary>
	/// Each icon must be assigned in the editor, because every FixedUpdate calls SetActive on all
	/// four.
	/// </summary>
	public GameObject doubleDamage;
	public GameObject quadRecharge;
	public GameObject doubleRecharge;
	
	
	
	
	// ------------------------------------------------------------------------ --> INIT
	
	void Start () {
		// This needs an object named _main with a gameCtrl in the scene. Without one, GetComponent
		// is called on null and throws.
		hook = GameObject.Find("_main").GetComponent<gameCtrl>();
	}
	
	
	
	
	
	// ------------------------------------------------------------------------ --> MAIN
	
	// main update
	void FixedUpdate () {
		
		// check damage
		checkAndUpdateDamage();
		
		// check recharge
		checkAndUpdateRecharge();
	} //-                              	                                          ### MAIN UPDATE
	
	
	
	

		//[][][][][][][][][][][][][][][][][][][][][][][][][] CHECK RECHARGE
		
		void checkAndUpdateRecharge() {
			
			// default
			quadRecharge.SetActive(false);
			// Both icons are cleared every tick before the check, so an icon turns off as soon as
			// its counter reaches zero.
			doubleRecharge.SetActive(false);
			
			// active quad recharge?
			if(hook.getQuadRechargeCounter() > 0) {
				
				// - quad recharge is active
				quadRecharge.SetActive(true);
				
				// return
				return;
			}
			
			// active double recharge?
			if(hook.getDoubleRechargeCounter() > 0) {
				
				// - double recharge is active
				doubleRecharge.SetActive(true);
				
				// return
				return;
			}
		} //- 																							### CHECK RECHARGE
		
		
		
		
		//[][][][][][][][][][][][][][][][][][][][][][][][][] CHECK DAMAGE
		
		void checkAndUpdateDamage() {
			
			// default
			quadDamage.SetActive(false);
			// Quad takes priority: when both counters are positive only the quad icon shows, never
			// both.
			doubleDamage.SetActive(false);
			
			// active quad damage?
			if(hook.getQuadDamageCounter() > 0) {
				
				// - quad damage is active
				quadDamage.SetActive(true);
				
				// return
				return;
			}
			
			// active double damage?
			if(hook.getDoubleDamageCounter() > 0) {
				
				// - double damage is active
				doubleDamage.SetActive(true);
				
				// return
				return;
			}
		} //- 																							### CHECK DAMAGE
		
} // --------------------------------------------------------------------------------------------------- !CLASS
