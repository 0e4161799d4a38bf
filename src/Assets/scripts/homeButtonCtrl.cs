/*
 * When Unity reports an application pause, this pauses the game and shows the pause menu at z -10.
 */
using UnityEngine;

public class homeButtonCtrl : MonoBehaviour {
	public GameObject pauseMenu;
	public gameCtrl hook;

	void Start () {
	
	}
	
	void OnApplicationPause () {
		hook.paused = true;
		pauseMenu.SetActive(true);
		pauseMenu.transform.position = new Vector3(0,0,-10);
	}
}
