/*
 * Builds the Bonus scene under a new NGUI root. Its panel carries a BounsLocal script, which
 * receives the labels, atlases and widgets made here: the header, carousel, price bar, sale tag,
 * swipe hints and the unlock group. A CLock on the colour Unlock button opens the buy popup. The
 * popup's yes and no scripts are handed the same popup, price bar and BounsLocal, and the yes
 * script also holds the CLock. Each script is wired by hand, and each gets the shared click clip.
 */
using UnityEngine;
using static Player.Build;

namespace Player
{
	// The bonus upgrades: the 15 levels of oil, vacuum, electro breaker, rocket shoes and score bonus,
	// each unlocked once with diamonds.
	static partial class BonusScene
	{
		[Scene("Bonus")]
		static void Build()
		{
			GameObject cam = UIRoot();
			GameObject panel = Obj("Panel_Bonus", cam);
			BounsLocal bonus = panel.Add<BounsLocal>();
			ButinRetour retour = ShopKit.Header(panel, out bonus.labelBouns, out bonus.labelMon_Butin, out bonus.labelBackToMenu);
			bonus.labelLesBouns = Label("Label_Tagline", panel);
			bonus.labelLesBouns.gameObject.At(0, 240);

			ShopKit.Carousel c = ShopKit.Pages(panel, panel, 2, 15);
			c.LinkTo(bonus);
			bonus.ImgCurrent.spriteName = "oil_1";
			bonus.Skin = Obj("Atlas_Skin", panel).Add<UIAtlas>();
			bonus.MessageBox = Obj("Atlas_MessageBox", panel).Add<UIAtlas>();
			// The current image draws from the Skin atlas, while the skills scene points its image
			// at MessageBox instead.
			bonus.ImgCurrent.atlas = bonus.Skin;
			GameObject priceBar = ShopKit.PriceBar(panel, out bonus.labelPrice);
			bonus.Object_Sale = ShopKit.Sale(panel, out bonus.labelPromo);
			bonus.labelTipsLeft = Label("Label_SwipeLeft", panel);
			bonus.labelTipsLeft.gameObject.At(-400, 0);
			bonus.labelTipsRight = Label("Label_SwipeRight", panel);
			bonus.labelTipsRight.gameObject.At(400, 0);

			// Grey Unlock (too few diamonds), Unlock, or Unlocked: one button each, where only the one shown takes taps.
			GameObject unlock = Obj("Button_Unlock", panel).At(0, -100);
			bonus.collide = unlock.Add<BoxCollider>();
			// Button gives each of the three children its own collider and a 200 by 80 scale;
			// Scaled(1, 1) resets that scale to 1, so they keep the group's size.
			bonus.AchYes = Button("Unlock_Gray", unlock, "Button-Unlock_Gray").Scaled(1, 1);
			bonus.AchNo = Button("Unlock", unlock, "Button-Unlock").Scaled(1, 1);
			bonus.AchNo_noshadow = Button("Unlocked", unlock, "Button-Unlocked").Scaled(1, 1);
			bonus.labelDeblo = Label("Label_Unlock", unlock);
			bonus.labelAcquis = Label("Label_Unlocked", unlock);

			// The 2 is the same as the carousel's first argument above, a pairing each shop keeps.
			ShopKit.BuyPopup popup = ShopKit.Popup(panel, 2);
			retour.buyPanel = popup.popupBuy;
			bonus.Pop_Help1 = ShopKit.Help(panel);

			// CLock sits on the colour Unlock button (AchNo), but its obj is the whole
			// Button_Unlock group.
			CLock clock = bonus.AchNo.Add<CLock>();
			clock.popupBuy = popup.popupBuy;
			clock.priceBar = priceBar;
			clock.bounsLocal = bonus;
			clock.obj = unlock;
			clock.audioClip = Clip("click");

			BonusBuyYes yes = popup.yes.Add<BonusBuyYes>();
			yes.clock = clock;
			yes.popupBuy = popup.popupBuy;
			yes.priceBar = priceBar;
			yes.bounsLocal = bonus;
			yes.obj = popup.yesObj;
			yes.audioClip = Clip("click");
			BonusBuyNo no = popup.no.Add<BonusBuyNo>();
			no.popupBuy = popup.popupBuy;
			no.priceBar = priceBar;
			no.bounsLocal = bonus;
			no.obj = popup.noObj;
			no.audioClip = Clip("click");
		}
	}
}
