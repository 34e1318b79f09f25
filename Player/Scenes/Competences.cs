/*
 * Builds the skills shop. A panel with the Compentences script takes the header, a carousel whose
 * image uses the MessageBox atlas, the price bar, the sale tag and a Buy group of three sprites. A
 * CompetencesButton on the Buy group holds the buy popup. SkillBuyYes is given that same button,
 * along with the skills script, popup and price bar.
 */
using UnityEngine;
using static Player.Build;

namespace Player
{
	// The skills shop: the 8 skills, each bought once with diamonds.
	static partial class CompetencesScene
	{
		[Scene("Competences")]
		static void Build()
		{
			GameObject cam = UIRoot();
			GameObject panel = Obj("Panel_Skills", cam);
			Compentences skills = panel.Add<Compentences>();
			ButinRetour retour = ShopKit.Header(panel, out skills.labelCompete, out skills.labelMonbutin, out skills.labelRetuor);
			skills.labelUne = Label("Label_Tagline", panel);
			skills.labelUne.gameObject.At(0, 240);

			ShopKit.Carousel c = ShopKit.Pages(panel, panel, 4, 8);
			c.LinkTo(skills);
			skills.ImgCurrent.spriteName = "M1";
			skills.Skin = Obj("Atlas_Skin", panel).Add<UIAtlas>();
			skills.MessageBox = Obj("Atlas_MessageBox", panel).Add<UIAtlas>();
			skills.ImgCurrent.atlas = skills.MessageBox;
			GameObject priceBar = ShopKit.PriceBar(panel, out skills.labelPrice);
			skills.Object_Sale = ShopKit.Sale(panel, out skills.labelPromo);
			skills.labelLtp = Label("Label_SwipeLeft", panel);
			skills.labelLtp.gameObject.At(-400, 0);
			skills.labelRtp = Label("Label_SwipeRight", panel);
			skills.labelRtp.gameObject.At(400, 0);

			// Grey Buy (too few diamonds), Owned, or Buy.
			GameObject buy = Obj("Button_Buy", panel).At(0, -100);
			// The one collider is on the Buy group; the three children are plain sprites with no
			// colliders.
			buy.Add<BoxCollider>();
			string[] names = { "Buy_Gray", "Owned", "Buy" };
			for (int i = 0; i < 3; i++)
			{
				// AchButton and labelAchButton follow the names order: 0 is grey Buy, 1 is Owned,
				// 2 is Buy. They are filled here, not created, so Compentences must already hold
				// arrays of at least three.
				skills.AchButton[i] = Sprite(names[i], buy, "Button-" + names[i]);
				skills.labelAchButton[i] = Label("Label", skills.AchButton[i].gameObject);
			}

			// The 4 is the same as the carousel's first argument, as in the other shops.
			ShopKit.BuyPopup popup = ShopKit.Popup(panel, 4);
			retour.buyPanel = popup.popupBuy;
			skills.Pop_Help1 = ShopKit.Help(panel);

			CompetencesButton button = buy.Add<CompetencesButton>();
			button.compentences = skills;
			button.popupBuy = popup.popupBuy;
			button.priceBar = priceBar;
			button.obj = buy;
			button.audioClip = Clip("click");

			SkillBuyYes yes = popup.yes.Add<SkillBuyYes>();
			yes.compentences = skills;
			yes.competencesButton = button;
			yes.popupBuy = popup.popupBuy;
			yes.priceBar = priceBar;
			yes.obj = popup.yesObj;
			yes.audioClip = Clip("click");
			SkillBuyNo no = popup.no.Add<SkillBuyNo>();
			no.compentences = skills;
			no.popupBuy = popup.popupBuy;
			no.priceBar = priceBar;
			no.obj = popup.noObj;
			no.audioClip = Clip("click");
		}
	}
}
