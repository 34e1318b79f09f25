/*
 * Scripts runs through the hub's collections, statistics and achievements screens and checks the
 * output text and saved preferences. The last test calls AchievementsHandler directly on this
 * process's PlayerPrefs. To builds a script that opens the Booty hub and then the named button.
 */
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

namespace Tests
{
	// J16 the collections and the painting viewer, J17 the stats, J18 the challenges and achievements (part P6).
	public class CollectionsStatsTests
	{
		static readonly (string, object) Menu = ("CoppaAsked", 1);

		static string[] To(string button, params string[] then)
		{
			return new[] { "wait 3.5", "click bar_Booty", "wait 0.5", "click " + button, "wait 0.5" }.Concat(then).ToArray();
		}

		static (string, object)[] Owned(string painter, params int[] paintings)
		{
			// For example, Owned("Vangogh", 1, 2) gives ("Collection Vangogh 1 Owned", 1) and
			// ("Collection Vangogh 2 Owned", 1).
			return paintings.Select(p => ("Collection " + painter + " " + p + " Owned", (object)1)).ToArray();
		}

		[Fact]
		public void AFullSetSellsForItsPriceAndIsClearedAndAnEmptyOneCanNeitherBeViewedNorSold()
		{
			// Four Vangogh paintings make a full set. The 100 diamonds already in the wallet make
			// the 1000 from the sale show as 1 100.
			var run = new PlayerRun().Saved(Menu, ("Help Collections Displayed", 0), ("Number Of Diams", 100)).Saved(Owned("Vangogh", 1, 2, 3, 4));
			// Look and Sell are tried on the first, empty collection. After the swipe to Vangogh,
			// Sell is answered No, then Sell again and Yes.
			run.Play(To("Button_Collections", "click Button_Look", "wait 0.5", "click Button_Sell", "wait 0.5", "screen",
				"swipe left", "wait 1.5", "click Button_Sell", "wait 0.5", "click Button_No", "wait 0.5", "screen",
				"click Button_Sell", "wait 0.5", "screen", "click Button_Yes", "wait 0.5", "screen"));
			// The output before the swipe covers the empty collection: its View is gray and Sell
			// opens no popup.
			string empty = run.Output.Substring(0, run.Output.IndexOf("> swipe left"));
			Assert.Contains("scene Collections\n", empty);
			Assert.Contains("Label_Name: Ixmelix Collection", empty);
			Assert.Contains("Button_Look/Look_Gray/Label: View", empty);
			Assert.DoesNotContain("popupSell", empty);
			Assert.Contains("animation L_TurnLeft on UI Root/Camera/Panel_Collections/Painting_Current", run.Output);
			Assert.Contains("Point 2/Label_Full: Full", run.Output);
			Assert.Contains("popupSell/Label_PopupPrice: 1 000", run.Output);
			Assert.Contains("Button_Sell/Sell_Gray/Label: Sell", run.LastScreen());
			Assert.Contains("Wallet: 1 100", run.LastScreen());
			Assert.Equal("1100", run.Pref("Number Of Diams"));
			// A sale clears every painting of the set and records one sale and the diamonds it
			// earned.
			Assert.All(new[] { 1, 2, 3, 4 }, p => Assert.Equal("0", run.Pref("Collection Vangogh " + p + " Owned")));
			Assert.Equal("1", run.Pref("Collections Sold"));
			Assert.Equal("1000", run.Pref("Diamonds Earned Selling Collections"));
		}

		[Fact]
		public void AnUnfinishedSetCannotBeSoldButItsPaintingsCanBeViewedOneOwnedAfterAnother()
		{
			// Picasso paintings 1 and 3 owned: the point shows 2 owned, and Sell opens nothing
			// because the set is not full.
			var run = new PlayerRun().Saved(Menu, ("Help Collections Displayed", 0)).Saved(Owned("Picasso", 1, 3));
			run.Play(To("Button_Collections", "click Point 5", "wait 1.5", "click Button_Sell", "wait 0.5", "screen",
				"click Button_Look", "wait 0.5", "screen", "swipe left", "wait 1.5", "screen", "click Button_Back", "wait 0.5", "scene"));
			Assert.Contains("Point 5/Label_Owned: 2", run.Output);
			Assert.DoesNotContain("popupSell", run.Output);
			Assert.Contains("Panel_Picasso/Label_Painting: The Weeping Woman", run.Output);
			// The viewer opens only the chosen painter's panel.
			Assert.DoesNotContain("Panel_Vangogh", run.Output);
			string viewed = run.LastScreen();
			Assert.Contains("Panel_Picasso/Label_Painting: Les Demoiselles d'Avignon", viewed);
			Assert.Contains("Panel_Picasso/Painting 3/Big_Yellow", viewed);
			// Swiping goes to painting 3, the next one owned, shown big and yellow, while unowned
			// painting 2 stays small and gray.
			Assert.Contains("Panel_Picasso/Painting 2/Small_Gray", viewed);
			Assert.EndsWith("scene Collections", run.Output.Trim());
			Assert.Equal("1", run.Pref("Collection Picasso 1 Owned"));
		}

		[Fact]
		public void TheStatsPagesShowTheSavedFigures()
		{
			// Saved figures for the stats pages. A count on the vacuum bonus makes Vacuum the most
			// used bonus.
			var run = new PlayerRun().Saved(Menu, ("Help Statistics Displayed", 0), ("High Score Jail", 800), ("High Score Distance", 1234),
				("Collections Sold", 2), ("Total Gadget Cost", 700), ("Bonus Vaccum Used", 3));
			run.Play(To("Button_Stats", "screen", "click Point 4", "wait 2", "screen", "swipe right", "wait 2", "screen"));
			Assert.Contains("Content_Current/Figure 1: 2 years, 2 months, 8 days", run.Output);
			Assert.Contains("Content_Current/Figure 2: 1 234 m", run.Output);
			Assert.Contains("Content_Current/Name 2: Most used bonus", run.Output);
			Assert.Contains("Content_Current/Figure 2: Vacuum", run.Output);
			Assert.Contains("Content_Current/Figure 6: 700 diamonds", run.Output);
			Assert.Contains("Label_PageNum: 3", run.LastScreen());
			Assert.Contains("Content_Right/Figure 4: 2 Collections sold", run.LastScreen());
			Assert.DoesNotContain("[exception]", run.Output);
		}

		[Fact]
		public void AnAchievementIsUnlockedAndCountedOnceAndTheChallengesShowIt()
		{
			// 250 lifetime diamonds unlocks achievement 1, and mission 8 achieved twice gives the
			// missions count.
			var run = new PlayerRun().Saved(Menu, ("Help Challenges Displayed", 0), ("Total Score Diams", 250), ("Mission 8 Times Achieved", 2));
			run.Play(To("Button_Achievements", "screen", "click Point 4", "wait 2", "screen", "click Button_Back", "wait 0.5", "click Button_Achievements", "wait 0.5", "screen"));
			Assert.Contains("Label_Achievements: Achievements unlocked: 1", run.LastScreen());
			Assert.Contains("Label_Missions: 2 missions completed", run.LastScreen());
			Assert.Contains("Point 2 [Circle_Small_Yellow]", run.LastScreen());
			Assert.Contains("Point 3 [Circle_Small_Gray]", run.LastScreen());
			Assert.Contains("Content_Current/Row 1/Name: Diamond Hunter", run.Output);
			Assert.Contains("Content_Current/Row 1/Name: Pickpocket", run.Output);
			Assert.Contains("Content_Current/Row 1/Icon [Cup]", run.Output);
			// The analytics event appears exactly once, although the achievements screen is opened
			// twice.
			Assert.Single(Regex.Matches(run.Output, "flurry achievement1Complete"));
			Assert.Equal("1", run.Pref("Succes 1 Unlocked"));
			Assert.Equal("1", run.Pref("Number Of Succes Unlocked"));
		}

		[Fact]
		public void AchievementsUnlockOnTheirConditionsOnlyAndAllButTheNoAlarmOneStopAtSeventeen()
		{
			PlayerPrefs.DeleteAll();
			// 999 diamonds unlocks achievement 1 but not 10, and a helper count of 10 unlocks 13.
			PlayerPrefs.SetInt("Total Score Diams", 999);
			PlayerPrefs.SetInt("Succes 13 Helper", 10);
			AchievementsHandler.HandleAchievements();
			// A second call must not count the same unlocks again, so the total stays 2 rather
			// than 4.
			AchievementsHandler.HandleAchievements();
			Assert.Equal(new[] { 1, 0, 1 }, new[] { 1, 10, 13 }.Select(s => PlayerPrefs.GetInt("Succes " + s + " Unlocked")));
			Assert.Equal(2, PlayerPrefs.GetInt("Number Of Succes Unlocked"));

			// With the count forced to 17, HandleAchievements unlocks nothing, even with the 1000
			// diamonds achievement 10 needs.
			PlayerPrefs.SetInt("Number Of Succes Unlocked", 17);
			PlayerPrefs.SetInt("Total Score Diams", 1000);
			AchievementsHandler.HandleAchievements();
			Assert.Equal(0, PlayerPrefs.GetInt("Succes 10 Unlocked"));
			// Achievement 11 unlocks on 0 but not on 2, and it passes the cap. The count goes from
			// 17 to 18 once, although the handler is called twice.
			AchievementsHandler.HandleAchievement11(2);
			Assert.Equal(0, PlayerPrefs.GetInt("Succes 11 Unlocked"));
			AchievementsHandler.HandleAchievement11(0);
			AchievementsHandler.HandleAchievement11(0);
			Assert.Equal(18, PlayerPrefs.GetInt("Number Of Succes Unlocked"));
			// Above seventeen, the general handler still holds achievement 10 back.
			AchievementsHandler.HandleAchievements();
			Assert.Equal(0, PlayerPrefs.GetInt("Succes 10 Unlocked"));
		}
	}
}
