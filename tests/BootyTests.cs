using System.Linq;
using Xunit;

namespace Tests
{
	// J9 the Booty hub, J10 the outfits shop (part P3).
	public class BootyTests
	{
		static readonly (string, object) Menu = ("CoppaAsked", 1), NoHelp = ("Help Outfits Displayed", 0);
		static readonly string[] ToOutfits = { "wait 0.5", "click bar_Booty", "wait 0.5", "click Button_Outfits", "wait 0.5" };

		static string[] Outfits(params string[] then) { return ToOutfits.Concat(then).ToArray(); }

		[Fact]
		public void TheHubOpensFromTheMenuRefreshesSalesAndAchievementsAndLeadsBack()
		{
			var run = new PlayerRun().Saved(Menu, ("Number Of Diams", 2500), ("Total Score Diams", 200));
			run.Play("wait 0.5", "click bar_Booty", "wait 0.5", "screen", "click Button_Gadgets", "wait 0.2", "click Button_BackToMenu", "wait 0.5", "scene");
			Assert.Contains("Panel_My_Booty/Button_Outfits/Label: Outfits", run.Output);
			Assert.Contains("Panel_My_Booty/Button_BuyDiamonds/Label: Buy diamonds", run.Output);
			Assert.Contains("Panel_My_Booty/Wallet: 2 500", run.Output);
			Assert.Contains("scene Gadget is not built yet", run.Output);
			Assert.EndsWith("scene Menu", run.Output.Trim());
			Assert.NotEqual("0", run.Pref("Next Sale"));
			Assert.Equal("1", run.Pref("Succes 1 Unlocked"));
		}

		[Fact]
		public void TheHelpPopupShowsUntilDontShowAgain()
		{
			var run = new PlayerRun().Saved(Menu);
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
			Assert.Equal("8", run.Pref("Outfit F Current"));
		}

		[Fact]
		public void TooFewDiamondsCannotBuyAndNoCancels()
		{
			var run = new PlayerRun().Saved(Menu, NoHelp, ("Number Of Diams", 150));
			run.Play(Outfits("click Point 4", "wait 1.5", "click Button_Buy", "wait 0.5", "screen", "click Point 3", "wait 1.5",
				"click Button_Buy", "wait 0.5", "click Point 6", "key escape", "wait 0.5", "screen", "click Button_No", "wait 0.5", "screen"));
			Assert.Contains("Price_Bar/Label_Price: 2 000", run.Output);
			Assert.Contains("Button_Buy/Buy_Gray/Label: Buy", run.Output);
			Assert.DoesNotContain("popupBuy", run.Output.Substring(0, run.Output.IndexOf("click Point 3")));
			Assert.Contains("popupBuy/Label_PopupPrice: 100", run.Output);
			Assert.Contains("Label_Name 3: Student", run.LastScreen());
			Assert.DoesNotContain("popupBuy", run.LastScreen());
			Assert.Equal("150", run.Pref("Number Of Diams"));
			Assert.Equal("0", run.Pref("Outfit M Student Unlocked"));
		}

	}
}
