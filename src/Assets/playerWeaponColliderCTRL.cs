/*
 * Decides what happens when a player weapon touches something, based on the other collider's tag:
 * power-up, enemy virus, boss weakpoint, boss strongpoint or final boss shell. Each case plays
 * sounds and particle effects through soundManagerCtrl and gameCtrl. It then usually recycles the
 * player unit, the enemy, or both, through the controllers on their parent objects. For viruses,
 * the weapon type is checked first for special cases; then the virus type chooses between regular
 * damage, absorbing damage, a lane shift or no effect.
 */
using UnityEngine;

public class playerWeaponColliderCTRL : MonoBehaviour {

	private gameCtrl hook;
	private playerUnits currentWeapon;
	private soundManagerCtrl soundHook;


	// Use this for initialization
	void Start () {
		hook = GameObject.Find("_main").GetComponent<gameCtrl>();
		soundHook = GameObject.Find("soundManager").GetComponent<soundManagerCtrl>();
	}

	/// <summary>
	/// Called from playerWeaponCTRL.switchDisplay. currentWeapon is used only by the power-up
	/// branch; the virus branch reads the type from the parent playerWeaponCTRL.
	/// </summary>
	public void reset(playerUnits inWeapon){
		currentWeapon = inWeapon;
	}

	void OnTriggerEnter(Collider other) {
		if(other.CompareTag("powerUp")){
			// The tagged collider sits on a child object, and its parent carries the controller;
			// the same parent lookup is used for enemies and for this weapon.
			powerUpType tempType = other.transform.parent.GetComponent<powerUpCTRL>().chosenPowerUp;
			switch(currentWeapon){
				case playerUnits.A_absorber:
					hook.getPowerUp(tempType, other.transform.parent.position);
					// The absorber collects the power-up at the power-up's position and is used up
					// by doing so.
					other.transform.parent.GetComponent<powerUpCTRL>().recycle();
					transform.parent.GetComponent<playerWeaponCTRL>().recycle();
					break;
				default:
					soundHook.playSFX(sfxClip.destroyPowerUp);
					hook.launchFx(particleSystemType.hit, transform.position);
					other.transform.parent.GetComponent<powerUpCTRL>().recycle();
					// Any other weapon destroys the power-up but loses 5 HP and stays in play.
					transform.parent.GetComponent<playerWeaponCTRL>().takeDamage(5);
					break;
			
			}
			
		}else if(other.CompareTag("enemyUnit")){
			enemyUnitCTRL tempEnemyCtrl = other.transform.parent.GetComponent<enemyUnitCTRL>();
			playerWeaponCTRL tempPlayerWeaponCtrl = transform.parent.GetComponent<playerWeaponCTRL>();
			
			// Both HP values are read before any damage is applied, so the damage helpers compare
			// the values from the moment of contact.
			float enemyHP = tempEnemyCtrl.getVirusHP();
			float unitHP = transform.parent.GetComponent<playerWeaponCTRL>().getWeaponHP();

			//player unit weapon type handling (special case)
			switch(tempPlayerWeaponCtrl.playerWeaponType){
				case playerUnits.A_absorber:	//no damage to any viruses.
					soundHook.playSFX(sfxClip.noDamageToEnemy);
					hook.launchFx(particleSystemType.hit, tempEnemyCtrl.transform.position);
					tempPlayerWeaponCtrl.recycle();
					return;
				// This inner switch is always followed by return, so a bit drill never reaches the
				// virus switch below.
				case playerUnits.G_bitDrill:	// Bit Drill (absorb damage from viruses instead of doing damage)
					switch(tempEnemyCtrl.virusType){
						case virusUnits.VB_trojanData:
						case virusUnits.VC_bullet:
						case virusUnits.VD_shieldBomb:
						case virusUnits.VH_wall:
						case virusUnits.VI_remoteCannon:
						case virusUnits.VK_drainBit:
						case virusUnits.VN_protectedData:
						case virusUnits.VP_movingWall:
							doAbsorbingDamage(tempEnemyCtrl,  tempPlayerWeaponCtrl, enemyHP, unitHP);
							break;
						case virusUnits.VE_codeAbsorber:
							tempEnemyCtrl.retaliate();
							doAbsorbingDamage(tempEnemyCtrl,  tempPlayerWeaponCtrl, enemyHP, unitHP);
							break;	
						case virusUnits.VG_neuralWhip:
						case virusUnits.VL_megaDrainBit:
						case virusUnits.VM_DrillTrain:
						case virusUnits.VO_spikedOrb:
							hook.launchFx(particleSystemType.hit, tempEnemyCtrl.transform.position);
							soundHook.playSFX(sfxClip.noDamageToEnemy);
							tempPlayerWeaponCtrl.recycle();
							break;
							
						case virusUnits.VJ_trueFalse:
							tempEnemyCtrl.trueOrFalse(unitHP);
							tempPlayerWeaponCtrl.recycle();
							break;
							
						// The drill is not recycled here; it keeps going after being moved to
						// another lane.
						case virusUnits.VF_bitShifter:
							soundHook.playSFX(sfxClip.teleport);
							movePlayerWeaponToAdjacentLane(tempPlayerWeaponCtrl);
							break;
					}
					
					return;		//skip the rest of the function

				default:		//do nothing special
					break;
			}
			
			//enemy unit type handling
			switch(tempEnemyCtrl.virusType){
				case virusUnits.VB_trojanData:
				case virusUnits.VD_shieldBomb:
				case virusUnits.VI_remoteCannon:
				case virusUnits.VK_drainBit:
				case virusUnits.VN_protectedData:
					doRegularDamage(tempEnemyCtrl,  tempPlayerWeaponCtrl, enemyHP, unitHP);		
					break;
				case virusUnits.VC_bullet:
					doAbsorbingDamage(tempEnemyCtrl,  tempPlayerWeaponCtrl, enemyHP, unitHP);
					break;
				// Only the bolt zapper destroys a spiked orb; any other weapon is spent without
				// harming it.
				case virusUnits.VO_spikedOrb:
					if(tempPlayerWeaponCtrl.playerWeaponType == playerUnits.H_boltZapper ){
						//free shot at virus bullets
						tempEnemyCtrl.recycle();
						hook.launchFx(particleSystemType.explode, tempPlayerWeaponCtrl.transform.position);
						soundHook.playSFX(sfxClip.enemyDestroyed);
						tempPlayerWeaponCtrl.recycle();
					}else{
						hook.launchFx(particleSystemType.explode, tempPlayerWeaponCtrl.transform.position);
						soundHook.playSFX(sfxClip.noDamageToEnemy);
						tempPlayerWeaponCtrl.recycle();
					}
					break;
				case virusUnits.VE_codeAbsorber:
					tempEnemyCtrl.retaliate();
					doAbsorbingDamage(tempEnemyCtrl,  tempPlayerWeaponCtrl, enemyHP, unitHP);
					break;
				case virusUnits.VF_bitShifter:
					soundHook.playSFX(sfxClip.teleport);
					movePlayerWeaponToAdjacentLane(tempPlayerWeaponCtrl);
					break;
				case virusUnits.VG_neuralWhip:
					if(tempPlayerWeaponCtrl.playerWeaponType == playerUnits.D_shield ){
						//free shot at virus bullets
						tempEnemyCtrl.recycle();
						hook.launchFx(particleSystemType.explode, tempPlayerWeaponCtrl.transform.position);
						soundHook.playSFX(sfxClip.enemyDestroyed);
						tempPlayerWeaponCtrl.recycle();
					}else{
						hook.launchFx(particleSystemType.hit, tempPlayerWeaponCtrl.transform.position);
						soundHook.playSFX(sfxClip.noDamageToEnemy);
						tempPlayerWeaponCtrl.recycle();
					}
					break;
				case virusUnits.VH_wall:
				case virusUnits.VP_movingWall:
					if(tempPlayerWeaponCtrl.playerWeaponType == playerUnits.H_boltZapper || 
					   tempPlayerWeaponCtrl.playerWeaponType == playerUnits.G_bitDrill){
						//only boltZapper and bitDrill can break walls
						soundHook.playSFX(sfxClip.enemyDestroyed);
						hook.launchFx(particleSystemType.explode, tempPlayerWeaponCtrl.transform.position);
						tempEnemyCtrl.recycle();
						tempPlayerWeaponCtrl.recycle();
					}else{
						hook.launchFx(particleSystemType.explode, tempPlayerWeaponCtrl.transform.position);
						soundHook.playSFX(sfxClip.noDamageToEnemy);
						tempPlayerWeaponCtrl.recycle();
					}
					break;
				case virusUnits.VJ_trueFalse:
					// trueOrFalse is given the unit's HP, and the weapon is used up either way.
					tempEnemyCtrl.trueOrFalse(unitHP);
					tempPlayerWeaponCtrl.recycle();
					break;
				case virusUnits.VL_megaDrainBit:
				case virusUnits.VM_DrillTrain:
					hook.launchFx(particleSystemType.hit, tempPlayerWeaponCtrl.transform.position);
					soundHook.playSFX(sfxClip.noDamageToEnemy);
					tempPlayerWeaponCtrl.recycle();
					break;


			}
			
		}else if(other.CompareTag("bossWeakpoint")){
				//hit weakpoint
				playerWeaponCTRL tempPlayerWeaponCtrl = transform.parent.GetComponent<playerWeaponCTRL>();
				float unitHP = transform.parent.GetComponent<playerWeaponCTRL>().getWeaponHP();
				soundHook.playSFX(sfxClip.enemyTakeDamage);
				// The weakpoint takes the unit's full current HP as damage.
				other.GetComponent<bossWeakpoint>().doDamage(unitHP);
				
				tempPlayerWeaponCtrl.recycle();
		}else if(other.CompareTag("bossStrongpoint")){
				//hit strongpoint
			soundHook.playSFX(sfxClip.noDamageToEnemy);
			transform.parent.GetComponent<playerWeaponCTRL>().recycle();
		}else if(other.CompareTag("finalBossShell")){
			playerWeaponCTRL tempPlayerWeaponCtrl = transform.parent.GetComponent<playerWeaponCTRL>();
			hook.launchFx(particleSystemType.hit, tempPlayerWeaponCtrl.transform.position);
			// Only the bolt zapper damages the shell, but every weapon is recycled after touching
			// it.
			if(tempPlayerWeaponCtrl.playerWeaponType == playerUnits.H_boltZapper){
				finalBossShellCtrl tempShellCtrl = other.GetComponent<finalBossShellCtrl>();
				tempShellCtrl.takeDamage();
				soundHook.playSFX(sfxClip.enemyTakeDamage);
			}else{
				soundHook.playSFX(sfxClip.noDamageToEnemy);
			}
			tempPlayerWeaponCtrl.recycle();
			
		}
	}
	
	//virus specific functions
	void movePlayerWeaponToAdjacentLane(playerWeaponCTRL tempPlayerWeaponCtrl){
		//find current player Id
		unitMovementScript tempScript = tempPlayerWeaponCtrl.gameObject.GetComponent<unitMovementScript>();
		// Moves to the next or previous pad with equal chance, wrapping around the ends. With 5
		// pads, pad 4 moving up becomes 0 and pad 0 moving down becomes 4. Only padId is changed.
		int currentId = tempScript.padId;
		if(Random.Range(0.0f,1.0f) > 0.5f){
			currentId++;
			if(currentId >= hook.numInjectorPads)currentId = 0;
		}else{
			currentId--;
			if(currentId < 0)currentId = hook.numInjectorPads - 1;
		}
		
		tempScript.padId = currentId;
	}
	
	//generic damage functions
	void doRegularDamage(enemyUnitCTRL tempEnemyCtrl, playerWeaponCTRL tempPlayerWeaponCtrl, float enemyHP, float unitHP){
		// The enemy takes the unit's full HP as damage, and the unit is recycled in every case.
		// enemyHP is the value before the hit, so the effect is a hit when the enemy survives (8 >
		// 5) and an explosion otherwise.
		tempEnemyCtrl.takeDamage(unitHP);
		
		if(enemyHP > unitHP){
			hook.launchFx(particleSystemType.hit, tempPlayerWeaponCtrl.transform.position);
		}else{
			hook.launchFx(particleSystemType.explode, tempPlayerWeaponCtrl.transform.position);
		}
		tempPlayerWeaponCtrl.recycle();
		
	}
	/// <summary>
	/// Here the stronger side survives. Enemy 3 against unit 10 removes the enemy and leaves the
	/// unit in play with 7 HP. Enemy 10 against unit 3 gives the enemy 3 damage and removes the
	/// unit. Equal HP removes both. Bullets use the clear-bullet sound and a hit effect instead of
	/// an explosion.
	/// </summary>
	void doAbsorbingDamage(enemyUnitCTRL tempEnemyCtrl, playerWeaponCTRL tempPlayerWeaponCtrl, float enemyHP, float unitHP){
		if(enemyHP > unitHP){
			// Player unit destroyed - Player lost
			tempEnemyCtrl.takeDamage(unitHP);
			soundHook.playSFX(sfxClip.enemyTakeDamage);
			hook.launchFx(particleSystemType.hit, tempPlayerWeaponCtrl.transform.position);
			tempPlayerWeaponCtrl.recycle();

		}else if(enemyHP == unitHP){
			// Mutual destruction
			tempEnemyCtrl.recycle();
			if(tempEnemyCtrl.virusType == virusUnits.VC_bullet){
				soundHook.playSFX(sfxClip.clearBullet);
				hook.launchFx(particleSystemType.hit, tempPlayerWeaponCtrl.transform.position);
			}else{
				soundHook.playSFX(sfxClip.enemyDestroyed);
				hook.launchFx(particleSystemType.explode, tempPlayerWeaponCtrl.transform.position);
			}
			tempPlayerWeaponCtrl.recycle();

		}else if(enemyHP < unitHP){
			// Enemy Unit destroyed - Enemy lost
			if(tempEnemyCtrl.virusType == virusUnits.VC_bullet){
				hook.launchFx(particleSystemType.hit, tempPlayerWeaponCtrl.transform.position);
				soundHook.playSFX(sfxClip.clearBullet);
			}else{
				hook.launchFx(particleSystemType.explode, tempEnemyCtrl.transform.position);
				soundHook.playSFX(sfxClip.enemyDestroyed);
			}
			tempEnemyCtrl.recycle();
			tempPlayerWeaponCtrl.takeDamage(enemyHP);

		}
	}
}
