using UnityEngine;
using static Player.Build;

namespace Player
{
	// The pieces that the eight screens under My Booty share (outfits, gadgets, skills, bonus, challenges,
	// collections, stats, more diamonds): each method lays one piece out under the given parent, with the
	// game's scripts on it, and hands back what the screen's own scripts link.
	public static class ShopKit
	{
		// What a carousel screen links: the same names as its controller's fields.
		public sealed class Carousel
		{
			public GameObject Content_Current, Content_Right, arrowLeft, arrowRight, labelPageNum;
			public UISprite ImgCurrent, ImgRight;
			public UILabel DescriptionCurrent, DescriptionRight;
			public GameObject[] objects, labelName;
			public ArrowLeftAnim arrowLeftAnim;
			public ArrowRightAnim arrowRightAnim;

			// Links each piece to the controller's field of the same name and type, as the editor's inspector does.
			public void LinkTo(MonoBehaviour controller)
			{
				foreach (System.Reflection.FieldInfo f in typeof(Carousel).GetFields())
				{
					System.Reflection.FieldInfo target = controller.GetType().GetField(f.Name);
					if (target != null && target.FieldType.IsAssignableFrom(f.FieldType)) target.SetValue(controller, f.GetValue(this));
				}
			}
		}

		// The buy popup (inactive): PopupBuyLoca's texts, "Label_PopupPrice", and Yes/No buttons for the shop's own scripts.
		public sealed class BuyPopup
		{
			public GameObject popupBuy, yes, no;
			public GameObject[] yesObj, noObj;
			public PopupBuyLoca loca;
		}

		// The screen's header: title, the "My Booty" bar, the wallet and "Button_Back" to Booty (ButinRetour); returns ButinRetour.
		public static ButinRetour Header(GameObject parent, out UILabel title, out UILabel myBooty, out UILabel back)
		{
			title = Label("Label_Title", parent);
			title.gameObject.At(0, 280);
			myBooty = Label("Label_MyBooty", parent);
			myBooty.gameObject.At(-400, 230);
			Label("Wallet", parent).gameObject.At(380, 280).Add<DisplayNumberOfDiams>();
			GameObject button = Button("Button_Back", parent, "Button-Back").At(-400, 280);
			back = Label("Label_Back", button);
			ButinRetour retour = button.Add<ButinRetour>();
			retour.audioClip = Clip("click");
			return retour;
		}

		// A help popup (active, as the controllers expect): HelpLoca's header follows OptionOutfits.str; Help_Ok closes it, Help_Ne closes it for good.
		public static GameObject Help(GameObject parent, string name = "Pop_Help1")
		{
			GameObject popup = Obj(name, parent);
			Sprite("Background", popup, "Popup-Background").gameObject.Scaled(700, 450);
			HelpLoca loca = popup.Add<HelpLoca>();
			loca.labelTop = Label("Label_Top", popup);
			loca.labelTop_back = Label("Label_Text", popup);
			GameObject ok = Button("Button_Help_Ok", popup, "Button-Yes").Scaled(253, 75).At(-150, -150);
			loca.labelOk = Label("Label_Ok", ok);
			Help_Ok yes = ok.Add<Help_Ok>();
			yes.obj = new[] { ok, loca.labelOk.gameObject };
			yes.PopupHelp = popup;
			yes.audioClip = Clip("click");
			GameObject ne = Button("Button_Help_Ne", popup, "Button-No").Scaled(253, 75).At(150, -150);
			loca.labelNe = Label("Label_Ne", ne);
			Help_Ne no = ne.Add<Help_Ne>();
			no.obj = new[] { ne, loca.labelNe.gameObject };
			no.PopupHelp = popup;
			no.audioClip = Clip("click");
			return popup;
		}

		// count page dots "Point 1".. (BottomCirclePointScript): a tap turns the controller on `controller` (typeNum as in the script) to that page.
		public static GameObject[] Dots(GameObject parent, GameObject controller, int typeNum, int count)
		{
			var dots = new GameObject[count];
			for (int i = 0; i < count; i++)
			{
				dots[i] = Button("Point " + (i + 1), parent, "Circle_Small_Gray").Scaled(21, 19).At((i - (count - 1) / 2f) * 40, -240);
				BottomCirclePointScript dot = dots[i].Add<BottomCirclePointScript>();
				dot.@object = controller;
				dot.typeNum = typeNum;
				dot.button_index = i;
			}
			return dots;
		}

		// The swipe arrows "Arrow_Left"/"Arrow_Right" (ArrowLeftAnim/ArrowRightAnim) on each side of the first dot.
		public static void Arrows(GameObject parent, GameObject firstDot, out ArrowLeftAnim left, out ArrowRightAnim right)
		{
			Vector3 p = firstDot.transform.localPosition;
			left = Sprite("Arrow_Left", parent, "Arrow-Left").gameObject.At(p.x - 44.66f, p.y).Add<ArrowLeftAnim>();
			right = Sprite("Arrow_Right", parent, "Arrow-Right").gameObject.At(p.x + 44.66f, p.y).Add<ArrowRightAnim>();
		}

		// The carousel of a screen with count pages: Content_Current/Content_Right (image, description; the controller plays their clips), the names, dots, arrows and page number.
		public static Carousel Pages(GameObject parent, GameObject controller, int typeNum, int count)
		{
			var c = new Carousel();
			c.Content_Current = Obj("Content_Current", parent);
			c.Content_Current.Add<Animation>();
			c.ImgCurrent = Sprite("Img_Current", c.Content_Current, "");
			c.DescriptionCurrent = Label("Description_Current", c.Content_Current);
			c.Content_Right = Obj("Content_Right", parent).At(960, 0);
			c.Content_Right.Add<Animation>();
			c.ImgRight = Sprite("Img_Right", c.Content_Right, "");
			c.DescriptionRight = Label("Description_Right", c.Content_Right);
			c.labelName = new GameObject[count];
			for (int i = 0; i < count; i++)
			{
				UILabel name = Label("Label_Name " + (i + 1), parent);
				name.alpha = i == 0 ? 1 : 0;
				c.labelName[i] = name.gameObject.At(0, 200);
			}
			c.objects = Dots(parent, controller, typeNum, count);
			Arrows(parent, c.objects[0], out c.arrowLeftAnim, out c.arrowRightAnim);
			c.arrowLeft = c.arrowLeftAnim.gameObject;
			c.arrowRight = c.arrowRightAnim.gameObject;
			c.labelPageNum = Label("Label_PageNum", parent, "1").gameObject.At(c.objects[0].transform.localPosition.x, -210);
			return c;
		}

		// The price bar (BuyTopPriceAnim, bobbing while the buy popup is open) holding the price label `price`; returns the bar.
		public static GameObject PriceBar(GameObject parent, out GameObject price)
		{
			GameObject bar = Sprite("Price_Bar", parent, "Price-Bar").gameObject.At(0, -150);
			bar.Add<BuyTopPriceAnim>();
			Sprite("Diamond", bar, "Diamond");
			price = Label("Label_Price", bar).gameObject;
			return bar;
		}

		// The sale banner "Object_Sale" (inactive): "LabelPrice_SP" for the sale price and "Sale_Title" (PromoTitle) with the "Sale!" label `promo`.
		public static GameObject Sale(GameObject parent, out UILabel promo)
		{
			GameObject sale = Sprite("Object_Sale", parent, "Sale-Banner").gameObject.At(300, -60);
			sale.SetActive(false);
			Label("LabelPrice_SP", sale);
			GameObject title = Obj("Sale_Title", sale).At(0, 40);
			title.Add<PromoTitle>();
			promo = Label("Label_Sale", title);
			return sale;
		}

		// The buy popup of a shop, PopupBuyLoca of that type (1 outfit, 2 bonus, 3 gadget, 4 other): add the shop's Yes/No scripts to yes/no.
		public static BuyPopup Popup(GameObject parent, int type)
		{
			var p = new BuyPopup();
			p.popupBuy = Obj("popupBuy", parent, false);
			Sprite("Background", p.popupBuy, "Popup-Background").gameObject.Scaled(700, 450);
			p.loca = p.popupBuy.Add<PopupBuyLoca>();
			p.loca.type = type;
			p.loca.lableBuyTitle = Label("Label_Title", p.popupBuy);
			p.loca.lableBuyTex_1 = Label("Label_Text", p.popupBuy);
			Label("Label_PopupPrice", p.popupBuy);
			p.yes = Button("Button_Yes", p.popupBuy, "Button-Yes").Scaled(253, 75).At(-150, -150);
			p.loca.labelYes = Label("Label_Yes", p.yes);
			p.yesObj = new[] { p.yes, p.loca.labelYes.gameObject };
			p.no = Button("Button_No", p.popupBuy, "Button-No").Scaled(253, 75).At(150, -150);
			p.loca.labelNo = Label("Label_No", p.no);
			p.noObj = new[] { p.no, p.loca.labelNo.gameObject };
			return p;
		}
	}
}
