using System;
using UnityEngine;
using static Player.Build;

namespace Player
{
	// The painting viewer: choose shows the panel of the collection picked in Collections (all six start
	// inactive); each panel browses the paintings owned of its painter, swiping from one to the next.
	static partial class VVanScene
	{
		[Scene("v.van")]
		static void Build()
		{
			GameObject cam = UIRoot();
			GameObject panel = Obj("Panel_Paintings", cam);
			choose chooser = panel.Add<choose>();
			chooser.obj = new[]
			{
				Viewer<IxmelixLoca>(panel, "Ixmelix"), Viewer<VvanLoca>(panel, "Vangogh"), Viewer<DelacroixLoca>(panel, "Delacroix"),
				Viewer<DelatourLoca>(panel, "Delatour"), Viewer<PpicassoLoca>(panel, "Picasso"), Viewer<PbruegeLoca>(panel, "Bruegel"),
			};
			GameObject back = Button("Button_Back", panel, "Button-Back").At(-400, 280);
			CollectionsPaintingRetour retour = back.Add<CollectionsPaintingRetour>();
			retour.BackToCo = Label("Label_Back", back);
			retour.audioClip = Clip("click");
		}

		// One painter's panel (inactive) with its viewer T: the carousel (three slots and the painting's name)
		// and a dot per painting (grey or yellow, small or big, its number, whether owned, its picture).
		static GameObject Viewer<T>(GameObject parent, string painter) where T : MonoBehaviour
		{
			GameObject panel = Obj("Panel_" + painter, parent, false);
			T viewer = panel.Add<T>();
			Action<string, object> set = (field, value) => typeof(T).GetField(field).SetValue(viewer, value);

			var move = new GameObject[3];
			var slots = new UISprite[3];
			string[] names = { "Painting_Left", "Painting_Current", "Painting_Right" };
			for (int i = 0; i < 3; i++)
			{
				move[i] = Obj(names[i], panel).At((i - 1) * 960, 40);
				move[i].Add<Animation>();
				slots[i] = Sprite("Img", move[i], "");
				slots[i].enabled = i == 1;
			}
			UILabel title = Label("Label_Painting", panel);
			title.gameObject.At(0, 220).Add<Animation>();
			set("move", move);
			set("qiehuantu", slots);
			set("qiehuanzi", title);

			var num = new UILabel[4];
			var numy = new UILabel[4];
			var yd = new UISprite[4];
			var hd = new UISprite[4];
			var byd = new UISprite[4];
			var bhs = new UISprite[4];
			var ys = new UISprite[4];
			var tupian = new UISprite[4];
			var objBy = new GameObject[4];
			for (int i = 0; i < 4; i++)
			{
				GameObject dot = Obj("Painting " + (i + 1), panel).At((i - 1.5f) * 60, -240);
				bhs[i] = Sprite("Back_Gray", dot, "Circle_Background_Gray");
				ys[i] = Sprite("Back_Owned", dot, "Circle_Background_Yellow");
				hd[i] = Sprite("Small_Gray", dot, "Circle_Small_Gray");
				yd[i] = Sprite("Small_Yellow", dot, "Circle_Small_Yellow");
				byd[i] = Sprite("Big_Yellow", dot, "Circle_Large_Yellow");
				objBy[i] = byd[i].gameObject;
				num[i] = Label("Number", dot, "" + (i + 1));
				numy[i] = Label("Number_Yellow", dot, "" + (i + 1));
				tupian[i] = Sprite("Picture", dot, painter + "_" + (i + 1));
			}
			set("num", num);
			set("numy", numy);
			set("yd", yd);
			set("hd", hd);
			set("byd", byd);
			set("bhs", bhs);
			set("ys", ys);
			set("tupian", tupian);
			set("ObjBy", objBy);
			return panel;
		}
	}
}
