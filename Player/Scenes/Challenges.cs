using UnityEngine;
using static Player.Build;

namespace Player
{
	// The challenges: three pages of missions and three of achievements, six rows each (name, what to
	// do, reward), to swipe through; a page's dot is yellow when one of its challenges is done.
	static partial class ChallengesScene
	{
		[Scene("Challenges")]
		static void Build()
		{
			GameObject cam = UIRoot();
			GameObject panel = Obj("Panel_Challenges", cam);
			Challenges challenges = panel.Add<Challenges>();
			ShopKit.Header(panel, out challenges.challenges, out challenges.mon_Butin, out challenges.retour);
			challenges.Rec_Missions = Label("Label_Missions", panel);
			challenges.Rec_Missions.gameObject.At(-200, 160);
			challenges.Rec_Achievesl = Label("Label_Achievements", panel);
			challenges.Rec_Achievesl.gameObject.At(200, 160);
			challenges.GameCenter = Button("Button_GameCenter", panel, "Button-GameCenter").At(380, 200);
			challenges.Label_GameCenter = Label("Label", challenges.GameCenter);

			ShopKit.Carousel c = ShopKit.Pages(panel, panel, 5, 6);
			c.LinkTo(challenges);
			c.ImgCurrent.enabled = c.ImgRight.enabled = false;
			Rows(c.Content_Current, out challenges.CurrentTextL, out challenges.CurrentTextM, out challenges.CurrentTextR, out challenges.CurrentImg);
			Rows(c.Content_Right, out challenges.RightTextL, out challenges.RightTextM, out challenges.RightTextR, out challenges.RightImg);
			challenges.title = c.labelName;
			c.objects[0].GetComponent<UISprite>().spriteName = "Circle_Large_Gray";
			c.objects[0].Scaled(38, 37);

			challenges.Pop_Help = ShopKit.Help(panel);
		}

		// Six rows "Row 1".."Row 6": the name, what to do, and the reward with its icon (diamonds or a cup).
		static void Rows(GameObject content, out UILabel[] name, out UILabel[] task, out UILabel[] reward, out UISprite[] icon)
		{
			name = new UILabel[6];
			task = new UILabel[6];
			reward = new UILabel[6];
			icon = new UISprite[6];
			for (int i = 0; i < 6; i++)
			{
				GameObject row = Obj("Row " + (i + 1), content).At(0, 120 - i * 50);
				name[i] = Label("Name", row);
				name[i].gameObject.At(-300, 0);
				task[i] = Label("Task", row);
				reward[i] = Label("Reward", row);
				reward[i].gameObject.At(300, 0);
				icon[i] = Sprite("Icon", row, "Diamonds_Small");
				icon[i].gameObject.At(350, 0);
			}
		}
	}
}
