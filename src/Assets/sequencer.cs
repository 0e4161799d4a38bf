/*
 * Plays a level script from a text resource. Each non-empty line is a pipe-separated command that
 * runs once its delay, in seconds, has passed since the previous command. startUpSequencer must be
 * called to load the file and start. Update then adds up unpaused game time and runs one command
 * at a time. A wait command halts the script until clearWait is called, and the sequencer stops
 * after the last line.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Text.RegularExpressions;

public class sequencer : MonoBehaviour {
	//Structure of file:
	//command|Time|param1|param2|pram3|comment
	
	private bool wait = false;
	private bool sequencerRunning = false;

	List<string> commandList = new List<string>();
	private gameCtrl hook;

	private ambientTubesCtrl tubeHook;
	public displayRootCtrl guideHook;
	public GameObject fingerHook;

	private TextAsset levelSequenceText;
	private string[] currentCommand;

	public string levelFileToLoad;

	private float counter;
	/// <summary>
	/// Index of currentCommand in commandList. It starts at 0, so loadTextFile prepares the first
	/// line.
	/// </summary>
	private int commandPtr;
	private float totalTime;
	
	private void Awake() {
		hook = GameObject.Find("_main").GetComponent<gameCtrl>();
		tubeHook = GameObject.Find("ambientTubes").GetComponent<ambientTubesCtrl>();
		
	}

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
		if(sequencerRunning){
			// While waiting, neither the command timer nor totalTime advances.
			if(wait)return;
		
			checkAndRunCommandList();
			totalTime += hook.getDeltaTime();
		}
	}

	public void clearWait(){
		wait = false;
	}

	public void checkAndRunCommandList(){
		if(hook.paused)return;
		counter += hook.getDeltaTime();
		// The delay field is parsed with the invariant culture, so it uses a dot as the decimal
		// separator, as in 1.5.
		float nextTime = float.Parse(currentCommand[1], System.Globalization.CultureInfo.InvariantCulture);
		
		// Delays are relative, because counter restarts at 0 after each command and any time
		// beyond the delay is dropped. A 1.5 line followed by a 0 line fires 1.5 s in, then on the
		// next unpaused frame.
		if(counter > (nextTime)){
			runCurrentCommand();
			setupNextCommand();
			counter = 0;
		}
	}

	void runCurrentCommand(){
		//---- Command - command|Time
		//displayText - Shows onscreen text or hint to player
		//powerUp - Launches power up at specified lane
		//virus - Launches virus at specified lane
		//boss - Launches boss in boss-mode and ends level after boss is finished
		//wait - Waits in sequence until a latch signal is received (usually after dying)

		//switch on command type
		switch (currentCommand[0]) {
			case "displayText":
				displayText();
				break;
			
			case "powerUp":
				launchPowerUp();
				break;
			
			case "virus":
				launchVirus();				
				break;

			case "boss":
				launchBoss();				
				break;
						
			case "wait":
				// setupNextCommand still advances after this, so the next line is ready when
				// clearWait resumes the script.
				wait = true;
				break;

			case "upgradeWeapon":
				weaponButton2Ctrl tempWB = GameObject.Find("weaponButtonsCatcher").GetComponent<weaponButton2Ctrl>();
				// Raises the highest unlocked weapon button by one and points the guide finger at
				// it.
				tempWB.changeMaxId((tempWB.maxId + 1));
				fingerHook.GetComponent<getPositionsOfChildren>().displayFinger(tempWB.maxId);
				break;
			case "pathwaySpeedup":
				// Each speedup multiplies the pathway speed by 1.5, so two speedups give 2.25
				// times the starting speed.
				hook.pathwayMovementSpeed = hook.pathwayMovementSpeed * 1.5f;
				tubeHook.moveFaster();
				break;
			case "missionEnd":
				hook.missionComplete();
				break;
			case "guideDesk":
				launchGuideDesk();
				break;
			default:
				print("WARNING: Unknown command received!");
		break;
		
		}
	}

	void launchGuideDesk(){
		int padId = int.Parse(currentCommand[2]);
		guideHook.displayData(padId);
	}	
	void launchBoss(){
		int bossId = int.Parse(currentCommand[2]);
		hook.launchBoss(bossId);
	}		
	
	void launchVirus(){
		// Field 2 is the virus number and field 3 the pad. For example, "virus|2|3|1" launches
		// VE_codeAbsorber on pad 1, 2 s after the previous command.
		int parentPadId = int.Parse(currentCommand[3]);
		int virusId = int.Parse(currentCommand[2]);
		virusUnits virusType;
		//convert int virusType into virusUnit
		switch(virusId){
			case 0:
				virusType = virusUnits.VB_trojanData;
				break;
			case 1:
				virusType = virusUnits.VC_bullet;
				break;
			case 2:
				virusType = virusUnits.VD_shieldBomb;
				break;
			case 3:
				virusType = virusUnits.VE_codeAbsorber;
				break;
				
			case 4:
				virusType = virusUnits.VF_bitShifter;
				break;
			case 5:
				virusType = virusUnits.VG_neuralWhip;
				break;
			case 6:
				virusType = virusUnits.VH_wall;
				break;
			case 7:
				virusType = virusUnits.VI_remoteCannon;
				break;
				
			case 8:
				virusType = virusUnits.VJ_trueFalse;
				break;
			case 9:
				virusType = virusUnits.VK_drainBit;
				break;
			case 10:
				virusType = virusUnits.VL_megaDrainBit;
				break;
			case 11:
				virusType = virusUnits.VM_DrillTrain;
				break;
				
			case 12:
				virusType = virusUnits.VN_protectedData;
				break;
			case 13:
				virusType = virusUnits.VO_spikedOrb;
				break;
			case 14:
				virusType = virusUnits.VP_movingWall;
				break;
			default:
				virusType = virusUnits.VB_trojanData;
				break;
		}
		hook.launchEnemyUnit(parentPadId, virusType, new Vector3(0,0,0));
	}

	void launchPowerUp(){
		int parentPadId = int.Parse(currentCommand[3]);
		// Same field layout as virus lines; numbers outside 0 to 3 give HPUp.
		int powerUpId = int.Parse(currentCommand[2]);
		powerUpType newType = powerUpType.HPUp;
		//convert int powerUp into powerUpType enumeration
		switch(powerUpId){                    
			case 0:                  
				newType = powerUpType.HPUp;
				break;		      
			case 1:                 
				newType = powerUpType.PowerUpGood;
				break;			   
			case 2:                 
				newType = powerUpType.PowerUpBad;
				break;			   
			case 3:                
				newType = powerUpType.PowerUpRandom;
				break;			   
			default:                 
				newType = powerUpType.HPUp;
				break;
		}
		hook.launchPowerUP(newType, parentPadId, 0);
	}
	
	void displayText(){
		// With exactly four fields and a non-empty fourth, that field is the display time: <BR>
		// becomes a line break and the text shows 0.1 s shorter than given. Any other line,
		// including one with a trailing comment field, shows the raw text for 2 s.
		if(currentCommand.Length == 4 && currentCommand[3].Length > 0){
			float duration = float.Parse(currentCommand[3], System.Globalization.CultureInfo.InvariantCulture);
			string inString = Regex.Replace(currentCommand[2], "<BR>", System.Environment.NewLine); 
			hook.showOnScreenText(inString, (duration - 0.1f));
		}else{
			hook.showOnScreenText(currentCommand[2], 2);
		}
	}

	void setupNextCommand(){
		commandPtr++;
		// Past the last line, the sequencer stops and prints the total script time; currentCommand
		// keeps the last command.
		if(commandPtr >= commandList.Count){
			print("Sequence list complete! Total time: " + totalTime);
			sequencerRunning = false;
			return;
		}
		currentCommand = Regex.Split(commandList[commandPtr], "\\|");

	}

	public void startUpSequencer(){
		loadTextFile();
	}

	void loadTextFile(){
		levelSequenceText = Resources.Load<TextAsset>(levelFileToLoad);
		// An empty resource stops the sequencer before any command is read.
		if(levelSequenceText.text.Length <= 0){
			print("Text Asset has zero length. Sequencer done.");
			sequencerRunning = false;
			return;
		}
		// Lines are split on \n only, and empty lines are dropped so blank rows do not become
		// commands.
		string[] lines = Regex.Split( levelSequenceText.text, "\\n"); //separate file into lines first

		//discard null lines
		for(int i=0; i < lines.Length; i++){
			if(lines[i].Length > 0){		//filter out rows of length zero
				commandList.Add(lines[i]);
			}
		}
		print("Total Records: " + commandList.Count);
		sequencerRunning = true;
		currentCommand = Regex.Split(commandList[commandPtr], "\\|");
	}
}
