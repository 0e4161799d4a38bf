/*
 * Checks the rules that the features rest on, mostly one unit at a time. Most tests build Arena, a
 * freshly loaded mission 6 with its level file stopped, fast recharge and 100 HP, and then launch
 * units straight through gameCtrl. Clash puts one virus and then one weapon on lane 2 and lets two
 * seconds pass, and the first test's table checks each pairing's result. Further tests cover
 * bosses and weakpoints, the final shell, power-up outcomes, the sequencer's commands under a
 * comma-decimal culture, every mission reaching its boss, and touch kinds.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// the rules, branches and error paths that the features rest on
public class RuleTests {
	// mission 6's eight lanes with the sequencer held and the energy refilled at once
	static gameCtrl Arena() {
		gameCtrl game = Play.Mission(6);
		Play.Get<sequencer>("_main").enabled = false;
		game.nanoChargerRecyleRate = 10000;
		game.currentHP = 100;
		// One frame lets the new recharge rate fill the energy before the test launches anything.
		Play.Step();
		return game;
	}

	static (enemyUnitCTRL, playerWeaponCTRL) Clash(playerUnits weapon, virusUnits virus) {
		gameCtrl game = Arena();
		// The virus goes out before the weapon is chosen and fired on the same lane, so Launched
		// picks out each one alone.
		enemyUnitCTRL enemy = Play.Launched<enemyUnitCTRL>(() => game.launchEnemyUnit(2, virus));
		game.chooseUnitUIPressed(weapon);
		playerWeaponCTRL nano = Play.Launched<playerWeaponCTRL>(() => game.injectorPadPressed(2));
		Play.Run(2);
		return (enemy, nano);
	}

	static bool Gone(Component c) => !c.gameObject.activeInHierarchy;
	static int Count<T>() where T : Component => Play.Active<T>().Count;

	[Fact]
	public void EachWeaponMeetsEachVirusByTheCollisionRules() {
		// Each case gets a new Arena through Clash, so no units carry over. For example, the
		// disassembler takes a trojan from 20 to 10 HP and is spent, only the bolt zapper or bit
		// drill gets past the walls, and a bolt zapper on protected data leaves a good power-up.
		var cases = new List<(playerUnits, virusUnits, Action<enemyUnitCTRL, playerWeaponCTRL>)> {
			(playerUnits.B_disassembler, virusUnits.VB_trojanData, (e, p) => { Assert.Equal(10, e.getVirusHP()); Assert.True(Gone(p)); }),
			(playerUnits.B_disassembler, virusUnits.VK_drainBit, (e, p) => Assert.Equal(40, e.getVirusHP())),
			(playerUnits.C_Ldisassembler, virusUnits.VC_bullet, (e, p) => { Assert.True(Gone(e)); Assert.Equal(30, p.getWeaponHP()); Assert.True(Play.Printed("sound: clearBullet")); }),
			(playerUnits.B_disassembler, virusUnits.VE_codeAbsorber, (e, p) => { Assert.Equal(40, e.getVirusHP()); Assert.Equal(1, Count<neuralWhipBulletCtrl>()); }),
			(playerUnits.G_bitDrill, virusUnits.VE_codeAbsorber, (e, p) => { Assert.True(Gone(e)); Assert.Equal(70, p.getWeaponHP()); Assert.Equal(1, Count<neuralWhipBulletCtrl>()); }),
			(playerUnits.B_disassembler, virusUnits.VF_bitShifter, (e, p) => { Assert.Contains(p.GetComponent<unitMovementScript>().padId, new[] { 1, 3 }); Assert.True(Play.Printed("sound: teleport")); }),
			(playerUnits.G_bitDrill, virusUnits.VF_bitShifter, (e, p) => Assert.NotEqual(2, p.GetComponent<unitMovementScript>().padId)),
			(playerUnits.D_shield, virusUnits.VG_neuralWhip, (e, p) => { Assert.True(Gone(e)); Assert.True(Gone(p)); }),
			(playerUnits.B_disassembler, virusUnits.VG_neuralWhip, (e, p) => { Assert.Equal(80, e.getVirusHP()); Assert.True(Gone(p)); }),
			(playerUnits.B_disassembler, virusUnits.VH_wall, (e, p) => { Assert.False(Gone(e)); Assert.True(Play.Printed("sound: noDamageToEnemy")); }),
			(playerUnits.H_boltZapper, virusUnits.VH_wall, (e, p) => Assert.True(Gone(e))),
			(playerUnits.G_bitDrill, virusUnits.VP_movingWall, (e, p) => Assert.True(Gone(e))),
			(playerUnits.B_disassembler, virusUnits.VO_spikedOrb, (e, p) => Assert.Equal(95, e.getVirusHP())),
			(playerUnits.H_boltZapper, virusUnits.VO_spikedOrb, (e, p) => Assert.True(Gone(e))),
			(playerUnits.C_Ldisassembler, virusUnits.VL_megaDrainBit, (e, p) => { Assert.Equal(50, e.getVirusHP()); Assert.True(Gone(p)); }),
			(playerUnits.G_bitDrill, virusUnits.VB_trojanData, (e, p) => { Assert.True(Gone(e)); Assert.Equal(100, p.getWeaponHP()); }),
			(playerUnits.G_bitDrill, virusUnits.VM_DrillTrain, (e, p) => { Assert.Equal(80, e.getVirusHP()); Assert.True(Gone(p)); }),
			(playerUnits.A_absorber, virusUnits.VB_trojanData, (e, p) => { Assert.Equal(20, e.getVirusHP()); Assert.True(Gone(p)); }),
			(playerUnits.H_boltZapper, virusUnits.VN_protectedData, (e, p) => Assert.Equal(powerUpType.PowerUpGood, Play.Active<powerUpCTRL>().Single().chosenPowerUp)),
		};
		foreach (var (weapon, virus, check) in cases) {
			var (enemy, nano) = Clash(weapon, virus);
			check(enemy, nano);
		}
	}

	[Fact]
	public void CruiserWingCannonWhipAndTrueFalseActOnTheirOwn() {
		// The side cruiser leaves the drill train damaged but not destroyed.
		var (drillTrain, _) = Clash(playerUnits.E_sideCruiser, virusUnits.VM_DrillTrain);
		Assert.InRange(drillTrain.getVirusHP(), 1, 79);
		gameCtrl game = Arena();
		// Within 2.1 seconds the remote cannon has fired a bullet down its own lane 3.
		enemyUnitCTRL cannon = Play.Launched<enemyUnitCTRL>(() => game.launchEnemyUnit(3, virusUnits.VI_remoteCannon));
		Play.Run(2.1f);
		Assert.Contains(Play.Active<enemyUnitCTRL>(), e => e.virusType == virusUnits.VC_bullet && e.GetComponent<unitMovementScript>().padId == 3);
		// A neural whip has one whip bullet out after 1.6 seconds and three one second later.
		game.launchEnemyUnit(4, virusUnits.VG_neuralWhip);
		Play.Run(1.6f);
		Assert.Equal(1, Count<neuralWhipBulletCtrl>());
		Play.Run(1);
		Assert.Equal(3, Count<neuralWhipBulletCtrl>());
		enemyUnitCTRL coin = Play.Launched<enemyUnitCTRL>(() => game.launchEnemyUnit(5, virusUnits.VJ_trueFalse));
		Play.Step();
		// The spin is stopped so the coin's face stays fixed. Facing 0 degrees, it takes the 10
		// damage and drops from 50 to 40.
		coin.trueFalseTransform.GetComponent<rotateAlongY>().enabled = false;
		coin.trueFalseTransform.rotation = Quaternion.identity;
		coin.trueOrFalse(10);
		Assert.Equal(40, coin.getVirusHP());
		// Turned to 180 degrees, it takes no damage and instead fires 8 bullets and sounds the
		// alarm.
		coin.trueFalseTransform.rotation = Quaternion.Euler(0, 180, 0);
		int bullets = Play.Active<enemyUnitCTRL>().Count(e => e.virusType == virusUnits.VC_bullet);
		coin.trueOrFalse(10);
		Assert.Equal(bullets + 8, Play.Active<enemyUnitCTRL>().Count(e => e.virusType == virusUnits.VC_bullet));
		Assert.Equal(40, coin.getVirusHP());
		Assert.True(Play.Printed("sound: alarm"));
	}

	[Fact]
	public void GoodPowerUpGivesHPRechargeOrDamageAndTheIndicatorsShowIt() {
		gameCtrl game = Play.Mission(1);
		var seen = new HashSet<string>();
		// Good power-ups are drawn until all three outcomes have been seen, with at most 12 tries:
		// +50HP capped at 200, 20 more double recharge, or 10 more double damage. Each draw must
		// change only its own value.
		for (int i = 0; i < 12 && seen.Count < 3; i++) {
			float hp = game.getCurrentHP(), recharge = game.getDoubleRechargeCounter(), damage = game.getDoubleDamageCounter();
			string text = Play.Launched<messageTimer>(() => game.getPowerUp(powerUpType.PowerUpGood)).GetComponent<TextMesh>().text;
			seen.Add(text);
			Assert.Equal(text == "+50HP!" ? Math.Min(hp + 50, 200) : hp, game.getCurrentHP());
			Assert.Equal(text == "Double Recharge!" ? recharge + 20 : recharge, game.getDoubleRechargeCounter());
			Assert.Equal(text == "Double Damage!" ? damage + 10 : damage, game.getDoubleDamageCounter());
		}
		Assert.Equal(3, seen.Count);
		float energy = game.getCurrentNanoLevel();
		Play.Step();
		// With double recharge active, one frame adds 2 * 20 / 30 energy.
		Play.Near(energy + 2 * 20 / 30f, game.getCurrentNanoLevel());
		Assert.Equal(3, game.getPlayerDamageMult());
		Assert.NotNull(Play.Find("doubleDamage"));
		Assert.NotNull(Play.Find("doubleRecharge"));
		Assert.Null(Play.Find("quadDamage"));
	}

	[Fact]
	public void BossWeakpointsTakeDamageUpToTheirHPAndStrongpointsBlock() {
		gameCtrl game = Arena();
		// Boss 2 starts at 300 HP. Damage of 40 to the lane-0 weakpoint leaves 260 and its core
		// green at 110/150, so that weakpoint holds 150.
		game.launchBoss(2);
		Play.Step();
		bossHPCtrl boss = Play.Active<bossHPCtrl>().Single();
		bossWeakpoint first = Play.Active<bossWeakpoint>().First(w => w.GetComponent<unitMovementScript>().padId == 0);
		first.doDamage(40);
		Assert.Equal(260, boss.getBossHP());
		Play.Near(110 / 150f, first.core.renderer.material.GetColor("_GlowColor").g);
		// Damage of 1000 removes only the weakpoint's remaining 110, leaving 150, and spawns a
		// neural whip on its lane.
		first.doDamage(1000);
		Assert.Equal(150, boss.getBossHP());
		Assert.Equal(0, Play.Active<enemyUnitCTRL>().Single(e => e.virusType == virusUnits.VG_neuralWhip).GetComponent<unitMovementScript>().padId);
		Play.Step();
		Assert.True(Gone(first));
		// Lane 2 blocks with noDamageToEnemy. Lane 3 is a weakpoint and takes 35, from 150 to 115.
		game.chooseUnitUIPressed(playerUnits.C_Ldisassembler);
		game.injectorPadPressed(2);
		Play.Run(1.5f);
		Assert.Equal(150, boss.getBossHP());
		Assert.True(Play.Printed("sound: noDamageToEnemy"));
		game.injectorPadPressed(3);
		Play.Run(1.5f);
		Assert.Equal(115, boss.getBossHP());
	}

	[Fact]
	public void WeakpointsSelfDestructAsTheirBossDoes() {
		var spawns = new[] { virusUnits.VG_neuralWhip, virusUnits.VG_neuralWhip, virusUnits.VM_DrillTrain, virusUnits.VJ_trueFalse, virusUnits.VJ_trueFalse };
		// For boss ids 2 to 6, breaking the first weakpoint spawns spawns[id - 2], and from id 4
		// up one whip bullet is also out.
		for (int id = 2; id <= 6; id++) {
			gameCtrl game = Arena();
			game.launchBoss(id);
			Play.Step();
			Play.Active<bossWeakpoint>().First().doDamage(1000);
			Assert.Contains(Play.Active<enemyUnitCTRL>(), e => e.virusType == spawns[id - 2]);
			Assert.Equal(id >= 4 ? 1 : 0, Count<neuralWhipBulletCtrl>());
		}
		// Breaking all of boss 6's weakpoints takes its HP to exactly 0, and two frames later its
		// attacks object is gone.
		foreach (bossWeakpoint weakpoint in Play.Active<bossWeakpoint>()) weakpoint.doDamage(1000);
		Assert.Equal(0, Play.Active<bossHPCtrl>().Single().getBossHP());
		Play.Step();
		Play.Step();
		Assert.Null(Play.Find("attacks"));
	}

	[Fact]
	public void FinalShellBreaksOnlyToTheBoltZapperAndMissionSixNeedsBothWaits() {
		gameCtrl game = Play.Mission(6);
		game.currentHP = 1000;
		// Mission 6 runs until finalShell appears. Then the twist is removed so lanes stay put,
		// and all weakpoints are broken, yet the scene stays because the shell still holds the
		// mission.
		for (int frame = 0; frame < 600 && Play.Find("finalShell") == null; frame++) Play.Step();
		game.pathwayTwistAmt = 0;
		game.nanoChargerRecyleRate = 10000;
		Play.Run(0.2f);
		foreach (bossWeakpoint weakpoint in Play.Active<bossWeakpoint>()) weakpoint.doDamage(1000);
		Play.Run(6);
		Assert.Equal("devScene_01", Host.sceneName);
		GameObject shell = Play.Find("finalShell");
		// Turns the shell's angle, atan2(x, y) in degrees, into the nearest of eight 45-degree
		// lanes. The + 8 keeps negative angles valid: -45 degrees gives -1 + 8 = 7.
		int Lane() => (int)Math.Round(Math.Atan2(shell.transform.position.x, shell.transform.position.y) * 180 / Math.PI / 45 + 8) % 8;
		// a shell turned below zero launches on the lane it is over
		finalBossShellCtrl shellCtrl = shell.GetComponent<finalBossShellCtrl>();
		// The rotation is private, so it is set through reflection; at -10 degrees the bullet must
		// still launch on lane 0.
		typeof(finalBossShellCtrl).GetField("currentRotation", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(shellCtrl, -10f);
		MethodInfo launchBullet = typeof(finalBossShellCtrl).GetMethod("launchBullet", BindingFlags.NonPublic | BindingFlags.Instance);
		Assert.Equal(0, Play.Launched<enemyUnitCTRL>(() => launchBullet.Invoke(shellCtrl, null)).GetComponent<unitMovementScript>().padId);
		Play.Tap("B_disassembler");
		// For three seconds the disassembler is fired at the shell's lane every fifth frame with
		// HP held up, and it never counts a hit.
		for (int frame = 0; frame < 90; frame++) {
			game.currentHP = 1000;
			if (frame % 5 == 0) game.injectorPadPressed(Lane());
			Play.Step();
		}
		Assert.False(Play.Printed("BOSSHELL HIT!"));
		Play.Tap("H_boltZapper");
		bool deathAnimation = false;
		// The bolt zapper then breaks the shell in six counted hits. Its death animation falls,
		// and the level completes about a second later.
		for (int frame = 0; frame < 600 && shell.activeInHierarchy; frame++) {
			game.currentHP = 1000;
			if (frame % 5 == 0) game.injectorPadPressed(Lane());
			Play.Step();
			deathAnimation = Play.Find("finalShellDeath") != null;
		}
		Assert.Equal(6, Play.Log.Split("BOSSHELL HIT!").Length - 1);
		Assert.True(deathAnimation);
		float fall = Play.Find("finalShellDeath").transform.position.y;
		Play.Run(0.5f);
		Assert.True(Play.Find("finalShellDeath").transform.position.y < fall);
		Play.Run(0.6f);
		Assert.Equal("scene05_levelComplete", Host.sceneName);
	}

	[Fact]
	public void SequencerRunsEachCommandAndWarnsOfAnUnknownOne() {
		// Under German culture the level file's decimals must still parse, so the speeds below
		// come out as 1.5 and 7.5.
		CultureInfo.CurrentCulture = new CultureInfo("de-DE"); // a device with a comma decimal separator
		Play.Load("scene06_preloader", 6);
		Play.Get<levelLoaderCtrl>("_main").enabled = false;
		gameCtrl game = Play.Game;
		game.currentHP = 1000;
		game.setupGame();
		sequencer runner = Play.Get<sequencer>("_main");
		runner.levelFileToLoad = "levelTest";
		runner.startUpSequencer();
		Play.Step();
		// levelTest holds 9 records, including one unknown command, which only warns and does not
		// stop the run.
		Assert.True(Play.Printed("Total Records: 9"));
		Assert.True(Play.Printed("WARNING: Unknown command received!"));
		// Each wait of about one second lets the next command run: text with a five-second timer,
		// a whip on lane 2, a good power-up on lane 3, the speed, six weapon buttons with the
		// pointer, and then boss1.
		Play.Run(1.05f);
		Assert.Equal("ONE" + Environment.NewLine + "TWO", Play.Get<TextMesh>("displayText").text);
		Play.Near(4.9f, Play.Get<setInactiveOverTime>("displayText").counter, 0.1f);
		Play.Run(1.05f);
		Assert.Equal(2, Play.Active<enemyUnitCTRL>().Single(e => e.virusType == virusUnits.VG_neuralWhip).GetComponent<unitMovementScript>().padId);
		Play.Run(1.05f);
		Assert.Equal(3, Play.Active<powerUpCTRL>().Single(p => p.chosenPowerUp == powerUpType.PowerUpGood).GetComponent<unitMovementScript>().padId);
		Play.Run(1.05f);
		Assert.Equal(1.5f, game.pathwayMovementSpeed);
		Assert.Equal(7.5f, Play.Get<ambientTubesCtrl>("ambientTubes").moveSpeed);
		Play.Run(1.05f);
		Assert.Equal(6, Play.Get<weaponButton2Ctrl>("weaponButtonsCatcher").maxId);
		Assert.NotNull(Play.Find("fingerPointer"));
		Play.Run(1.05f);
		Assert.Equal("boss1", Play.Active<bossHPCtrl>().Single().name);
		Play.Run(3);
		Assert.Equal("devScene_01", Host.sceneName);
		// Breaking boss1 completes the level within 0.2 seconds, because the list has no commands
		// after it.
		foreach (bossWeakpoint weakpoint in Play.Active<bossWeakpoint>()) weakpoint.doDamage(1000);
		Play.Run(0.2f);
		Assert.Equal("scene05_levelComplete", Host.sceneName);
		Assert.True(Play.Printed("Sequence list complete!"));
	}

	[Fact]
	public void EveryMissionPlaysItsLevelFileToItsBoss() {
		for (int level = 0; level <= 6; level++) {
			gameCtrl game = Play.Mission(level);
			// Each mission gets up to 1800 frames, with HP held at 200 and the guide desk tapped
			// whenever it shows. Every unit must stay on a lane below that mission's entry in
			// mainData.padCounts.
			for (int frame = 0; frame < 1800 && Count<bossHPCtrl>() == 0; frame++) {
				game.currentHP = 200;
				Assert.All(Play.Active<unitMovementScript>(), u => Assert.InRange(u.padId, 0, mainData.padCounts[level] - 1));
				if (Play.Find("guideDeskTouch") != null) Play.Tap("guideDeskTouch");
				else Play.Step();
			}
			Assert.Equal("boss" + level, Play.Active<bossHPCtrl>().Single().name);
			Assert.DoesNotContain("Exception:", Play.Log);
			Assert.DoesNotContain("Unknown command", Play.Log);
		}
	}

	[Fact]
	public void TouchElementsActByTheirKind() {
		gameCtrl game = Play.Mission(2);
		Play.Run(1);
		UITouchCTRL pad = Play.Get<UITouchCTRL>("InjectorPad0");
		// With doNothing, a pad tap launches nothing; with missionComplete, it finishes mission 2
		// and saves it as the last completed level.
		pad.touchType = uiElements.doNothing;
		Play.Tap("InjectorPad0");
		Assert.Empty(Play.Active<playerWeaponCTRL>());
		pad.touchType = uiElements.missionComplete;
		Play.Tap("InjectorPad0");
		Assert.Equal("scene05_levelComplete", Host.sceneName);
		Assert.Equal(2, PlayerPrefs.GetInt("lastLevelComplete"));
		Play.Load("scene08_gameOver");
		// Retry goes to the preloader, which starts the game on the next frame. The menu button
		// goes to the menu, and the pause menu's restart goes back to the preloader.
		Play.Tap("retryButton");
		Assert.Equal("scene06_preloader", Host.sceneName);
		Play.Step();
		Assert.Equal("devScene_01", Host.sceneName);
		Play.Load("scene08_gameOver");
		Play.Tap("menuButton");
		Assert.Equal("scene03_mainUI", Host.sceneName);
		Play.Mission(1);
		Play.Tap("pauseButton");
		Play.Tap("pauseRestart");
		Assert.Equal("scene06_preloader", Host.sceneName);
	}

	[Fact]
	public void BossPartsAnimate() {
		gameCtrl game = Arena();
		game.launchBoss(2);
		// Boss 2's arrivingShell is near z 1 after 3.1 seconds and past 2 after 5.1 more, while
		// its ramp turns.
		Play.Run(3.1f);
		Play.Near(1, Play.Find("arrivingShell").transform.position.z, 0.05f);
		Assert.NotEqual(0, Play.Find("ramp").transform.localRotation.eulerAngles.z);
		Play.Run(5.1f);
		Assert.True(Play.Find("arrivingShell").transform.position.z > 2);
		Arena().launchBoss(1);
		Play.Run(0.5f);
		Assert.NotEqual(0, Play.Find("fins").transform.localRotation.eulerAngles.z);
		// For bosses 3 and 5, jawA opens to between 15 and 40 degrees about 0.55 seconds after a
		// weakpoint breaks.
		foreach (int id in new[] { 3, 5 }) {
			Arena().launchBoss(id);
			Play.Step();
			Play.Active<bossWeakpoint>().First().doDamage(1000);
			Play.Run(0.55f);
			Assert.InRange(Play.Find("jawA").transform.localRotation.eulerAngles.x, 15, 40);
		}
	}
}
