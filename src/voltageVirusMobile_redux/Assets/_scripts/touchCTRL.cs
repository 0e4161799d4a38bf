using UnityEngine;

// ------------------------------------------------------------------------ --> CLASS [TOUCH CONTROL]
public class touchCTRL : MonoBehaviour {
	
	
	/// <summary>
	/// Set once in Start. It stays null if there is no _main, in which case keyboard input is
	/// skipped but touch raycasts still run.
	/// </summary>
	gameCtrl gameScript;
	
	
	
	
	
	// ------------------------------------------------------------------------ --> INIT
	void Start () {
	
		GameObject mainGamePlayController = GameObject.Find("_main");
		
		
		// A missing _main only prints a warning instead of throwing.
		if(mainGamePlayController == null) {
			
			// warning
			print("WARNING, NO HOOK TO _main <touchCtrl>");
			
		} else {
			// GetComponent gives null if _main has no gameCtrl; the null check in
			// keyboardTestInput covers that case as well.
			gameScript = mainGamePlayController.GetComponent<gameCtrl>();
		}
	} //-                               	                                          ### INIT
	

	
	




	// Update is called once per frame
	void Update () {
	
		// check for touches
		checkForTouches();
		
		// test keyboard input
		keyboardTestInput();
		
	}
	
	
	
	
	// ------------------------------------------------------------------------ --> DEBUG INPUT
	
	void keyboardTestInput() {
		
		// was there a game script inserted?
		if(gameScript == null) { return; }
		
		
		// push pad 0
		if( Input.GetKeyDown(KeyCode.Alpha0) ) {
			// Keys 0 to 8 press injector pads 0 to 8, and each key held down in the same frame
			// fires.
			gameScript.injectorPadPressed(0);
		}
		
		// push pad 1
		if( Input.GetKeyDown(KeyCode.Alpha1) ) {
			gameScript.injectorPadPressed(1);
		}
		
		// push pad 2
		if( Input.GetKeyDown(KeyCode.Alpha2) ) {
			gameScript.injectorPadPressed(2);
		}
		
		// push pad 3
		if( Input.GetKeyDown(KeyCode.Alpha3) ) {
			gameScript.injectorPadPressed(3);
		}
		
		// push pad 4
		if( Input.GetKeyDown(KeyCode.Alpha4) ) {
			gameScript.injectorPadPressed(4);
		}
		
		// push pad 5
		if( Input.GetKeyDown(KeyCode.Alpha5) ) {
			gameScript.injectorPadPressed(5);
		}
		
		// push pad 6
		if( Input.GetKeyDown(KeyCode.Alpha6) ) {
			gameScript.injectorPadPressed(6);
		}
		
		// push pad 7
		if( Input.GetKeyDown(KeyCode.Alpha7) ) {
			gameScript.injectorPadPressed(7);
		}
		
		// push pad 8
		if( Input.GetKeyDown(KeyCode.Alpha8) ) {
			gameScript.injectorPadPressed(8);
		}
		
			// -- UNIT LAUNCH
		// launch trojanData (VB)
		if( Input.GetKeyDown(KeyCode.A) ) {
			// Each letter key launches one unit type at a fixed pad, with Vector3.zero as the
			// third argument. A to G use pads 0 to 6.
			gameScript.launchEnemyUnit(0, virusUnits.VB_trojanData, Vector3.zero);
		}
		
		// launch bullet (VC)
		if( Input.GetKeyDown(KeyCode.B) ) {
			gameScript.launchEnemyUnit(1, virusUnits.VC_bullet, Vector3.zero);
		}
		
		// launch shieldBomb (VD)
		if( Input.GetKeyDown(KeyCode.C) ) {
			gameScript.launchEnemyUnit(2, virusUnits.VD_shieldBomb, Vector3.zero);
		}
		
		// launch codeAbsorber (VE)
		if( Input.GetKeyDown(KeyCode.D) ) {
			gameScript.launchEnemyUnit(3, virusUnits.VE_codeAbsorber, Vector3.zero);
		}
		
		// launch bitShifter (VF)
		if( Input.GetKeyDown(KeyCode.E) ) {
			gameScript.launchEnemyUnit(4, virusUnits.VF_bitShifter, Vector3.zero);
		}
		
		// launch neuralWhip (VG)
		if( Input.GetKeyDown(KeyCode.F) ) {
			gameScript.launchEnemyUnit(5, virusUnits.VG_neuralWhip, Vector3.zero);
		}
		
		// launch wall (VH)
		if( Input.GetKeyDown(KeyCode.G) ) {
			gameScript.launchEnemyUnit(6, virusUnits.VH_wall, Vector3.zero);
		}
		
		// launch cannon (VI)
		if( Input.GetKeyDown(KeyCode.H) ) {
			// From H onward, every unit type launches on pad 7.
			gameScript.launchEnemyUnit(7, virusUnits.VI_remoteCannon, Vector3.zero);
		}
		
		// launch trueOrFalse (VJ)
		if( Input.GetKeyDown(KeyCode.I) ) {
			gameScript.launchEnemyUnit(7, virusUnits.VJ_trueFalse, Vector3.zero);
		}
		
		// launch drainBit (VK)
		if( Input.GetKeyDown(KeyCode.J) ) {
			gameScript.launchEnemyUnit(7, virusUnits.VK_drainBit, Vector3.zero);
		}
		
		// launch megaDrainBit (VL)
		if( Input.GetKeyDown(KeyCode.K) ) {
			gameScript.launchEnemyUnit(7, virusUnits.VL_megaDrainBit, Vector3.zero);
		}
		
		// launch drillTrain (VM)
		if( Input.GetKeyDown(KeyCode.L) ) {
			gameScript.launchEnemyUnit(7, virusUnits.VM_DrillTrain, Vector3.zero);
		}
		
		// launch protectedData (VN)
		if( Input.GetKeyDown(KeyCode.M) ) {
			gameScript.launchEnemyUnit(7, virusUnits.VN_protectedData, Vector3.zero);
		}
		
		// launch spikedOrb (VO)
		if( Input.GetKeyDown(KeyCode.N) ) {
			gameScript.launchEnemyUnit(7, virusUnits.VO_spikedOrb, Vector3.zero);
		}
		
			// -- FX LAUNCH
		
		if( Input.GetKeyDown(KeyCode.O) ) {
			
			// O spawns the explode effect at Vector3.zero.
			gameScript.launchFx(particleSystemType.explode, Vector3.zero);
		}

		
	} //-   																						### DEBUG INPUT
	
	
	
	
	
	
	
	
	
	
	
	// ------------------------------------------------------------------------ --> CHECK FOR TOUCHES
	
	void checkForTouches() {
		
		
		// touch count greater than 0
		if(Input.touchCount > 0) {
			
			
			// began phase
			if (Input.GetTouch(0).phase == TouchPhase.Began)  {
				

				// get layer mask
				int layerMaskNumber = 1 << 10;			// mask for layer UITouchArea (layerID 10)
				
				
				
				// raycast target holder
				RaycastHit hit;
				
				
				// - generate ray
				Ray ray;				
				
				// grab camera
				Camera cam = Camera.main;				
				
				
				//convert touch point to ray
				ray = cam.ScreenPointToRay(Input.GetTouch(0).position);
				
				
				// send ray to raycaster
				if ( Physics.Raycast(ray, out hit, 999, layerMaskNumber) ) {
					
					// touching elements
					GameObject touchedObject = hit.collider.gameObject;
					
					// tag check
					if(touchedObject.CompareTag("UITouchElement")) {
						
						// send touch to obj
						touchedObject.GetComponent<UITouchCTRL>().sendTouch();
					}
				}
				
			}
		}
	} //-                           	                                   		  ### CHECK FOR TOUCHES
	
	
	
	
} // --------------------------------------------------------------------------------------------------- !CLASS
