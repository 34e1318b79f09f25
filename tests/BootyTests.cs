using Xunit;

namespace Tests
{
	// J9 the Booty hub (part P3).
	public class BootyTests
	{
		static readonly (string, object) Menu = ("CoppaAsked", 1);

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

	}
}
