/*
 * Checks the Booty hub, the outfits shop and the timed sales in two ways. Scripted player runs
 * seed saved preferences, replay click, wait, key, swipe and screen commands, and then read back
 * the text output and preference strings. Direct calls to the static sale tables read and write
 * this process's PlayerPrefs. The last class builds the outfits scene inside this process and
 * drives one button by message.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityStandIn;
using Xunit;

namespace Tests
{
	// J9 the Booty hub, J10 the outfits shop, J14 the timed sales (part P3).
	public class BootyTests
	{
		/// <summary>
		/// NoHelp saves the help flag as 0. TheHelpPopupShowsUntilDontShowAgain shows that 0 is the
		/// value left after the popup's do-not-show button, so the popup stays closed.
		/// </summary>
		static readonly (string, object) Menu = ("CoppaAsked", 1), NoHelp = ("Help Outfits Displayed", 0);
		/// <summary>
		/// Script prefix: wait 3.5 s before the first click, then open the Booty hub and then the
		/// outfits shop, with half a second after each.
		/// </summary>
		static readonly string[] ToOutfits = { "wait 3.5", "click bar_Booty", "wait 0.5", "click Button_Outfits", "wait 0.5" };

		/// <summary>
		/// Appends the test's own steps to the prefix, so every shop script begins on the outfits
		/// screen.
		/// </summary>
		static string[] Outfits(params string[] then) { return ToOutfits.Concat(then).ToArray(); }

		[Fact]
		public void TheHubOpensFromTheMenuRefreshesSalesAndAchievementsAndLeadsBack()
		{
			// 2500 diamonds exercises the wallet's thousands spacing. 200 lifetime diamonds is
			// enough to unlock achievement 1, which is checked at the end.
			var run = new PlayerRun().Saved(Menu, ("Number Of Diams", 2500), ("Total Score Diams", 200));
			run.Play("wait 3.5", "click bar_Booty", "wait 0.5", "screen", "click Button_Gadgets", "wait 0.2", "click Button_Back", "wait 0.5", "click Button_BackToMenu", "wait 0.5", "scene");
			Assert.Contains("Panel_My_Booty/Button_Outfits/Label: Outfits", run.Output);
			Assert.Contains("Panel_My_Booty/Button_BuyDiamonds/Label: Buy diamonds", run.Output);
			Assert.Contains("Panel_My_Booty/Wallet: 2 500", run.Output);
			Assert.Contains("scene Gadget loaded", run.Output);
			Assert.EndsWith("scene Menu", run.Output.Trim());
			// Visiting the hub schedules a sale, so Next Sale is no longer the unset 0.
			Assert.NotEqual("0", run.Pref("Next Sale"));
			Assert.Equal("1", run.Pref("Succes 1 Unlocked"));
		}

		[Fact]
		public void TheHelpPopupShowsUntilDontShowAgain()
		{
			var run = new PlayerRun().Saved(Menu);
			// The help shows on the first entry. Escape with it open leaves the player in
			// MenuTenues, as the scene check shows. After Button_Help_Ne and a fresh visit, the
			// last screen has no popup.
			run.Play(Outfits("screen", "key escape", "wait 0.3", "scene", "click Button_Back", "wait 0.5",
				"click Button_Outfits", "wait 0.5", "click Button_Help_Ne", "wait 0.5", "key escape", "wait 0.5", "click Button_Outfits", "wait 0.5", "screen"));
			Assert.Contains("Pop_Help1/Label_Text: Swipe to browse the outfits.", run.Output);
			Assert.Contains("> scene\nscene MenuTenues", run.Output);
			Assert.Equal("0", run.Pref("Help Outfits Displayed"));
			Assert.DoesNotContain("Pop_Help1", run.LastScreen());
			Assert.Contains("scene MenuTenues", run.LastScreen());
		}

		[Fact]
		public void BuyingAnOutfitPaysAndUnlocksItAndEquipOnlyDressesThatThief()
		{
			var run = new PlayerRun().Saved(Menu, NoHelp, ("Number Of Diams", 500));
			// Santa Claus, reached by one swipe, costs 200 and the Point 9 outfit costs 100. From
			// 500 this leaves 200, with 300 recorded as spent.
			run.Play(Outfits("swipe left", "wait 1.5", "screen", "click Button_Buy", "wait 0.5", "screen", "click Button_Yes", "wait 0.5",
				"click Button_Equip", "wait 0.5", "screen", "click Point 9", "wait 1.5", "click Button_Buy", "wait 0.5", "click Button_Yes", "wait 0.5", "click Button_Equip", "wait 0.5"));
			Assert.Contains("Label_Name 2: Santa Claus", run.Output);
			Assert.Contains("Price_Bar/Label_Price: 200", run.Output);
			Assert.Contains("popupBuy/Label_PopupPrice: 200", run.Output);
			Assert.Contains("Button_Equip/Equipped/Label: Equipped", run.LastScreen());
			Assert.Equal("200", run.Pref("Number Of Diams"));
			Assert.Equal("300", run.Pref("Diamonds Spent"));
			Assert.Equal("1", run.Pref("Outfit M Santaclaus Unlocked"));
			Assert.Equal("1", run.Pref("Outfit F Secret Unlocked"));
			Assert.Equal("2", run.Pref("Total Outfits Unlocked"));
			Assert.Equal("1", run.Pref("Outfits Unlocked For Her"));
			Assert.Equal("1", run.Pref("Outfit M Current"));
			// Each thief keeps its own current-outfit index, so equipping the second leaves the
			// first one's choice (1) in place.
			Assert.Equal("8", run.Pref("Outfit F Current"));
		}

		[Fact]
		public void TooFewDiamondsCannotBuyAndNoCancels()
		{
			var run = new PlayerRun().Saved(Menu, NoHelp, ("Number Of Diams", 150));
			// 150 diamonds: the Point 4 outfit at 2000 shows a gray Buy. The Point 3 outfit at 100
			// opens the popup, which is finally answered with No.
			run.Play(Outfits("click Point 4", "wait 1.5", "click Button_Buy", "wait 0.5", "screen", "click Point 3", "wait 1.5",
				"click Button_Buy", "wait 0.5", "click Point 6", "key escape", "wait 0.5", "screen", "click Button_No", "wait 0.5", "screen"));
			Assert.Contains("Price_Bar/Label_Price: 2 000", run.Output);
			Assert.Contains("Button_Buy/Buy_Gray/Label: Buy", run.Output);
			// Only the output before the Point 3 step is searched, where the gray Buy must have
			// opened no popup.
			Assert.DoesNotContain("popupBuy", run.Output.Substring(0, run.Output.IndexOf("click Point 3")));
			Assert.Contains("popupBuy/Label_PopupPrice: 100", run.Output);
			Assert.Contains("Label_Name 3: Student", run.LastScreen());
			Assert.DoesNotContain("popupBuy", run.LastScreen());
			Assert.Equal("150", run.Pref("Number Of Diams"));
			Assert.Equal("0", run.Pref("Outfit M Student Unlocked"));
		}

		[Fact]
		public void AfterFifteenMinutesOfPlayTheStudentOutfitsAreOnSaleAtHalfPrice()
		{
			// 900 seconds of play is the fifteen minutes of the test name. 80 diamonds is below
			// the 100 list price but covers the 50 sale price, leaving 30.
			var run = new PlayerRun().Saved(Menu, NoHelp, ("Number Of Diams", 80), ("Outfit F Jogger Time", 900));
			run.Play(Outfits("click Point 3", "wait 2.5", "screen", "click Button_Buy", "wait 0.5", "click Button_Yes", "wait 0.5"));
			Assert.Contains("Object_Sale/LabelPrice_SP: 50", run.Output);
			Assert.Contains("Sale_Title/Label_Sale: Sale!", run.Output);
			Assert.Contains("Button_Buy/Buy/Label: Buy", run.Output);
			Assert.Equal("30", run.Pref("Number Of Diams"));
			Assert.Equal("1", run.Pref("Outfit M Student Unlocked"));
		}

		// The sales work on the process's PlayerPrefs and on static tables; they run one after the other here.
		static int GadgetsOnSale() { return new[] { "Smoke1", "Smoke3", "Boost1", "Boost3", "Super Boost1", "Super Boost3", "Giga Boost1", "Giga Boost3" }.Count(g => PlayerPrefs.GetInt(g + " Sale") == 1); }

		[Fact]
		public void ThreeGadgetsGoOnSaleUntilNoonOnTheNextFridayThenReshuffle()
		{
			// Starts from empty preferences because these calls share the process's PlayerPrefs.
			PlayerPrefs.DeleteAll();
			ItemsValueHandler.UpdatePrices();
			int next = PlayerPrefs.GetInt("Next Sale");
			// OADate counts days, so next + 0.5 is noon of the sale's last day. The test compares
			// it against UTC plus two hours.
			DateTime due = DateTime.FromOADate(next + 0.5), now = DateTime.UtcNow.AddHours(2);
			Assert.Equal(DayOfWeek.Friday, due.DayOfWeek);
			// The end must fall strictly after now and no more than seven days ahead.
			Assert.True(due > now && due <= now.AddDays(7), due.ToString());
			Assert.Equal(3, GadgetsOnSale());
			var onSale = Enumerable.Range(0, 12).Select(g => ItemsValueHandler.isGadgetOnSale((GADGETS)g)).ToArray();
			// Each gadget on sale costs three quarters of its price in integer division; for
			// example, a price of 100 sells for 75.
			Assert.All(Enumerable.Range(0, 12).Where(g => onSale[g]), g => Assert.Equal(ItemsValueHandler.getGadgetPrice((GADGETS)g) * 3 / 4, ItemsValueHandler.getGadgetSale((GADGETS)g)));
			// A second update before the due date keeps the same gadgets on sale.
			ItemsValueHandler.UpdatePrices();
			Assert.Equal(onSale, Enumerable.Range(0, 12).Select(g => ItemsValueHandler.isGadgetOnSale((GADGETS)g)));
			// A due date a week in the past makes the update reschedule, and the new date lands on
			// the same Friday as before.
			PlayerPrefs.SetInt("Next Sale", next - 7);
			ItemsValueHandler.UpdatePrices();
			Assert.Equal(next, PlayerPrefs.GetInt("Next Sale"));
			// Twenty forced redraws through the premium table, each of which must leave exactly
			// three of the eight sale keys set.
			for (int i = 0; i < 20; i++)
			{
				PlayerPrefs.SetInt("Next Sale", 0);
				ItemsValueHandlerPremium.UpdatePrices();
				Assert.Equal(3, GadgetsOnSale());
			}
		}

		[Fact]
		public void EarlyAndLaterSalesFollowPlayTimeDiamondsAndOutfitsOwned()
		{
			PlayerPrefs.DeleteAll();
			// 199 diamonds is one short of the early bonus sale; at 200 both bonuses sell for 200.
			PlayerPrefs.SetInt("Number Of Diams", 199);
			ItemsValueHandler.UpdatePrices();
			Assert.False(ItemsValueHandler.isBonusOnSale(BONUS.Oil1));
			PlayerPrefs.SetInt("Number Of Diams", 200);
			ItemsValueHandler.UpdatePrices();
			Assert.Equal(200, ItemsValueHandler.getBonusSale(BONUS.Oil1));
			Assert.Equal(200, ItemsValueHandler.getBonusSale(BONUS.Shoes1));

			// With 300 s of play and 440 diamonds, owning one outfit does not start the SuperJump
			// sale. Owning a second sets its sale price to 440, the wallet's figure.
			PlayerPrefs.SetInt("Outfit M Robber Time", 300);
			PlayerPrefs.SetInt("Number Of Diams", 440);
			PlayerPrefs.SetInt("Outfit M Fox Unlocked", 1);
			ItemsValueHandler.UpdatePrices();
			Assert.False(ItemsValueHandler.isSkillOnSale(SKILLS.SuperJump));
			PlayerPrefs.SetInt("Outfit F Gothic Unlocked", 1);
			ItemsValueHandler.UpdatePrices();
			Assert.Equal(440, ItemsValueHandler.getSkillSale(SKILLS.SuperJump));

			// At 3600 s and 12500 diamonds every listed outfit sells at half price in integer
			// division, while Santa stays off sale.
			PlayerPrefs.SetInt("Outfit M Robber Time", 3600);
			PlayerPrefs.SetInt("Number Of Diams", 12500);
			ItemsValueHandler.UpdatePrices();
			foreach (OUTFITS o in new[] { OUTFITS.mStudent, OUTFITS.fAgent, OUTFITS.mRobin, OUTFITS.mFox, OUTFITS.fStudent, OUTFITS.fDavis, OUTFITS.mAgent, OUTFITS.fGoth })
				Assert.Equal(ItemsValueHandler.getOutfitPrice(o) / 2, ItemsValueHandler.getOutfitSale(o));
			Assert.False(ItemsValueHandler.isOutfitOnSale(OUTFITS.mSanta));
		}

		[Fact]
		public void TheShopsOldOutfitNamesPriceByPositionAndPricesAreSpacedByThousands()
		{
			// Prices are matched by position, so both high-tech spellings must cost 2000.
			Assert.Equal(new[] { 2000, 2000, 100, 400, 400, 200, 200 }, new[] { OUTFITS.OUTFIT_M_HIGHTECH, OUTFITS.OUTFIT_M_HITECH, OUTFITS.OUTFIT_F_SECRET,
				OUTFITS.OUTFIT_F_ANGELA_DAVIS, OUTFITS.OUTFIT_F_SCHOOL, OUTFITS.OUTFIT_F_BETTY_BOOP, OUTFITS.OUTFIT_F_SEXY }.Select(ItemsValueHandler.getOutfitPrice));
			Assert.Equal(1000, ItemsValueHandlerPremium.getOutfitPrice(OUTFITS.OUTFIT_F_GOTHIC));
			// Digits are grouped in threes with a space; numbers under 1000 come back unchanged.
			Assert.Equal(new[] { "0", "7", "1 000", "12 005", "1 234 567" }, new[] { 0, 7, 1000, 12005, 1234567 }.Select(TextFormattingTools.SpacingNumbers));
		}
	}

	// The outfits shop built in this process: a press on Buy shrinks its sprites a little, then gives each one
	// back its own size.
	[Collection("In-process scenes")]
	public class OutfitButtonTests
	{
		[Fact]
		public void APressedButtonGivesEachOfItsSpritesBackItsOwnSize()
		{
			Engine.Output = null;
			// A new temporary file name in PLAYERPREFS_FILE, then DeleteAll, so the scene starts
			// with no preferences except the help flag set next.
			Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", Path.GetTempFileName());
			PlayerPrefs.DeleteAll();
			PlayerPrefs.SetInt("Help Outfits Displayed", 0);
			Engine.SceneBuilder = Player.Scenes.Build;
			Engine.LoadNow("MenuTenues");
			Engine.Run(0.5f);
			TenuesObjectAtheter buy = (TenuesObjectAtheter)UnityEngine.Object.FindObjectOfType(typeof(TenuesObjectAtheter));
			// Distinct widths, so each sprite has to return to its own width rather than to a
			// shared one.
			float[] widths = { 200, 180, 220 };
			for (int i = 0; i < 3; i++) buy.obj[i].transform.localScale = new Vector3(widths[i], 60, 1);
			buy.SendMessage("OnClick");
			Engine.Run(0.5f);
			// The widths are compared to three decimal places after half a second, which gives the
			// press animation time to finish.
			for (int i = 0; i < 3; i++) Assert.Equal(widths[i], buy.obj[i].transform.localScale.x, 3);
		}
	}
}
