/*
 * Central game controller. setupGame builds a ring of injector pads and a set of pathway guides.
 * After that, Update advances game time, the rotation timer, the nano charge and the damage
 * multiplier every frame. Other scripts read its state through getters and call into it to launch
 * player units, enemies, power-ups, bosses and particle effects. It draws those objects from
 * objectPoolCtrl and plays sounds through soundManagerCtrl, both found by name in Start. While
 * paused, getDeltaTime returns 0, which freezes the counters and every script that moves by it. HP
 * falling to zero or below pauses the game and starts the death sequence.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class gameCtrl : MonoBehaviour {
	/// <summary>
	/// When true, the volume getters reread the saved PlayerPrefs values instead of returning the
	/// cached ones.
	/// </summary>
	public  bool     atMainMenu;
	private bool     debug                 = false;
	public  bool     paused                = false;
	public  float    rotationTimeOffset    = 1f;
	/// <summary>
	/// Grows by pathwayTwistMult per second in updateGameTime and wraps into the range 0 to 2π.
	/// Other scripts read it through getInternalRotationTimer.
	/// </summary>
	private float    internalRotationTimer = 0;
	//game objects:
	public  GameObject                   injectorPad;
	/// <summary>
	/// Must be above zero, because hitPlayer, injectorPadPressed and launchPowerUP reduce lane ids
	/// modulo this count before using them.
	/// </summary>
	public  int                          numInjectorPads = 8;
	public  float                        neuralGuideOffset = 1f;
	/// <summary>
	/// setupGame fills this in id order, so index i holds the pad whose UITouchCTRL id is i.
	/// </summary>
	private List<GameObject>             injectorPadList = new List<GameObject>();
	public  GameObject                   pathwayPassiveObject;
	/// <summary>
	/// The distance from the origin at which setupGame places every pad.
	/// </summary>
	public  float                        pathwayRadiusStart = 8f;
	public  float                        pathwayRadiusEnd = 8f;
	public  float                        pathwayTwistAmt = 120f;
	public  float                        pathwayTwistFreq = 1f;
	public  float                        pathwayTwistMult = 1f;
	/// <summary>
	/// Segment count times segment length gives the far end of the pathway, where enemies and
	/// power-ups start. With the defaults that is 5 × 5 = 25.
	/// </summary>
	public  int                          numPathwaySegments = 5;
	public  float                        pathwaySegmentLength = 5;
	private List<GameObject>             pathwayPassiveObjectList = new List<GameObject>();
	public  float                        pathwayMovementSpeed = 1f;
	/// <summary>
	/// Energy spent on launching player units. It refills at nanoChargerRecyleRate per second,
	/// doubled or quadrupled during recharge boosts, and is clamped to 0 to nanoChargerMax.
	/// </summary>
	private float                        nanoChargerLevel = 0f;
	/// <summary>
	/// These boost counters are remaining seconds. Power-ups add to them, so two double-recharge
	/// pickups stack to 40 s.
	/// </summary>
	private float                        doubleRechargeCounter = 0;
	private float                        quadRechargeCounter = 0;
	public  float                        nanoChargerMax = 100f;
	public  float                        nanoChargerRecyleRate = 20f;
	public  GameObject                   travellingObjectPF;
	public  GameObject                   enemyUnitPF;
	public  weaponButton2Ctrl            weaponButtonHook;
	/// <summary>
	/// Above 100, damage gets a 1.5x bonus. increaseHP caps it at 200, and zero or below ends the
	/// game.
	/// </summary>
	public  float                        currentHP = 80f;
	public GameObject                    displayText;
	public GameObject                    powerUpPF;
	private float                        gameTime = 0;
	private cameraShakeCTRL              cameraShaker;
	/// <summary>
	/// Set to true only at the end of setupGame, so readyToRunStatus tells callers whether the pads
	/// and guides exist yet.
	/// </summary>
	private bool                         readyToRun = false;
	public playDeathSequence             deathHook;
	// boss objects:
	public GameObject                    boss0;
	public GameObject                    boss1;
	public GameObject                    boss2;
	public GameObject                    boss3;
	public GameObject                    boss4;
	public GameObject                    boss5;
	public GameObject                    boss6;
	//player manager
	private playerUnits                  selectedWeapon;
	/// <summary>
	/// Recomputed every frame by updateDamageMult and exposed through getPlayerDamageMult.
	/// </summary>
	private float                        playerDamageMult;
	private float                        doubleDamageCounter = 0f;
	private float                        quadDamageCounter = 0f;
	//--
	public  bgmCtrl                      bgmHook;
	private objectPoolCtrl               poolHook;
	private soundManagerCtrl             soundHook;
	// audio
	private float                        sfxVolume = 1f;
	private float                        bgmVolume = 1f;

	/// <summary>
	/// A missing pool or sound manager is only logged, and the hook is left null. The launch, sound
	/// and fx methods use these hooks without a check, so both objects are expected in the scene.
	/// </summary>
	void Start () {
		GameObject objObjectPoolCtrlHook = GameObject.Find("objectPool");
		if( objObjectPoolCtrlHook == null ) {
			print("gameCtrl: WARNING: Unable to find object pool.");
			poolHook = null;
		} else {
			poolHook = objObjectPoolCtrlHook.GetComponent<objectPoolCtrl>();
		}
		GameObject objSoundManagerCtrlHook = GameObject.Find("soundManager");
		if( objSoundManagerCtrlHook == null ) {
			print("gameCtrl: WARNING: Unable to find soundManager object!");
			soundHook = null;
		} else {
			soundHook = objSoundManagerCtrlHook.GetComponent<soundManagerCtrl>();
		}
	}

	/// <summary>
	/// On the main menu this rereads the saved value, defaulting to 0.5. In game it returns the
	/// cached value, which setupGame or setBgmVolume set.
	/// </summary>
	public float getBgmVolume() {
		if( atMainMenu ) {
			bgmVolume = PlayerPrefs.GetFloat("bgmVolume", 0.5f);
		}
		return bgmVolume;
	}
	/// <summary>
	/// Caches the volume and passes it to the music controller. Nothing is saved here;
	/// setNewVolumeLevel writes PlayerPrefs separately.
	/// </summary>
	public void setBgmVolume(float in_vol) {
		bgmVolume = in_vol;
		if( bgmHook == null ) {
			print("gameCtrl: WARNING: bgmHook not connected. No change in bgm volume.");
		} else {
			bgmHook.updateBGMVolume(in_vol);
		}
	}
	public float getSfxVolume() {
		if( atMainMenu ) {
			sfxVolume = PlayerPrefs.GetFloat("sfxVolume", 0.5f);
		}
		return sfxVolume;
	}
	public void setSfxVolume(float in_vol) {
		sfxVolume = in_vol;
	}
	public bool readyToRunStatus() {
		return readyToRun;
	}
	//v1
	public void showOnScreenText(string in_text, float displayTime = 2) {
		//initial:
		displayText.GetComponent<setInactiveOverTime>().counter = displayTime;
		displayText.GetComponent<TextMesh>().text = in_text;
		//pos:
		Vector3 startPos;
		// Starting the text 33 units behind z = 0 gives moveDisplayText room to slide it forward
		// into view.
		startPos = displayText.transform.position;
		startPos.z = -33;
		displayText.transform.position = startPos;
		//move into position:
		StartCoroutine(moveDisplayText());
		//make visible
		displayText.SetActive(true);
	}
	
	/// <summary>
	/// At 165 units per second the 33-unit slide takes about 0.2 s. The final snap to the origin
	/// removes overshoot from the last frame and also resets x and y. It uses Time.deltaTime, so it
	/// runs even while paused.
	/// </summary>
	private IEnumerator moveDisplayText() {
		float speed = 165;
		while(displayText.transform.position.z < 0) {
			displayText.transform.Translate(new Vector3(0,0,speed*Time.deltaTime));
			yield return new WaitForEndOfFrame();
		}
		displayText.transform.position = Vector3.zero;
	}
	
	/// <summary>
	/// Destroys the pads and guides from any earlier call before rebuilding them, so repeated calls
	/// do not stack objects. It then resets charge, game time and the rotation timer, reloads the
	/// saved volumes and finally sets readyToRun.
	/// </summary>
	public void setupGame () {
		gwDebug("setupGame() started");
		
		//destroy objects first if need be
		
		//g: pathway
		if( pathwayPassiveObjectList.Count > 0 ) {
			foreach( GameObject thisGameObject in pathwayPassiveObjectList ) {
				 Destroy(thisGameObject);
			}
			pathwayPassiveObjectList.Clear();
		}
		//g: injectorPads
		if( injectorPadList.Count > 0 ) {
			foreach( GameObject thisGameObject in injectorPadList ) {
				 Destroy(thisGameObject);
			}
			injectorPadList.Clear();
		}
		
		// create injector pads and disperse them in a circle around origin
		int counter;
		GameObject tempObj;
		// Each pad starts at (0, radius, -1) and is rotated about the origin by id × 360/count
		// degrees. With 8 pads, pad 3 sits 135° around the circle.
		for( counter=0; counter<numInjectorPads; counter++ ) {
			tempObj = (GameObject)Instantiate(injectorPad);
			tempObj.name = "InjectorPad" + counter;
			// The id matches the pad's index in injectorPadList, which the pad and lane lookups
			// depend on.
			tempObj.GetComponent<UITouchCTRL>().id = counter;
			tempObj.GetComponent<UITouchCTRL>().touchType = uiElements.injectorPad;
			Vector3 pos = new Vector3(0,pathwayRadiusStart,-1);
			tempObj.transform.position = pos;
			float rotationAmt = counter * (360f/numInjectorPads);
			tempObj.transform.RotateAround(Vector3.zero,Vector3.back,rotationAmt);
			injectorPadList.Add(tempObj);
			tempObj = null;
		}
		
		//pathway passive elements: (neural guides)
		for( counter=0;counter<numPathwaySegments;counter++ ) {
			int counter2;
			for( counter2=0;counter2<numInjectorPads; counter2++ ) {
				tempObj = (GameObject)Instantiate(pathwayPassiveObject);
				tempObj.name = "passiveObject_seg" + counter + "_pad" + counter2;
				unitMovementScript tempMScript = tempObj.GetComponent<unitMovementScript>();
				tempMScript.padId = counter2;
				tempMScript.currentZ = ((float)counter/(float)numPathwaySegments)*((float)numPathwaySegments*pathwaySegmentLength);
				tempMScript.loop = true;
				tempMScript.selectedMovementType = movementType.towardsPlayer;
				tempMScript.yOffset = neuralGuideOffset;
				pathwayPassiveObjectList.Add(tempObj);
				tempObj = null;
			}
		}
		gwDebug("InjectorPads and passive objects spawned.");
		nanoChargerLevel = 0;
		gameTime = 0;
		internalRotationTimer = 0;
		
		// Requires an object named cameraShakeCtrl in the scene. hitPlayer uses cameraShaker, so
		// setupGame must run before any hit.
		cameraShaker = GameObject.Find("cameraShakeCtrl").GetComponent<cameraShakeCTRL>();
		sfxVolume = PlayerPrefs.GetFloat("sfxVolume", 0.5f);
		bgmVolume = PlayerPrefs.GetFloat("bgmVolume", 0.5f);
		
		gwDebug("setupGame() complete");
		readyToRun = true;
	}
	
/// <summary>
/// All three steps stop while paused. Time and charge return early, and the damage counters tick by
/// getDeltaTime, which is 0.
/// </summary>
void Update () {
		updateGameTime();
		updateChargeLevel();
		updateDamageMult();
	}
	
	public float getPlayerDamageMult() {
		return playerDamageMult;
	}
	public float getDoubleDamageCounter() {
		return doubleDamageCounter;
	}
	public float getQuadDamageCounter() {
		return quadDamageCounter;
	}
	public float getDoubleRechargeCounter() {
		return doubleRechargeCounter;
	}
	public float getQuadRechargeCounter() {
		return quadRechargeCounter;
	}
	/// <summary>
	/// Quad damage overrides double when both are active. HP above 100 then multiplies the result
	/// by 1.5, so quad damage at 120 HP gives 6. Counters are clamped to 0 after ticking, so none
	/// stays negative.
	/// </summary>
	private void updateDamageMult() {
		//update the counters
		if( doubleDamageCounter > 0 ) {
			doubleDamageCounter -= getDeltaTime();
		}
		if( quadDamageCounter > 0 ) {
			quadDamageCounter -= getDeltaTime();
		}
		//keep counters from going below 0
		if( doubleDamageCounter < 0 ) {
			doubleDamageCounter = 0;
		}
		if( quadDamageCounter < 0 ) {
			quadDamageCounter = 0;
		}
		float currentMultiplier = 1;
		if( quadDamageCounter > 0 || doubleDamageCounter > 0 ) {
			if( doubleDamageCounter > 0 ) {
				currentMultiplier = 2;
			}
			if( quadDamageCounter > 0 ) {
				currentMultiplier = 4;
			}
		}
		if( currentHP > 100 ) {
			currentMultiplier *= 1.5f;
		}
		
		playerDamageMult = currentMultiplier;
	}

	/// <summary>
	/// Quad recharge wins over double. For example, at rate 20 with double active, a 0.05 s frame
	/// adds 20 × 0.05 × 2 = 2 charge. The boost counters tick only after the charge is added, and
	/// they are clamped to 0 to 999.
	/// </summary>
	private void updateChargeLevel() {
		if( paused ) {
			return;
		}
		float multFactor = 1;
		if( doubleRechargeCounter > 0 || quadRechargeCounter > 0 ) {
			if( quadRechargeCounter > 0 ) {
				multFactor = 4;
			} else {
				multFactor = 2;
			}
		}
		nanoChargerLevel += nanoChargerRecyleRate * getDeltaTime() * multFactor;
		nanoChargerLevel = Mathf.Clamp(nanoChargerLevel,0,nanoChargerMax);
		if( doubleRechargeCounter > 0 ) {
			doubleRechargeCounter -= getDeltaTime();
			doubleRechargeCounter = Mathf.Clamp(doubleRechargeCounter,0,999);
		}
		if( quadRechargeCounter > 0 ) {
			quadRechargeCounter -= getDeltaTime();
			quadRechargeCounter = Mathf.Clamp(quadRechargeCounter,0,999);
		}
	}

	/// <summary>
	/// The rotation timer is kept in radians, so at a twist multiplier of 1 it wraps roughly every
	/// 6.28 s.
	/// </summary>
	private void updateGameTime() {
		if( !paused ) {
			gameTime += Time.deltaTime;
			internalRotationTimer += Time.deltaTime * pathwayTwistMult;
			internalRotationTimer = internalRotationTimer % (Mathf.PI*2);
		}
	}
	
	private void gwDebug(string me) {
		if( debug ) {
			print(me);
		}
	}
	
	public float getGameTime() {
		return gameTime;
	}
	
	public void hitEndWall(int padId) {
		
	}
	
	/// <summary>
	/// Shakes the camera, then applies either the virus type's damage or the fixed power-up damage.
	/// It plays the matching sound and fx at the pad for the lane (padId modulo the pad count) and
	/// calls gameOver once HP is zero or below.
	/// </summary>
	public void hitPlayer(int padId,virusUnits virusType,bool isPowerUp = false) {
		cameraShaker.doShake(0.3f);
		Vector3 latestPadPosition = injectorPadList[padId%numInjectorPads].transform.position;
		if( !isPowerUp ) {
			currentHP -= enemyData.getDamage(virusType);
			launchFx(particleSystemType.explode,latestPadPosition);
			soundHook.playSFX(sfxClip.playerGetsHit,latestPadPosition);
		} else {
			soundHook.playSFX(sfxClip.destroyPowerUp,latestPadPosition);
			launchFx(particleSystemType.hit,latestPadPosition);
			currentHP -= enemyData.getDamageFromPowerUp();
		}
		if( currentHP <= 0 ) {
			gameOver();
		}
	}
	
	/// <summary>
	/// Pausing before the death sequence makes getDeltaTime return 0, so units and timers freeze
	/// while it plays.
	/// </summary>
	private void gameOver() {
		print("GAME OVER!");
		paused = true;
		deathHook.deathSequence();
	}
	
	/// <summary>
	/// Floors the level at zero. injectorPadPressed checks the cost before calling this.
	/// </summary>
	private void updateNanoChargerLevel(float amount) {
		nanoChargerLevel -= amount;
		if( nanoChargerLevel < 0 ) {
			nanoChargerLevel = 0;
		}
	}
	
	/// <summary>
	/// Only records the choice and updates the button. Energy is checked later, when a pad is
	/// pressed.
	/// </summary>
	public void chooseUnitUIPressed(playerUnits selectedUnit) {
		selectedWeapon = selectedUnit;
		weaponButtonHook.setButtonActive(selectedUnit);
		soundHook.playSFX(sfxClip.weaponChoice, new Vector3());
	}
	
	public playerUnits getCurrentWeapon() {
		return selectedWeapon;
	}
	
	/// <summary>
	/// The shared gameplay clock. Anything scaled by it stands still while paused.
	/// </summary>
	public float getDeltaTime() {
		if( paused ) {
			return 0;
		}
		return Time.deltaTime;
	}
	
	public float getInternalRotationTimer() {
		return internalRotationTimer;
	}
	
	public float getRotationTimeOffset() {
		return rotationTimeOffset;
	}
	
	/// <summary>
	/// Only saves to PlayerPrefs; the running volumes change through setBgmVolume and setSfxVolume.
	/// Other pause menu elements fall to the default case and change nothing.
	/// </summary>
	public void setNewVolumeLevel(pauseMenuElements volumeType,float newValue) {
		switch(volumeType) {
			default:
				break;
			case pauseMenuElements.setBgmVolume:
				PlayerPrefs.SetFloat("bgmVolume",newValue);
				break;
			case pauseMenuElements.setSfxVolume:
				PlayerPrefs.SetFloat("sfxVolume",newValue);
				break;
		}
	}
	
	/// <summary>
	/// Unlocks the next stage by storing the larger of levelToPlay + 1 and the previous maxStage.
	/// Finishing level 2 with maxStage 1 stores 3, while replaying level 0 with maxStage 3 keeps 3.
	/// lastLevelComplete tells levelCompleteCtrl which message to show.
	/// </summary>
	public void missionComplete() {
		int priorMax = PlayerPrefs.GetInt("maxStage",1);
		int currentMax = Mathf.Max((PlayerPrefs.GetInt("levelToPlay") + 1), priorMax);
		PlayerPrefs.SetInt("maxStage",currentMax);
		PlayerPrefs.SetInt("lastLevelComplete",PlayerPrefs.GetInt("levelToPlay"));
		Application.LoadLevel("scene05_levelComplete");
	}

	/// <summary>
	/// Ids outside 0 to 6 spawn nothing.
	/// </summary>
	public void launchBoss(int bossId) {
		switch(bossId) {
			case 0:
				Instantiate(boss0);
				break;
			case 1:
				Instantiate(boss1);
				break;
			case 2:
				Instantiate(boss2);
				break;
			case 3:
				Instantiate(boss3);
				break;
			case 4:
				Instantiate(boss4);
				break;
			case 5:
				Instantiate(boss5);
				break;
			case 6:
				Instantiate(boss6);
				break;
		}
	}

	/// <summary>
	/// Takes a pooled enemy and starts it at the far end of the pathway, moving toward the player
	/// at its virus speed. initializeVirus runs before the enemy is activated.
	/// </summary>
	public void launchEnemyUnit(int in_pathwayId, virusUnits virusType, Vector3 posOveride = new Vector3()) {
		switch(virusType) {
			case virusUnits.VC_bullet:
				soundHook.playSFX(sfxClip.bulletLaunch, new Vector3());
				break;
		}
		GameObject myEnemy = poolHook.getEnemyUnit();
		unitMovementScript tempMovementScript = myEnemy.GetComponent<unitMovementScript>();
		tempMovementScript.currentZ = numPathwaySegments * pathwaySegmentLength;
		tempMovementScript.selectedMovementType = movementType.towardsPlayer;
		tempMovementScript.padId = in_pathwayId;
		tempMovementScript.virusType = virusType;
		tempMovementScript.zSpeed = enemyData.virusSpeed(virusType);
		// An all-zero vector means no override. Otherwise only the z of the override is used; x
		// and y are ignored.
		if( posOveride != Vector3.zero ) {
			tempMovementScript.currentZ = posOveride.z;
		}
		enemyUnitCTRL temp = myEnemy.GetComponent<enemyUnitCTRL>();
		temp.initializeVirus(virusType);
		
		myEnemy.SetActive(true);
	}
	
	public float getCurrentHP() {
		return currentHP;
	}
	
	public float getCurrentNanoLevel() {
		return nanoChargerLevel;
	}
	
	public float getMaxNanoLevel() {
		return nanoChargerMax;
	}

	/// <summary>
	/// If the charge is below the selected weapon's cost, only the no-energy sound plays. Otherwise
	/// a pooled player unit is sent away from the player along the pressed lane at the weapon's
	/// speed. The cost is deducted and the weapon display is set before the unit is activated.
	/// </summary>
	public void injectorPadPressed(int injectorId) {
		gwDebug("Injector" + injectorId + " pressed.");
		//get energy cost for the unit:
		float energyCost = playerUnitData.energyCost(selectedWeapon);
		if( nanoChargerLevel < energyCost ) {
			//fail to launch nano
			soundHook.playSFX(sfxClip.noEnergy,new Vector3(-13,-13,0));
			return;
		}
		//otherwise OK!
		Vector3 latestPadPosition = injectorPadList[injectorId%numInjectorPads].transform.position;
		soundHook.playSFX(sfxClip.playerLaunchedUnit,latestPadPosition);

		GameObject myNano = poolHook.getPlayerUnit();
		unitMovementScript tempMovementScript = myNano.GetComponent<unitMovementScript>();
		tempMovementScript.padId = injectorId%numInjectorPads;
		
		tempMovementScript.zSpeed = playerUnitData.speed(selectedWeapon);
		tempMovementScript.selectedMovementType = movementType.awayFromPlayer;
		updateNanoChargerLevel(energyCost);

		//pass the weapon type into the nano
		playerWeaponCTRL temp = myNano.GetComponent<playerWeaponCTRL>();
		temp.playerWeaponType = selectedWeapon;
		temp.switchDisplay();
		myNano.SetActive(true);
	}
	
	/// <summary>
	/// Starts a pooled power-up at the far end of the lane (lane modulo the pad count), moving
	/// toward the player at the fixed power-up speed.
	/// </summary>
	public void launchPowerUP(powerUpType chosenPUType,int lane,float zPosOverride = 0) {
		GameObject myPU = poolHook.getPowerUp();

		unitMovementScript tempMovementScript = myPU.GetComponent<unitMovementScript>();
		tempMovementScript.padId = lane%numInjectorPads;
		tempMovementScript.selectedMovementType = movementType.towardsPlayer;
		tempMovementScript.zSpeed = powerUpData.speed;
		tempMovementScript.currentZ = numPathwaySegments * pathwaySegmentLength;
		// Zero means no override, so a power-up cannot be placed exactly at z 0.
		if( zPosOverride != 0 ) {
			tempMovementScript.currentZ = zPosOverride;
		}
		powerUpCTRL temp = myPU.GetComponent<powerUpCTRL>();
		temp.updateDisplay(chosenPUType);
		myPU.SetActive(true);
	}
	
	/// <summary>
	/// Caps HP at 200, so 195 + 10 gives 200.
	/// </summary>
	private void increaseHP(float addHP) {
		currentHP = Mathf.Clamp(currentHP+addHP,-9999,200);
	}
	
	/// <summary>
	/// Shows a pooled floating text for 2 s, plays the collect sound, then applies the effect for
	/// the power-up type.
	/// </summary>
	public void getPowerUp(powerUpType chosenPUtype,Vector3 in_pos = new Vector3()) {
		//launch the text element:
		GameObject myText = poolHook.getPowerUpText();
		TextMesh tempTM = myText.GetComponent<TextMesh>();
		myText.GetComponent<messageTimer>().timeOutCounter = 2f;
		Vector3 showPos;
		// With no position given, the text goes at a random direction of length 3, shifted down 6
		// and flattened to z 0. Otherwise the world point is projected to the screen and back at
		// 31 units from the camera.
		if( in_pos == Vector3.zero ) {
			showPos = (Random.onUnitSphere).normalized * 3;
			showPos.y -= 6;
			showPos.z = 0;
		} else {
			showPos = Camera.main.WorldToScreenPoint(in_pos);
			showPos.z = 31;
			showPos = Camera.main.ScreenToWorldPoint(showPos);
		}
		myText.transform.position = showPos;
		myText.SetActive(true);
		soundHook.playSFX(sfxClip.powerUpCollect, new Vector3());
		switch(chosenPUtype) {
			case powerUpType.HPUp:
				increaseHP(10);
				tempTM.text = "+10HP!";
				break;
			case powerUpType.PowerUpGood:
				// Random.Range with ints excludes the upper bound, so 0 to 5 are possible and each
				// of the three outcomes has a 2-in-6 chance.
				int randGoodPowerUp = Random.Range(0,6);
				switch(randGoodPowerUp) {
					case 0:
					case 1:
						tempTM.text = "+50HP!";
						increaseHP(50);
						break;
					case 2:
					case 3:
						tempTM.text = "Double Recharge!";
						doubleRechargeCounter += 20;
						break;
					case 4:
					case 5:
						tempTM.text = "Double Damage!";
						doubleDamageCounter += 10;
						break;
				} //good powerup sel
				break;
			case powerUpType.PowerUpBad:
				break;
			case powerUpType.PowerUpRandom:
				break;
		} //power up type
		
	}
	
	/// <summary>
	/// Places the pooled effect, gives it a 0.25 s recycle timer and activates it. Clear then Play
	/// restarts the particles even if the object was used before.
	/// </summary>
	public void launchFx(particleSystemType chosenSystem,Vector3 pos) {
		GameObject myPS = null;
		switch(chosenSystem) {
			case particleSystemType.explode:
				myPS = poolHook.getExplodePF();
				break;
			case particleSystemType.hit:
				myPS = poolHook.getHitPF();
				break;
		}
		myPS.transform.position = pos;
		fxReturnToPool temp = myPS.GetComponent<fxReturnToPool>();
        temp.recycleCounter = 0.25f;
		ParticleSystem fx = myPS.GetComponent<ParticleSystem>();
		myPS.SetActive(true);
		fx.Clear();
		fx.Play();
	}
	
}
