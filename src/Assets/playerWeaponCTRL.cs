/*
 * Controls a player unit whose children are the visuals of each weapon type. switchDisplay shows
 * the child matching playerWeaponType and sets the unit's HP, which collisions also use as the
 * damage it deals. recycle sends the unit back to the object pool.
 */
using UnityEngine;
using System.Collections.Generic;

public class playerWeaponCTRL : MonoBehaviour {

	List<GameObject> weaponList = new List<GameObject>();
	private float playerUnitHP;

	private objectPoolCtrl poolHook;

	public playerUnits playerWeaponType;

	// Use this for initialization
	void Awake () {
		// Child order must match the playerUnits enum order, because switchDisplay indexes this
		// list by the enum's integer value. disableAll expects at least seven children.
		foreach(Transform child in transform){
			weaponList.Add(child.gameObject);		
		}
		poolHook = GameObject.Find("objectPool").GetComponent<objectPoolCtrl>();
	}

	void Start () {
	}

	public float getWeaponHP(){
		return playerUnitHP;
	}

	public void takeDamage(float damage){
		playerUnitHP -= damage;
	}

	public void recycle(){
		this.GetComponent<unitMovementScript>().currentZ = 0;
		transform.position = new Vector3(0,55,0);
		poolHook.returnToPoolPlayerUnit(this.gameObject);
	}

	void disableAll(){
		for(int i=0; i<7; i++){
			weaponList[i].SetActive(false);		
		}
	
	}
	
	public void switchDisplay(){
		disableAll();
		// HP is the type's base damage times the game's current player damage multiplier; for
		// example, 10 × 1.5 gives 15.
		playerUnitHP = (playerUnitData.damage(playerWeaponType) 
		                * GameObject.Find("_main").GetComponent<gameCtrl>().getPlayerDamageMult());
		
		weaponList[((int) playerWeaponType)].SetActive(true);
		weaponList[((int) playerWeaponType)].GetComponent<playerWeaponColliderCTRL>().reset(playerWeaponType);
	}
}
