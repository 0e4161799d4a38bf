/*
 * Shared enumerations for bosses, level commands, stages, menus, movement, effects, units and
 * power-ups; Inspector fields of these types are saved as integers, so inserting or reordering
 * members shifts existing settings.
 */
using UnityEngine;

public enum boss
{
	boss0 = 0,
	boss1,
	boss2,
	boss3,
	boss4,
	boss5,
	boss6
}
public enum commandType
{
	spawnEnemyUnit = 0,
	spawnPowerUp,
	waitForSignal,
	showText,
	changePathAnim,
	randomAssault_start
}
public enum gameLevels
{
	training = 0,
	stage_01,
	stage_02,
	stage_03,
	stage_04,
	stage_05,
	stage_06
}
public enum mainMenuElements
{
	mainTouchPads = 0,
	cancel,
	dive
}
public enum movementType
{
	towardsPlayer = 0,
	awayFromPlayer,
	hoverAtZ
}
public enum particleSystemType
{
	hit = 0,
	explode
}
public enum pauseMenuElements
{
	pauseMenuOpen = 0,
	pauseMenuClose,
	setBgmVolume,
	setSfxVolume,
	quit,
	restart
}
/// <summary>
/// weaponButton2Ctrl indexes its child buttons by these values and adds 7 for the 'selected' icons,
/// matching the seven members here.
/// </summary>
public enum playerUnits
{
	A_absorber = 0,
	B_disassembler,
	C_Ldisassembler,
	D_shield,
	E_sideCruiser,
	G_bitDrill,
	H_boltZapper
}
public enum powerUpType
{
	HPUp = 0,
	PowerUpGood,
	PowerUpBad,
	PowerUpRandom
}
public enum randomAssaultType
{
	sendDataUnits = 0,
	ramdomAssault_A
}
public enum uiElements
{
	injectorPad = 0,
	unitSelector,
	pauseMenu,
	mainMenu,
	doNothing,
	missionComplete,
	guideDesk,
	LoadMainMenu,
	LoadGame
}
public enum unitType
{
	playerUnit = 0,
	enemyUnit,
	powerUp
}
