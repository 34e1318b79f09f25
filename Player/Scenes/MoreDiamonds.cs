using UnityEngine;
using static Player.Build;

namespace Player
{
	// More diamonds: the five diamond packs to browse, each with its amount, name and price, and Buy, which
	// asks the store (Google Play) for the pack shown; Restore is kept hidden by its controller.
	static partial class MoreDiamondsScene
	{
		[Scene("MoreDiamonds")]
		static void Build()
		{
			GameObject cam = UIRoot();
			GameObject panel = Obj("Panel_MoreDiamonds", cam);
			MoreDiamondsLoc loc = panel.Add<MoreDiamondsLoc>();
			ShopKit.Header(panel, out loc.Dediamants, out loc.Mon_Butin, out loc.Return);
			loc.Text = Label("Label_Text", panel);
			loc.Text.gameObject.At(0, 230);

			// Three places the packs turn through (left, middle, right): image, description and amount.
			loc.SpritePeindre = Sprite("Sprite_Pack", panel, "Diamonds-Pack");
			loc.SpritePeindre.enabled = false;
			loc.move = new GameObject[3];
			loc.qiehuantu = new UISprite[3];
			loc.qiehuanzi = new UILabel[3];
			loc.qiehuanjiage = new UILabel[3];
			string[] places = { "Left", "Middle", "Right" };
			for (int i = 0; i < 3; i++)
			{
				loc.move[i] = Obj("Pack_" + places[i], panel).At((i - 1) * 960, 40);
				loc.move[i].Add<Animation>();
				loc.qiehuantu[i] = Sprite("Img", loc.move[i], "Diamonds-Pack");
				loc.qiehuanzi[i] = Label("Description", loc.move[i]);
				loc.qiehuanjiage[i] = Label("Amount", loc.move[i]);
			}
			loc.name1 = Label("Label_Name", panel);
			loc.ObjName = loc.name1.gameObject.At(0, 180);
			loc.jiage = Label("Label_Price", panel);
			loc.Objjiage = loc.jiage.gameObject.At(0, -120);

			// The page dots, each with its grey and its yellow (selected) sprite, the arrows and the page number.
			loc.ObjBy = ShopKit.Dots(panel, panel, 8, 5);
			loc.SpriteY = new UISprite[5];
			loc.SpriteBy1 = new UISprite[5];
			for (int i = 0; i < 5; i++)
			{
				loc.SpriteY[i] = loc.ObjBy[i].GetComponent<UISprite>();
				loc.SpriteBy1[i] = Sprite("Yellow", loc.ObjBy[i], "Circle_Small_Yellow");
			}
			ShopKit.Arrows(panel, loc.ObjBy[0], out loc.arrowLeftAnim, out loc.arrowRightAnim);
			loc.arrowLeft = loc.arrowLeftAnim.gameObject;
			loc.arrowRight = loc.arrowRightAnim.gameObject;
			loc.labelPageNum = Label("Label_PageNum", panel, "1").gameObject.At(loc.ObjBy[0].transform.localPosition.x, -210);
			loc.Tip_1 = Label("Tip_Left", panel);
			loc.Tip_1.gameObject.At(-400, 40);
			loc.Tip_2 = Label("Tip_Right", panel);
			loc.Tip_2.gameObject.At(400, 40);

			// Buy and Restore, each with a grey twin shown when it can't be used.
			loc.SpriteBuy = Button("Button_Buy", panel, "Button-Buy").At(-150, -170).GetComponent<UISprite>();
			loc.LabelBuy = Label("Label", loc.SpriteBuy.gameObject);
			loc.SpriteBuyGrey = Button("Button_Buy_Grey", panel, "Button-Buy-Gray").At(-150, -170).GetComponent<UISprite>();
			loc.LabelBuyGrey = Label("Label", loc.SpriteBuyGrey.gameObject);
			loc.SpriteRestore = Button("Button_Restore", panel, "Button-Restore").At(150, -170).GetComponent<UISprite>();
			loc.LabelRestore = Label("Label", loc.SpriteRestore.gameObject);
			loc.SpriteRestoreGrey = Button("Button_Restore_Grey", panel, "Button-Restore-Gray").At(150, -170).GetComponent<UISprite>();
			loc.LabelRestoreGrey = Label("Label", loc.SpriteRestoreGrey.gameObject);
			MoreDiamsBuyButton buy = loc.SpriteBuy.gameObject.Add<MoreDiamsBuyButton>();
			buy.obj = loc.SpriteBuy.gameObject;
			buy.moreDiamondsLoc = loc;
			buy.audioClip = Clip("click");
			MoreDiamsRestoreButton restore = loc.SpriteRestore.gameObject.Add<MoreDiamsRestoreButton>();
			restore.obj = new[] { loc.SpriteRestore.gameObject, loc.LabelRestore.gameObject };
			restore.audioClip = Clip("click");

			loc.Pop_Help1 = ShopKit.Help(panel);
			MenuScene.Fit(cam);
		}
	}
}
