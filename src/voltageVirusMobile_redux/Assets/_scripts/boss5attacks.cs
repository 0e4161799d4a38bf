/*
 * Runs a two-step attack loop. A countdown driven by the game controller's delta time switches
 * between a wall volley and a single random launch. The pad is chosen at start and re-rolled after
 * each random launch.
 */
using UnityEngine;

public class boss5attacks : MonoBehaviour {

	private gameCtrl hook;
	private int 	 padId;
	
	/// <summary>
	/// True means the next firing is the wall volley; the loop starts on the wall.
	/// </summary>
	private bool state = true;	//True = Wall 	false = Viruses
	
	private float timer = 5.0f;
	
	// Use this for initialization
	void Start () {
		hook = GameObject.Find("_main").GetComponent<gameCtrl>();
		
		padId = Random.Range(0, hook.numInjectorPads);
	}
	
	// Update is called once per frame
	void Update () {
		
		attack();
		
	}
	
	void attack() {
		
		timer -= hook.getDeltaTime();
		
		if( timer <= 0 ) {
				
			
						if(state) {
							//Wall time;
							hook.launchEnemyUnit(padId, virusUnits.VH_wall);
							
							// The first loop rerolls until the pick differs from padId and keeps
							// it in store. The second rerolls until it differs from both, so the
							// wall and the two trojans land on three different pads.
							int attackAdjacent = Random.Range(0, hook.numInjectorPads);
							int store = attackAdjacent;
							
							while(attackAdjacent  == padId) {
								 attackAdjacent = Random.Range(0, hook.numInjectorPads);
								 store = attackAdjacent;
							}
							
							hook.launchEnemyUnit(attackAdjacent, virusUnits.VB_trojanData);
							while(attackAdjacent == padId || attackAdjacent == store) {
								 attackAdjacent = Random.Range(0, hook.numInjectorPads);
							}
							hook.launchEnemyUnit(attackAdjacent, virusUnits.VB_trojanData);
							
							
							state = false;
							// A wall volley is followed 6 seconds later by the random launch,
							// which then waits 18 seconds before the next wall.
							timer = 6.0f;
							
						} else {
							
							state = true;
							timer = 18.0f;
							
							Random.seed = Random.Range(0, 9999);
			
							// The int Range excludes 6, so rand is 0 to 5 and the default case is
							// not reached.
							int rand = Random.Range(0, 6);
									
																	
							switch(rand) {
													
								case 0:
								hook.launchEnemyUnit(padId, virusUnits.VB_trojanData);
								break;
								
								case 1:
								hook.launchEnemyUnit(padId, virusUnits.VD_shieldBomb);
								break;
								
								case  2:
								hook.launchEnemyUnit(padId, virusUnits.VN_protectedData);
								break;
								
								case 3:
								hook.launchPowerUP(powerUpType.HPUp, padId, 0);
								break;
								
								case 4:
								hook.launchEnemyUnit(padId, virusUnits.VE_codeAbsorber);
								break;

								case 5:
								hook.launchEnemyUnit(padId, virusUnits.VI_remoteCannon);
								break;

								default:
								
								hook.launchEnemyUnit(padId, virusUnits.VB_trojanData);
		
								break;
							
							}//switch hook.launchEnemyUnit
							
							padId = Random.Range(0, hook.numInjectorPads);
							
						}
						
				}//if timer <= 0
	}
}
