using System.Reflection;
using UnityEngine;
using static Player.Build;

namespace Player
{
	// The pause menu and the button that opens it (missions, options with music and sound, credits, back,
	// restart, main menu), the mission banner, the continue panel that spends a smoke gadget, and the game-over
	// panel that leads to Score.
	static partial class GamePlayScene
	{
		static readonly Color Yellow = new Color(1f, 0.8f, 0f), Gray = new Color(0.5f, 0.5f, 0.5f);

		static PauseMenuSwitch Switch(GameObject button, GameObject pause, PauseSwitchID id)
		{
			PauseMenuSwitch s = Tapped<PauseMenuSwitch>(button);
			s.PauseMenu = pause;
			s.curSwitchID = id;
			return s;
		}

		static partial void Pause(Parts g)
		{
			GameObject pause = g.pauseMenu;
			PauseLaunch launch = g.pauseButton.Add<PauseLaunch>();
			launch.pauseMenu = pause;
			launch.CheckCamera = g.ui.GetComponent<Camera>();
			launch.Pause_Button = Clip("Pause_Button");
			launch.GENERAL_POPUP = Clip("GENERAL_POPUP");
			// In front of the NGUI camera, whose ray starts at its own plane, so that a tap on the button (at
			// 910, 590 on the 960 x 640 screen) meets its collider.
			g.pauseButton.transform.localPosition += Vector3.forward;

			Sprite("Background", pause, "Pause-Background").gameObject.Scaled(960, 640);
			PauseLocal loca = pause.Add<PauseLocal>();
			loca.PauseButton = g.pauseButton;
			loca.LabelPause = Text("[Pause]LabelPause", pause, 0, 260);
			loca.labelNb = Text("[Pause]LabelNb", pause, 0, 200);
			GameObject back = Key("Back", pause, -380, -260, out loca.labelReturn);
			back.Add<AudioSource>();
			Tapped<PauseReturn>(back).PauseMenu = pause;

			GameObject idle = Obj("Idel", pause, false);
			Switch(Key("Missions", idle, 0, 100, out loca.labelMission), pause, PauseSwitchID.Mission);
			Switch(Key("Options", idle, 0, 0, out loca.labelOptions), pause, PauseSwitchID.Option);
			Tapped<RePlay>(Key("Restart", idle, 0, -100, out loca.labelReplay));
			Tapped<ReturnToMain>(Key("Menu", idle, 0, -200, out loca.labelReturnToMain));

			// The missions of this run, done or with what is still left.
			GameObject look = Obj("LookMissions", pause, false);
			LookMissionsLoc missions = look.Add<LookMissionsLoc>();
			for (int i = 0; i < 3; i++)
			{
				GameObject row = Obj("Mission " + (i + 1), look).At(0, 100 - 120 * i);
				missions.missionNames[i] = Text("MissionName", row, -250, 0);
				GameObject pass = missions.passArray[i] = Obj("Pass", row, false);
				Text("LabelComplate", pass, 100, 0);
				Text("LabelRemNum", pass, 300, 0);
				GameObject notPass = missions.notPassArray[i] = Obj("NotPass", row, false);
				Text("MissionText", notPass, 100, 20);
				Text("StillLabel_1", notPass, 100, -20);
				Text("StillNum", notPass, 160, -20);
				Text("StillLabel_2", notPass, 220, -20);
			}

			// The options: music and sound switches, OK to keep them, the credits.
			GameObject options = Obj("[Options]Menu", pause, false);
			OptionLoca words = options.Add<OptionLoca>();
			words.labelOption = Text("Label Options", options, 0, 260);
			GameObject text = Obj("[Options]Text", options);
			PauseOptionDisplay display = text.Add<PauseOptionDisplay>();
			display.Yellow = Yellow;
			display.Gray = Gray;
			words.labelMusique = Text("Label Music", text, -200, 100);
			words.labelSon = Text("Label Sound", text, -200, 0);
			string[] names = { "music", "sound" };
			for (int i = 0; i < 2; i++)
			{
				UILabel on = Text(names[i] + "On", text, 0, 100 - 100 * i), off = Text(names[i] + "Off", text, 150, 100 - 100 * i);
				on.gameObject.Add<BoxCollider>();
				OptionScript s = on.gameObject.Add<OptionScript>();
				s.type = i + 1;
				s.LabelOn = on;
				s.LabelOff = off;
				s.Yellow = Yellow;
				s.Gray = Gray;
				s.audioClip = Clip("click");
				if (i == 0) { words.musicOn = on; words.musicOff = off; }
				else { words.soundOn = on; words.soundOff = off; }
			}
			Tapped<OpitionSet>(Key("OK", text, 0, -120, out words.labelValider));
			Switch(Key("Credits", options, 0, -200, out words.labelCredit), pause, PauseSwitchID.Credits);
			words.GameCenterObj = Key("Game Center", options, 250, -200, out words.labelColorful);

			// The credits, with their way to the main menu.
			GameObject creditsPanel = Obj("[Credits]Menu", pause, false);
			Credits credits = creditsPanel.Add<Credits>();
			float y = 260;
			foreach (FieldInfo f in typeof(Credits).GetFields())
				if (f.FieldType == typeof(UILabel) && f.Name != "Retour") f.SetValue(credits, Text("Label " + f.Name, creditsPanel, 0, y -= 30));
			Tapped<ReturnToMain>(Key("Menu", creditsPanel, 380, -260, out credits.Retour));
		}

		// The banner that shows each mission of the run, then what is left of it, and when it is done.
		static partial void Missions(Parts g)
		{
			StartLocal banner = g.mission.Add<StartLocal>();
			banner.MissionNamelabel = Text("MissionName", g.mission, 0, 30);
			banner.MissionDislabel = Text("MissionText", g.mission, 0, 0);
			GameObject still = Obj("[Mission]Still", g.mission);
			banner.Stilllabel_1 = Text("Still", still, -60, -30);
			banner.StillNum = Text("StillNum", still, 0, -30);
			banner.Stilllabel_2 = Text("Left", still, 60, -30);
		}

		// Once caught: use a smoke gadget to go on, or not; then the game-over panel's way to Score.
		static partial void Continue(Parts g)
		{
			GameObject panel = g.continuePanel;
			Sprite("Background", panel, "Continue-Background").gameObject.Scaled(600, 400);
			ContinueLoca words = panel.Add<ContinueLoca>();
			words.lableContinue = Text("Title", panel, 0, 150);
			words.lableText = Text("Text", panel, 0, 80);
			words.lablePoint1 = Text("Still", panel, -60, 20);
			words.lableNumber = Text("Number", panel, 0, 20);
			words.lablePoint2 = Text("Left", panel, 60, 20);
			continueScript yes = Tapped<continueScript>(Key("Continue Yes", panel, -150, -100, out words.labelContinue));
			yes.MainCamera = g.cam;
			yes.lableNumber = words.lableNumber;
			Tapped<displayScore>(Key("Continue No", panel, 150, -100, out words.labelReturnMenu)).MainCamera = g.cam;

			Tapped<ContinueButtonScore>(Button("Go Score", g.scoreMenu, "Button-Continue").At(380, -260));
			Tapped<RePlay>(g.buttonReset);
		}
	}
}
