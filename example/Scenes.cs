// The host's part of Voltage Virus: the scenes and prefabs that Unity would load from the editor, built in code.
// Art is blank: objects, sphere colliders, empty materials, named clips.
using System;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes {
	/// <summary>
	/// Seven titles indexed 0 to 6; MainMenu and LevelComplete each loop i from 0 to 6 over this
	/// array, making one label per mission with the index in its name.
	/// </summary>
	static readonly string[] missions = {
		"TRAINING: learn the nanos", "STAGE 1: trojan data", "STAGE 2: the neural whip", "STAGE 3: walls and drains",
		"STAGE 4: remote cannons", "STAGE 5: true or false", "STAGE 6: the final shell" };

	/// <summary>
	/// Host.Load looks a scene up by these names and runs its builder after clearing the old scene,
	/// so every name passed to Host.Load or Application.LoadLevel needs an entry here.
	/// </summary>
	public static void Register() {
		Host.Register("scene01_splash", () => Make("splash").AddComponent<loadTitleScreen>());
		Host.Register("scene03_mainUI", MainMenu);
		Host.Register("scene06_preloader", () => Make("sceneLoader").AddComponent<sceneLoader>());
		Host.Register("devScene_01", Game);
		Host.Register("scene05_levelComplete", LevelComplete);
		Host.Register("scene08_gameOver", GameOver);
	}

	/// <summary>
	/// The parent is set before the local position, so x, y and z are relative to the parent:
	/// Make("mission0", panel, 0, 3) with the panel at (0, 10, -2) ends up at world (0, 13, -2).
	/// </summary>
	static GameObject Make(string name, GameObject parent = null, float x = 0, float y = 0, float z = 0) {
		var g = new GameObject(name);
		if (parent != null) g.transform.parent = parent.transform;
		g.transform.localPosition = new Vector3(x, y, z);
		return g;
	}

	/// <summary>
	/// Returns the same object it was given, so calls can nest, as in Collide(Make(...), 0.8f,
	/// "playerUnit").
	/// </summary>
	static GameObject Collide(GameObject g, float radius, string tag) {
		g.tag = tag;
		g.AddComponent<Collider>().radius = radius;
		return g;
	}

	/// <summary>
	/// Each "&lt;BR&gt;" becomes Environment.NewLine, so a title plus "&lt;BR&gt;MISSION COMPLETE"
	/// shows on two lines; Program's status command prints those breaks back as " / ".
	/// </summary>
	static GameObject Label(GameObject g, string text) {
		g.AddComponent<TextMesh>().text = text.Replace("<BR>", Environment.NewLine);
		return g;
	}

	// a UI element on layer 10 that touchCTRL's raycast reaches
	static UITouchCTRL Touchable(string name, GameObject parent, float x, float y, float z, uiElements type, int id, float radius = 1) {
		// The meaning of id depends on type: sendTouch passes it on as a playerUnits value for
		// unitSelector and as a pad number for injectorPad, reads it as a mainMenuElements or
		// pauseMenuElements value for those menus, and ignores it for the types that load scenes.
		GameObject g = Collide(Make(name, parent, x, y, z), radius, "UITouchElement");
		g.layer = 10;
		var touch = g.AddComponent<UITouchCTRL>();
		touch.touchType = type;
		touch.id = id;
		return touch;
	}

	static void MainCamera(GameObject parent, float z) {
		// Tagged MainCamera so that Camera.main finds it; Program's tap command turns world
		// positions into screen points through this camera.
		Make("Main Camera", parent, 0, 0, z).AddComponent<Camera>().gameObject.tag = "MainCamera";
	}

	/// <summary>
	/// Builds the sound manager, linked to the scene's gameCtrl, with an sfx prefab and a blank
	/// AudioClip in each field named after an sfxClip value.
	/// </summary>
	static soundManagerCtrl Sound(gameCtrl hook) {
		var sound = Make("soundManager").AddComponent<soundManagerCtrl>();
		sound.hook = hook;
		GameObject sfx = Make("sfx");
		// The sfx template's AudioSource starts disabled, and Host.Prefab below takes the template
		// out of the scene.
		sfx.AddComponent<AudioSource>().enabled = false;
		sfx.AddComponent<returnToSfxPool>();
		sound.sfxPf = Host.Prefab(sfx);
		// Each sfxClip name must match a public field of soundManagerCtrl: GetField gives null for
		// a missing one, and the SetValue call then throws and stops the scene build.
		foreach (string clip in Enum.GetNames(typeof(sfxClip)))
			typeof(soundManagerCtrl).GetField(clip).SetValue(sound, new AudioClip { name = clip });
		return sound;
	}

	static AudioSource Music(GameObject g, string clip) {
		var source = g.AddComponent<AudioSource>();
		source.clip = new AudioClip { name = clip };
		return source;
	}

	static void MainMenu() {
		MainCamera(null, -10);
		// UITouchCTRL.sendTouch finds this object by the name _main and takes enterAndLaunchCTRL
		// from it for the dive button, so that component must sit here.
		GameObject main = Make("_main");
		var game = main.AddComponent<gameCtrl>();
		game.atMainMenu = true;
		main.AddComponent<enterAndLaunchCTRL>();
		main.AddComponent<touchCTRL>();
		Sound(game);
		Make("_stageCtrl").AddComponent<stageCtrl>();
		// Seven pads, one per mission, along y -3 at x = -6 + 2i, from -6 for mission 0 to 6 for
		// mission 6; all share the id mainTouchPads, and mainMenuId tells menuCtrl.displayMenu
		// which mission was tapped.
		for (int i = 0; i <= 6; i++) {
			UITouchCTRL pad = Touchable("missionPad" + i, null, -6 + 2 * i, -3, 0, uiElements.mainMenu, (int)mainMenuElements.mainTouchPads, 0.8f);
			pad.mainMenuId = i;
			// Each pad's touchScreenVisibility gets the same index as its mission.
			pad.gameObject.AddComponent<touchScreenVisibility>().screenId = i;
		}
		// UITouchCTRL finds this panel by the name menuPanel to reach menuCtrl, so the name has to
		// stay.
		GameObject panel = Make("menuPanel", null, 0, 10, -2);
		panel.AddComponent<menuCtrl>();
		// Every mission label sits at the same local point (0, 3) of the panel, which is world (0,
		// 13, -2).
		for (int i = 0; i <= 6; i++) Label(Make("mission" + i, panel, 0, 3), missions[i]);
		// The dive and cancel labels are touch targets themselves; dive's colorChanger is handed
		// the label's own TextMesh.
		GameObject dive = Label(Touchable("text_dive", panel, -2, 1.5f, 0, uiElements.mainMenu, (int)mainMenuElements.dive).gameObject, "DIVE");
		dive.AddComponent<colorChanger>().colorToChange = dive.GetComponent<TextMesh>();
		Label(Touchable("text_cancel", panel, 2, 1.5f, 0, uiElements.mainMenu, (int)mainMenuElements.cancel).gameObject, "CANCEL");
		GameObject music = Make("music");
		// Music adds the AudioSource to this same object, and setBGMVolume is handed that source.
		music.AddComponent<setBGMVolume>().audioHook = Music(music, "menuMusic");
		Make("adBanner").AddComponent<showAd>();
		GameObject logo = Make("logo", null, 0, 4, 0);
		var pulse = logo.AddComponent<pulseAlpha>();
		// pulseAlpha is handed the logo's SpriteRenderer at speed 2, while three children carry
		// the ring, orb and guide rotators.
		pulse.spriteHook = logo.AddComponent<SpriteRenderer>();
		pulse.speed = 2;
		Make("logoRing", logo).AddComponent<rotateAlongZNoHook>();
		Make("logoOrb", logo).AddComponent<rotateAlongYNoHook>();
		Make("logoGuide", logo).AddComponent<neuralGuideRotationNoHook>();
	}

	/// <summary>
	/// Built without _main: levelCompleteCtrl, loadMainUI and waitForTouch share one root, every
	/// mission gets a "missionComplete" label, and waitForTouch is handed the "tap to continue"
	/// label as toAppear.
	/// </summary>
	static void LevelComplete() {
		MainCamera(null, -10);
		GameObject screen = Make("levelComplete");
		screen.AddComponent<levelCompleteCtrl>();
		screen.AddComponent<loadMainUI>();
		for (int i = 0; i <= 6; i++) Label(Make("missionComplete" + i, screen, 0, 2), missions[i] + "<BR>MISSION COMPLETE");
		GameObject tap = Label(Make("tapToContinue", screen, 0, -2), "tap to continue");
		screen.AddComponent<waitForTouch>().toAppear = tap;
	}

	static void GameOver() {
		MainCamera(null, -10);
		// This scene has no _main, so touchCTRL gets an object of its own; the retry and menu
		// buttons only load scenes, which sendTouch does without using _main.
		Make("touchCtrl").AddComponent<touchCTRL>();
		GameObject title = Label(Make("gameOverText", null, 0, 3), "GAME OVER");
		var pulse = title.AddComponent<pulseTextMeshAlpha>();
		pulse.textHook = title.GetComponent<TextMesh>();
		pulse.speed = 2;
		// Retry loads scene06_preloader and menu loads scene03_mainUI through sendTouch; their id
		// of 0 is not read.
		Label(Touchable("retryButton", null, -3, -1, 0, uiElements.LoadGame, 0).gameObject, "RETRY");
		Label(Touchable("menuButton", null, 3, -1, 0, uiElements.LoadMainMenu, 0).gameObject, "MENU");
		GameObject hint = Label(Make("hint", null, 0, -4), "the virus got through");
		// The hint starts inactive and is handed to activeAfterTime as the object to make active.
		hint.SetActive(false);
		title.AddComponent<activeAfterTime>().toMakeActive = hint;
		Label(Make("credits", null, 0, -8), "Voltage Virus").AddComponent<scrollUp>();
	}

	static void Game() {
		// The camera is a child of this object, so whatever moves or turns the shake object
		// carries the camera with it.
		GameObject shaker = Make("cameraShakeCtrl");
		shaker.AddComponent<cameraShakeCTRL>();
		MainCamera(shaker, -20);
		// _main collects gameCtrl, sequencer, touchCTRL and homeButtonCtrl because
		// UITouchCTRL.sendTouch looks each of them up on the object named _main.
		GameObject main = Make("_main");
		var game = main.AddComponent<gameCtrl>();
		var seq = main.AddComponent<sequencer>();
		main.AddComponent<levelLoaderCtrl>();
		main.AddComponent<touchCTRL>();
		var home = main.AddComponent<homeButtonCtrl>();
		home.hook = game;
		soundManagerCtrl sound = Sound(game);

		// prefabs
		GameObject bullet = Make("neuralBullet");
		bullet.AddComponent<neuralWhipBulletCtrl>().speed = 0.25f;
		// The bullet becomes a prefab before EnemyUnit and Bosses receive it, so enemies and boss
		// weakpoints hold the template and not a scene object.
		Host.Prefab(bullet);
		// The injector pad template carries id 0, which sendTouch passes to
		// gameCtrl.injectorPadPressed.
		game.injectorPad = Host.Prefab(Touchable("injectorPad", null, 0, 0, 0, uiElements.injectorPad, 0, 1.2f).gameObject);
		GameObject guide = Make("neuralGuide");
		guide.AddComponent<unitMovementScript>();
		guide.AddComponent<neuralGuideRotation>();
		game.pathwayPassiveObject = Host.Prefab(guide);
		game.enemyUnitPF = EnemyUnit(bullet);
		game.powerUpPF = PowerUp();
		// The pool shares the enemy and power-up templates with gameCtrl, while player units, the
		// hit and explode effects and the power-up text are held only by the pool.
		var pool = Make("objectPool").AddComponent<objectPoolCtrl>();
		pool.enemyUnitPF = game.enemyUnitPF;
		pool.powerUpPF = game.powerUpPF;
		pool.playerUnitsPF = PlayerUnit();
		pool.hitPF = Fx("hitFx", particleSystemType.hit);
		pool.explodePF = Fx("explodeFx", particleSystemType.explode);
		GameObject text = Make("powerUpText");
		text.AddComponent<TextMesh>();
		text.AddComponent<messageTimer>();
		pool.powerUpTextPF = Host.Prefab(text);
		Bosses(game, bullet);

		GameObject tubes = Make("ambientTubes");
		tubes.AddComponent<ambientTubesCtrl>();
		// Five tubes at x 12 and local z 0, 5, 10, 15 and 20, evenly spaced over
		// ambientTubesCtrl's default pathwayLength of 25, so wrapping keeps that spacing.
		for (int i = 0; i < 5; i++) Make("tube" + i, tubes, 12, 0, 5 * i);
		// The ring at z 25 has a Z rotator on its root, and its three children turn about X, local
		// X and local Y.
		GameObject ring = Make("pathwayRing", null, 0, 0, 25);
		ring.AddComponent<rotateAlongZ>();
		Make("ringX", ring).AddComponent<rotateAlongX>();
		Make("ringLocalX", ring).AddComponent<rotateAlongLocalX>();
		Make("ringLocalY", ring).AddComponent<rotateAlongLocalY>();

		// weapon buttons: seven idle icons, then seven selected ones
		GameObject catcher = Make("weaponButtonsCatcher", null, 13, 0, 0);
		// gameCtrl keeps the catcher's weaponButton2Ctrl as weaponButtonHook; the catcher sits at
		// x 13 and holds all of the icons.
		game.weaponButtonHook = catcher.AddComponent<weaponButton2Ctrl>();
		catcher.AddComponent<touchPadPosCTRL>();
		GameObject finger = Make("weaponFinger");
		GameObject pointer = Make("fingerPointer");
		// The pointer starts inactive, and its setInactiveOverTime is handed the gameCtrl.
		pointer.AddComponent<setInactiveOverTime>().hook = game;
		pointer.SetActive(false);
		finger.AddComponent<getPositionsOfChildren>().pointer = pointer.transform;
		// Two passes over playerUnits, an idle icon and then a selected icon per unit, both at y =
		// 6 - 2 × unit (6 for value 0, 0 for value 3, -6 for value 6) and with the unit as id, so
		// sendTouch calls chooseUnitUIPressed with that unit.
		foreach (string suffix in new[] { "", "_selected" })
			foreach (playerUnits unit in Enum.GetValues(typeof(playerUnits))) {
				float y = 6 - 2 * (int)unit;
				GameObject icon = Touchable(unit + suffix, catcher, 0, y, 0, uiElements.unitSelector, (int)unit, 0.9f).gameObject;
				icon.AddComponent<Renderer>();
				icon.AddComponent<buttonGlow>();
				// Only the idle pass adds a marker, at local x 11 and the icon's y, so the finger
				// object gets one child per unit.
				if (suffix == "") Make("finger_" + unit, finger, 11, y, 0);
			}

		// The display text starts empty and inactive, and gameCtrl keeps it as displayText.
		GameObject display = Label(Make("displayText"), "");
		display.AddComponent<setInactiveOverTime>().hook = game;
		display.SetActive(false);
		game.displayText = display;

		GameObject gauge = Make("energyGauge");
		gauge.AddComponent<energyGaugeCTRL>();
		var anchor = gauge.AddComponent<screenSpaceAnchor>();
		anchor.screenX = 0.5f;
		anchor.screenY = 0.1f;
		// Twenty gauge segments 0.5 apart, centred on the gauge: en_0 at -4.75 and en_19 at -4.75
		// + 19 × 0.5 = 4.75.
		for (int i = 0; i < 20; i++) Make("en_" + i, gauge, -4.75f + 0.5f * i, 0, 0);
		// Four labels stacked one unit apart, downward from (-12, 8).
		var status = Make("statusIndicators", null, -12, 8, 0).AddComponent<statusIndicatorCtrl>();
		status.quadDamage = Label(Make("quadDamage", status.gameObject), "QUAD DAMAGE");
		status.doubleDamage = Label(Make("doubleDamage", status.gameObject, 0, -1), "DOUBLE DAMAGE");
		status.quadRecharge = Label(Make("quadRecharge", status.gameObject, 0, -2), "QUAD RECHARGE");
		status.doubleRecharge = Label(Make("doubleRecharge", status.gameObject, 0, -3), "DOUBLE RECHARGE");

		GameObject death = Make("deathSequence", null, 0, 20, -5);
		var deathSequence = death.AddComponent<playDeathSequence>();
		deathSequence.soundHook = sound;
		// The death sequence gets the sound manager, a ParticleSystem child and a blank board with
		// a Renderer, and gameCtrl holds it as deathHook.
		deathSequence.particlesToSpawn = Make("deathParticles", death).AddComponent<ParticleSystem>();
		deathSequence.blankBoard = Make("blankBoard", death);
		deathSequence.blankBoard.AddComponent<Renderer>();
		game.deathHook = deathSequence;

		GameObject bgm = Make("bgm");
		var bgmControl = bgm.AddComponent<bgmCtrl>();
		bgmControl.hook = game;
		// bgmCtrl plays through an AudioSource on its own object with a blank clip named
		// gameMusic.
		bgmControl.bgMusic = Music(bgm, "gameMusic");
		game.bgmHook = bgmControl;

		// guide desk: the pages slide in from above, a tap on the desk slides them out
		GameObject desk = Make("guideDesk", null, 0, 15, -5);
		// displayRootCtrl is handed the desk transform, the desk's touch target and the finger,
		// and is linked both ways with the sequencer, so a tap on the desk reaches
		// hideAndClearWait through _main's sequencer.guideHook.
		GameObject pages = Make("guidePages", desk);
		var root = pages.AddComponent<displayRootCtrl>();
		// Each page is a separate label under guidePages: page 0 covers training and page 1 the
		// disassembler.
		Label(Make("guidePage0", pages), "GUIDE<BR>Tap a weapon, then a pad, to launch a nano.<BR>The absorber catches power-ups.<BR>Tap the desk to go on.");
		Label(Make("guidePage1", pages), "GUIDE<BR>New weapon: the disassembler.<BR>It destroys viruses. Tap the desk to go on.");
		// A large touch target of radius 3 over the desk, of type guideDesk.
		GameObject deskTouch = Touchable("guideDeskTouch", desk, 0, 0, 0, uiElements.guideDesk, 0, 3).gameObject;
		GameObject deskFinger = Make("guideFinger", desk);
		deskFinger.AddComponent<waveBackAndForth>().hook = game;
		deskFinger.SetActive(false);
		root.hook = game;
		root.parentTransform = desk.transform;
		root.touchCtrl = deskTouch;
		root.seqHook = seq;
		root.fingerHook = deskFinger;
		seq.guideHook = root;
		seq.fingerHook = finger;

		// With id pauseMenuOpen, a tap on this button pauses the game and opens the menu through
		// sendTouch.
		GameObject pauseButton = Touchable("pauseButton", null, 0, 0, 0, uiElements.pauseMenu, (int)pauseMenuElements.pauseMenuOpen, 1.5f).gameObject;
		var align = pauseButton.AddComponent<pauseButtonAutoAlign>();
		align.xOffset = 0.05f;
		pauseButton.AddComponent<pauseButtonRotator>();
		GameObject pauseMenu = Make("pauseMenu", null, 0, 0, -10);
		var volume = pauseMenu.AddComponent<sfxVolumeCtrl>();
		volume.hook = game;
		volume.soundHook = sound;
		// The menu's buttons sit at local y 2.5 and -2.5, and sendTouch reads their ids as
		// pauseMenuElements values.
		Label(Touchable("pauseClose", pauseMenu, 0, 2.5f, 0, uiElements.pauseMenu, (int)pauseMenuElements.pauseMenuClose).gameObject, "CLOSE");
		Label(Touchable("pauseQuit", pauseMenu, -3, -2.5f, 0, uiElements.pauseMenu, (int)pauseMenuElements.quit).gameObject, "QUIT");
		Label(Touchable("pauseRestart", pauseMenu, 3, -2.5f, 0, uiElements.pauseMenu, (int)pauseMenuElements.restart).gameObject, "RESTART");
		volume.sfxSliderHook = Make("sfxSlider", pauseMenu, -3, 0).AddComponent<Slider>();
		// The sliders pass value changes to sfxVolumeCtrl through onValueChanged; Program's slider
		// command relies on this link.
		volume.sfxSliderHook.onValueChanged.AddListener(volume.updateSFX);
		volume.BGMSliderHook = Make("bgmSlider", pauseMenu, 3, 0).AddComponent<Slider>();
		volume.BGMSliderHook.onValueChanged.AddListener(volume.updateBGM);
		// The menu is switched off only once it is fully built and linked; homeButtonCtrl keeps
		// the reference because GameObject.Find skips inactive objects, and sendTouch opens the
		// menu through that field.
		pauseMenu.SetActive(false);
		home.pauseMenu = pauseMenu;
	}

	static GameObject Fx(string name, particleSystemType type) {
		// A particle template whose fxReturnToPool records which effect type it is.
		GameObject fx = Make(name);
		fx.AddComponent<ParticleSystem>();
		fx.AddComponent<fxReturnToPool>().chosenParticleSystemType = type;
		return Host.Prefab(fx);
	}

	// a unit that travels a lane, its root tagged with its name
	static GameObject Unit<T>(string name) where T : Component, new() {
		// The root is returned before it becomes a prefab, so callers add the child models first
		// and call Host.Prefab last.
		GameObject unit = Make(name);
		unit.tag = name;
		unit.AddComponent<T>();
		unit.AddComponent<unitMovementScript>();
		return unit;
	}

	// one child model per virusUnits value, in order
	static GameObject EnemyUnit(GameObject bullet) {
		// Each virus model is a child named after its enum value, with a 0.8 collider tagged
		// enemyUnit and a weakpoint glow; only the neural whip, remote cannon and true/false
		// models get extra parts.
		GameObject enemy = Unit<enemyUnitCTRL>("enemyUnit");
		var control = enemy.GetComponent<enemyUnitCTRL>();
		control.bulletPF = bullet;
		foreach (virusUnits virus in Enum.GetValues(typeof(virusUnits))) {
			GameObject model = Collide(Make(virus.ToString(), enemy), 0.8f, "enemyUnit");
			var weakpoint = model.AddComponent<weakpointCtrl>();
			weakpoint.hasWeakpoint = true;
			weakpoint.weakpoint = Make("glow", model);
			weakpoint.weakpoint.AddComponent<Renderer>();
			if (virus == virusUnits.VG_neuralWhip) {
				var whip = model.AddComponent<neuralWhipCtrl>();
				whip.neuralWhipBulletPF = bullet;
				whip.recycleRate = 1.5f;
			}
			if (virus == virusUnits.VI_remoteCannon) model.AddComponent<remoteCannonCTRL>();
			if (virus == virusUnits.VJ_trueFalse) {
				GameObject coin = Make("trueFalse", model);
				coin.AddComponent<rotateAlongY>();
				// The coin's transform is stored on the root enemyUnitCTRL, not on the model.
				control.trueFalseTransform = coin.transform;
			}
		}
		// Prefab runs only after every child exists, so the whole tree leaves the scene together.
		return Host.Prefab(enemy);
	}

	// one child weapon per playerUnits value, in order; the side cruiser carries its wing
	static GameObject PlayerUnit() {
		// Each weapon is a child with a 0.8 collider tagged playerUnit; the side cruiser's wing
		// gets a wider 2.5 collider and an inactive glow handed to cruiserWingCtrl.
		GameObject player = Unit<playerWeaponCTRL>("playerUnit");
		foreach (playerUnits unit in Enum.GetValues(typeof(playerUnits))) {
			GameObject weapon = Collide(Make(unit.ToString(), player), 0.8f, "playerUnit");
			weapon.AddComponent<playerWeaponColliderCTRL>();
			if (unit == playerUnits.E_sideCruiser) {
				GameObject wing = Collide(Make("wing", weapon), 2.5f, "playerUnit");
				GameObject wingGlow = Make("wingGlow", wing);
				wingGlow.SetActive(false);
				wing.AddComponent<cruiserWingCtrl>().displayObject = wingGlow;
			}
		}
		return Host.Prefab(player);
	}

	static GameObject PowerUp() {
		GameObject powerUp = Unit<powerUpCTRL>("powerUp");
		// One 0.8 collider child per powerUpType, named after its value and tagged powerUp.
		foreach (powerUpType type in Enum.GetValues(typeof(powerUpType))) Collide(Make(type.ToString(), powerUp), 0.8f, "powerUp");
		return Host.Prefab(powerUp);
	}

	// a part that holds its place on a lane, so that nanos launched down that lane reach it
	static GameObject Ride(GameObject part, int lane, float z) {
		// padId carries the lane and currentZ the depth; Boss uses z 20 for the weakpoints and z
		// 17 for the strongpoint.
		var movement = part.AddComponent<unitMovementScript>();
		movement.selectedMovementType = movementType.hoverAtZ;
		movement.padId = lane;
		movement.currentZ = z;
		return part;
	}

	/// <summary>
	/// The boss's total HP is weakpointHP times the number of lanes, with one weakpoint per lane:
	/// Boss(3, bullet, 100, 0, out parts, 1, 3, 5) gives three weakpoints of 100 and a bossHP of
	/// 300, and id is also cast to boss as each weakpoint's bossType.
	/// </summary>
	static GameObject Boss(int id, GameObject bullet, float weakpointHP, int strongpointLane, out GameObject[] parts, params int[] lanes) {
		GameObject root = Make("boss" + id);
		var hp = root.AddComponent<bossHPCtrl>();
		hp.bossHP = weakpointHP * lanes.Length;
		// parts is filled in lane order, so parts[0] is the weakpoint on the first lane given.
		parts = new GameObject[lanes.Length];
		for (int i = 0; i < lanes.Length; i++) {
			parts[i] = Ride(Collide(Make("weakpoint" + i, root), 1, "bossWeakpoint"), lanes[i], 20);
			var weakpoint = parts[i].AddComponent<bossWeakpoint>();
			weakpoint.neuralBullet = bullet;
			weakpoint.bossType = (boss)id;
			weakpoint.hpHook = hp;
			weakpoint.individualHP = weakpointHP;
			weakpoint.currentHP = weakpointHP;
			weakpoint.core = Make("glow", parts[i]);
			weakpoint.core.AddComponent<Renderer>();
		}
		// The strongpoint rides its own lane at z 17, against the weakpoints' z 20.
		Ride(Collide(Make("strongpoint", root), 1, "bossStrongpoint"), strongpointLane, 17);
		return root;
	}

	static (GameObject, GameObject, GameObject) Jaws(GameObject boss, string name) {
		// The head sits at z 24, with one jaw a unit above it and one a unit below.
		GameObject head = Make(name, boss, 0, 0, 24);
		return (head, Make("jawA", head, 0, 1), Make("jawB", head, 0, -1));
	}

	static void Core(GameObject boss) {
		var (core, jawA, jawB) = Jaws(boss, "core");
		core.tag = "coreAnim";
		var movements = core.AddComponent<bossCoreRandomMovements>();
		movements.jawA = jawA;
		movements.jawB = jawB;
	}

	/// <summary>
	/// Spreads the values evenly over the time 0 to 1: Curve(0, 1, 0) puts keys at 0, 0.5 and 1,
	/// and Curve(0, 1, -1, 0) puts them at 0, 1/3, 2/3 and 1.
	/// </summary>
	static AnimationCurve Curve(params float[] values) {
		var keys = new Keyframe[values.Length];
		for (int i = 0; i < values.Length; i++) keys[i] = new Keyframe(i / (values.Length - 1f), values[i]);
		return new AnimationCurve(keys);
	}

	static bossCoreStateAnimation Head(GameObject boss) {
		var (head, jawA, jawB) = Jaws(boss, "head");
		var animation = head.AddComponent<bossCoreStateAnimation>();
		animation.jawA = jawA;
		animation.jawB = jawB;
		animation.jawAnim = Curve(0, 1, 0);
		animation.shakeHeadTilt = Curve(0, 1, -1, 0);
		animation.angryJawOpen = Curve(0, 1, 1, 0);
		return animation;
	}

	static void Bosses(gameCtrl game, GameObject bullet) {
		// Each Boss call overwrites parts, so it is read right after the call it belongs to.
		GameObject[] parts;
		// Layouts per boss: boss0 has one weakpoint of 300 on lane 2, boss1 lanes 1 and 3, boss2
		// lanes 0 and 3, boss3 and boss5 lanes 1, 3 and 5, boss4 lanes 0, 2 and 4, and boss6 lanes
		// 0, 3 and 6.
		GameObject boss0 = Boss(0, bullet, 300, 0, out parts, 2);
		boss0.AddComponent<boss0Ctrl>().weakpoint = parts[0];
		GameObject boss1 = Boss(1, bullet, 150, 2, out parts, 1, 3);
		Make("fins", boss1, 0, 0, 22).AddComponent<bossDefenseFinRandom>();
		GameObject boss2 = Boss(2, bullet, 150, 2, out parts, 0, 3);
		Make("ramp", boss2, 0, 0, 22).AddComponent<bossRotateRamp>();
		Make("arrivingShell", boss2, 0, 0, 40).AddComponent<bosshellAnimCtrl>();
		GameObject boss3 = Boss(3, bullet, 100, 0, out parts, 1, 3, 5);
		Core(boss3);
		GameObject boss4 = Boss(4, bullet, 150, 1, out parts, 0, 2, 4);
		boss4.AddComponent<boss4attack>();
		Core(boss4);
		GameObject boss5 = Boss(5, bullet, 200, 0, out parts, 1, 3, 5);
		var boss5Control = boss5.AddComponent<boss5Ctrl>();
		boss5Control.weakpoint0 = parts[0];
		boss5Control.weakpoint1 = parts[1];
		boss5Control.weakpoint2 = parts[2];
		boss5Control.blargh = Head(boss5);
		boss5.AddComponent<boss5attacks>();
		GameObject boss6 = Boss(6, bullet, 200, 1, out parts, 0, 3, 6);
		var boss6Control = boss6.AddComponent<boss6Ctrl>();
		boss6Control.weakpoint0 = parts[0];
		boss6Control.weakpoint1 = parts[1];
		boss6Control.weakpoint2 = parts[2];
		boss6Control.blargh = Head(boss6);
		// boss6Attack is handed the bossHPCtrl of boss6 itself.
		Make("attacks", boss6).AddComponent<boss6Attack>().hpHook = boss6.GetComponent<bossHPCtrl>();
		GameObject shell = Collide(Make("finalShell", boss6, 0, 0, 15), 2, "finalBossShell");
		var shellControl = shell.AddComponent<finalBossShellCtrl>();
		GameObject shellDeath = Make("finalShellDeath");
		shellDeath.AddComponent<finalBossShellDeathAnim>();
		shellControl.deathAnimation = Host.Prefab(shellDeath);
		// The final shell gets a z range of 8 to 22, and its death animation is a prefab of its
		// own.
		shellControl.zPosMin = 8;
		shellControl.zPosMax = 22;
		shellControl.moveSpeed = 1;
		shellControl.moveSpeedDelta = 1;
		GameObject[] bosses = { boss0, boss1, boss2, boss3, boss4, boss5, boss6 };
		// Each boss tree leaves the scene as a prefab; this runs inside the builder, before
		// Host.Load wakes the scene's roots, so no boss wakes here, and gameCtrl holds the
		// templates.
		foreach (GameObject b in bosses) Host.Prefab(b);
		game.boss0 = boss0; game.boss1 = boss1; game.boss2 = boss2; game.boss3 = boss3;
		game.boss4 = boss4; game.boss5 = boss5; game.boss6 = boss6;
	}
}
