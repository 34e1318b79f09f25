/*
 * Plays a seeded GamePlay run to its end, then loads the Score scene and checks both its labels
 * and the PlayerPrefs it writes. The other tests load Score straight away, with the GameManager
 * and MissionManager statics set by hand. Tests in an xUnit collection never run in parallel with
 * each other, which matters here because the engine, those statics and the prefs all belong to the
 * whole process. xUnit makes a new instance for each test, so the constructor wipes the prefs and
 * Dispose destroys every root object.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityStandIn;
using Xunit;

namespace Tests
{
	// J27 the score screen (part P10) and J26 the promo over it: a run played to its end in this process,
	// then the Score scene it leads to, with what the run left (one at a time, with the other in-process scenes).
	[Collection("In-process scenes")]
	public class ScoreTests : IDisposable
	{
		/// <summary>
		/// Runs once, before any instance is made, and gives this process its own PLAYERPREFS_FILE
		/// path: a temp file name made unique by a Guid.
		/// </summary>
		static ScoreTests()
		{
			Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", Path.Combine(Path.GetTempPath(), "robbers-inprocess-" + Guid.NewGuid().ToString("N") + ".txt"));
		}

		public ScoreTests()
		{
			Engine.Output = null;
			PlayerPrefs.DeleteAll();
			PlayerPrefs.SetInt("GamePlay Tips Displayed", 0);
			Engine.SceneBuilder = Player.Scenes.Build;
		}

		/// <summary>
		/// ToArray takes a snapshot of the roots before any of them is destroyed, and
		/// MenuMusic.created is set back to false with them.
		/// </summary>
		public void Dispose()
		{
			foreach (GameObject go in Engine.Roots().ToArray()) UnityEngine.Object.DestroyImmediate(go);
			MenuMusic.created = false;
		}

		/// <summary>
		/// Resolves a path under UI Root/Camera/Panel_Score and returns the text of that object's
		/// UILabel.
		/// </summary>
		static string Text(string path) { return Player.Commands.Find("UI Root/Camera/Panel_Score/" + path).GetComponent<UILabel>().text; }

		[Fact]
		public void AFinishedRunBanksItsDiamondsWithTheMissionRewardAndTheBuyerSkillOnce()
		{
			PlayerPrefs.SetInt("Number Of Diams", 500);
			PlayerPrefs.SetInt("Total Score Diams", 190);
			PlayerPrefs.SetInt("High Score Distance", 1000);
			PlayerPrefs.SetInt("High Score Diams", 100);
			PlayerPrefs.SetInt("Skill Buyer 3 Unlocked", 1);
			// The fixed seed makes the run repeatable, so Run(12) is long enough for it to end, as
			// the next assert checks.
			UnityEngine.Random.seed = 3;
			Engine.LoadNow("GamePlay");
			Engine.Run(12);
			Assert.True(GameManager.gameFinished);
			float distance = GameManager.distance;
			// The diamond count is overwritten after the run, and mission index 1 is marked
			// passed, so Score banks exactly 20 diamonds and shows Mission 2 as done.
			GameManager.diamondNumber = 20;
			MissionManager.IsPassMission[1] = true;
			Engine.LoadNow("Score");
			Engine.Run(3);

			Assert.Equal("20", Text("Diamonds/Number"));
			Assert.Equal("" + distance, Text("Distance/Number"));
			Assert.Equal("Perfect Start", Text("Mission 1/Label_Name"));
			Assert.Equal("Not completed", Text("Mission 1/Label_NotCompleted"));
			Assert.Equal("+ 100", Text("Mission 2/Label_Reward"));
			// Wallet, total and best diamonds all move by 130: 500 goes to 630, 190 to 320, and
			// 130 beats the old best of 100. That 130 is the 20 run diamonds, the 100 reward for
			// Mission 2, and 10 more with Skill Buyer 3 unlocked. The distance best stays at 1000,
			// while the distance total starts from zero after DeleteAll.
			Assert.Equal(630, PlayerPrefs.GetInt("Number Of Diams"));
			Assert.Equal(320, PlayerPrefs.GetInt("Total Score Diams"));
			Assert.Equal(130, PlayerPrefs.GetInt("High Score Diams"));
			Assert.Equal(1000, PlayerPrefs.GetInt("High Score Distance"));
			Assert.Equal((int)distance, PlayerPrefs.GetInt("Total Score Distance"));
			Assert.Equal(1, PlayerPrefs.GetInt("Succes 1 Unlocked"));

			Player.Commands.Run("click Button_MainMenu");
			Engine.Run(1);
			Assert.Equal("Menu", Engine.LoadedLevel);
			// The wallet is still 630 after leaving for the menu, so the run was banked only once.
			Assert.Equal(630, PlayerPrefs.GetInt("Number Of Diams"));
		}

		[Fact]
		public void TheButtonsLeadToANewRunTheMenuAndTheBootyHub()
		{
			foreach (var (button, scene) in new[] { ("Button_Replay", "GamePlay"), ("Button_Menu", "Menu"), ("Button_MyBooty", "Booty") })
			{
				Engine.LoadNow("Score");
				Engine.Run(1);
				Player.Commands.Run("click " + button);
				Engine.Run(1);
				Assert.Equal(scene, Engine.LoadedLevel);
			}
			// Checked after all three trips: the static string the scenes leave behind.
			Assert.Equal("Help More Diamonds Displayed", OptionOutfits.str);
		}

		[Fact]
		public void ThePromoOverTheBankedRunOpensTheBootyHubOnYesAndClosesOnNo()
		{
			PlayerPrefs.SetInt("Number Of Diams", 500);
			GameManager.diamondNumber = 20;
			// A fresh array clears any mission flags left by an earlier test in this process. With
			// no Buyer skill saved, the bank is just 500 + 20 = 520.
			MissionManager.IsPassMission = new bool[3];
			Engine.LoadNow("Score");
			Engine.Run(2);
			Player.Commands.Run("click Yes");
			Engine.Run(1);
			Assert.Equal("Booty", Engine.LoadedLevel);
			Assert.Equal(520, PlayerPrefs.GetInt("Number Of Diams"));

			// Score is loaded a second time to reach the promo again, this time closing it with
			// No, which removes GamePlayPromo but keeps the Score scene.
			Engine.LoadNow("Score");
			Engine.Run(2);
			Player.Commands.Run("click No");
			Engine.Run(0.5f);
			Assert.Null(Player.Commands.Find("GamePlayPromo"));
			Assert.Equal("Score", Engine.LoadedLevel);
		}

		[Fact]
		public void TheCollectionsCompletedAreCountedAndTheSentenceMovesOverWithoutYears()
		{
			// Owning all four Vangogh pieces completes one collection. With score_year at 0 there
			// are no years to show, so Label_Not is gone and the Sentence's x is above 50.
			for (int n = 1; n <= 4; n++) PlayerPrefs.SetInt("Collection Vangogh " + n + " Owned", 1);
			GameManager.score_year = 0;
			Engine.LoadNow("Score");
			Engine.Run(2);
			Assert.Equal("1", Text("Collections/Label_Number"));
			Assert.Equal("Collections completed", Text("Collections/Label_Completed"));
			Assert.Null(Player.Commands.Find("UI Root/Camera/Panel_Score/Collections/Label_Not"));
			Assert.True(Player.Commands.Find("UI Root/Camera/Panel_Score/Sentence").transform.localPosition.x > 50);
		}
	}
}
