using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityStandIn;
using Xunit;

namespace Tests
{
	// J7 ads and offers, J8 Facebook and analytics, J15 more diamonds (part P5).
	public class DiamondsAdsTests
	{
		static PlayerRun Menu(params (string, object)[] saved) { return new PlayerRun().Saved(("CoppaAsked", 1)).Saved(saved); }

		[Fact]
		public void TheBannerAndInterstitialsAreAskedForOnlyForAFreeNotUnder13Player()
		{
			var run = Menu();
			run.Play("wait 1", "click bar_Options", "wait 0.5", "click Button Credits", "wait 0.5", "click Label Credits", "wait 0.2",
				"click Button Main Menu", "wait 1.2", "click Sprite (ThiefHer)", "wait 0.2");
			string[] visits = run.Output.Split("scene Menu loaded");
			Assert.Contains("BeldenixAndroidADActivity.showBanner", visits[1]);
			Assert.Contains("BeldenixAndroidADActivity.showInterstitial", visits[1]);
			Assert.Contains("BeldenixBurstlyActivity.showInterstitial", visits[2]);
			Assert.Contains("BeldenixAndroidADActivity.showBanner", visits[2]);
			Assert.Contains("hiddenBanner", visits[2].Substring(visits[2].IndexOf("click Sprite (ThiefHer)")));
			Assert.Single(run.Output.Split("Burstly Init").Skip(1));

			var child = Menu(("Under13", 1));
			child.Env["GMG_CONFIG"] = child.Env["FACEBOOK_CONFIG"] = "Yes";
			child.Play("wait 11", "screen", "click Sprite (ThiefHer)", "wait 0.2");
			Assert.DoesNotContain("Beldenix", child.Output);
			Assert.DoesNotContain("menuPanel/Diamonds", child.LastScreen());
			Assert.DoesNotContain("Button GMG", child.LastScreen());
			Assert.DoesNotContain("Facebook", child.LastScreen());
		}

		[Fact]
		public void TheDiamondsButtonOpensTheOfferWallAndTheCrossPromoFollowsItsRemoteFlag()
		{
			var run = Menu(("Number Of Diams", 40));
			run.Env["GMG_CONFIG"] = "Yes";
			run.Play("wait 1", "screen", "click Diamonds", "click Button GMG", "wait 10", "prefs");
			Assert.Contains("Diamonds/Label Free Diamonds: Free diamonds", run.LastScreen());
			Assert.Contains("BeldenixBurstlyActivity.showOfferWall", run.Output);
			Assert.Contains("BeldenixAndroidADActivity.showGMG", run.Output);
			Assert.Contains("BeldenixBurstlyActivity.validateOfferWallBalance", run.Output);
			Assert.Equal("40", run.Pref("Number Of Diams"));

			var off = Menu();
			off.Play("wait 0.5", "click Button GMG");
			Assert.Contains("no active object named Button GMG", off.Output);
		}

		[Fact]
		public void TheFacebookButtonPostsTheBestSentenceAndOpensThePageUnlessHiddenOrUnder13()
		{
			var run = Menu(("High Score Jail", 400));
			run.Env["FACEBOOK_CONFIG"] = "Yes";
			run.Play("wait 0.5", "click Facebook", "wait 0.2", "screen");
			Assert.Contains("facebook post I just got a sentence of 1 years, 1 months, 5 days in ROBBERS! Can you beat that?", run.Output);
			Assert.Contains("OpenURL https://www.facebook.com/", run.Output);
			Assert.Contains("heard: animation FacebookAnim on UI Root/Camera/menuPanel/Facebook", run.LastScreen());
			Assert.Contains("heard: sound click", run.LastScreen());

			foreach (var (flag, under13) in new[] { ("No", 0), ("Yes", 1) })
			{
				var hidden = Menu(("Under13", under13));
				hidden.Env["FACEBOOK_CONFIG"] = flag;
				hidden.Play("wait 0.5", "click Facebook");
				Assert.Contains("no active object named Facebook", hidden.Output);
			}
		}

		[Fact]
		public void AchievementsAreReportedToAnalyticsOnlyWhenNotUnder13()
		{
			foreach (var (under13, logged) in new[] { (0, true), (1, false) })
			{
				var run = Menu(("Under13", under13), ("Total Score Diams", 200));
				run.Play("wait 0.5", "click bar_Options", "wait 0.2");
				Assert.Equal("1", run.Pref("Succes 1 Unlocked"));
				Assert.Equal(logged, run.Output.Contains("flurry achievement1Complete"));
			}
		}
	}

	// Scenes run inside the test process, where a test's own call makes the stand-ins report a payout or a
	// purchase; one at a time, alone.
	[CollectionDefinition("In-process scenes", DisableParallelization = true)]
	public class InProcessScenes { }

	[Collection("In-process scenes")]
	public class InProcessDiamondsTests : IDisposable
	{
		static InProcessDiamondsTests()
		{
			Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", Path.Combine(Path.GetTempPath(), "robbers-inprocess-" + Guid.NewGuid().ToString("N") + ".txt"));
		}

		public InProcessDiamondsTests()
		{
			PlayerPrefs.DeleteAll();
			Engine.SceneBuilder = Player.Scenes.Build;
		}

		public void Dispose()
		{
			foreach (GameObject go in Engine.Roots().ToArray()) UnityEngine.Object.DestroyImmediate(go);
			MenuMusic.created = false;
		}

		[Fact]
		public void AnOfferWallBalanceIsCreditedToTheWalletAndTheLifetimeTotal()
		{
			PlayerPrefs.SetInt("Number Of Diams", 40);
			Engine.LoadNow("Menu");
			Engine.Run(1);
			Ads.OfferWallBalance = 250;
			Engine.Run(10);
			Assert.Equal(290, PlayerPrefs.GetInt("Number Of Diams"));
			Assert.Equal(250, PlayerPrefs.GetInt("Total Score Diams"));
			Assert.Equal(0, Ads.OfferWallBalance);
		}
	}
}
