/*
 * Checks ads, offers, Facebook, the diamond packs and analytics. In the scripted player runs, the
 * output records platform calls by class and method name, and remote switches come in through the
 * run's environment. The in-process class loads scenes here, sets the offer wall balance or the
 * price list itself, and reads PlayerPrefs directly. Because those tests share static engine and
 * preference state, their collection disables parallel runs, and each test clears that state on
 * entry and exit.
 */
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
		/// <summary>
		/// Every run starts with CoppaAsked saved, then adds the test's own preferences.
		/// </summary>
		static PlayerRun Menu(params (string, object)[] saved) { return new PlayerRun().Saved(("CoppaAsked", 1)).Saved(saved); }

		[Fact]
		public void TheBannerAndInterstitialsAreAskedForOnlyForAFreeNotUnder13Player()
		{
			var run = Menu();
			run.Play("wait 3.5", "click bar_Options", "wait 0.5", "click Button Credits", "wait 0.5", "click Label Credits", "wait 0.2",
				"click Button Main Menu", "wait 1.2", "click Sprite (ThiefHer)", "wait 0.2");
			// Splitting on each menu load: visits[1] is the first menu, visits[2] the return from
			// the credits.
			string[] visits = run.Output.Split("scene Menu loaded");
			Assert.Contains("BeldenixAndroidADActivity.showBanner", visits[1]);
			Assert.Contains("BeldenixAndroidADActivity.showInterstitial", visits[1]);
			Assert.Contains("BeldenixBurstlyActivity.showInterstitial", visits[2]);
			Assert.Contains("BeldenixAndroidADActivity.showBanner", visits[2]);
			// Only the part after the ThiefHer click is searched, where the banner must be hidden.
			Assert.Contains("hiddenBanner", visits[2].Substring(visits[2].IndexOf("click Sprite (ThiefHer)")));
			// Burstly is initialised once across both menu visits.
			Assert.Single(run.Output.Split("Burstly Init").Skip(1));

			var child = Menu(("Under13", 1));
			// Both remote switches are on, so only the under-13 flag can be what hides the
			// diamonds, GMG and Facebook buttons.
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
			// Validating the balance here leaves the wallet at 40; crediting a balance is checked
			// in-process below.
			run.Play("wait 4", "screen", "click Diamonds", "click Button GMG", "wait 10", "prefs");
			Assert.Contains("Diamonds/Label Free Diamonds: Free diamonds", run.LastScreen());
			Assert.Contains("BeldenixBurstlyActivity.showOfferWall", run.Output);
			Assert.Contains("BeldenixAndroidADActivity.showGMG", run.Output);
			Assert.Contains("BeldenixBurstlyActivity.validateOfferWallBalance", run.Output);
			Assert.Equal("40", run.Pref("Number Of Diams"));

			var off = Menu();
			// Without GMG_CONFIG the cross-promo button is never active.
			off.Play("wait 3.5", "click Button GMG");
			Assert.Contains("no active object named Button GMG", off.Output);
		}

		[Fact]
		public void TheFacebookButtonPostsTheBestSentenceAndOpensThePageUnlessHiddenOrUnder13()
		{
			var run = Menu(("High Score Jail", 400));
			run.Env["FACEBOOK_CONFIG"] = "Yes";
			run.Play("wait 3.5", "click Facebook", "wait 0.2", "screen", "click bar_Booty", "wait 0.5", "click Button_BackToMenu", "wait 1", "click Facebook");
			// The split count minus one gives the number of posts: both Facebook clicks post the
			// sentence for a high score of 400.
			Assert.Equal(2, run.Output.Split("facebook post I just got a sentence of 1 years, 1 months, 5 days in ROBBERS! Can you beat that?").Length - 1);
			Assert.Contains("OpenURL https://www.facebook.com/", run.Output);
			Assert.Contains("heard: animation FacebookAnim on UI Root/Camera/menuPanel/Facebook", run.LastScreen());
			Assert.Contains("heard: sound click", run.LastScreen());

			// Either the No switch or the under-13 flag hides the button.
			foreach (var (flag, under13) in new[] { ("No", 0), ("Yes", 1) })
			{
				var hidden = Menu(("Under13", under13));
				hidden.Env["FACEBOOK_CONFIG"] = flag;
				hidden.Play("wait 3.5", "click Facebook");
				Assert.Contains("no active object named Facebook", hidden.Output);
			}
		}

		[Fact]
		public void ThePacksAreBrowsedWithTheirAmountsAndPricesAndBuyWithoutTheStoreLeavesTheWalletAsItWas()
		{
			var run = Menu(("Number Of Diams", 500), ("Options Sound", 0));
			// Sound is off, so the last screen records no click sound.
			run.Play("wait 3.5", "click bar_Booty", "wait 0.5", "click Button_BuyDiamonds", "wait 1.5", "click Button_Help_Ok", "wait 0.5", "screen",
				"click Point 3", "wait 1", "screen", "click Button_Buy", "click Button_Buy_Grey", "wait 1", "screen");
			// screens[1] is the first pack page, screens[2] the page after Point 3, and screens[3]
			// the page after both Buy clicks.
			string[] screens = run.Output.Split("> screen");
			Assert.Contains("Panel_MoreDiamonds/Pack_Middle/Amount: 3 500", screens[1]);
			Assert.Contains("Panel_MoreDiamonds/Label_Name: Handful of diamonds", screens[1]);
			Assert.Contains("Panel_MoreDiamonds/Label_Price: 1 $", screens[1]);
			Assert.Contains("Button_Buy_Grey/Label: Buy", screens[1]);
			Assert.DoesNotContain("Restore", screens[1]);
			Assert.Contains("Pack_Right/Amount: 37 500", screens[2]);
			Assert.Contains("Label_Name: Bag of diamonds", screens[2]);
			Assert.Contains("Label_Price: 10 $", screens[2]);
			Assert.Contains("Label_PageNum: 3", screens[2]);
			Assert.Contains("AmaGoolgePlayActivity.refreshItemsDetails", run.Output);
			// Without a store response neither Buy requests a purchase, and the wallet stays at
			// 500.
			Assert.DoesNotContain("requestPurchase", run.Output);
			Assert.DoesNotContain("heard: sound click", screens[3]);
			Assert.Equal("500", run.Pref("Number Of Diams"));
		}

		[Fact]
		public void AchievementsAreReportedToAnalyticsOnlyWhenNotUnder13()
		{
			// The same run for a player who is not under 13 and for one who is; only the first
			// logs the event.
			foreach (var (under13, logged) in new[] { (0, true), (1, false) })
			{
				var run = Menu(("Under13", under13), ("Total Score Diams", 200));
				run.Play("wait 0.5");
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
			// One preferences file per process, with a unique name, set before the first instance
			// touches PlayerPrefs.
			Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", Path.Combine(Path.GetTempPath(), "robbers-inprocess-" + Guid.NewGuid().ToString("N") + ".txt"));
		}

		public InProcessDiamondsTests()
		{
			PlayerPrefs.DeleteAll();
			// Each test starts from empty preferences and builds scenes with the player's scene
			// builder.
			Engine.SceneBuilder = Player.Scenes.Build;
		}

		public void Dispose()
		{
			// Destroys every root object and resets MenuMusic.created, so the next test starts
			// with no objects and the flag unset.
			foreach (GameObject go in Engine.Roots().ToArray()) UnityEngine.Object.DestroyImmediate(go);
			MenuMusic.created = false;
		}

		[Fact]
		public void AnOfferWallBalanceIsCreditedToTheWalletAndTheLifetimeTotal()
		{
			PlayerPrefs.SetInt("Number Of Diams", 40);
			Engine.LoadNow("Menu");
			Engine.Run(1);
			// A balance of 250, credited within the next ten seconds: 40 + 250 = 290 in the
			// wallet, 250 added to the lifetime total, and the balance is reset to 0.
			Ads.OfferWallBalance = 250;
			Engine.Run(10);
			Assert.Equal(290, PlayerPrefs.GetInt("Number Of Diams"));
			Assert.Equal(250, PlayerPrefs.GetInt("Total Score Diams"));
			Assert.Equal(0, Ads.OfferWallBalance);
		}

		[Fact]
		public void WithTheStoresPriceListBuyAsksForThePackShownAndOnlyAPaidPurchaseAddsIt()
		{
			PlayerPrefs.SetInt("Number Of Diams", 40);
			Engine.LoadNow("MoreDiamonds");
			Engine.Run(1.5f);
			string[] ids = { "verysmall", "small", "medium", "big", "ultrabig" };
			// After reversing, ultrabig has index 0 and gets 5,99 €, down to verysmall at 1,99 €.
			// The entries are joined with slashes.
			Billing.PriceList(string.Concat(ids.Reverse().Select((id, i) => "com.example.robbers." + id + "diamondspack1:" + (5 - i) + ",99 €/")));
			Engine.Run(0.1f);
			MoreDiamondsLoc loc = UnityEngine.Object.FindObjectOfType(typeof(MoreDiamondsLoc)) as MoreDiamondsLoc;
			Assert.Equal("1,99 €", loc.jiage.text);
			Assert.True(loc.SpriteBuy.enabled);

			// The second pack, small, shows 2,99 €.
			loc.ObjBy[1].SendMessage("OnClick");
			Engine.Run(1);
			Assert.Equal("2,99 €", loc.jiage.text);
			// Buying leaves the small pack's id pending, grays the button and keeps the wallet at
			// 40 until payment.
			loc.SpriteBuy.gameObject.SendMessage("OnClick");
			Engine.Run(0.5f);
			Assert.Equal("com.example.robbers.smalldiamondspack1", Billing.Pending);
			Assert.True(loc.SpriteBuyGrey.enabled);
			Assert.Equal(40, PlayerPrefs.GetInt("Number Of Diams"));

			// Payment credits the small pack, taking 40 to 18540 (18500 more), and re-enables Buy.
			Billing.PayPending();
			Engine.Run(0.1f);
			Assert.Equal(18540, PlayerPrefs.GetInt("Number Of Diams"));
			Assert.True(loc.SpriteBuy.enabled);
		}
	}
}
