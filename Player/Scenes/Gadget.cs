/*
 * Builds the gadgets shop. A GadgetWords panel script collects the header, carousel, price bar,
 * sale tag, the bag labels and the Buy labels. GadgetObjectValue on the Buy group holds both Buy
 * sprites and labels, the bag's count labels, the price label, the popup and the price bar. The
 * popup's GadgetBuyYes is given that same object, and both popup scripts share the popup, price
 * bar and GadgetWords.
 */
using UnityEngine;
using static Player.Build;

namespace Player
{
	// The gadgets shop: the 12 packs (smoke bombs, small, super and giga boosts by 1, 3 and 10) to buy
	// with diamonds, and the gadgets in the bag.
	static partial class GadgetScene
	{
		[Scene("Gadget")]
		static void Build()
		{
			GameObject cam = UIRoot();
			GameObject panel = Obj("Panel_Gadgets", cam);
			GadgetWords words = panel.Add<GadgetWords>();
			ButinRetour retour = ShopKit.Header(panel, out words.labelGadget, out words.labelMonButin, out words.labelBackToMenu);

			ShopKit.Carousel c = ShopKit.Pages(panel, panel, 3, 12);
			c.LinkTo(words);
			words.ImgCurrent.spriteName = "bomb";
			GameObject priceBar = ShopKit.PriceBar(panel, out words.price);
			words.Object_Sale = ShopKit.Sale(panel, out words.labelPromo);

			// "In your bag:" the smoke bombs and the three boosts owned.
			GameObject bag = Obj("Bag", panel).At(300, 100);
			words.labelDans = Label("Label_InYourBag", bag);
			var counts = new UILabel[4];
			UILabel[] kinds = new UILabel[4];
			UILabel[] boosts = new UILabel[4];
			string[] rows = { "Smoke", "SmallBoost", "SuperBoost", "GigaBoost" };
			for (int i = 0; i < 4; i++)
			{
				// Rows step down 40 units each: i = 0 to 3 gives y -40, -80, -120 and -160 under
				// the bag, and each count sits at x 120.
				GameObject row = Obj(rows[i], bag).At(0, -40 * (i + 1));
				kinds[i] = Label("Label_Kind", row);
				// Smoke bombs have no boost label, so boosts[0] stays null; only indices 1 to 3 go
				// to GadgetWords.
				if (i > 0) boosts[i] = Label("Label_Boost", row);
				counts[i] = Label("Label_Number", row);
				counts[i].gameObject.At(120, 0);
			}
			words.labelFumigene = kinds[0];
			words.labelSmall = kinds[1];
			words.labelSuper = kinds[2];
			words.labelGiga = kinds[3];
			words.labelBoost1 = boosts[1];
			words.labelBoost2 = boosts[2];
			words.labelBoost3 = boosts[3];

			// Buy, or grey Buy when the diamonds are too few.
			GameObject buy = Obj("Button_Buy", panel).At(0, -100);
			buy.Add<BoxCollider>();
			// In every pair built from these two, index 0 is the colour Buy and index 1 the grey
			// one.
			UISprite can = Sprite("Buy", buy, "Button-Buy"), cant = Sprite("Buy_Gray", buy, "Button-Buy_Gray");
			words.labelAcheterOne = Label("Label", can.gameObject);
			words.labelAcheterTwo = Label("Label", cant.gameObject);

			ShopKit.BuyPopup popup = ShopKit.Popup(panel, 3);
			retour.buyPanel = popup.popupBuy;
			words.Pop_Help1 = ShopKit.Help(panel);
			// A second help popup gets its own name, "Pop_Help2"; the first takes Help's default.
			words.Pop_Help2 = ShopKit.Help(panel, "Pop_Help2");

			GadgetObjectValue value = buy.Add<GadgetObjectValue>();
			value.atheterSprite = new[] { can, cant };
			value.atheterLabel = new[] { words.labelAcheterOne, words.labelAcheterTwo };
			value.price = words.price.GetComponent<UILabel>();
			// gadgetsNum keeps the rows' order: index 0 is the smoke bombs, then the small, super
			// and giga boosts.
			value.gadgetsNum = counts;
			value.popupBuy = popup.popupBuy;
			value.priceBar = priceBar;
			value.gadgetWords = words;
			value.obj = new[] { can.gameObject, cant.gameObject };
			value.audioClip = Clip("click");

			GadgetBuyYes yes = popup.yes.Add<GadgetBuyYes>();
			yes.gadgetWords = words;
			yes.gadgetObjectValue = value;
			yes.popupBuy = popup.popupBuy;
			yes.priceBar = priceBar;
			yes.obj = popup.yesObj;
			yes.audioClip = Clip("click");
			GadgetBuyNo no = popup.no.Add<GadgetBuyNo>();
			no.popupBuy = popup.popupBuy;
			no.priceBar = priceBar;
			no.gadgetWords = words;
			no.obj = popup.noObj;
			no.audioClip = Clip("click");
		}
	}
}
