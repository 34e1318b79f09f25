/*
 * Builds the "Stats" scene in code: a UI root, a panel carrying StatLocalization and its
 * localization loader, the shared shop header, two record labels, a leaderboard button and a help
 * pop-up, each handed to a StatLocalization field. A ShopKit carousel is linked to the same
 * component, and its current and right slots each get a name column and a figure column from Rows.
 * Six separate pages of six text labels are then created, and every label is stored in its own
 * field.
 */
using UnityEngine;
using static Player.Build;

namespace Player
{
	// The statistics: six pages of lifetime figures (best run, totals, career, bonuses and gadgets,
	// outfits, feats), six rows of a name and a figure each, to swipe through.
	static partial class StatsScene
	{
		[Scene("Stats")]
		static void Build()
		{
			GameObject cam = UIRoot();
			GameObject panel = Obj("Panel_Stats", cam);
			StatLocalization stats = panel.Add<StatLocalization>();
			stats.lDB = Obj("LocalizationDB", panel).Add<LocalizationDBLoader>();
			ShopKit.Header(panel, out stats.labelStats, out stats.labelMon_Butin, out stats.labelReturn);
			stats.labelN1 = Label("Label_Record1", panel);
			stats.labelN1.gameObject.At(-200, 160);
			stats.labelN2 = Label("Label_Record2", panel);
			stats.labelN2.gameObject.At(200, 160);
			stats.GameCenterObj = Button("Button_GameCenter", panel, "Button-GameCenter").At(380, 200);
			stats.labelLeaderBoard = Label("Label", stats.GameCenterObj);

			ShopKit.Carousel c = ShopKit.Pages(panel, panel, 7, 6);
			c.LinkTo(stats);
			c.ImgCurrent.enabled = c.ImgRight.enabled = false;
			// Each of the two visible slots gets a name column at x = -200 and a figure column at
			// x = 200, so 24 labels in all; Rows chooses the label names from the sign of x.
			stats.DescriptionCurrent_left = Rows(c.Content_Current, -200);
			stats.DescriptionCurrent_right = Rows(c.Content_Current, 200);
			stats.DescriptionRight_left = Rows(c.Content_Right, -200);
			stats.DescriptionRight_right = Rows(c.Content_Right, 200);

			// The figures are also laid out page by page, off screen: the carousel shows them.
			stats.page = new GameObject[6];
			// 36 = 6 pages × 6 rows, stored at index p * 6 + r: page 3, row 2 (p = 2, r = 1) lands
			// at text[13], which the lines below put in labeltext3_2.
			var text = new UILabel[36];
			for (int p = 0; p < 6; p++)
			{
				stats.page[p] = Obj("Page " + (p + 1), panel, false);
				// The names count from one, so p = 3, r = 5 gives "Label_Text4_6".
				for (int r = 0; r < 6; r++) text[p * 6 + r] = Label("Label_Text" + (p + 1) + "_" + (r + 1), stats.page[p]);
			}
			stats.labeltext1_1 = text[0]; stats.labeltext1_2 = text[1]; stats.labeltext1_3 = text[2]; stats.labeltext1_4 = text[3]; stats.labeltext1_5 = text[4]; stats.labeltext1_6 = text[5];
			stats.labeltext2_1 = text[6]; stats.labeltext2_2 = text[7]; stats.labeltext2_3 = text[8]; stats.labeltext2_4 = text[9]; stats.labeltext2_5 = text[10]; stats.labeltext2_6 = text[11];
			stats.labeltext3_1 = text[12]; stats.labeltext3_2 = text[13]; stats.labeltext3_3 = text[14]; stats.labeltext3_4 = text[15]; stats.labeltext3_5 = text[16]; stats.labeltext3_6 = text[17];
			stats.labeltext4_1 = text[18]; stats.labeltext4_2 = text[19]; stats.labeltext4_3 = text[20]; stats.labeltext4_4 = text[21]; stats.labeltext4_5 = text[22]; stats.labeltext4_6 = text[23];
			stats.labeltext5_1 = text[24]; stats.labeltext5_2 = text[25]; stats.labeltext5_3 = text[26]; stats.labeltext5_4 = text[27]; stats.labeltext5_5 = text[28]; stats.labeltext5_6 = text[29];
			stats.labeltext6_1 = text[30]; stats.labeltext6_2 = text[31]; stats.labeltext6_3 = text[32]; stats.labeltext6_4 = text[33]; stats.labeltext6_5 = text[34]; stats.labeltext6_6 = text[35];
			// Page 4 (index 3) also gets these six labels, created without a position, so it holds
			// twelve labels against six on each other page.
			stats.label4_1 = Label("Label4_1", stats.page[3]);
			stats.label4_2 = Label("Label4_2", stats.page[3]);
			stats.label4_3 = Label("Label4_3", stats.page[3]);
			stats.label4_4 = Label("Label4_4", stats.page[3]);
			stats.label4_5 = Label("Label4_5", stats.page[3]);
			stats.label4_6 = Label("Label4_6", stats.page[3]);

			stats.Pop_Help1 = ShopKit.Help(panel);
		}

		// A column of six labels at x: the names ("Name 1".."Name 6") on the left, the figures on the right.
		static UILabel[] Rows(GameObject content, float x)
		{
			var rows = new UILabel[6];
			// The rows run down from y = 120 in steps of 50 (120, 70, 20, -30, -80, -130). Only a
			// negative x gives "Name" labels, so x = 0 would build figures. At returns the
			// GameObject, so the label is fetched back with GetComponent.
			for (int i = 0; i < 6; i++) rows[i] = Label((x < 0 ? "Name " : "Figure ") + (i + 1), content).gameObject.At(x, 120 - i * 50).GetComponent<UILabel>();
			return rows;
		}
	}
}
