/*
 * Builds the "Menu" scene in code: a save holder, looping menu music, and the UI root with its
 * background and atlas. It then creates five panels, and only menuPanel is created without the
 * false flag. Each label that needs text goes into the MenuLoca on the camera, and the two thief
 * scripts receive the shared menu objects. The finished Parts then go to Options, Booty and Ads,
 * in that order. Ads reads the FontHandler that Options' Fit adds to labelTips, so Ads must run
 * after Options. Labels that Ads creates later get their FontHandler by hand.
 */
using UnityEngine;
using static Player.Build;

namespace Player
{
	// The main menu: the two thieves to start a run, the best scores and the wallet, and the panels
	// for options, help and credits (menuPanel, optionPanel, backPanel, helpPanel, CreditsPanel).
	static partial class MenuScene
	{
		// The objects of the scene that later parts hook their scripts onto.
		public sealed class Parts
		{
			/// <summary>
			/// Build fills all of these before any partial method runs, so the partial methods read
			/// them here instead of searching the scene.
			/// </summary>
			public GameObject cam, menuPanel, optionPanel, backPanel, helpPanel, creditsPanel;
			public GameObject barBooty, barOptions, buttonHelp, title, background, facebook, diamonds, gameCenter;
			public GameObject buttonValidate, buttonBack, buttonCredits, buttonHelpOptions, helpBack, creditsBack;
			public GameObject musicOn, musicOff, soundOn, soundOff, effectsOn, effectsOff;
			public MenuLoca loca;
		}

		[Scene("Menu")]
		static void Build()
		{
			var m = new Parts();
			Obj("MainMenuSave").Add<MainMenuSave>();
			// The music object has no parent, unlike the UI objects below, which all hang under
			// the camera.
			GameObject music = Obj("Music", null, true, "Music");
			AudioSource source = music.Add<AudioSource>();
			source.clip = Clip("menu_music");
			source.loop = true;
			music.Add<MenuMusic>();

			// Fit, in Options, takes cam.transform.parent as the UI root, so the camera returned
			// here must have a parent object.
			m.cam = UIRoot();
			// The whole scene is laid out in 960 by 640, and the filter corners that Options adds
			// sit at its edges, at 480 and 320 either way.
			m.background = Sprite("Sprite (Main)", m.cam, "GUI-Screen-Background-Menu").gameObject.Scaled(960, 640);
			GameObject atlasObj = Obj("Atlas GUI", m.cam);
			// The atlas is only created here and then handed to both thief scripts.
			UIAtlas atlas = atlasObj.Add<UIAtlas>();

			m.menuPanel = Obj("menuPanel", m.cam);
			// This panel is created with false, as ShopKit creates its inactive buy popup; the
			// buttons wired in Options switch between the panels.
			m.optionPanel = Obj("optionPanel", m.cam, false);
			m.backPanel = Obj("backPanel", m.cam, false);
			m.helpPanel = Obj("helpPanel", m.cam, false);
			m.creditsPanel = Obj("CreditsPanel", m.cam, false);

			// MenuLoca collects every label whose text it sets, down to the credits; Options and
			// Ads read LabelOn, LabelOff and labelTips back from it.
			MenuLoca loca = m.cam.Add<MenuLoca>();
			m.loca = loca;
			loca.menuPanel = m.menuPanel;

			// The menu.
			m.title = Sprite("title", m.menuPanel, "Title").gameObject.At(0, 230);
			m.title.Add<Animation>();
			m.barBooty = Button("bar_Booty", m.menuPanel, "Bar-Booty").At(-300, -200);
			m.barBooty.Add<Animation>();
			loca.labelBooty = Label("Label Booty", m.barBooty);
			m.barOptions = Button("bar_Options", m.menuPanel, "Bar-Options").At(300, -200);
			m.barOptions.tag = "Options";
			m.barOptions.Add<Animation>();
			loca.labelOption = Label("Label Options", m.barOptions);
			m.facebook = Button("Facebook", m.menuPanel, "Button-Facebook").At(-420, 269);
			m.diamonds = Button("Diamonds", m.menuPanel, "Button-Diamonds").At(420, 0);
			m.gameCenter = Button("GameCenter", m.menuPanel, "Button-GameCenter");
			loca.GameCenterObj = m.gameCenter;

			// Neither score label gets its own At, so both take the parent's position (0, 280).
			GameObject best = Obj("Best", m.menuPanel).At(0, 280);
			Label("HighScoreDistance", best).gameObject.Add<DisplayHighScoreDistance>();
			Label("HighScoreDiams", best).gameObject.Add<DisplayHighScoreDiams>();
			Label("Wallet", m.menuPanel).gameObject.At(380, 280).Add<DisplayNumberOfDiamsYellow>();

			UILabel tips = Label("Label Tips", m.menuPanel);
			loca.labelTips = tips;
			// Both thieves below share this one tips animation.
			MenuTipsAnim tipsAnim = tips.gameObject.Add<MenuTipsAnim>();

			// The thieves: him on the left, her on the right.
			GameObject himScale = Obj("ThiefHimScale", m.menuPanel).At(-200, -40);
			// Each thief is a 330 by 468 button inside its own holder at x -200 or 200, and
			// ThiefHim gets both the holders and both sprites.
			GameObject him = Button("Sprite (ThiefHim)", himScale, "ThiefHim").Scaled(330, 468);
			him.Add<AudioSource>();
			GameObject herScale = Obj("ThiefHerScale", m.menuPanel).At(200, -40);
			GameObject her = Button("Sprite (ThiefHer)", herScale, "ThiefHer").Scaled(330, 468);
			her.Add<AudioSource>();
			// Each go label sits under its thief at the same x, 240 lower.
			loca.labelGoLeft = Label("Go Left", m.menuPanel);
			loca.labelGoLeft.gameObject.At(-200, -280);
			loca.labelGoRight = Label("Go Right", m.menuPanel);
			loca.labelGoRight.gameObject.At(200, -280);

			m.buttonHelp = Button("Button_Help", m.cam, "Button-Help").At(0, -450);
			m.buttonHelp.Add<Animation>();
			loca.labelHelp = Label("Label Help", m.buttonHelp);

			// ThiefHim gets the wider wiring: her object, both holders and an empty "Timer Him"
			// object; ThiefHer gets only him and her own go label.
			ThiefHim thiefHim = him.Add<ThiefHim>();
			thiefHim.ThiefHer = her;
			thiefHim.ThiefHimScale = himScale;
			thiefHim.ThiefHerScale = herScale;
			thiefHim.obj = Obj("Timer Him", m.menuPanel);
			thiefHim.him = him;
			thiefHim.goLeft = loca.labelGoLeft.gameObject;
			thiefHim.SoundClick = Clip("click");
			ThiefHer thiefHer = her.Add<ThiefHer>();
			thiefHer.him = him;
			thiefHer.goRight = loca.labelGoRight.gameObject;
			thiefHer.SoundClick = Clip("click");
			// The chained assignments give both scripts the same instances.
			thiefHim.menuTipsAnim = thiefHer.menuTipsAnim = tipsAnim;
			thiefHim.m_Atlas = thiefHer.m_Atlas = atlas;
			thiefHim.background = thiefHer.background = m.background;
			thiefHim.button_Help = thiefHer.button_Help = m.buttonHelp;
			thiefHim.bar_Booty = thiefHer.bar_Booty = m.barBooty;
			thiefHim.bar_Options = thiefHer.bar_Options = m.barOptions;
			thiefHim.title = thiefHer.title = m.title;
			thiefHim.fackbook = thiefHer.fackbook = m.facebook;
			thiefHim.diamonds = thiefHer.diamonds = m.diamonds;

			// The options.
			loca.labelOptionOk = Label("Label Title", m.optionPanel);
			loca.labelMusique = Label("Label Music", m.optionPanel);
			loca.labelSon = Label("Label Sound", m.optionPanel);
			// This label gets the fixed text "Effects" and is not handed to MenuLoca.
			Label("Label Effects", m.optionPanel, "Effects");
			m.musicOn = Button("Music On", m.optionPanel);
			m.musicOff = Button("Music Off", m.optionPanel);
			m.soundOn = Button("Sound On", m.optionPanel);
			m.soundOff = Button("Sound Off", m.optionPanel);
			m.effectsOn = Button("Effects On", m.optionPanel);
			m.effectsOff = Button("Effects Off", m.optionPanel);
			// The order is music, sound, effects: Options pairs index i with OptionScript type i +
			// 1, so both arrays must keep the order of the switches.
			loca.LabelOn = new[] { m.musicOn.Add<UILabel>(), m.soundOn.Add<UILabel>(), m.effectsOn.Add<UILabel>() };
			loca.LabelOff = new[] { m.musicOff.Add<UILabel>(), m.soundOff.Add<UILabel>(), m.effectsOff.Add<UILabel>() };
			// Although it is listed with the options, this label sits on the gameCenter button of
			// the menu panel.
			loca.labelColorful = Label("Label GameCenter", m.gameCenter);
			m.buttonCredits = Button("Button Credits", m.optionPanel);
			loca.labelCredit = Label("Label Credits", m.buttonCredits);
			m.buttonHelpOptions = Button("Button Help", m.optionPanel);
			loca.labelBackHelp = Label("Label Help", m.buttonHelpOptions);
			m.buttonValidate = Button("Button Validate", m.optionPanel);
			m.buttonValidate.tag = "valider";
			loca.labelValider = Label("Label Validate", m.buttonValidate);
			m.buttonBack = Button("Button Back", m.optionPanel);
			m.buttonBack.tag = "OptionBack";
			loca.labelRetour = Label("Label Back", m.buttonBack);

			// Shown behind the options: the bars the player came from.
			loca.labelBackBooty = Label("Label Booty", m.backPanel);
			loca.labelBackOption = Label("Label Options", m.backPanel);

			// Help: five pages.
			loca.LabelHelpAide = Label("Label Title", m.helpPanel);
			// Options later moves these four bonus names under the third help page,
			// LabelHelpDescription[2].
			loca.labelHelpAsp = Label("Label Vacuum", m.helpPanel);
			loca.LabelHelpMul = Label("Label Multiplier", m.helpPanel);
			loca.LabelHelpCha = Label("Label Shoes", m.helpPanel);
			loca.LabelHelpBro = Label("Label Breaker", m.helpPanel);
			loca.LabelHelpDescription = new UILabel[5];
			// The page labels are named "Page 1" to "Page 5" and are held at indexes 0 to 4.
			for (int i = 0; i < 5; i++) loca.LabelHelpDescription[i] = Label("Page " + (i + 1), m.helpPanel);
			GameObject previous = Button("Button Previous", m.helpPanel);
			previous.tag = "precedent";
			// Options finds the Previous and Next buttons again as the parents of these two
			// labels, so each label must stay the direct child of its button.
			loca.LabelHelpPrecedent = Label("Label Previous", previous);
			GameObject next = Button("Button Next", m.helpPanel);
			next.tag = "suivant";
			loca.LabelHelpSuivant = Label("Label Next", next);
			m.helpBack = Button("Button Back", m.helpPanel);
			loca.labelHelpRetour = Label("Label Back", m.helpBack);

			// Credits.
			GameObject c = m.creditsPanel;
			// Options adds a BoxCollider and GoCredites to this title, which turns it into a
			// button.
			loca.credits = Label("Label Credits", c);
			loca.robbers = Label("Label Robbers", c);
			loca.Created = Label("Label Created", c);
			loca.Ixmelix = Label("Label Ixmelix", c);
			loca.Produced = Label("Label Produced", c);
			loca.original = Label("Label Original", c);
			loca.Mando = Label("Label Mando", c);
			loca.Prokect = Label("Label Project", c);
			loca.Karim = Label("Label Karim", c);
			loca.assistant = Label("Label Assistant", c);
			loca.designer = Label("Label Designer", c);
			loca.Yoann = Label("Label Yoann", c);
			loca.artdirector = Label("Label Art Director", c);
			loca.Philippe = Label("Label Philippe", c);
			loca.publish = Label("Label Publisher", c);
			loca.AMA = Label("Label AMA", c);
			loca.Retour = Label("Label Main Menu", c);
			m.creditsBack = Button("Button Back", c);
			loca.BackToOptions = Label("Label Back", m.creditsBack);

			Options(m);
			Booty(m);
			Ads(m);
		}

		// What later parts put into this scene: the options, help and credits buttons (P2), the way to
		// the Booty hub (P3), the ads and Facebook objects (P5).
		static partial void Options(Parts m);
		static partial void Booty(Parts m);
		static partial void Ads(Parts m);
	}
}
