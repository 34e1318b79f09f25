/*
 * Launches the player from empty or seeded prefs and runs scripted commands to check the age
 * question, locale handling, the menu's first screen and the choice of thief. PlayerRun.Env sets
 * environment variables such as LANG and FACEBOOK_CONFIG for the launch. Output gathers what each
 * command prints, so the tests search it for labels, scene names and calls such as
 * Application.Quit.
 */
using Xunit;

namespace Tests
{
	// J1 the age question, J2 the menu and its opening cover (J7), J3 choosing a thief (part P1).
	public class StartTests
	{
		[Fact]
		public void FirstLaunchInTheUsAsksTheAgeAndOkGoesToTheMenuAsOver13()
		{
			// With no saved prefs this is a first launch, so the age popup appears.
			var run = new PlayerRun();
			run.Play("wait 0.5", "screen", "click Button OK", "wait 1", "scene");
			Assert.Contains("Popup/Label Top: Are you 13 years old or older?", run.Output);
			Assert.Contains("Popup/Button OK/Label OK: Yes", run.Output);
			Assert.Contains("scene Menu", run.Output);
			// OK is the Yes answer: Under13 becomes 0 and CoppaAsked becomes 1.
			Assert.Equal("0", run.Pref("Under13"));
			Assert.Equal("1", run.Pref("CoppaAsked"));
		}

		[Fact]
		public void NoOnTheAgeQuestionMarksThePlayerUnder13()
		{
			var run = new PlayerRun();
			run.Play("wait 0.5", "click Button No", "wait 1", "scene");
			Assert.Contains("scene Menu", run.Output);
			Assert.Equal("1", run.Pref("Under13"));
		}

		[Fact]
		public void BackOnTheAgeQuestionLeavesTheGameWithoutAnsweringAndTheNextLaunchAsksAgain()
		{
			var run = new PlayerRun();
			run.Play("wait 0.5", "key escape", "scene");
			Assert.Contains("Application.Quit", run.Output);
			Assert.DoesNotContain("scene Menu", run.Output);
			// CoppaAsked stays 0, so a second Play on the same run shows the question again. The
			// first Play took no screen, so the label can only come from the second.
			Assert.Equal("0", run.Pref("CoppaAsked"));
			run.Play("wait 0.5", "screen");
			Assert.Contains("Popup/Label Top: Are you 13 years old or older?", run.Output);
		}

		[Fact]
		public void AnotherLocaleGoesStraightToTheMenuWithoutAsking()
		{
			var run = new PlayerRun();
			run.Env["LANG"] = "fr_FR.UTF-8";
			// A French locale skips the question and still leaves CoppaAsked at 0.
			run.Play("wait 0.5", "scene");
			Assert.Contains("scene Menu loaded", run.Output);
			Assert.DoesNotContain("Label Top:", run.Output);
			Assert.Equal("0", run.Pref("CoppaAsked"));
		}

		[Fact]
		public void ALaterLaunchDoesNotAskAgain()
		{
			var run = new PlayerRun().Saved(("CoppaAsked", 1), ("Under13", 1));
			run.Play("wait 0.1", "scene");
			Assert.Contains("scene Menu loaded", run.Output);
			// With CoppaAsked saved, the locale lookup is skipped, which shows as no getLocal line
			// in the output.
			Assert.DoesNotContain("getLocal", run.Output);
			Assert.Equal("1", run.Pref("Under13"));
		}

		[Fact]
		public void TheRemoteFacebookFlagIsStoredAtBoot()
		{
			var run = new PlayerRun();
			// The flag comes from the environment: "Yes" stores 1, and a run without the variable
			// stores 0.
			run.Env["FACEBOOK_CONFIG"] = "Yes";
			run.Play("wait 0.1");
			Assert.Equal("1", run.Pref("Facebook display"));
			var off = new PlayerRun();
			off.Play("wait 0.1");
			Assert.Equal("0", off.Pref("Facebook display"));
		}

		[Fact]
		public void TheMenuShowsTheSavedBestScoresAndWalletInTheMachinesLanguage()
		{
			var run = new PlayerRun().Saved(("CoppaAsked", 1), ("High Score Distance", 4321), ("High Score Diams", 87), ("Number Of Diams", 12345));
			run.Play("wait 3.5", "screen");
			string screen = run.LastScreen();
			Assert.Contains("Best/HighScoreDistance: 4321", screen);
			Assert.Contains("Best/HighScoreDiams: 87", screen);
			// The wallet label groups thousands with a space, showing 12345 as 12 345, while the
			// saved pref stays plain.
			Assert.Contains("menuPanel/Wallet: 12 345", screen);
			Assert.Contains("bar_Booty/Label Booty: My Booty", screen);
			Assert.Contains("playing menu_music on Music", screen);
			Assert.Equal("en", run.Pref("lan"));
			Assert.Equal("12345", run.Pref("Number Of Diams"));
		}

		[Fact]
		public void TheOpeningCoverHidesTheMenuUntilTheGameHasRunThreeSeconds()
		{
			var run = new PlayerRun().Saved(("CoppaAsked", 1));
			run.Play("wait 0.5", "screen", "wait 3", "screen");
			// Splitting on the echoed command puts whatever came before the first screen in [0].
			// So [1] is the dump at 0.5, behind the Advertisement cover, and [2] is the one at
			// 3.5, showing the menu.
			string[] screens = run.Output.Split("> screen");
			Assert.Contains("Advertisement/Background [Advertisement]", screens[1]);
			Assert.DoesNotContain("menuPanel", screens[1]);
			Assert.Contains("menuPanel/bar_Booty/Label Booty: My Booty", screens[2]);
			Assert.DoesNotContain("Advertisement", screens[2]);
		}

		[Fact]
		public void TheLanguageFollowsTheSystemLanguage()
		{
			// German and Spanish map to de and sp, and Japanese falls back to en; the Booty label
			// reads My Booty in every case.
			foreach (var (locale, lan) in new[] { ("de_DE.UTF-8", "de"), ("es_ES.UTF-8", "sp"), ("ja_JP.UTF-8", "en") })
			{
				var run = new PlayerRun().Saved(("CoppaAsked", 1));
				run.Env["LANG"] = locale;
				run.Play("wait 3.5", "screen");
				Assert.Equal(lan, run.Pref("lan"));
				Assert.Contains("Label Booty: My Booty", run.LastScreen());
			}
		}

		[Fact]
		public void BackOnTheMenuQuits()
		{
			var run = new PlayerRun().Saved(("CoppaAsked", 1));
			run.Play("wait 3.5", "key escape", "scene");
			Assert.Contains("Application.Quit", run.Output);
			// Escape on the menu quits and counts Times Of Come Back up to 1, and the scene
			// command queued after it is never echoed.
			Assert.Equal("1", run.Pref("Times Of Come Back"));
			Assert.DoesNotContain("> scene", run.Output);
		}

		[Fact]
		public void ChoosingHimStoresTheHeroStopsTheMusicAndStartsARun()
		{
			var run = new PlayerRun().Saved(("CoppaAsked", 1), ("Hero Selected", 1));
			run.Play("wait 3.5", "click Sprite (ThiefHim)", "wait 1", "screen");
			// Hero Selected was saved as 1, so the 0 here is written by choosing him. After the
			// click the output names GamePlay, and the menu music is gone.
			Assert.Equal("0", run.Pref("Hero Selected"));
			Assert.DoesNotContain("playing menu_music", run.LastScreen());
			Assert.Contains("GamePlay", run.Output.Substring(run.Output.IndexOf("click Sprite (ThiefHim)")));
		}

		[Fact]
		public void ChoosingHerStoresHerAsTheHero()
		{
			var run = new PlayerRun().Saved(("CoppaAsked", 1));
			run.Play("wait 3.5", "click Sprite (ThiefHer)", "wait 1");
			// Starting from empty prefs, choosing her stores 1.
			Assert.Equal("1", run.Pref("Hero Selected"));
		}
	}
}
