using UnityEngine;

// ------------------------------------------------------------------------ --> CLASS [TOUCH PAD POS CTRL]
public class touchPadPosCTRL : MonoBehaviour {
	
	
	// in-editor
	public float		positionXright 		= 13.0f;
	
	// private
	bool				isRight 			= true;


	
	// ------------------------------------------------------------------------ --> INIT
	void Start () {
		// This runs only once, in Start, so a changed unitsOnRight preference applies only when
		// this object is created again.
		updatePosition();
	}
	
	
	
	// ------------------------------------------------------------------------ --> MAIN
	void Update () {
	
	}
	
	
	
	
	// ------------------------------------------------------------------------ --> UPDATE POSITION
	
	void updatePosition() {
		
		
		// grab view
		int playerViewPref = PlayerPrefs.GetInt("unitsOnRight", -1);
		
		
		// check to make sure player preference is valid
		if(playerViewPref != 0 &&	// not left
		   playerViewPref != 1 ||	// not right
		   playerViewPref == -1) { 	// not set
			
			// warning
			print("touchPadPosCTRL: WARNING: unable to determine player pref value. Defaulting to right side.");
						
			// default to right side
			isRight = true;
			
			
		} else {
			
			// right
			if(playerViewPref == 1) {
				// Only a stored 0 or 1 gets here. Since && binds tighter than ||, any other value,
				// including the -1 returned for a missing key, took the right-side default.
				isRight = true;
				
				print("touchPadPosCTRL: RIGHT side");
				
			// left
			} else {
				isRight = false;
				
				print("touchPadPosCTRL: LEFT side");
			}
		}
		
		
		
		// check position
		if(isRight) {
			// Mathf.Abs keeps the side set by isRight even if positionXright is negative in the
			// editor; 13 gives x = 13 on the right and -13 on the left.
			transform.position = new Vector3( Mathf.Abs(positionXright), 0, 0);
		} else {
			transform.position = new Vector3( -1 * Mathf.Abs(positionXright), 0, 0);
		}
		
			
	} //-																						###UPDATE POSITION

	
	
	
	
} // --------------------------------------------------------------------------------------------------- !CLASS
