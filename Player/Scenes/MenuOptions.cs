using UnityEngine;
using static Player.Build;

namespace Player
{
	// The menu's options (Music, Sound and Effects switches, Validate and Back), help (five pages),
	// credits (the panel, and the Credits scene), the privacy link, and the screen fit of the scene.
	static partial class MenuScene
	{
		static readonly Color Yellow = new Color(1f, 0.8f, 0f), Gray = new Color(0.5f, 0.5f, 0.5f);

		static partial void Options(Parts m)
		{
			MenuLoca loca = m.loca;
			MenuOption options = Open(m.barOptions, m.menuPanel, m.optionPanel, m.backPanel);
			options.LabelOn = loca.LabelOn;
			options.LabelOff = loca.LabelOff;
			Open(m.buttonHelp, m.menuPanel, m.helpPanel, m.backPanel);
			Open(m.buttonHelpOptions, m.optionPanel, m.helpPanel, m.backPanel);
			Open(m.buttonCredits, m.optionPanel, m.creditsPanel, m.backPanel);

			// One switch per option, on its "On" label, as in the pause menu.
			GameObject[] switches = { m.musicOn, m.soundOn, m.effectsOn };
			for (int i = 0; i < 3; i++)
			{
				OptionScript s = switches[i].Add<OptionScript>();
				s.type = i + 1;
				s.LabelOn = loca.LabelOn[i];
				s.LabelOff = loca.LabelOff[i];
				s.Yellow = Yellow;
				s.Gray = Gray;
				s.audioClip = Clip("click");
			}
			foreach (GameObject b in new[] { m.buttonValidate, m.buttonBack })
			{
				OptionRetour r = b.Add<OptionRetour>();
				r.menuPanel = m.menuPanel;
				r.optionPanel = m.optionPanel;
				r.backPanel = m.backPanel;
				r.obj = b;
				r.audioClip = Clip("click");
			}
			GoTos tos = Button("Button Privacy", m.optionPanel, "Button-Privacy").Add<GoTos>();
			tos.obj = tos.gameObject;
			tos.audioClip = Clip("click");

			// Help: the pages, with the bonus names on the page about bonuses.
			foreach (UILabel l in new[] { loca.labelHelpAsp, loca.LabelHelpMul, loca.LabelHelpCha, loca.LabelHelpBro })
				l.transform.parent = loca.LabelHelpDescription[2].transform;
			UILabel page = Label("Label Page", m.helpPanel);
			GameObject previous = loca.LabelHelpPrecedent.transform.parent.gameObject;
			GameObject next = loca.LabelHelpSuivant.transform.parent.gameObject;
			previous.GetComponent<UISprite>().spriteName = "BlackBar__WhiteBorder";
			next.GetComponent<UISprite>().spriteName = "YelloBar_Short";
			foreach (GameObject b in new[] { previous, next })
			{
				HelpButtons h = b.Add<HelpButtons>();
				h.sprite = System.Array.ConvertAll(loca.LabelHelpDescription, l => l.gameObject);
				h.spriteOther = (b == previous ? next : previous).GetComponent<UISprite>();
				h.labelPage = page;
				h.obj = b;
				h.audioClip = Clip("click");
			}
			Back(m.helpBack, m.helpPanel, m.optionPanel);

			// Credits: back to the options, or the title to the Credits scene.
			Back(m.creditsBack, m.creditsPanel, m.optionPanel);
			loca.credits.gameObject.Add<BoxCollider>();
			loca.credits.gameObject.Add<GoCredites>().audioClip = Clip("click");

			// The film effect over the screen, shown when the Effects option is on.
			GameObject filters = Obj("Filters", m.cam);
			filters.Add<MovieEffect>();
			InitGUICamera gui = Fit(m.cam);
			gui.filterBorderTL = Sprite("Filter TL", filters, "Filter-Border-TL").gameObject.At(-480, 320);
			gui.filterBorderTR = Sprite("Filter TR", filters, "Filter-Border-TR").gameObject.At(480, 320);
			gui.filterBorderBL = Sprite("Filter BL", filters, "Filter-Border-BL").gameObject.At(-480, -320);
			gui.filterBorderBR = Sprite("Filter BR", filters, "Filter-Border-BR").gameObject.At(480, -320);
		}

		// A button that hides one panel and shows another with the panel behind.
		static MenuOption Open(GameObject button, GameObject from, GameObject to, GameObject behind)
		{
			MenuOption o = button.Add<MenuOption>();
			o.menuPanel = from;
			o.optionPanel = to;
			o.backPanel = behind;
			o.obj = button;
			o.Yellow = Yellow;
			o.Gray = Gray;
			o.audioClip = Clip("click");
			return o;
		}

		static void Back(GameObject button, GameObject panel, GameObject to)
		{
			GoOptions g = button.Add<GoOptions>();
			g.myselfPanel = panel;
			g.optionPanel = to;
			g.obj = button;
			g.audioClip = Clip("click");
		}

		// What every NGUI scene has: the UI root's heights and the orientation follow the screen, the GUI
		// camera's size follows its height, and each label takes the Chinese font when the language is cn.
		internal static InitGUICamera Fit(GameObject cam)
		{
			GameObject root = cam.transform.parent.gameObject;
			root.Add<ScreenSize>();
			root.Add<ScreenOrient>();
			GameObject font = Obj("Font", root), fontCN = Obj("Font CN", root);
			font.Add<UIFont>();
			fontCN.Add<UIFont>();
			foreach (UILabel l in root.GetComponentsInChildren(typeof(UILabel), true))
			{
				FontHandler f = l.gameObject.Add<FontHandler>();
				f.font = font;
				f.fontCN = fontCN;
			}
			return cam.Add<InitGUICamera>();
		}
	}
}
