using UnityEngine;
using static Player.Build;

namespace Player
{
	// My Booty, the hub of the shops: a button for each of the eight screens, the wallet and the way
	// back to the menu; sales and achievements are brought up to date when the hub opens.
	static partial class BootyScene
	{
		[Scene("Booty")]
		static void Build()
		{
			GameObject cam = UIRoot();
			GameObject panel = Obj("Panel_My_Booty", cam);
			BootyLoca loca = panel.Add<BootyLoca>();
			panel.Add<BootyUpdateSales>();
			loca.labelMyBooty = Label("Label_Title", panel);
			loca.labelMyBooty.gameObject.At(0, 280);
			loca.labelSmallRedBarText = Label("Label_MyBooty", panel);
			loca.labelSmallRedBarText.gameObject.At(-400, 230);
			Label("Wallet", panel).gameObject.At(380, 280).Add<DisplayNumberOfDiams>();

			Option(panel, "Button_Outfits", -300, 120, out loca.labelOutfits).Add<OptionOutfits>().audioClip = Clip("click");
			Option(panel, "Button_Bonus", -100, 120, out loca.labelBonus).Add<OptionBonus>().audioClip = Clip("click");
			Option(panel, "Button_Gadgets", 100, 120, out loca.labelGizmos).Add<OptionGizmo>().audioClip = Clip("click");
			Option(panel, "Button_Skills", 300, 120, out loca.labelSkills).Add<OptionSkills>().audioClip = Clip("click");
			Option(panel, "Button_Achievements", -300, -60, out loca.labelAchievements).Add<OptionAchievements>().audioClip = Clip("click");
			Option(panel, "Button_Collections", -100, -60, out loca.labelColletions).Add<OptionCollections>().audioClip = Clip("click");
			Option(panel, "Button_Stats", 100, -60, out loca.labelStats).Add<OptionStats>().audioClip = Clip("click");
			Option(panel, "Button_BuyDiamonds", 300, -60, out loca.labelBuyD).Add<OptionBuyD>().audioClip = Clip("click");

			GameObject back = Button("Button_BackToMenu", panel, "Button-Back").At(-400, 280);
			loca.labelBackToMenu = Label("Label", back);
			back.Add<BootyBackToMenu>().audioClip = Clip("click");
		}

		// The button of a screen, with its label; its Option* script goes on it.
		static GameObject Option(GameObject panel, string name, float x, float y, out UILabel label)
		{
			GameObject button = Button(name, panel).Scaled(180, 160).At(x, y);
			label = Label("Label", button);
			return button;
		}
	}
}
