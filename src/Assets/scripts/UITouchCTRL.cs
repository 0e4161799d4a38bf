/*
 * Turns a tap on a UI element into a game action: sendTouch makes any buttonGlow on the element
 * glow, then dispatches on touchType and, for the pause and main menus, on id as well. On every
 * call it finds the object named _main and takes gameCtrl, sequencer, homeButtonCtrl or
 * enterAndLaunchCTRL from it as the type needs; LoadMainMenu, LoadGame and doNothing never use it.
 */
using UnityEngine;

public class UITouchCTRL : MonoBehaviour {
	public int id;
	public uiElements touchType;
	public int mainMenuId;

	public void sendTouch() {
		GameObject main = GameObject.Find("_main");
		buttonGlow glow = GetComponent<buttonGlow>();
		if( glow != null ) {
			glow.PushToGlow();
		}
		switch( touchType ) {
			case uiElements.injectorPad:
				main.GetComponent<gameCtrl>().injectorPadPressed(id);
				break;
			case uiElements.unitSelector:
				main.GetComponent<gameCtrl>().chooseUnitUIPressed((playerUnits)id);
				break;
			case uiElements.pauseMenu:
				// The pause menu comes from homeButtonCtrl and not from GameObject.Find, because
				// Find skips the inactive menu.
				pauseMenuPressed(main.GetComponent<gameCtrl>(), main.GetComponent<homeButtonCtrl>().pauseMenu);
				break;
			case uiElements.mainMenu:
				mainMenuPressed(main);
				break;
			case uiElements.missionComplete:
				main.GetComponent<gameCtrl>().missionComplete();
				break;
			case uiElements.guideDesk:
				main.GetComponent<sequencer>().guideHook.hideAndClearWait();
				break;
			case uiElements.LoadMainMenu:
				Application.LoadLevel("scene03_mainUI");
				break;
			case uiElements.LoadGame:
				Application.LoadLevel("scene06_preloader");
				break;
			case uiElements.doNothing:
				break;
		}
	}

	void pauseMenuPressed(gameCtrl hook, GameObject pauseMenu) {
		switch( (pauseMenuElements)id ) {
			case pauseMenuElements.pauseMenuOpen:
				hook.paused = true;
				GameObject.Find("soundManager").GetComponent<soundManagerCtrl>().playSFX(sfxClip.pause);
				pauseMenu.SetActive(true);
				pauseMenu.transform.position = new Vector3(0,0,-10);
				break;
			case pauseMenuElements.pauseMenuClose:
				// Closing writes the current sfx and BGM volumes back through setNewVolumeLevel
				// before the game is unpaused.
				hook.setNewVolumeLevel(pauseMenuElements.setSfxVolume, hook.getSfxVolume());
				hook.setNewVolumeLevel(pauseMenuElements.setBgmVolume, hook.getBgmVolume());
				pauseMenu.SetActive(false);
				hook.paused = false;
				break;
			case pauseMenuElements.quit:
				Application.LoadLevel("scene03_mainUI");
				break;
			case pauseMenuElements.restart:
				Application.LoadLevel("scene06_preloader");
				break;
		}
	}

	void mainMenuPressed(GameObject main) {
		soundManagerCtrl soundHook = GameObject.Find("soundManager").GetComponent<soundManagerCtrl>();
		menuCtrl menu = GameObject.Find("menuPanel").GetComponent<menuCtrl>();
		switch( (mainMenuElements)id ) {
			case mainMenuElements.mainTouchPads:
				soundHook.playSFX(sfxClip.mainMenuSelect);
				menu.displayMenu(mainMenuId);
				break;
			case mainMenuElements.cancel:
				menu.cancel();
				break;
			case mainMenuElements.dive:
				// The level to play is stored before the launch begins.
				PlayerPrefs.SetInt("levelToPlay", mainMenuId);
				soundHook.playSFX(sfxClip.mainMenuDive);
				main.GetComponent<enterAndLaunchCTRL>().enterAndLaunch();
				break;
		}
	}
}
