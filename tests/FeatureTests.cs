/*
 * Plays each feature of the game end to end. Each test loads a scene or a mission through Play,
 * then advances 1/30-second frames by time, key or tap, and checks the scene name, the objects
 * found, component values, prefs and the printed log. Play.Load clears the prefs and the log and
 * seeds Random the same way each time, so the timings and random outcomes asserted here repeat on
 * every run. Most Run times are chosen just past the event they wait for.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// a short test for each feature of the game, through the scenes as the example builds them
public class FeatureTests {
	[Fact]
	public void SplashLeadsToTheMenuAndTheEndScreensBack() {
		// Load steps one frame and Run(0.9f) adds 27, so the splash must still show here; 6 more
		// frames later the menu must be loaded, which puts the switch between 0.9 and 1.1 seconds.
		Play.Load("scene01_splash");
		Play.Run(0.9f);
		Assert.Equal("scene01_splash", Host.sceneName);
		Play.Run(0.2f);
		Assert.Equal("scene03_mainUI", Host.sceneName);
		// The level-complete screen goes back to the menu on a key press alone.
		Play.Load("scene05_levelComplete");
		Play.Key(KeyCode.A);
		Assert.Equal("scene03_mainUI", Host.sceneName);
	}

	[Fact]
	public void MenuShowsUnlockedMissionsAndDivesIntoTheChosenOne() {
		// A maxStage of 2 unlocks the pads up to missionPad2 only, as the next two asserts show.
		Play.Load("scene03_mainUI", maxStage: 2);
		Play.Run(2);
		Assert.NotNull(Play.Find("missionPad2"));
		Assert.Null(Play.Find("missionPad3"));
		Play.Near(0, Play.Find("missionPad2").transform.position.z);
		// Tapping a pad shows only that mission's panel and slides menuPanel to y 0 with a select
		// sound.
		Play.Tap("missionPad2");
		Assert.NotNull(Play.Find("mission2"));
		Assert.Null(Play.Find("mission1"));
		Play.Near(0, Play.Find("menuPanel").transform.position.y);
		Assert.True(Play.Printed("sound: mainMenuSelect"));
		// Cancel sends the panel back to y 10; diving into mission 1 then stores levelToPlay 1
		// before any scene change.
		Play.Tap("text_cancel");
		Play.Near(10, Play.Find("menuPanel").transform.position.y);
		Play.Tap("missionPad1");
		Play.Tap("text_dive");
		Assert.Equal(1, PlayerPrefs.GetInt("levelToPlay"));
		Assert.True(Play.Printed("sound: mainMenuDive"));
		// During the dive the camera moves forward in z. Within five more seconds the preloader
		// has run and loaded devScene_01 with level1.
		float z = Camera.main.transform.position.z;
		Play.Run(1);
		Assert.True(Camera.main.transform.position.z > z);
		Play.Run(5);
		Assert.Equal("devScene_01", Host.sceneName);
		Assert.True(Play.Printed("scene: scene06_preloader"));
		Assert.True(Play.Printed("Level To Load: level1"));
	}

	[Fact]
	public void LevelLoaderSetsTheLanesAndTheSequencerPlaysTheLevelFile() {
		// Mission 3's level file sets six lanes, so the pads run from InjectorPad0 to
		// InjectorPad5, and a twist of 30.
		gameCtrl game = Play.Mission(3);
		Assert.Equal(6, game.numInjectorPads);
		Assert.Equal(30, game.pathwayTwistAmt);
		Assert.NotNull(Play.Find("InjectorPad5"));
		Assert.Null(Play.Find("InjectorPad6"));
		Assert.Equal(30, Host.ActiveObjects.Count(g => g.name.StartsWith("passiveObject_")));
		Assert.True(Play.Printed("Total Records: 10"));
		// At 3.1 seconds the first two text lines show, and the only virus out is a bit shifter on
		// lane 1.
		Play.Run(3.1f);
		Assert.Equal("STAGE 3" + System.Environment.NewLine + "The pathway speeds up", Play.Get<TextMesh>("displayText").text);
		enemyUnitCTRL virus = Play.Active<enemyUnitCTRL>().Single();
		Assert.Equal(virusUnits.VF_bitShifter, virus.virusType);
		Assert.Equal(1, virus.GetComponent<unitMovementScript>().padId);
		// a second setup, with other lanes, looks up its own pads
		game.numInjectorPads = 8;
		// hitPlayer must place its one effect at the InjectorPad5 that this second setup found,
		// not at one kept from the first setup.
		game.setupGame();
		Play.Step();
		Assert.Equal(Play.Find("InjectorPad5").transform.position, Play.Launched<fxReturnToPool>(() => game.hitPlayer(5, virus.virusType)).transform.position);
	}

	[Fact]
	public void ChosenWeaponLaunchesFromAPadForItsEnergy() {
		gameCtrl game = Play.Mission(1);
		Play.Run(2);
		// After two seconds the energy is near 40, within 1.5.
		Play.Near(40, game.getCurrentNanoLevel(), 1.5f);
		Assert.Null(Play.Find("D_shield"));
		// Selecting a weapon swaps its button for the _selected copy and leaves the other buttons
		// in place.
		Play.Tap("C_Ldisassembler");
		Play.Run(2);
		Assert.Equal(playerUnits.C_Ldisassembler, game.getCurrentWeapon());
		Assert.NotNull(Play.Find("C_Ldisassembler_selected"));
		Assert.Null(Play.Find("C_Ldisassembler"));
		Assert.NotNull(Play.Find("A_absorber"));
		float energy = game.getCurrentNanoLevel();
		// The expected energy takes 30 off for the launch and adds back 20/30, one 1/30-second
		// frame of recharge at 20 per second, because Tap steps a frame after the launch.
		playerWeaponCTRL nano = Play.Launched<playerWeaponCTRL>(() => Play.Tap("InjectorPad1"));
		Play.Near(energy - 30 + 20 / 30f, game.getCurrentNanoLevel());
		Assert.Equal(1, nano.GetComponent<unitMovementScript>().padId);
		Assert.Equal(35, nano.getWeaponHP());
		// The launched weapon carries one child model per weapon type, and only the chosen one is
		// active.
		Assert.True(Play.Child(nano, "C_Ldisassembler").activeInHierarchy);
		Assert.False(Play.Child(nano, "B_disassembler").activeInHierarchy);
		// A number key launches on the pad of that number. By the third launch in a row the energy
		// no longer covers the cost, and noEnergy is played.
		Assert.Equal(2, Play.Launched<playerWeaponCTRL>(() => Play.Key(KeyCode.Alpha2)).GetComponent<unitMovementScript>().padId);
		Assert.False(Play.Printed("sound: noEnergy"));
		Play.Key(KeyCode.Alpha3);
		Assert.True(Play.Printed("sound: noEnergy"));
		// The gauge shows segment en_i only while i <= energy / 5. For example, 22 energy shows
		// en_0 to en_4.
		for (int i = 0; i < 20; i++) Assert.Equal(i <= game.getCurrentNanoLevel() / 5, Play.Find("en_" + i) != null);
		// Six seconds refill the energy to 100.
		Play.Run(6);
		Assert.Equal(100, game.getCurrentNanoLevel());
		game.currentHP = 120;
		// With currentHP set to 120, the same weapon launched on pad 0 is expected to carry 52.5
		// HP instead of the 35 seen above.
		Assert.Equal(52.5f, Play.Launched<playerWeaponCTRL>(() => Play.Key(KeyCode.Alpha0)).getWeaponHP());
		// While paused, the energy does not recharge.
		game.paused = true;
		float paused = game.getCurrentNanoLevel();
		Play.Run(1);
		Assert.Equal(paused, game.getCurrentNanoLevel());
	}

	[Fact]
	public void VirusReachingThePlayerCostsItsDamageUntilGameOver() {
		gameCtrl game = Play.Mission(1);
		// Key A launches a trojan. After one second its currentZ is near 19, and 3.3 seconds later
		// it has reached the player, leaving HP at 60, playing playerGetsHit and moving the shake
		// object off zero.
		unitMovementScript trojan = Play.Launched<unitMovementScript>(() => Play.Key(KeyCode.A));
		Play.Run(1);
		Play.Near(19, trojan.currentZ, 0.25f);
		Play.Run(3.3f);
		Assert.Equal(60, game.getCurrentHP());
		Assert.True(Play.Printed("sound: playerGetsHit"));
		Assert.NotEqual(Vector3.zero, Play.Find("cameraShakeCtrl").transform.position);
		// After key F and four more seconds, the game prints GAME OVER, pauses and raises
		// deathSequence to y 0. The game-over scene follows 3.2 seconds later.
		Play.Key(KeyCode.F);
		Play.Run(4);
		Assert.True(Play.Printed("GAME OVER!"));
		Assert.True(game.paused);
		Play.Near(0, Play.Find("deathSequence").transform.position.y);
		Play.Run(3.2f);
		Assert.Equal("scene08_gameOver", Host.sceneName);
	}

	[Fact]
	public void DisassemblerDamagesTheVirusOnItsLane() {
		Play.Mission(1);
		// The trojan starts at 20 HP, which is what the frame loop below waits on.
		enemyUnitCTRL trojan = Play.Launched<enemyUnitCTRL>(() => Play.Key(KeyCode.A));
		Play.Tap("B_disassembler");
		Play.Run(0.5f);
		Play.Key(KeyCode.Alpha0);
		// Up to 60 frames are stepped until the hit lands. The hit costs 10 HP, spends the weapon
		// and leaves one pooled effect that is gone again within 0.3 seconds.
		for (int frame = 0; frame < 60 && trojan.getVirusHP() == 20; frame++) Play.Step();
		Assert.Equal(10, trojan.getVirusHP());
		Assert.True(Play.Printed("sound: enemyTakeDamage"));
		// After the hit, the green channel of the trojan's glow colour is expected near 0.29.
		Play.Near(0.29f, Play.Child(Play.Child(trojan, "VB_trojanData").transform, "glow").renderer.material.GetColor("_GlowColor").g);
		Assert.Empty(Play.Active<playerWeaponCTRL>());
		Assert.Single(Play.Active<fxReturnToPool>());
		Play.Run(0.3f);
		Assert.Empty(Play.Active<fxReturnToPool>());
		// A second shot on lane 0 finishes the trojan within 45 frames.
		Play.Key(KeyCode.Alpha0);
		for (int frame = 0; frame < 45 && trojan.gameObject.activeInHierarchy; frame++) Play.Step();
		Assert.False(trojan.gameObject.activeInHierarchy);
		Assert.True(Play.Printed("sound: enemyDestroyed"));
	}

	[Fact]
	public void AbsorberCollectsPowerUpsOtherWeaponsDestroyThem() {
		gameCtrl game = Play.Mission(1);
		Play.Run(1);
		// HP power-ups go out on lanes 2 to 4. The absorber, which is selected at the start,
		// collects the one on lane 2 for +10HP, and a disassembler on lane 3 destroys that one,
		// leaving only lane 4's.
		for (int lane = 2; lane <= 4; lane++) game.launchPowerUP(powerUpType.HPUp, lane);
		Play.Key(KeyCode.Alpha2);
		Play.Tap("B_disassembler");
		Play.Run(0.5f);
		Play.Key(KeyCode.Alpha3);
		Play.Run(1.5f);
		Assert.Equal(90, game.getCurrentHP());
		Assert.Equal("+10HP!", Play.Active<messageTimer>().Single().GetComponent<TextMesh>().text);
		Assert.True(Play.Printed("sound: destroyPowerUp"));
		Assert.Equal(4, Play.Active<powerUpCTRL>().Single().GetComponent<unitMovementScript>().padId);
		Play.Run(2.2f);
		// 2.2 seconds later HP is expected at 65.
		Assert.Equal(65, game.getCurrentHP());
	}

	[Fact]
	public void DefeatedBossReleasesTheWaitAndTheMissionEnds() {
		gameCtrl game = Play.Mission(1);
		// 200 HP keeps the player alive until the boss, which mission 1 brings on within 16
		// seconds.
		game.currentHP = 200;
		Play.Run(16);
		bossHPCtrl boss = Play.Active<bossHPCtrl>().Single();
		Assert.Equal("boss1", boss.name);
		game.chooseUnitUIPressed(playerUnits.G_bitDrill);
		// For up to 900 frames, or until the scene changes, the bit drill is fired at the first
		// weakpoint's lane whenever the energy is at least 50. When bossHPCtrl.doDamage takes the
		// HP to zero it clears the sequencer's wait, and the sequence ends in the level-complete
		// scene.
		for (int frame = 0; frame < 900 && Host.sceneName == "devScene_01"; frame++) {
			bossWeakpoint target = Play.Active<bossWeakpoint>().FirstOrDefault();
			if (target != null && game.getCurrentNanoLevel() >= 50) game.injectorPadPressed(target.GetComponent<unitMovementScript>().padId);
			Play.Step();
		}
		Assert.True(boss.getBossHP() <= 0);
		Assert.Equal("scene05_levelComplete", Host.sceneName);
		Assert.True(Play.Printed("Sequence list complete!"));
	}

	[Fact]
	public void MissionCompleteSavesProgressAndUnlocksTheNextMission() {
		// Two frames after missionComplete on mission 2, maxStage is 3, lastLevelComplete is 2 and
		// the level-complete scene shows missionComplete2 only.
		Play.Mission(2).missionComplete();
		Play.Step();
		Play.Step();
		Assert.Equal(3, PlayerPrefs.GetInt("maxStage"));
		Assert.Equal(2, PlayerPrefs.GetInt("lastLevelComplete"));
		Assert.Equal("scene05_levelComplete", Host.sceneName);
		Assert.NotNull(Play.Find("missionComplete2"));
		Assert.Null(Play.Find("missionComplete1"));
		// tapToContinue appears within 3.5 seconds. A key then returns to the menu, where the pads
		// now reach missionPad3.
		Play.Run(3.5f);
		Assert.NotNull(Play.Find("tapToContinue"));
		Play.Key(KeyCode.B);
		Play.Run(1);
		Assert.NotNull(Play.Find("missionPad3"));
		Assert.Null(Play.Find("missionPad4"));
	}

	[Fact]
	public void HomeButtonPausesAndThePauseMenuSetsTheVolumes() {
		gameCtrl game = Play.Mission(1);
		Play.Run(10.5f);
		// One frame after the application pause, the game is paused with the pause menu at z -10.
		Host.ApplicationPause();
		Play.Step();
		Assert.True(game.paused);
		Play.Near(-10, Play.Find("pauseMenu").transform.position.z);
		// The sfx slider plays weaponChoice at the new volume and the bgm slider sets the bgm
		// source's volume. Both values are in prefs once the menu is closed.
		Play.Get<Slider>("sfxSlider").value = 0.3f;
		Assert.True(Play.Printed("sound: weaponChoice 0.3"));
		Play.Get<Slider>("bgmSlider").value = 0.6f;
		Play.Near(0.6f, Play.Get<AudioSource>("bgm").volume);
		Play.Tap("pauseClose");
		Assert.False(game.paused);
		Assert.Null(Play.Find("pauseMenu"));
		Play.Near(0.3f, PlayerPrefs.GetFloat("sfxVolume"));
		Play.Near(0.6f, PlayerPrefs.GetFloat("bgmVolume"));
		// The pause button pauses again and plays at the saved sfx volume of 0.3.
		Play.Tap("pauseButton");
		Assert.True(game.paused);
		Assert.True(Play.Printed("sound: pause 0.3"));
		// Quit returns to the menu. The one sfx clip object started by tapping missionPad0 is
		// inactive again after 1.6 seconds.
		Play.Tap("pauseQuit");
		Assert.Equal("scene03_mainUI", Host.sceneName);
		Play.Run(1);
		Play.Tap("missionPad0");
		GameObject sfx = Host.ActiveObjects.Single(g => g.name.StartsWith("sfxClip_"));
		Play.Run(1.6f);
		Assert.False(sfx.activeInHierarchy);
	}

	[Fact]
	public void GuideDeskPausesUntilTappedAndUpgradePointsAtTheNewWeapon() {
		// Mission 0 pauses by 2.2 seconds for the guide desk, which slides to y 0 with page 0 and
		// a finger. Tapping it unpauses the game and sends the desk to y 15.
		gameCtrl game = Play.Mission(0);
		Play.Run(2.2f);
		Assert.True(game.paused);
		Play.Run(1);
		Play.Near(0, Play.Find("guideDesk").transform.position.y);
		Assert.NotNull(Play.Find("guidePage0"));
		Assert.NotNull(Play.Find("guideFinger"));
		Play.Tap("guideDeskTouch");
		Play.Run(1);
		Assert.False(game.paused);
		Play.Near(15, Play.Find("guideDesk").transform.position.y);
		Assert.Null(Play.Find("guideDeskTouch"));
		Assert.Null(Play.Find("B_disassembler"));
		// 9.5 seconds later the disassembler button is unlocked and fingerPointer sits on its
		// finger_ marker.
		Play.Run(9.5f);
		Assert.NotNull(Play.Find("B_disassembler"));
		Assert.Equal(Play.Find("finger_B_disassembler").transform.position, Play.Find("fingerPointer").transform.position);
	}

	[Fact]
	public void WeaponPanelSideFollowsTheSettingAndPrefsCanBeReset() {
		Play.Load("scene06_preloader");
		// The setting is written after the first preloader frame, so the next frame puts the
		// weapon buttons on the left at x -13.
		PlayerPrefs.SetInt("unitsOnRight", 0);
		Play.Step();
		Assert.Equal(-13, Play.Find("weaponButtonsCatcher").transform.position.x);
		Assert.True(Play.Printed("touchPadPosCTRL: LEFT side"));
		// Adding deleteAllPlayerPrefs clears the prefs on the next frame, so the int reads back as
		// the default -1.
		new GameObject("reset").AddComponent<deleteAllPlayerPrefs>();
		Play.Step();
		Assert.Equal(-1, PlayerPrefs.GetInt("unitsOnRight", -1));
	}

	[Fact]
	public void AdBannerSizeFollowsTheScreen() {
		// The banner size follows Screen.dpi: 0 gives 168x28, 100 uses the full-size call, and 300
		// gives 216x35.
		Screen.dpi = 0;
		Play.Load("scene03_mainUI");
		Assert.True(Play.Printed("ad banner: YOUR_MOBFOX_AD_UNIT_ID TopLeft 168x28"));
		Screen.dpi = 100;
		Play.Load("scene03_mainUI");
		Assert.True(Play.Printed("ad banner: YOUR_MOBFOX_AD_UNIT_ID TopLeft full size"));
		Screen.dpi = 300;
		Play.Load("scene03_mainUI");
		Assert.True(Play.Printed("TopLeft 216x35"));
		Assert.True(Play.Printed("ad banner visible: True"));
	}

	[Fact]
	public void ScriptsMoveTurnFadeAndRecolourTheirObjects() {
		// After one second of the menu, the logo ring is near 303 degrees, the logo alpha is
		// between 0.6 and 1, and the dive text's red changes from frame to frame.
		Play.Load("scene03_mainUI");
		Play.Run(1);
		Play.Near(303, Play.Find("logoRing").transform.localRotation.eulerAngles.z, 2.5f);
		Assert.InRange(Play.Get<SpriteRenderer>("logo").color.a, 0.6f, 1);
		float red = Play.Get<TextMesh>("text_dive").color.r;
		Play.Step();
		Assert.NotEqual(red, Play.Get<TextMesh>("text_dive").color.r);
		// In mission 1, after 1.2 seconds, the pathway ring, tube0, the text, the gauge and the
		// pause button have each reached their expected place or angle.
		Play.Mission(1);
		Play.Run(1.2f);
		Play.Near(294, Play.Find("pathwayRing").transform.localRotation.eulerAngles.z, 2.5f);
		Play.Near(19, Play.Find("tube0").transform.localPosition.z, 0.3f);
		Play.Near(0, Play.Find("displayText").transform.position.z);
		Vector3 gauge = Play.Find("energyGauge").transform.position;
		Assert.Equal(0, gauge.x, 2);
		Assert.Equal(0, gauge.z, 2);
		Play.Near(10, Play.Find("pauseButton").transform.position.z);
		Play.Near(43, Play.Find("pauseButton").transform.rotation.eulerAngles.y, 1.5f);
		// Tapping the selected weapon sets its glow multiplier to 1, which fades below 0.1 within
		// a second.
		Play.Tap("A_absorber_selected");
		Assert.Equal(1, Play.Get<Renderer>("A_absorber_selected").material.GetFloat("_GlowMult"));
		Play.Run(1);
		Assert.InRange(Play.Get<Renderer>("A_absorber_selected").material.GetFloat("_GlowMult"), 0, 0.1f);
		// displayText is gone two seconds later.
		Play.Run(2);
		Assert.Null(Play.Find("displayText"));
	}
}
