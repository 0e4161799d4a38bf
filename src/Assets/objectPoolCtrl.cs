/*
 * Keeps six stacks of inactive, pre-made objects so spawning code can reuse them instead of
 * creating new ones: enemy units, player units, power-ups, hit and explosion effects, and power-up
 * text. Start fills each stack with numToInit instances. Each get method pops one, or instantiates
 * a fresh one from the prefab when its stack is empty. Each returnToPool method deactivates the
 * object and pushes it back, so objects created on demand join the pool once returned. Getters
 * neither activate nor position the object; callers do that.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class objectPoolCtrl : MonoBehaviour {

	private Stack<GameObject> enemyUnitPool = new Stack<GameObject>();
	private Stack<GameObject> playerUnitPool = new Stack<GameObject>();
	private Stack<GameObject> powerUpPool = new Stack<GameObject>();
	private Stack<GameObject> hitPool = new Stack<GameObject>();
	private Stack<GameObject> explodePool = new Stack<GameObject>();
	private Stack<GameObject> powerUpTextPool = new Stack<GameObject>();
	
	public GameObject enemyUnitPF;	
	public GameObject playerUnitsPF;
	public GameObject powerUpPF;
	public GameObject hitPF;
	public GameObject explodePF;
	public GameObject powerUpTextPF;

	/// <summary>
	/// This many instances are made per pool at startup, so 15 gives 90 objects across the six
	/// pools.
	/// </summary>
	public int numToInit = 15;
	
	// Use this for initialization
	void Start () {
		initPools();
	}

	void initPools(){
		for(int i=0; i<numToInit; i++){
			GameObject tempGameOb;
			tempGameOb = (GameObject) Instantiate(enemyUnitPF);
			tempGameOb.SetActive(false);
			// Inactive units are parked at fixed coordinates. The returnToPool methods for
			// enemies, player units and power-ups move them to other fixed spots.
			tempGameOb.transform.position = new Vector3(91,95,291);
			tempGameOb.name = "EnemyUnit" + i.ToString();
			enemyUnitPool.Push(tempGameOb);

			tempGameOb = (GameObject) Instantiate(playerUnitsPF);
			tempGameOb.transform.position = new Vector3(191,291,391);
			tempGameOb.name = "PlayerUnit" + i.ToString();
			tempGameOb.SetActive(false);
			playerUnitPool.Push(tempGameOb);

			tempGameOb = (GameObject) Instantiate(powerUpPF);
			tempGameOb.transform.position = new Vector3(491,391,291);
			tempGameOb.SetActive(false);
			powerUpPool.Push(tempGameOb);

			tempGameOb = (GameObject) Instantiate(hitPF);
			tempGameOb.SetActive(false);
			hitPool.Push(tempGameOb);

			tempGameOb = (GameObject) Instantiate(explodePF);
			tempGameOb.SetActive(false);
			explodePool.Push(tempGameOb);

			tempGameOb = (GameObject) Instantiate(powerUpTextPF);
			tempGameOb.SetActive(false);
			powerUpTextPool.Push(tempGameOb);
		}
		
	}

		
	/// <summary>
	/// The stack is empty before Start has run, or when more units are in use than are pooled; then
	/// a new instance is made. Only this getter prints a warning in that case.
	/// </summary>
	public GameObject getEnemyUnit(){
		if(enemyUnitPool.Count > 0){
			return enemyUnitPool.Pop();
		}else{
			print("WARNING: UNABLE TO GET POOLED UNIT.");
			return (GameObject) Instantiate(enemyUnitPF);
		}
	}
	
	public GameObject getPlayerUnit(){
		if(playerUnitPool.Count > 0){
			return playerUnitPool.Pop();
		}else{
			return (GameObject) Instantiate(playerUnitsPF);
		}
	}

	public GameObject getPowerUp(){
		if(powerUpPool.Count > 0){
			return powerUpPool.Pop();
		}else{
			return (GameObject) Instantiate(powerUpPF);
		}
	}

	public GameObject getPowerUpText(){
		if(powerUpTextPool.Count > 0){
			return powerUpTextPool.Pop();
		}else{
			return (GameObject) Instantiate(powerUpTextPF);
		}
	}
	/// <summary>
	/// Text, hit and explosion objects are only deactivated and pushed; their position is left as
	/// it was.
	/// </summary>
	public void returnToPoolPowerUpText(GameObject inUnit){
		inUnit.SetActive(false);
		powerUpTextPool.Push(inUnit);	
	}

	/// <summary>
	/// Deactivating before pushing keeps every pooled entry inactive. The caller must stop using
	/// the object once it is returned, because a later get can hand it out again.
	/// </summary>
	public void returnToPoolEnemyUnit(GameObject inUnit){
		inUnit.SetActive(false);
		inUnit.transform.position = new Vector3(111,111,111);
		enemyUnitPool.Push(inUnit);	
	}

	public void returnToPoolPlayerUnit(GameObject inUnit){
		inUnit.SetActive(false);
		inUnit.transform.position = new Vector3(222,222,222);
		playerUnitPool.Push(inUnit);	
	}
	
	public void returnToPoolPowerUp(GameObject inUnit){
		inUnit.SetActive(false);
		inUnit.transform.position = new Vector3(333,333,333);
		powerUpPool.Push(inUnit);	
	}

	void displayPoolStatus(){
		print(enemyUnitPool.Count + " " + playerUnitPool.Count + " " + powerUpPool.Count);
	}


	public GameObject getHitPF(){
		if(hitPool.Count > 0){
			return hitPool.Pop();
		}else{
			return (GameObject) Instantiate(hitPF);
		}
	}

	public GameObject getExplodePF(){
		if(explodePool.Count > 0){
			return explodePool.Pop();
		}else{
			return (GameObject) Instantiate(explodePF);
		}
	}

	public void returnToPoolHitPf(GameObject inUnit){
		inUnit.SetActive(false);
		hitPool.Push(inUnit);	
	}
	
	public void returnToPoolExplodePf(GameObject inUnit){
		inUnit.SetActive(false);
		explodePool.Push(inUnit);	
	}
}
