/*
 * Builds the "MenuTenues" outfits shop around the MenuTenues01 controller on the panel. ShopKit
 * lays out the header, a 14-page carousel, the price bar, the sale banner, a type 1 buy popup and
 * the help popup, and their pieces go into the controller's fields. The Buy and Equip groups each
 * hold three state sprites with labels. TenuesObjectAtheter, TenuesObjectEquiper and the popup's
 * Yes/No scripts share the controller, the price bar and the popup.
 */
using UnityEngine;
using static Player.Build;

namespace Player
{
	// The outfits shop: the 14 outfits (7 for him, 7 for her) to browse, buy with diamonds and equip.
	static partial class MenuTenuesScene
	{
		[Scene("MenuTenues")]
		static void Build()
		{
			GameObject cam = UIRoot();
			GameObject panel = Obj("Panel_Outfits", cam);
			MenuTenues01 menu = panel.Add<MenuTenues01>();
			ButinRetour retour = ShopKit.Header(panel, out menu.labelTenues, out menu.labelMonbutin, out menu.labelRetuor);

			// The panel is both the parent and the dot target, with typeNum 1; the 14 dots sit at
			// x = (i - 6.5) * 40, so dot 0 is at -260 and dot 7 at 20.
			ShopKit.Carousel c = ShopKit.Pages(panel, panel, 1, 14);
			// LinkTo copies fields by name and type, and the next line relies on it having set
			// menu.ImgCurrent.
			c.LinkTo(menu);
			menu.ImgCurrent.spriteName = "man_standrad";
			menu.priceObj = ShopKit.PriceBar(panel, out menu.price);
			menu.Object_Sale = ShopKit.Sale(panel, out menu.labelPromo);
			menu.labelLeft = Label("Label_Previous", panel);
			menu.labelLeft.gameObject.At(-400, 0);
			menu.labelRight = Label("Label_Next", panel);
			menu.labelRight.gameObject.At(400, 0);

			// Him on the first seven pages, her on the last seven; the markers stand over the outfit each wears.
			menu.labelPourlui = Label("Label_ForHim", panel);
			menu.labelPourlui.gameObject.At(-140, -280);
			menu.labelPourelle = Label("Label_ForHer", panel);
			menu.labelPourelle.gameObject.At(140, -280);
			// The markers take the x of dot 0 and dot 7, the first page for him and the first page
			// for her.
			GameObject him = Sprite("Marker_Him", panel, "man_left").gameObject.At(c.objects[0].transform.localPosition.x, -265);
			GameObject her = Sprite("Marker_Her", panel, "woman_right").gameObject.At(c.objects[7].transform.localPosition.x, -265);

			// Buy (or grey Buy, or Owned) on the left, Equip (or grey Equip, or Equipped) on the right.
			string[] names = { "Buy", "Buy_Gray", "Owned", "Equip", "Equip_Gray", "Equipped" };
			var sprites = new UISprite[6];
			var labels = new UILabel[6];
			GameObject buy = Obj("Button_Buy", panel).At(-150, -100);
			buy.Add<BoxCollider>();
			GameObject equip = Obj("Button_Equip", panel).At(150, -100);
			equip.Add<BoxCollider>();
			for (int i = 0; i < 6; i++)
			{
				// Indexes 0 to 2 go under buy and 3 to 5 under equip, and each sprite is named
				// "Button-" plus its state.
				sprites[i] = Sprite(names[i], i < 3 ? buy : equip, "Button-" + names[i]);
				labels[i] = Label("Label", sprites[i].gameObject);
			}
			menu.labelAcheterCan = labels[0];
			menu.labelAcheterCant = labels[1];
			menu.labelAcq = labels[2];
			menu.labelEquiperCan = labels[3];
			menu.labelEquiperCant = labels[4];
			menu.labelPor = labels[5];

			ShopKit.BuyPopup popup = ShopKit.Popup(panel, 1);
			// The back button gets the same popup as the buy scripts.
			retour.buyPanel = popup.popupBuy;
			menu.Pop_Help1 = ShopKit.Help(panel);

			TenuesObjectAtheter atheter = buy.Add<TenuesObjectAtheter>();
			atheter.button = sprites;
			atheter.labelButton = labels;
			atheter.menuTenues = menu;
			atheter.popupBuy = popup.popupBuy;
			atheter.priceBar = menu.priceObj;
			// Each script receives only the three sprites of its own group.
			atheter.obj = new[] { sprites[0].gameObject, sprites[1].gameObject, sprites[2].gameObject };
			atheter.audioClip = Clip("click");

			TenuesObjectEquiper equiper = equip.Add<TenuesObjectEquiper>();
			equiper.index = panel;
			equiper.menuTenues01 = menu;
			equiper.man_left = him;
			equiper.woman_right = her;
			equiper.obj = new[] { sprites[3].gameObject, sprites[4].gameObject, sprites[5].gameObject };
			equiper.audioClip = Clip("click");

			TenuesBuyYes yes = popup.yes.Add<TenuesBuyYes>();
			yes.popupBuy = popup.popupBuy;
			yes.priceBar = menu.priceObj;
			yes.obj = popup.yesObj;
			yes.menuTenues01 = menu;
			yes.tenuesObjectAtheter = atheter;
			yes.audioClip = Clip("click");
			TenuesBuyNo no = popup.no.Add<TenuesBuyNo>();
			no.popupBuy = popup.popupBuy;
			no.priceBar = menu.priceObj;
			no.obj = popup.noObj;
			no.menuTenues01 = menu;
			no.audioClip = Clip("click");
		}
	}
}
