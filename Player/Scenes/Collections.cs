/*
 * Builds the Collections scene. A panel carries CollectionsLoca, which receives every widget made
 * here: a three-slot painting carousel, six set dots, the View and Sell buttons and an inactive
 * sell popup. The Look and Sell scripts each hold both their colour and grey sprites and labels,
 * and the same labels are kept in CollectionsLoca's labelVisa and labelAchet pairs. Sell, the
 * popup's Yes and No scripts and the header's back button share the popup. Sell and the Yes and No
 * scripts also share the price bar.
 */
using UnityEngine;
using static Player.Build;

namespace Player
{
	// The collections: the six painters' sets of four paintings, with how many are owned, the price of a
	// full set, View (the v.van viewer) and Sell (a full set for diamonds).
	static partial class CollectionsScene
	{
		/// <summary>
		/// One name per set, in dot order: dot i gets the sprite "Collection_" plus Painters[i].
		/// The dot loop reads all six, so the array must keep at least six entries.
		/// </summary>
		static readonly string[] Painters = { "Ixmelix", "Vangogh", "Delacroix", "Delatour", "Picasso", "Bruegel" };

		[Scene("Collections")]
		static void Build()
		{
			GameObject cam = UIRoot();
			GameObject panel = Obj("Panel_Collections", cam);
			CollectionsLoca loca = panel.Add<CollectionsLoca>();
			ButinRetour retour = ShopKit.Header(panel, out loca.labelCompete, out loca.labelMonbutin, out loca.labelRetuor);
			loca.labelLtp = Label("Label_SwipeLeft", panel);
			loca.labelLtp.gameObject.At(-400, 0);
			loca.labelRtp = Label("Label_SwipeRight", panel);
			loca.labelRtp.gameObject.At(400, 0);
			loca.labelUne = Label("Label_Hint", panel);
			loca.labelUne.gameObject.At(0, -200);

			// The carousel: the painting and text of the set shown, and of its neighbours that slide in.
			loca.move = new GameObject[3];
			loca.qiehuantu = new UISprite[3];
			loca.qiehuanzi = new UILabel[3];
			string[] slots = { "Painting_Left", "Painting_Current", "Painting_Right" };
			for (int i = 0; i < 3; i++)
			{
				// The slots sit 960 apart: i = 0, 1 and 2 give x = -960, 0 and 960, so the current
				// set is at the centre. Each slot gets an Animation component.
				loca.move[i] = Obj(slots[i], panel).At((i - 1) * 960, 60);
				loca.move[i].Add<Animation>();
				loca.qiehuantu[i] = Sprite("Img", loca.move[i], "");
				// Only the centre slot's painting and text start enabled; both side slots start
				// hidden.
				loca.qiehuantu[i].enabled = i == 1;
				loca.qiehuanzi[i] = Label("Description", loca.move[i]);
				loca.qiehuanzi[i].gameObject.At(0, -90);
				loca.qiehuanzi[i].enabled = i == 1;
			}
			loca.name1 = Label("Label_Name", panel);
			// At returns the GameObject, so ObjName is the name label's object, placed at y 200.
			loca.ObjName = loca.name1.gameObject.At(0, 200);
			GameObject priceBar = ShopKit.PriceBar(panel, out loca.Objjiage);
			// PriceBar hands back the price object, and jiage is the UILabel on it. The sell popup
			// later takes this same label.
			loca.jiage = loca.Objjiage.GetComponent<UILabel>();

			// A dot per set: small or big, grey (not full) or yellow (full), with the number owned or "Full" and the set's painting.
			GameObject[] dots = ShopKit.Dots(panel, panel, 6, 6);
			loca.Sprite_small_gray = new UISprite[6];
			loca.Sprite_small_yellow = new UISprite[6];
			loca.Sprite_big_gray = new UISprite[6];
			loca.Sprite_big_yellow = new UISprite[6];
			loca.Sprite_backgroud_red = new UISprite[6];
			loca.Sprite_backgroud_yellow = new UISprite[6];
			loca.SpritePeindre = new UISprite[6];
			loca.Num = new UILabel[6];
			loca.NumC = new UILabel[6];
			loca.Obj_Gray_big = new GameObject[6];
			loca.Obj_Yellow_big = new GameObject[6];
			for (int i = 0; i < 6; i++)
			{
				GameObject dot = dots[i];
				// The dot's own sprite from Dots is switched off, so only the background, circle
				// and painting sprites added below draw.
				dot.GetComponent<UISprite>().enabled = false;
				loca.Sprite_backgroud_red[i] = Sprite("Background_Red", dot, "Circle_Background_Red");
				loca.Sprite_backgroud_yellow[i] = Sprite("Background_Yellow", dot, "Circle_Background_Yellow");
				loca.Sprite_small_gray[i] = Sprite("Small_Gray", dot, "Circle_Small_Gray");
				loca.Sprite_small_yellow[i] = Sprite("Small_Yellow", dot, "Circle_Small_Yellow");
				loca.Sprite_big_gray[i] = Sprite("Big_Gray", dot, "Circle_Large_Gray");
				// Obj_Gray_big and Obj_Yellow_big keep the big circles' GameObjects, next to the
				// sprite references.
				loca.Obj_Gray_big[i] = loca.Sprite_big_gray[i].gameObject;
				loca.Sprite_big_yellow[i] = Sprite("Big_Yellow", dot, "Circle_Large_Yellow");
				loca.Obj_Yellow_big[i] = loca.Sprite_big_yellow[i].gameObject;
				loca.Num[i] = Label("Label_Owned", dot);
				loca.NumC[i] = Label("Label_Full", dot);
				loca.SpritePeindre[i] = Sprite("Painting", dot, "Collection_" + Painters[i]);
			}
			// The arrows are placed against the first dot. The page label also takes that dot's x,
			// sits at y -210 and starts at "1".
			ShopKit.Arrows(panel, dots[0], out loca.arrowLeftAnim, out loca.arrowRightAnim);
			loca.arrowLeft = loca.arrowLeftAnim.gameObject;
			loca.arrowRight = loca.arrowRightAnim.gameObject;
			loca.labelPageNum = Label("Label_PageNum", panel, "1").gameObject.At(dots[0].transform.localPosition.x, -210);

			// View on the left, Sell on the right; each greys out when it cannot be used.
			loca.labelVisa = new UILabel[2];
			// In each pair, index 0 is the colour button's label and index 1 the grey one's, as
			// the chained assignments below fill them.
			loca.labelAchet = new UILabel[2];
			GameObject look = Obj("Button_Look", panel).At(-150, -100);
			// The collider is on the Button_Look parent, not on the sprites, since Sprite adds
			// none; a tap lands on the parent whichever sprite shows.
			look.Add<BoxCollider>();
			CollectionsLookPainting looking = look.Add<CollectionsLookPainting>();
			looking.Looks = Sprite("Look", look, "Button-Look");
			// The chained assignment makes looking.Look and loca.labelVisa[0] the same label
			// object.
			looking.Look = loca.labelVisa[0] = Label("Label", looking.Looks.gameObject);
			looking.NotLooks = Sprite("Look_Gray", look, "Button-Look_Gray");
			looking.NotLook = loca.labelVisa[1] = Label("Label", looking.NotLooks.gameObject);
			looking.collectionsLoca = loca;
			looking.obj = look;
			looking.audioClip = Clip("click");

			GameObject sell = Obj("Button_Sell", panel).At(150, -100);
			sell.Add<BoxCollider>();
			CollectionsSellPainting selling = sell.Add<CollectionsSellPainting>();
			selling.Sells = Sprite("Sell", sell, "Button-Sell");
			selling.Sell = loca.labelAchet[0] = Label("Label", selling.Sells.gameObject);
			selling.NotSellS = Sprite("Sell_Gray", sell, "Button-Sell_Gray");
			selling.NotSell = loca.labelAchet[1] = Label("Label", selling.NotSellS.gameObject);
			selling.collectionsLoca = loca;
			selling.obj = sell;
			selling.priceBar = priceBar;
			selling.audioClip = Clip("click");

			// The sell popup (inactive): its price follows the set's price label.
			GameObject popup = Obj("popupSell", panel, false);
			Sprite("Background", popup, "Popup-Background").gameObject.Scaled(700, 450);
			PopupSellLoca popupLoca = popup.Add<PopupSellLoca>();
			popupLoca.lableSellTitle = Label("Label_Title", popup);
			popupLoca.lableSellTex = Label("Label_Text", popup);
			popupLoca.labelSellPrice = Label("Label_PopupPrice", popup);
			// label_SellPrice is the very UILabel held in loca.jiage, not a new label.
			popupLoca.label_SellPrice = loca.jiage;
			GameObject yesButton = Button("Button_Yes", popup, "Button-Yes").Scaled(253, 75).At(-150, -150);
			popupLoca.labelYes = Label("Label_Yes", yesButton);
			GameObject noButton = Button("Button_No", popup, "Button-No").Scaled(253, 75).At(150, -150);
			popupLoca.labelNo = Label("Label_No", noButton);
			selling.popupSell = popup;
			// The header's back handler gets the sell popup as its buyPanel, the same object Sell
			// and the popup's scripts hold.
			retour.buyPanel = popup;

			// Yes and No each take both the button and its label as obj, along with the popup
			// shared with Sell. Yes also gets the price bar and CollectionsLoca.
			CollectionsSellYes yes = yesButton.Add<CollectionsSellYes>();
			yes.popupSell = popup;
			yes.priceBar = priceBar;
			yes.coll = loca;
			yes.obj = new[] { yesButton, popupLoca.labelYes.gameObject };
			CollectionsSellNo no = noButton.Add<CollectionsSellNo>();
			no.popupSell = popup;
			no.priceBar = priceBar;
			no.collectionsLoca = loca;
			no.obj = new[] { noButton, popupLoca.labelNo.gameObject };

			// Help is called without a name here, unlike the gadget shop's second call with
			// "Pop_Help2".
			loca.Pop_Help1 = ShopKit.Help(panel);
		}
	}
}
