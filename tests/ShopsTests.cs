/*
 * Drives the player through scripted command lists into the Booty hub and each shop, then checks
 * the printed screens, the log lines and the saved prefs. PlayerRun.Saved seeds prefs before Play
 * runs the script. Output gathers what every step prints, LastScreen holds the dump from the last
 * screen command, and Pref reads a saved value as text. The last test instead wires a buy popup by
 * hand and calls the lock component directly to read the price it writes.
 */
using System.Linq;
using UnityEngine;
using Xunit;

namespace Tests
{
	// J11 the gadgets shop, J12 the skills shop, J13 the bonus upgrades (part P4).
	public class ShopsTests
	{
		/// <summary>
		/// Saved pref pairs shared by the tests; CoppaAsked set to 1 skips the age question at
		/// launch.
		/// </summary>
		static readonly (string, object) Menu = ("CoppaAsked", 1), NoHelp = ("Help Popups Displayed", 0);

		/// <summary>
		/// Every script first waits 3.5 so the three-second opening cover is gone, then opens the
		/// Booty hub and enters the shop behind the given button, and finally appends the test's
		/// own steps.
		/// </summary>
		static string[] To(string button, params string[] then) { return new[] { "wait 3.5", "click bar_Booty", "wait 0.5", "click " + button, "wait 0.5" }.Concat(then).ToArray(); }

		[Fact]
		public void GadgetPacksAddOneThreeOrTenOfTheirRowAtTheirSalePriceAndBackOrNoBuyNothing()
		{
			// Until the next sale (far off) the 3 smoke bombs cost 1 500 instead of 2 000.
			var run = new PlayerRun().Saved(Menu, NoHelp, ("Number Of Diams", 2600), ("Next Sale", 80000), ("Smoke3 Sale", 1));
			// Diamonds go from 2600 to 1100 after 1500 for the smoke pack, then to 800 after 300
			// for the small boost on Point 4, which matches the totals of 4 items and 1 800 spent.
			// Escape and No each close the popup without buying.
			run.Play(To("Button_Gadgets", "click Point 2", "wait 2", "click Button_Buy", "wait 0.5", "screen", "click Button_Yes", "wait 0.5",
				"click Point 6", "wait 1.5", "click Button_Buy", "wait 0.5", "screen", "click Point 4", "wait 1.5", "click Button_Buy", "wait 0.5", "key escape", "wait 0.5",
				"click Button_Buy", "wait 0.5", "click Button_No", "wait 0.5", "screen", "click Button_Buy", "wait 0.5", "click Button_Yes", "wait 0.5", "screen"));
			Assert.Contains("Label_Name 2: Smoke Bomb x3", run.Output);
			Assert.Contains("Price_Bar/Label_Price: 2 000", run.Output);
			Assert.Contains("Object_Sale/LabelPrice_SP: 1 500", run.Output);
			Assert.Contains("popupBuy/Label_PopupPrice: 1 500", run.Output);
			Assert.Contains("Bag/Smoke/Label_Number: 3", run.Output);
			Assert.Contains("Button_Buy/Buy_Gray/Label: Buy", run.Output);
			// The popup price is dumped in only one screen; every later screen is taken after the
			// popup was closed or on a gray Buy, so a second count would mean a popup was still
			// open.
			Assert.Equal(1, run.Output.Split("popupBuy/Label_PopupPrice").Length - 1);
			Assert.Contains("Bag/SmallBoost/Label_Number: 1", run.LastScreen());
			Assert.Contains("Point 10 [Circle_Small_Gray]", run.LastScreen());
			Assert.DoesNotContain("popupBuy", run.LastScreen());
			Assert.Equal("800", run.Pref("Number Of Diams"));
			Assert.Equal("3", run.Pref("Gadget Smoke Number"));
			Assert.Equal("1", run.Pref("Gadget Small Boost Number"));
			Assert.Equal("4", run.Pref("Total Gadget Bought"));
			Assert.Equal("1800", run.Pref("Total Gadget Cost"));
		}

		[Fact]
		public void TheSalePriceMarksItsPageDotAffordableAndBuyingAnotherPackAfterSeeingTheSaleIsLogged()
		{
			// With 1 600 diamonds the sale price of 1 500 is affordable though the full 2 000 is
			// not, and that turns the page dot for Point 2 yellow.
			var run = new PlayerRun().Saved(Menu, NoHelp, ("Number Of Diams", 1600), ("Next Sale", 80000), ("Smoke3 Sale", 1));
			// After viewing the sale page the script buys on Point 1 instead, which logs the
			// flurry event BuyButNoPromoItem.
			run.Play(To("Button_Gadgets", "screen", "click Point 2", "wait 2", "click Point 1", "wait 1.5", "click Button_Buy", "wait 0.5", "click Button_Yes", "wait 0.5"));
			Assert.Contains("Point 2 [Circle_Small_Yellow]", run.LastScreen());
			Assert.Contains("flurry BuyButNoPromoItem", run.Output);
		}

		[Fact]
		public void ASkillIsBoughtOnceAndNotWithTooFewDiamonds()
		{
			var run = new PlayerRun().Saved(Menu, NoHelp, ("Number Of Diams", 1500));
			// Buyer costs 1 480, leaving 1500 - 1480 = 20. The first popup is declined and the
			// second accepted, then a third Buy shows Owned with no popup, and after the swipe
			// Smart Buyer's Buy is shown gray.
			run.Play(To("Button_Skills", "click Button_Buy", "wait 0.5", "screen", "click Button_No", "wait 0.5", "click Button_Buy", "wait 0.5", "click Button_Yes", "wait 0.5",
				"click Button_Buy", "wait 0.5", "screen", "swipe left", "wait 1.5", "click Button_Buy", "wait 0.5", "screen"));
			Assert.Contains("Label_Name 1: Buyer", run.Output);
			Assert.Contains("popupBuy/Label_PopupPrice: 1 480", run.Output);
			Assert.Contains("Button_Buy/Owned/Label: Owned", run.Output);
			Assert.Equal(1, run.Output.Split("popupBuy/Label_PopupPrice").Length - 1);
			Assert.Contains("Label_Name 2: Smart Buyer", run.LastScreen());
			Assert.Contains("Button_Buy/Buy_Gray/Label: Buy", run.LastScreen());
			Assert.Equal("20", run.Pref("Number Of Diams"));
			Assert.Equal("1480", run.Pref("Diamonds Spent"));
			Assert.Equal("1", run.Pref("Skill Buyer 1 Unlocked"));
			Assert.Equal("0", run.Pref("Skill Buyer 2 Unlocked"));
		}

		[Fact]
		public void TheFirstOilBottleIsUnlockedAtItsEarlySaleOnItsOwnPage()
		{
			var run = new PlayerRun().Saved(Menu, NoHelp, ("Number Of Diams", 450), ("Bonus Oil 2 Unlocked", 1));
			run.Play(To("Button_Bonus", "wait 1.5", "screen", "click Point 2", "wait 1.5", "screen", "click Point 1", "wait 1.5", "click Unlock", "wait 0.5", "click Button_No", "wait 0.5", "click Unlock", "wait 0.5", "click Button_Yes", "wait 0.5",
				"screen", "click Point 4", "wait 1.5", "screen"));
			Assert.Contains("Label_Name 1: Oil Bottle I", run.Output);
			Assert.Contains("Object_Sale/LabelPrice_SP: 200", run.Output);
			// Cuts the output between the two page clicks, which leaves only the screen taken on
			// the Oil II page.
			string unlocked = run.Output.Substring(run.Output.IndexOf("> click Point 2"), run.Output.IndexOf("> click Point 1") - run.Output.IndexOf("> click Point 2"));
			Assert.Contains("Label_Name 2: Oil Bottle II", unlocked);
			Assert.DoesNotContain("Object_Sale", unlocked);
			Assert.Contains("Button_Unlock/Unlocked [Button-Unlocked]", run.Output);
			Assert.Contains("Label_Name 4: Vacuum I", run.LastScreen());
			Assert.Contains("Button_Unlock/Unlock_Gray [Button-Unlock_Gray]", run.LastScreen());
			Assert.DoesNotContain("Object_Sale", run.LastScreen());
			Assert.Equal("250", run.Pref("Number Of Diams"));
			Assert.Equal("1", run.Pref("Bonus Oil 1 Unlocked"));
			Assert.Equal("1", run.Pref("Total Bonus Unlocked"));
			Assert.Equal("200", run.Pref("Total Bonus Cost"));
		}

		[Fact]
		public void TheShopsOldNamesPriceByPositionAndTheUnlockAsksTheFreemiumOrPremiumPrice()
		{
			// Each old name maps to a fixed price, for example GADGET_3_4 to 12 000 and DOGSENSE
			// to 400.
			Assert.Equal(new[] { 800, 2000, 12000 }, new[] { GADGETS.GADGET_1, GADGETS.GADGET_2_2, GADGETS.GADGET_3_4 }.Select(ItemsValueHandler.getGadgetPrice));
			Assert.Equal(new[] { 4000, 880, 400 }, new[] { SKILLS.COMPATRIOT, SKILLS.JUMPER, SKILLS.DOGSENSE }.Select(ItemsValueHandler.getSkillPrice));

			// The scene is built by hand. The popup price label is a child of popupBuy, and the
			// CLock on the price bar gets the popup, the bar, and a bonus panel whose selected
			// slot 7 holds brouillage_2.
			var popup = new GameObject("popupBuy");
			UILabel price = new GameObject("Label_PopupPrice").AddComponent<UILabel>();
			price.transform.parent = popup.transform;
			var bar = new GameObject("Price_Bar");
			bar.AddComponent<BuyTopPriceAnim>();
			BounsLocal bonus = new GameObject("Panel_Bonus").AddComponent<BounsLocal>();
			bonus.index_selected = 7;
			bonus.myBONUS[7] = BONUS.brouillage_2;
			CLock clock = bar.AddComponent<CLock>();
			clock.popupBuy = popup;
			clock.priceBar = bar;
			clock.bounsLocal = bonus;
			try
			{
				// The same bonus is priced 800 with the freemium flag and 200 without it, and
				// isValid is set again before each call to outthis.
				foreach (var (freemium, expected) in new[] { (true, "800"), (false, "200") })
				{
					Config.isFreemiumVersion = freemium;
					bonus.isValid = true;
					clock.outthis();
					Assert.Equal(expected, price.text);
				}
			}
			finally
			{
				// The flag is static, so it is left at true, and the objects are destroyed even
				// when an assert fails.
				Config.isFreemiumVersion = true;
				foreach (GameObject go in new[] { popup, bar, bonus.gameObject }) Object.DestroyImmediate(go);
			}
		}
	}
}
