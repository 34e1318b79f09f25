/*
 * These tests check the pause menu, the mission banners and the continue prompt in two ways.
 * PauseMissionsTests start Player as a separate process through PlayerRun with saved values and
 * typed commands. They then cut its output at each "> screen" echo and read texts, sounds and
 * saved values from the pieces, in order. MissionRuleTests instead build the GamePlay scene in
 * this process and set MissionManager's static fields directly. Because those fields and
 * PlayerPrefs are shared, they run in the "In-process scenes" collection and reset PlayerPrefs to
 * a new temp file before each load.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityStandIn;
using Xunit;

namespace Tests
{
	// J23 the pause menu, J24 missions, J25 continue (part P9), through the GamePlay scene.
	public class PauseMissionsTests
	{
		/// <summary>
		/// These are the saved values that every process run here starts from. Caught adds the
		/// three flags that the later seed-104 tests need.
		/// </summary>
		static readonly (string, object)[] Run = { ("CoppaAsked", 1), ("GamePlay Tips Displayed", 0) };
		// Seed 104 with the tutorial missions done: Early Arrest (caught within 100 m), Escape Artist and
		// Perfectionist; with no taps the thief is caught at 81 m, about 12 s after the menu.
		static readonly (string, object)[] Caught = Run.Concat(new (string, object)[] { ("Mission19", 1), ("Mission20", 1), ("Mission21", 1) }).ToArray();

		/// <summary>
		/// Reads the first "Distance: N" counter in a screen dump, so only pass screens that show
		/// it.
		/// </summary>
		static int Distance(string screen) { return int.Parse(Regex.Match(screen, @"Distance: (\d+)").Groups[1].Value); }

		[Fact]
		public void ThePauseButtonStopsTheRunAndShowsTheMissionsAndBackResumesItThenRestartAndMainMenu()
		{
			var run = new PlayerRun().Saved(Run);
			run.Play("wait 3.5", "click Sprite (ThiefHim)", "wait 4", "tap 910 590", "wait 1", "tap", "wait 1", "screen",
				"click Pause Button", "wait 0.3", "screen", "wait 2", "click Missions", "wait 0.5", "screen",
				"key escape", "wait 0.3", "click Back", "wait 0.5", "tap", "wait 1", "screen",
				"key escape", "wait 0.3", "click Restart", "wait 3", "screen", "key escape", "wait 0.3", "click Menu", "wait 1", "scene");
			// Skip(1) drops the start-up text, so screens[k] is what followed the (k+1)th screen
			// command, up to the next one. Here 0 is after the jumps, 1 is paused, 2 is the
			// missions list, 3 is resumed and 4 is after Restart.
			string[] screens = run.Output.Split("> screen").Skip(1).ToArray();
			Assert.Single(Regex.Matches(screens[0], "RunJump")); // the tap on the pause button hits it: the next tap is no jump
			Assert.Contains("Pause/[Pause]LabelNb: Take a break!", screens[1]);
			Assert.Single(Regex.Matches(screens[1], "sound Pause_Button"));
			Assert.DoesNotContain("Pause Button [", screens[1]);
			Assert.Matches("LookMissions/Mission 1/MissionName: Perfect Start(.|\n)*Mission 2/MissionName: First Loot(.|\n)*Mission 3/NotPass/StillNum: 05", screens[2]);
			// The 2.5 s spent in the pause and missions menus add no distance, so the run is
			// frozen while paused.
			Assert.Equal(Distance(screens[1]), Distance(screens[2]));
			// After Back and a tap, one second of play must add more than 5 to the distance, which
			// proves the run has resumed.
			Assert.True(Distance(screens[3]) > Distance(screens[2]) + 5);
			Assert.Contains("RunJump", screens[3]);
			Assert.DoesNotContain("Pause/Background", screens[3]);
			// Restart begins a new run, so the counter starts again near zero.
			Assert.True(Distance(screens[4]) < 10);
			Assert.EndsWith("scene Menu\n", run.Output);
		}

		[Fact]
		public void MusicAndSoundOffInThePauseOptionsAreSavedAndTheCreditsShow()
		{
			var run = new PlayerRun().Saved(Run);
			run.Play("wait 3.5", "click Sprite (ThiefHim)", "wait 3", "key escape", "wait 0.3", "click Options", "wait 0.5", "screen",
				"click musicOn", "click soundOn", "click OK", "wait 0.6", "click Options", "wait 0.5", "click Credits", "wait 0.5", "screen",
				"key escape", "wait 0.3", "key escape", "wait 0.3", "key escape", "wait 1", "key escape", "wait 0.3", "screen");
			string[] screens = run.Output.Split("> screen").Skip(1).ToArray();
			// The option shows On before the clicks, so the saved 0 values checked below come from
			// those two clicks.
			Assert.Contains("[Options]Text/musicOn: On", screens[0]);
			Assert.Contains("playing gameplay_music", screens[0]);
			// Pref reads the prefs file after the process has exited, so this checks what the game
			// saved, not what it showed.
			Assert.Equal("0", run.Pref("Options Music"));
			Assert.Equal("0", run.Pref("Options Sound"));
			Assert.Contains("[Credits]Menu/Label robbers: ROBBERS", screens[1]);
			Assert.DoesNotContain("gameplay_music", screens[1]);
			Assert.Contains("Pause/[Pause]LabelPause: Pause", screens[2]);
			// With sound off, going back to the pause menu must print no Pause_Button sound.
			Assert.DoesNotContain("Pause_Button", screens[2]);
		}

		[Fact]
		public void TheMissionsAreShownInTurnAndOneDoneIsRecordedWhenThePlayerDeclinesToContinueThenScore()
		{
			// Saved appends to the prefs file, so chaining it adds one smoke gadget on top of the
			// Caught values.
			var run = new PlayerRun().Saved(Caught).Saved(("Gadget Smoke Number", 1));
			run.Env["UNITY_RANDOM_SEED"] = "104";
			// The three screens at about 3 s, 7 s and 13 s into the run catch the first banner,
			// the second banner and the continue prompt after the catch.
			run.Play("wait 3.5", "click Sprite (ThiefHim)", "wait 3", "screen", "wait 4", "screen", "wait 6", "screen",
				"click Continue No", "wait 1", "screen", "click Go Score", "wait 1");
			string[] screens = run.Output.Split("> screen").Skip(1).ToArray();
			Assert.Contains("Mission/MissionName: Early Arrest", screens[0]);
			Assert.Matches("MissionName: Escape Artist(.|\n)*Still: Still(.|\n)*StillNum: 05(.|\n)*Left: left", screens[1]);
			Assert.Contains("Continue/Title: Continue?", screens[2]);
			// The prompt offers the single saved smoke gadget.
			Assert.Contains("Continue/Number: 1", screens[2]);
			Assert.Contains("DisplayScoreMenu/Go Score", screens[3]);
			Assert.DoesNotContain("Continue/", screens[3]);
			Assert.Contains("scene Score loaded", run.Output);
			Assert.Equal("1", run.Pref("Mission 2 Times Achieved"));
			Assert.Equal("1", run.Pref("Number Of Mission Completed"));
			// Declining keeps the gadget, so its count stays at 1.
			Assert.Equal("1", run.Pref("Gadget Smoke Number"));
		}

		[Fact]
		public void ASmokeGadgetLetsTheRunGoOnAndWithNoneLeftTheNextCatchEndsIt()
		{
			var run = new PlayerRun().Saved(Caught).Saved(("Gadget Smoke Number", 1));
			run.Env["UNITY_RANDOM_SEED"] = "104";
			run.Play("wait 3.5", "click Sprite (ThiefHim)", "wait 13", "screen", "click Continue Yes", "wait 2", "screen",
				"wait 2", "screen", "wait 12", "screen");
			string[] screens = run.Output.Split("> screen").Skip(1).ToArray();
			Assert.Contains("Continue/Continue Yes", screens[0]);
			// Yes spends the gadget: the count drops from 1 to 0, and Used records it.
			Assert.Equal("0", run.Pref("Gadget Smoke Number"));
			Assert.Equal("1", run.Pref("Gadget Smoke Used"));
			Assert.Contains("Thief_Him_0_Run_Animation", screens[1]);
			Assert.True(Distance(screens[1]) > Distance(screens[0]) + 10);
			// No gadget is left, so the second catch goes straight to the score menu with no
			// prompt.
			Assert.All(screens.Skip(1), s => Assert.DoesNotContain("Continue/", s));
			Assert.Contains("DisplayScoreMenu/Go Score", screens[3]);
		}
	}

	// The rules the missions rest on, in the GamePlay scene built in this process.
	[Collection("In-process scenes")]
	public class MissionRuleTests
	{
		/// <summary>
		/// Turning off MyLayerGeneration stops new patterns from being laid, and the 2.2 s run lets
		/// the scene start before the tests set mission state by hand.
		/// </summary>
		static MissionManager Load()
		{
			Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", Path.GetTempFileName());
			PlayerPrefs.DeleteAll();
			PlayerPrefs.SetInt("GamePlay Tips Displayed", 0);
			Engine.SceneBuilder = Player.Scenes.Build;
			Engine.LoadNow("GamePlay");
			Camera.main.GetComponent<MyLayerGeneration>().enabled = false;
			Engine.Run(2.2f);
			return Camera.main.GetComponent<MissionManager>();
		}

		// A run's missions, as a new MissionManager gives them.
		static int[] Assigned()
		{
			// AssignMission writes the static MissionIndex. The throwaway object is destroyed, and
			// the array is cloned so that the next call cannot change the result.
			var go = new GameObject("Missions");
			go.AddComponent<MissionManager>().AssignMission();
			UnityEngine.Object.DestroyImmediate(go);
			return (int[])MissionManager.MissionIndex.Clone();
		}

		[Fact]
		public void TheTutorialMissionsComeFirstThenThreeDifferentOnesTheHeroCanDo()
		{
			Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", Path.GetTempFileName());
			PlayerPrefs.DeleteAll();
			// With no saved values, the three tutorial missions 18, 19 and 20 are given.
			Assert.Equal(new[] { 18, 19, 20 }, Assigned());
			// The key "Mission20" marks index 19 as done, so slot 1 draws a regular mission below
			// 18 while slots 0 and 2 stay.
			PlayerPrefs.SetInt("Mission20", 1);
			int[] one = Assigned();
			Assert.True(one[0] == 18 && one[1] < 18 && one[2] == 20);
			PlayerPrefs.SetInt("Mission19", 1);
			PlayerPrefs.SetInt("Mission21", 1);
			foreach (int hero in new[] { 0, 1 })
			{
				PlayerPrefs.SetInt("Hero Selected", hero);
				// The 40 draws for each hero check that the three missions differ and that hero 1
				// never gets 10 and hero 0 never gets 15.
				for (int i = 0; i < 40; i++)
				{
					int[] three = Assigned();
					Assert.Equal(3, three.Distinct().Count());
					Assert.DoesNotContain(hero == 1 ? 10 : 15, three);
				}
			}
		}

		[Fact]
		public void RemindersTellWhatIsLeftOfEachMissionAndADoneTutorialMissionIsKeptApart()
		{
			MissionManager missions = Load();
			// Stopping the coroutines and clearing BOOL leaves the banner to show only the
			// missions set below.
			missions.StopAllCoroutines();
			MissionManager.BOOL = false;
			MissionManager.MissionIndex[0] = 0; // Diamond Hunter, 50 diamonds, beside First Loot, 20 diamonds
			StartLocal banner = missions.DisplayMissionMenu.GetComponent<StartLocal>();
			GameManager.diamondNumber = 10;
			Engine.Run(2f);
			Assert.Equal("Diamond Hunter", banner.MissionNamelabel.text);
			// The banner shows what is left: 50 − 10 = 40 diamonds for Diamond Hunter, then 20 −
			// 10 = 10 for First Loot, 4 s later.
			Assert.Equal("40", banner.StillNum.text);
			Engine.Run(4f);
			Assert.Equal("First Loot", banner.MissionNamelabel.text);
			Assert.Equal("10", banner.StillNum.text);
			GameManager.diamondNumber = 20;
			Engine.Run(10f);
			Assert.Equal("Mission complete!", banner.MissionDislabel.text);
			// Reaching 20 diamonds completes only slot 1, and its tutorial key Mission20 is saved
			// at once.
			Assert.Equal(new[] { false, true, false }, MissionManager.IsPassMission);
			Assert.Equal(1, PlayerPrefs.GetInt("Mission20"));
			GameManager.finishGame = true;
			missions.HandleMission();
			// HandleMission at the end of the run does not count the finished tutorial mission
			// among completed missions.
			Assert.Equal(0, PlayerPrefs.GetInt("Number Of Mission Completed"));
		}
	}
}
