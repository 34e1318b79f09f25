/*
 * Checks options, help, credits, privacy links and screen fit through scripted runs. It then
 * attaches single components to bare GameObjects and calls their methods directly against this
 * process's PlayerPrefs. Each direct test destroys the objects it made.
 */
using UnityEngine;
using Xunit;

namespace Tests
{
	// J4 options, J5 help and credits, J6 links, J28 screen fit (part P2).
	public class MenuOptionsTests
	{
		static PlayerRun Menu(params (string, object)[] saved) { return new PlayerRun().Saved(("CoppaAsked", 1)).Saved(saved); }

		[Fact]
		public void MusicOffAndValidateSavesItAndSilencesTheMusicAndOnRestartsIt()
		{
			var run = Menu();
			// Clicking Music On switches music off. Validate saves 0, and the menu music keeps
			// playing at volume 0.
			run.Play("wait 3.5", "click bar_Options", "wait 0.5", "screen", "click Music On", "wait 0.1", "click Button Validate", "wait 0.5", "screen");
			Assert.Contains("optionPanel/Effects Off: Off", run.Output);
			Assert.Contains("playing menu_music on Music (volume 0)", run.LastScreen());
			Assert.Contains("menuPanel/bar_Options", run.LastScreen());
			Assert.Equal("0", run.Pref("Options Music"));
			// The same clicks, starting from the saved 0, turn the music back on.
			run.Play("wait 3.5", "click bar_Options", "wait 0.5", "click Music On", "wait 0.1", "click Button Validate", "wait 0.5", "screen");
			Assert.Contains("heard: sound menu_music on Music", run.LastScreen());
			Assert.DoesNotContain("(volume 0)", run.LastScreen());
			Assert.Equal("1", run.Pref("Options Music"));
		}

		[Fact]
		public void BackForgetsTheChangesAndTheSoundAndEffectsOptionsAreFollowed()
		{
			var run = Menu(("Options Sound", 0), ("Options Effects", 0));
			// Back after both changes keeps the saved values: Music stays 1 and Effects 0. No
			// click sound or filters appear, since sound and effects are off.
			run.Play("wait 3.5", "click bar_Options", "wait 0.5", "click Music On", "click Effects On", "wait 0.1", "click Button Back", "wait 0.5", "screen");
			Assert.Equal("1", run.Pref("Options Music"));
			Assert.Equal("0", run.Pref("Options Effects"));
			Assert.DoesNotContain("heard: sound click", run.Output);
			Assert.DoesNotContain("Filters", run.Output);
			Assert.Contains("menuPanel/bar_Options", run.LastScreen());
		}

		[Fact]
		public void HelpHasFivePagesAndLeadsBackToTheOptions()
		{
			var run = Menu();
			// Previous on page 1 stays there, and five Next clicks stop at 5/5, where the Next
			// button shows the black bar.
			run.Play("wait 3.5", "click Button_Help", "wait 0.5", "click Button Previous", "wait 0.5", "screen",
				"click Button Next", "wait 0.5", "click Button Next", "wait 0.5", "click Button Next", "wait 0.5", "click Button Next", "wait 0.5", "click Button Next", "wait 0.5", "screen",
				"click Button Previous", "wait 0.5", "screen", "click Button Back", "wait 0.5", "screen");
			string[] screens = run.Output.Split("> screen");
			Assert.Contains("Label Page: 1/5", screens[1]);
			Assert.Contains("Page 1: Tap the screen", screens[1]);
			Assert.Contains("Label Page: 5/5", screens[2]);
			Assert.Contains("Page 5: Spend your diamonds", screens[2]);
			Assert.Contains("Button Next [BlackBar__WhiteBorder]", screens[2]);
			Assert.Contains("Label Page: 4/5", screens[3]);
			Assert.Contains("Button Next [YelloBar_Short]", screens[3]);
			Assert.DoesNotContain("Page 5", screens[3]);
			Assert.Contains("optionPanel/Label Title: Options", screens[4]);
		}

		[Fact]
		public void TheCreditsPanelAndTheCreditsSceneLeadBack()
		{
			var run = Menu();
			run.Play("wait 3.5", "click bar_Options", "wait 0.5", "click Button Credits", "wait 0.5", "screen", "click Label Credits", "wait 0.2", "screen", "click Button Main Menu", "wait 1.2", "scene");
			string[] screens = run.Output.Split("> screen");
			Assert.Contains("CreditsPanel/Label AMA: AMA", screens[1]);
			Assert.Contains("scene Credits", screens[2]);
			Assert.Contains("Label Publisher: Published by", screens[2]);
			Assert.Contains("Button Main Menu/Label Main Menu: Main menu", screens[2]);
			Assert.Contains("> scene\nscene Menu", run.Output);
		}

		[Fact]
		public void ThePrivacyLinksOpenTheirAddressOnATapOnly()
		{
			var run = new PlayerRun();
			// CoppaAsked is not saved here, so the first click is Button OK. A split length of 2
			// means exactly one OpenURL was issued.
			run.Play("wait 0.5", "click Button OK", "wait 3.5", "click bar_Options", "wait 0.5", "click Button Privacy", "wait 0.5");
			Assert.Equal(2, run.Output.Split("OpenURL").Length);
			Assert.Contains("click Button Privacy\n> wait 0.5\nOpenURL http://www.game-publisher.example/privacy/", run.Output);
			run = new PlayerRun();
			// The second run taps the privacy label before any OK.
			run.Play("wait 0.5", "click Label Privacy Policy", "wait 0.5");
			Assert.Contains("OpenURL http://www.game-publisher.example/privacy/", run.Output);
		}

		[Fact]
		public void TheScreenFitFollowsTheScreenSizeAndTheDevicesOrientation()
		{
			var run = new PlayerRun();
			// Screen size and orientation reach the run through its environment.
			run.Env["SCREEN_SIZE"] = "800x480";
			run.Env["DEVICE_ORIENTATION"] = "LandscapeRight";
			run.Play("wait 0.5", "screen");
			Assert.Contains("UI Root: heights 640-640, GUI camera size 1.6, LandscapeRight", run.LastScreen());
		}

		// The rules, on objects of their own.
		static T On<T>(GameObject go) where T : Component { return go.AddComponent<T>(); }

		[Fact]
		public void OpeningTheOptionsShowsEachSwitchsSavedState()
		{
			var go = new GameObject("bar_Options");
			go.tag = "Options";
			MenuOption o = On<MenuOption>(go);
			// One object serves as all three panels; it is destroyed at the end together with the
			// button.
			o.menuPanel = o.optionPanel = o.backPanel = new GameObject("panel");
			Color y = o.Yellow = new Color(1, 0.8f, 0), g = o.Gray = new Color(0.5f, 0.5f, 0.5f);
			for (int i = 0; i < 3; i++) { o.LabelOn[i] = On<UILabel>(new GameObject("on")); o.LabelOff[i] = On<UILabel>(new GameObject("off")); }
			PlayerPrefs.SetInt("Options Music", 1);
			PlayerPrefs.SetInt("Options Sound", 0);
			PlayerPrefs.SetInt("Options Effects", 0);
			// Music at 1 colours its On label yellow and Off gray; Sound and Effects at 0 get the
			// reverse.
			o.outthis();
			Assert.Equal(new[] { y, g, g }, System.Array.ConvertAll(o.LabelOn, l => l.color));
			Assert.Equal(new[] { g, y, y }, System.Array.ConvertAll(o.LabelOff, l => l.color));
			Object.DestroyImmediate(go);
			Object.DestroyImmediate(o.menuPanel);
		}

		[Fact]
		public void TheUIRootsHeightsFollowTheScreenAndTheFontTheLanguage()
		{
			var go = new GameObject("UI Root");
			UIRoot root = On<UIRoot>(go);
			ScreenSize size = On<ScreenSize>(go);
			// Two ranges: 640–768 gives 640 and 100–200 gives 200, for both the minimum and
			// maximum height.
			foreach (var (min, max, expected) in new[] { (640f, 768f, 640), (100f, 200f, 200) })
			{
				size.screenHeightMin = min;
				size.screenHeightMax = max;
				size.Awake();
				Assert.Equal(expected, root.minimumHeight);
				Assert.Equal(expected, root.maximumHeight);
			}

			UIFont[] fonts = { On<UIFont>(new GameObject("Font")), On<UIFont>(new GameObject("Font CN")) };
			UILabel label = On<UILabel>(go);
			FontHandler f = On<FontHandler>(go);
			f.font = fonts[0].gameObject;
			f.fontCN = fonts[1].gameObject;
			// cn selects the CN font and en the default one, which shows that each Start call
			// assigns the font again.
			foreach (var (lan, i) in new[] { ("cn", 1), ("en", 0) })
			{
				PlayerPrefs.SetString("lan", lan);
				f.Start();
				Assert.Same(fonts[i], label.font);
			}

			Object.DestroyImmediate(go);
			foreach (UIFont g in fonts) Object.DestroyImmediate(g.gameObject);
		}
	}
}
