using UnityEngine;

// ------------------------------------------------------------------------ --> CLASS [UNIT COLLIDER CTRL]
public class unitColliderCtrl : MonoBehaviour {
	
	
	// published
	public unitType currUnitType;
	
	/// <summary>
	/// OnTriggerStay only switches on currUnitType; virusUnitType and playerUnitType are not read
	/// in this class.
	/// </summary>
	public virusUnits virusUnitType;
	
	public playerUnits playerUnitType;
	
	
	
	// ------------------------------------------------------------------------ --> INIT
	void Start () {
	
	}
	
	
	
	
	// ------------------------------------------------------------------------ --> MAIN
	void Update () {
	
	}
	
	
	
	// ------------------------------------------------------------------------ --> CHECK IF HIT
	
	void OnTriggerStay(Collider other) {
		
		
		// - switch - 
		switch(currUnitType) {
			
			
			// *** ENEMY UNIT *** 
			// case: enemyUnit
			case unitType.enemyUnit:
			
				// enemy hit by player unit
				if(other.CompareTag("playerUnit")) {
					
					// OnTriggerStay runs every physics step while the colliders overlap, so this
					// prints once per step, not once per contact.
					print(gameObject.name + " has touched player unit: " + other.name );
					
				}
			break; //- enemyUnit
			
			
			// *** PLAYER UNIT *** 
			// case: playerUnit
			case unitType.playerUnit:
				
				// hit by enemy?
				if(other.CompareTag("enemyUnit")) {
					
					print( gameObject.name + " has touched: enemyUnit " + other.name );
					
				}
				
			break; // - playerUnit
			
			
			
			
		}  //-   					### SWITCH
		
	}
	
	
	
	
	
} // --------------------------------------------------------------------------------------------------- !CLASS
