using UnityEngine;

// ------------------------------------------------------------------------ --> CLASS [UNIT MOVEMENT SCRIPT]
public class unitMovementScript : MonoBehaviour {
	
	
	// Hooks
	gameCtrl	hook;

	
	
	// in-editor
	public movementType			selectedMovementType;
	
	/// <summary>
	/// Units per second along the pathway, scaled by the game delta time.
	/// </summary>
	public float				zSpeed			= 5.0f;
	
	/// <summary>
	/// Distance along the pathway: 0 at the player end, zPosMax at the far wall. Its ratio to
	/// zPosMax scales the twist from none up to full.
	/// </summary>
	public float				currentZ		= 0;
	
	public float				yOffset			= 0;
	
	/// <summary>
	/// Replaced in Start by hook.pathwayRadiusStart.
	/// </summary>
	public float				radius			= 3.0f;
	
	/// <summary>
	/// Sets the angle around the pathway; for example, pad 2 of 8 gives 2 / 8 * 360 = 90 degrees
	/// before twist.
	/// </summary>
	public int					padId			= 0;
	
	public bool					loop 			= false;

	
	/// <summary>
	/// Overwritten in Start, so an editor value is ignored; for example, 10 segments of length 5
	/// give 50.
	/// </summary>
	public float				zPosMax;
	
	public virusUnits			virusType;
	
	
	// private
	float 						zBlend;
	
	
	// cache
	Transform 					cacheXform;




	// ------------------------------------------------------------------------ --> INIT
	
	void Start () {
		
		// cache
		cacheXform = transform;
		// Must run before zPosMax and radius are read from hook, and Update relies on hook being
		// set.
		hook = GameObject.Find("_main").GetComponent<gameCtrl>();
		
		zPosMax = hook.numPathwaySegments * hook.pathwaySegmentLength;
		
		
		// default radius
		radius = hook.pathwayRadiusStart;
		
	}
	
	
	
	// ------------------------------------------------------------------------ --> MAIN
	
	

	// Update is called once per frame
	void Update () {
		
		// if the game is paused, don't update anything
		if(hook.paused) { return; }
		
		// update zPos
		updatePos();
	}
	
	
	
		
	
	// ------------------------------------------------------------------------ --> UPDATE POS
	
	void updatePos() {
		
		// - switch - 
		
		switch(selectedMovementType) {
			
			// case: away from player
			case movementType.awayFromPlayer:
			
				// -- increase current zPos
				currentZ += zSpeed * hook.getDeltaTime();
			
				// too far
				if(currentZ > zPosMax) {
					
					// reached the end wall
					hook.hitEndWall(padId);
				
					// recycle
					GetComponent<playerWeaponCTRL>().recycle();
				}
				
			break; // awayFromPlayer
			
			
			// case: static
			case movementType.hoverAtZ:
			
				// do not update position
			
			break; // static
			
			
			// case: towards player
			case movementType.towardsPlayer:
			
				// -- decrease current zPos
				currentZ -= zSpeed * hook.getDeltaTime();
			
			
				// too small
				if(currentZ <= 0) {
					
					// can the unit loop through the pathway more than once?
					if(loop) {
						
						// unit looping back to the far end
						currentZ = zPosMax;
						
						// update blend
						zBlend = currentZ / zPosMax;
						
						// update position
						positionAllUpdate();
						
						// The early return skips the shared blend and position update below, since
						// it was already done here.
						return;
						
					} else {
						
						// collector hit player
						if(gameObject.CompareTag("powerUp")) {
							
							// hit by player
							hook.hitPlayer(padId, virusType, true);
							
							// recycle
							GetComponent<powerUpCTRL>().recycle();
						
						}
						
						// enemy hit player
						if(gameObject.CompareTag("enemyUnit")) {
							
							// hit by player
							hook.hitPlayer(padId, virusType, false);
							
							// recycle
							GetComponent<enemyUnitCTRL>().recycle();
						
						}
					}
					
				} //-														# has the unit reached the player?
			
			break; // towardsPlayer
			
		} //-																### SWITCH
		
		
		// update variables
		zBlend = currentZ / zPosMax;
		
		
		// update all positions
		positionAllUpdate();
		
	} //-	                           	                                          ### UPDATE POS
	
	
	
	
	
	
	// ------------------------------------------------------------------------ --> POS ALL UPDATE
	
	void positionAllUpdate() {
		
		
		// clear
		cacheXform.rotation = Quaternion.identity;
		
		
		// - update position on stage
		cacheXform.position = new Vector3(0, ( radius + yOffset ), currentZ );
		
		
		
		// update rotation
		
		// -- get rotation (default: no twist)
		float rotationX = ( (float)padId / (float)hook.numInjectorPads ) * 360;
		
		// twist
		float twistOffset = hook.pathwayTwistAmt * Mathf.Sin(hook.pathwayTwistFreq * hook.getInternalRotationTimer() + hook.getRotationTimeOffset());
		
		
		// SIN ROTATION
		cacheXform.RotateAround(Vector3.zero, Vector3.back, rotationX + (twistOffset * zBlend ) );
		
	} //-                            	                                          ### POSITION ALL UPDATE
	
} // --------------------------------------------------------------------------------------------------- !CLASS
