/*
 * These tests check the running game: the tips, scrolling and distance, the jump, obstacles and
 * the guard, collision counters, difficulty, dogs, statues and platforms. RunTests and
 * CollisionTests start Player as a separate process through PlayerRun with a fixed random seed and
 * read its screen dumps and saved prefs. RunRuleTests build the GamePlay scene in this process
 * through Load, with pattern generation off, and drive it with Engine.Run, InputQueue frames and
 * patterns laid by PickupRuleTests.Lay. Because they share static GameManager, CharacterManager
 * and GuardManager state, they run one at a time in the "In-process scenes" collection.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityStandIn;
using Xunit;

namespace Tests
{
	// J19 a run, J20 the jump, J21 obstacles and the guard (part P7), through the GamePlay scene.
	public class RunTests
	{
		[Fact]
		public void ARunShowsTheTipsOnceThenScrollsTheLevelAndCountsTheDistance()
		{
			var run = new PlayerRun().Saved(("CoppaAsked", 1));
			// The tips are not saved as shown yet, so they appear at the start. Clicking them lets
			// the run go on, and the value is saved as 0.
			run.Play("wait 3.5", "click Sprite (ThiefHim)", "wait 2.5", "screen", "click GamePlayTips", "wait 4", "screen");
			Assert.Contains("GamePlayTips [GamePlay-Tips]", run.Output);
			string screen = run.LastScreen();
			Assert.DoesNotContain("GamePlayTips", screen);
			Assert.True(int.Parse(Regex.Match(screen, @"Distance: (\d+)").Groups[1].Value) > 20);
			Assert.Contains("Museum", screen);
			string laid = Regex.Match(screen, @"Level/(\w+)\(Clone\)").Groups[1].Value;
			// The laid pattern's name must be a field of GamePatternsVeryEasy, found either with a
			// trailing underscore or without one. GetField returns null when there is no such
			// field, so ?? tries the second form.
			Assert.NotNull(typeof(GamePatternsVeryEasy).GetField(laid + "_") ?? typeof(GamePatternsVeryEasy).GetField(laid));
			Assert.Contains("Speed Value: 0.6", screen);
			Assert.Equal("0", run.Pref("GamePlay Tips Displayed"));
		}

		[Fact]
		public void ATapLiftsTheThiefAndHeLandsAndSheJumpsTwiceWithTheSkill()
		{
			var him = new PlayerRun().Saved(("CoppaAsked", 1), ("GamePlay Tips Displayed", 0));
			him.Play("wait 3.5", "click Sprite (ThiefHim)", "wait 3", "screen", "tap", "wait 0.15", "tap", "wait 0.8", "screen");
			string jump = him.LastScreen();
			Assert.Matches("RunJump_Animation(.|\n)*HERO_LAND(.|\n)*HitGround_Animation(.|\n)*Run_Animation on Thief", jump);
			// Two taps 0.15 s apart give him only one jump.
			Assert.Single(Regex.Matches(jump, "RunJump"));
			var her = new PlayerRun().Saved(("CoppaAsked", 1), ("GamePlay Tips Displayed", 0), ("Skill Superjump Unlocked", 1));
			her.Play("wait 3.5", "click Sprite (ThiefHer)", "wait 3", "screen", "tap", "wait 0.15", "tap", "wait 0.8", "screen");
			// With Superjump unlocked, the same two taps make her jump twice.
			Assert.Equal(2, Regex.Matches(her.LastScreen(), "Thief_Her_0_RunJump").Count);
		}

		[Fact]
		public void WithNoTapsAnObstacleStopsHimAndTheGuardCatchesHim()
		{
			var run = new PlayerRun().Saved(("CoppaAsked", 1), ("GamePlay Tips Displayed", 0), ("Diamonds Spent", 500), ("Total Score Jail", 1000));
			run.Env["UNITY_RANDOM_SEED"] = "3";
			run.Play("wait 3.5", "click Sprite (ThiefHim)", "wait 12", "screen");
			string screen = run.LastScreen();
			// With seed 3 and no taps, a robot ball stops him and the alarm goes off. The guard
			// then runs in, catches him on the ground and the game-over jingle plays.
			Assert.Matches("Robot Ball(.|\n)*PROPS_ALARME(.|\n)*Guard_Run_Animation(.|\n)*HERO_HURTWOOD(.|\n)*CaughtOnTheGround(.|\n)*gameover_jingle", screen);
			Assert.Contains("DisplayScoreMenu/Background", screen);
			Assert.DoesNotContain("Distance:", screen);
			Assert.Equal("2", run.Pref("Number Of Alarm Activated"));
			Assert.Equal("500", run.Pref("Diamonds Spent"));
			// The jail total grows past its saved 1000, while the spent diamonds stay at 500.
			Assert.True(int.Parse(run.Pref("Total Score Jail")) > 1000);
			Assert.Equal(run.Pref("Outfit M Robber Time"), run.Pref("Time With Him"));
		}
	}

	// A long run of seed 9 (Cleaner Trouble drawn): a tap every 1.2 s, and a smoke bomb at each
	// catch, far enough for the dogs of the hard patterns (1 500 m).
	public class CollisionTests
	{
		[Fact]
		public void BitesBrokenStatuesAndCatchesAreCountedAndStepsOnTheCleanerCountDownItsMission()
		{
			var run = new PlayerRun().Saved(("CoppaAsked", 1), ("GamePlay Tips Displayed", 0), ("Gadget Smoke Number", 200), ("Mission19", 1), ("Mission20", 1), ("Mission21", 1));
			run.Env["UNITY_RANDOM_SEED"] = "9";
			var commands = new List<string> { "wait 3.5", "click Sprite (ThiefHim)", "wait 3" };
			// Each of the 125 rounds takes 1.2 s, about 150 s in all. With 200 smoke gadgets
			// saved, every catch can be answered with Continue Yes.
			for (int i = 0; i < 125; i++) commands.AddRange(new[] { "tap", "wait 0.6", "click Continue Yes", "wait 0.6", "screen" });
			run.Play(commands.ToArray());
			Assert.Matches("MissionName: Cleaner Trouble\n.*\n.*Still: Still\n.*StillNum: 02", run.Output);
			foreach (var (key, sound) in new[] { ("Times Bitten By Dogs", "ROBOTDOG_BITE"), ("Number Of Broken Statues", "PROPS_CHESTBROKEN"), ("Times Caught By Guards", "GUARD_CATCH") })
			{
				// Each counter saved must equal the number of times its sound was heard on the
				// thief over the whole run.
				int heard = Regex.Matches(run.Output, "sound " + sound + " on Thief").Count;
				Assert.True(heard > 0, sound);
				Assert.Equal(heard.ToString(), run.Pref(key));
			}
		}
	}

	// The rules the run rests on, in the GamePlay scene built in this process (one at a time).
	[Collection("In-process scenes")]
	public class RunRuleTests
	{
		static GameManager Load()
		{
			Engine.Output = null;
			Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", Path.GetTempFileName());
			// Unlike the other loads, this one does not clear PlayerPrefs. It only points them at
			// a new temp file and marks the tips as shown.
			PlayerPrefs.SetInt("GamePlay Tips Displayed", 0);
			Engine.SceneBuilder = Player.Scenes.Build;
			Engine.LoadNow("GamePlay");
			Camera.main.GetComponent<MyLayerGeneration>().enabled = false;
			Engine.Run(2.2f);
			return GameManager.main;
		}

		[Fact]
		public void TheDifficultyAndTheSpeedRiseWithTheDistance()
		{
			GameManager game = Load();
			Assert.Equal(DifficultyLevel.VeryEasy, GameManager.currentDifficultyLevel);
			// The level changes between 200 and 260 and between 700 and 760, and the speed goes
			// from 0.6 to 0.7 to 0.8.
			foreach (var (distance, level, speed) in new[] { (200f, DifficultyLevel.VeryEasy, 0.6f), (260f, DifficultyLevel.Easy, 0.7f), (700f, DifficultyLevel.Easy, 0.7f), (760f, DifficultyLevel.Normal, 0.8f) })
			{
				GameManager.distance = distance;
				game.updateDifficultyPerStep();
				Engine.Run(0.1f);
				Assert.Equal(level, GameManager.currentDifficultyLevel);
				Assert.Equal(speed, GameManager.levelSpeed, 3);
			}
			GameManager.currentDifficultyLevel = DifficultyLevel.Easy;
			GameManager.distance = 500;
			// Progressive difficulty at 500 on Easy puts both the speed and its rate at 0.75,
			// between Easy's 0.7 and Normal's 0.8.
			game.updateProgressiveDifficulty();
			Assert.Equal(0.75f, GameManager.levelSpeed, 3);
			Assert.Equal(0.75f, GameManager.levelSpeedRate, 3);
		}

		[Fact]
		public void TheGuardComesCloserWithEachAlarmAndSlipsBehindOnOil()
		{
			GameManager game = Load();
			Assert.False(game.guard.gameObject.activeSelf);
			GameManager.increaseAlarmLevel();
			Engine.Run(1.5f);
			Assert.True(game.guard.gameObject.activeSelf);
			// One alarm brings the guard in, 420 behind the camera.
			Assert.Equal(-420, GameManager.main.guard.transform.position.x - Camera.main.transform.position.x, 0);
			Assert.Equal(-300, CharacterManager.currentPositionInLevel, 0);
			GameManager.oilNumber = 1;
			Engine.Run(2f);
			// The oil bottle stops him: the alarm clears and he drops more than 480 behind.
			Assert.Equal(LevelID.None, GameManager.alarmLevel);
			Assert.True(GuardManager.blocked);
			Assert.True(game.guard.transform.position.x - Camera.main.transform.position.x < -480);
			GuardManager.blocked = false;
			GameManager.increaseAlarmLevel();
			GameManager.increaseAlarmLevel();
			Engine.Run(1.5f);
			// Two more alarms on top of the cleared one let him catch the thief, which ends the
			// game and counts one catch.
			Assert.True(GameManager.gameFinished);
			Assert.True(GuardManager.catchFlag);
			Assert.Equal(1, PlayerPrefs.GetInt("Times Caught By Guards"));
		}

		[Fact]
		public void ADogBitesTheThiefInItsWayAndBouncesHimOffItsBackAndAStatueBreaksWithoutStoppingHim()
		{
			GameManager game = Load();
			CharacterManager thief = game.thief;
			// The statue breaks without stopping him or raising the alarm.
			PickupRuleTests.Lay(game.eGamePatterns.ps_ch_0_di5_0, 200, 0);
			Engine.Run(0.5f);
			Assert.Equal(1, MissionManager.DestroyStatueNum);
			Assert.Equal(1, PlayerPrefs.GetInt("Number Of Broken Statues"));
			Assert.False(CharacterManager.blocked);
			Assert.Equal(LevelID.None, GameManager.alarmLevel);

			// The dog laid 200 ahead at ground height bites him and raises the alarm to Level1.
			PickupRuleTests.Lay(game.hGamePatterns.ps_do_0, 200, -300);
			Engine.Run(0.5f);
			Assert.Equal(1, MissionManager.BitByDogNum);
			Assert.Equal(1, PlayerPrefs.GetInt("Times Bitten By Dogs"));
			Assert.Equal(LevelID.Level1, GameManager.alarmLevel);

			Engine.Run(1f);
			InputQueue.Add(new FrameInput { down = true });
			InputQueue.Add(new FrameInput { up = true });
			Engine.Run(0.1f);
			while (thief.getVPosition() > -170 || CharacterManager.deltaMove.y >= 0) Engine.Run(0.02f);
			PickupRuleTests.Lay(game.hGamePatterns.ps_do_0, -30, -300);
			Engine.Run(0.1f);
			Assert.Equal(1, MissionManager.StepOnDogNum);
			Assert.Equal(1, MissionManager.BitByDogNum);
			// Landing on the dog counts a step, not a second bite, and sends him upward again.
			Assert.True(CharacterManager.deltaMove.y > 0);
		}

		// With the skill, a dog ahead has its sign at the screen's edge until it comes on screen, and again
		// each time its pattern is laid anew: one sign a dog.
		[Fact]
		public void TheSixthSenseSignsADogAheadEachTimeItIsLaid()
		{
			GameManager game = Load();
			// The skill is set after the scene loads, so the dog laid below is the one that shows
			// the sign.
			PlayerPrefs.SetInt("Skill Dogsens Unlocked", 1);
			Func<GameObject[]> signs = () => Engine.AllObjects().Where(o => o.name == "Dog Sense(Clone)").ToArray();
			GameObject pattern = PickupRuleTests.Lay(game.hGamePatterns.ps_do_0, 2000, -300);
			Engine.Run(0.1f);
			GameObject sign = signs().Single();
			Assert.True(sign.activeSelf);
			pattern.transform.position = new Vector3(Camera.main.transform.position.x, -300, 0);
			Engine.Run(0.1f);
			Assert.False(sign.activeSelf);
			pattern.SetActive(false);
			pattern.transform.position = new Vector3(Camera.main.transform.position.x + 2000, -300, 0);
			pattern.SetActive(true);
			Engine.Run(0.1f);
			// Laying the pattern again reuses the same sign object instead of adding a second one.
			Assert.Same(sign, signs().Single());
			Assert.True(sign.activeSelf);
		}

		[Fact]
		public void TheThiefLandsOnAPlatformAndFallsOffItsEnd()
		{
			GameManager game = Load();
			CharacterManager thief = game.thief;
			var platform = new GameObject("Platform");
			platform.transform.position = new Vector3(thief.transform.position.x + 245, -140, 0);
			// The 20-high box centred at −140 has its top at −140 + 10 = −130, the ground level
			// expected once he lands. It spans 400 from 45 to 445 ahead of him.
			platform.AddComponent<BoxCollider>().size = new Vector3(400, 20, 1000);
			platform.AddComponent<PlatformManager>();
			InputQueue.Add(new FrameInput { down = true });
			// A down press, five empty frames and an up press make a held tap long enough to reach
			// the platform.
			for (int i = 0; i < 5; i++) InputQueue.Add(new FrameInput());
			InputQueue.Add(new FrameInput { up = true });
			Engine.Run(0.6f);
			Assert.Equal(-130, GameManager.currentGroundLevel);
			Assert.Equal(-130, thief.getVPosition(), 0);
			Engine.Run(0.8f);
			// Running past the platform's end, he falls back to the floor at −280.
			Assert.Equal(-280, GameManager.currentGroundLevel);
			Assert.Equal(-280, thief.getVPosition(), 0);
		}
	}
}
