/*
 * Drives timed boss attacks each frame using the game controller's delta time. One countdown
 * launches a remote-cannon enemy alternately on pads 1 and 6, and another launches a good power-up
 * on a random pad. Each countdown resets to its public interval after it fires.
 */
using UnityEngine;

public class boss4attack : MonoBehaviour {

	gameCtrl hook;
	
	private float powerUpTimer;
	private float cannonTimer;
	
	public float timeBetweenLaunchCannons = 9.0f;
	public float timeBetweenLaunchPowerUp = 20.0f;
	
	/// <summary>
	/// Flips after each cannon launch, so pad 1 fires first.
	/// </summary>
	private bool firstPad= true;
	
	
	// Use this for initialization
	void Start () {
		// The first power-up comes after 10 seconds and the first cannon after 5; later launches
		// use the public intervals.
		powerUpTimer = 10.0f;
		
		cannonTimer = 5.0f;
		
		hook = GameObject.Find("_main").GetComponent<gameCtrl>();
	}
	
	// Update is called once per frame
	void Update () {
		
		launchCannons();
		
		launchPowerUps();
	}
	
	void launchPowerUps() {
		
		powerUpTimer -= hook.getDeltaTime();
		
		if(powerUpTimer <= 0) {
			
			hook.launchPowerUP(powerUpType.PowerUpGood, Random.Range(0, hook.numInjectorPads), 0 );
			
			powerUpTimer = timeBetweenLaunchPowerUp;
			
		}
		
	}
	
	void launchCannons() {
		
		cannonTimer -= hook.getDeltaTime();
		
		if(cannonTimer <= 0) {
			
			int padID;
			
			if(firstPad) {
				padID = 1;
				firstPad = false;
			} else {
				
				padID = 6;
				firstPad = true;
			}
			
			hook.launchEnemyUnit(padID, virusUnits.VI_remoteCannon);
			
			cannonTimer = timeBetweenLaunchCannons;
		}
		
	}
}
