/*
 * Runs a boss attack pattern each frame until the boss HP reaches zero, then destroys its own
 * object. currAttack selects one of six patterns. Each pattern counts attackTimer down by the game
 * controller's delta time, and when it finishes it re-rolls currAttack and sets the delay before
 * the next pattern. Patterns 0 and 2 fire twice, using launchWall to switch between a wall volley
 * and a follow-up launch. Every firing plays the enemy-launch sound.
 */
using UnityEngine;

public class boss6Attack : MonoBehaviour {

	public bossHPCtrl hpHook;
	
	gameCtrl hook;
	
	
	/// <summary>
	/// Starts at 0, so the first pattern is the wall volley with a random follow-up.
	/// </summary>
	private int		currAttack;
	/// <summary>
	/// The pad for walls and follow-ups; besides Start, only the drill-train pattern changes it.
	/// </summary>
	private int		launchPad;
	
	/// <summary>
	/// Carries over between patterns: the value set when one pattern ends is the delay before the
	/// next pattern's first firing.
	/// </summary>
	private float	attackTimer = 5.0f;
	
	/// <summary>
	/// Shared by patterns 0 and 2; true means the next firing is the wall. Both patterns leave it
	/// true when they end, so each begins with its wall.
	/// </summary>
	private bool	launchWall = true;
	
	private soundManagerCtrl soundHook;
	
	
	
	// Use this for initialization
	void Start () {
		
		 soundHook = GameObject.Find("soundManager").GetComponent<soundManagerCtrl>();
		
		hook = GameObject.Find("_main").GetComponent<gameCtrl>();
		
		launchPad = Random.Range(0, hook.numInjectorPads);
	}
	
	// Update is called once per frame
	void Update () {
	
		// Attacks run only while HP is above zero; at zero or below, the whole object carrying
		// this component is destroyed.
		if(hpHook.getBossHP() > 0) {
			launchAttacks();
		} else {
			
			Destroy(this.gameObject);
			
		}
	}
	
	
	
	
	/// <summary>
	/// The int Range excludes 6, so this returns 0 to 5, one value per case, and the default case
	/// is not reached.
	/// </summary>
	int returnRandomAttack() {
		return Random.Range(0, 6);
	}
	
	void launchAttacks() {
		
		switch(currAttack) {
			
			case 0:
			
				attackTimer -= hook.getDeltaTime();
				
				if(attackTimer <= 0) {
					
					if(launchWall) {
						
						
						soundHook.playSFX(sfxClip.enemyLaunch);
						
						//Wall time;
						hook.launchEnemyUnit(launchPad, virusUnits.VH_wall);
							
						// The first loop rerolls until the pick differs from launchPad and keeps
						// it in store. The second rerolls until it differs from both, giving three
						// distinct pads for the wall and two trojans.
						int attackAdjacent = Random.Range(0, hook.numInjectorPads);
						int store = attackAdjacent;
							
						while(attackAdjacent  == launchPad) {
							 attackAdjacent = Random.Range(0, hook.numInjectorPads);
							 store = attackAdjacent;
						}
							
						hook.launchEnemyUnit(attackAdjacent, virusUnits.VB_trojanData);
						while(attackAdjacent == launchPad || attackAdjacent == store) {
							 attackAdjacent = Random.Range(0, hook.numInjectorPads);
						}
						hook.launchEnemyUnit(attackAdjacent, virusUnits.VB_trojanData);
						
						launchWall = false;
						attackTimer = 6.0f;
						
					} else {
						
						launchWall = true;
						
						soundHook.playSFX(sfxClip.enemyLaunch);
						
						//Launch a random enemy
						
						int rand = Random.Range(0, 5);
						
									// rand is 0 to 4, and each value sends one enemy type from
									// launchPad.
									switch(rand) {
													
							case 0:
							hook.launchEnemyUnit(launchPad, virusUnits.VB_trojanData);
							break;
								
							case 1:
							hook.launchEnemyUnit(launchPad, virusUnits.VD_shieldBomb);
							break;
								
							case  2:
							hook.launchEnemyUnit(launchPad, virusUnits.VE_codeAbsorber);
							break;
								
							case 3:
							hook.launchEnemyUnit(launchPad, virusUnits.VI_remoteCannon);
							break;

							case 4:
							hook.launchEnemyUnit(launchPad, virusUnits.VM_DrillTrain);
							break;

						}
						
						
						
						
						
						
						currAttack = returnRandomAttack();
						attackTimer = 18.0f;
						
					}
				}
											
			break;
			
			case 1:
			
				attackTimer -= hook.getDeltaTime();
				
				if(attackTimer <= 0) {
						
						// Picks a pad other than launchPad for the drill train, then makes it the
						// new launchPad so later walls and launches come from there.
						int alternate = Random.Range(0, hook.numInjectorPads);
				
						while(alternate  == launchPad) {
							 alternate = Random.Range(0, hook.numInjectorPads);
						}
						
						hook.launchEnemyUnit(alternate, virusUnits.VM_DrillTrain);
						
						launchPad = alternate;
						
						currAttack = returnRandomAttack();
						
						soundHook.playSFX(sfxClip.enemyLaunch);
						
						attackTimer = 18.0f;
					
				}
											
			break;
			
			case 2:
			
				attackTimer -= hook.getDeltaTime();
				
				if(attackTimer <= 0) {
				
					
					if(launchWall) {
						
						soundHook.playSFX(sfxClip.enemyLaunch);
						
						//Wall time;
						hook.launchEnemyUnit(launchPad, virusUnits.VH_wall);
							
						int attackAdjacent = Random.Range(0, hook.numInjectorPads);
						int store = attackAdjacent;
							
						while(attackAdjacent  == launchPad) {
							 attackAdjacent = Random.Range(0, hook.numInjectorPads);
							 store = attackAdjacent;
						}
							
						hook.launchEnemyUnit(attackAdjacent, virusUnits.VB_trojanData);
						while(attackAdjacent == launchPad || attackAdjacent == store) {
							 attackAdjacent = Random.Range(0, hook.numInjectorPads);
						}
						hook.launchEnemyUnit(attackAdjacent, virusUnits.VB_trojanData);
						
						launchWall = false;
						attackTimer = 5.0f;
						
					} else {
						
						launchWall = true;
						
						//Launch Protected Item
						
						soundHook.playSFX(sfxClip.enemyLaunch);
						
						hook.launchEnemyUnit(launchPad, virusUnits.VN_protectedData);
						
						currAttack = returnRandomAttack();
						attackTimer = 8.0f;
					}
				}
			break;
			
			case 3:
			
				attackTimer -= hook.getDeltaTime();
				
				if(attackTimer <= 0) {
					
					soundHook.playSFX(sfxClip.enemyLaunch);
					
					// BADDY swarm
					float coinflip = Random.Range(0.0f,1.0f);
					
					// Covers pads 0 to numInjectorPads-2. A coin flip above 0.5 fires trojans on
					// even pads, otherwise on odd pads; with 9 pads that is 0,2,4,6 or 1,3,5,7.
					for(int i = 0; i < hook.numInjectorPads - 1; i++) {
					
						if(coinflip > 0.5f) {
					
							if(i % 2 == 0) {
								hook.launchEnemyUnit(i, virusUnits.VB_trojanData);
							}
							
						} else {
							
							if(i % 2 == 1) {
								hook.launchEnemyUnit(i, virusUnits.VB_trojanData);
							}
							
						}
					}
					
					attackTimer = 12.0f;
					
					currAttack = returnRandomAttack();
					
				}
			break;
			
			case 4:
			
				attackTimer -= hook.getDeltaTime();
				
				// Pattern 4 sends HP power-ups to the fixed pads 0 and 4, and pattern 5 sends good
				// power-ups to pads 2 and 6.
				if(attackTimer <= 0) {
					
					soundHook.playSFX(sfxClip.enemyLaunch);
					
					//HP
					hook.launchPowerUP(powerUpType.HPUp, 0, 0);
					hook.launchPowerUP(powerUpType.HPUp, 4, 0);
				
					
					attackTimer = 8.0f;
					
					currAttack = returnRandomAttack();
					
				}
				
			break;
			
			
			case 5:
			
				attackTimer -= hook.getDeltaTime();
				
				if(attackTimer <= 0) {
					
					soundHook.playSFX(sfxClip.enemyLaunch);
					
					// power ups
					hook.launchPowerUP(powerUpType.PowerUpGood, 2, 0);
					hook.launchPowerUP(powerUpType.PowerUpGood, 6, 0);
					
					
					attackTimer = 8.0f;
					
					currAttack = returnRandomAttack();
					
				}
				
			break;
			
			default:
			break;
		}
		
	}
}
