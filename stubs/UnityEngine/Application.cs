// Stand-in for Unity 4's Application, Time, Debug, SystemInfo and Resources. LoadLevel builds the
// named scene from the host's registry at the end of the frame; Quit ends the host; OpenURL prints
// the address; systemLanguage comes from this machine's locale; the platform is Android. Time runs
// at a fixed step. Unity is the host and is not rebuilt.
using System;
using System.Globalization;
using UnityStandIn;

namespace UnityEngine
{
	public enum RuntimePlatform { OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11 }

	public enum SystemLanguage
	{
		Afrikaans, Arabic, Basque, Belarusian, Bulgarian, Catalan, Chinese, Czech, Danish, Dutch, English,
		Estonian, Faroese, Finnish, French, German, Greek, Hebrew, Hugarian, Icelandic, Indonesian, Italian,
		Japanese, Korean, Latvian, Lithuanian, Norwegian, Polish, Portuguese, Romanian, Russian, SerboCroatian,
		Slovak, Slovenian, Spanish, Swedish, Thai, Turkish, Ukrainian, Vietnamese, Unknown
	}

	public static class Application
	{
		public static int targetFrameRate = -1;

		public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }
		public static string loadedLevelName { get { return Engine.LoadedLevel; } }

		public static void LoadLevel(string name) { Engine.LoadLevel(name); }

		public static void Quit()
		{
			Engine.Print("Application.Quit");
			Engine.QuitRequested = true;
		}

		public static void OpenURL(string url) { Engine.Print("OpenURL " + url); }

		// The language of this machine's locale (LC_ALL, LC_MESSAGES or LANG, as a device reads its settings).
		public static SystemLanguage systemLanguage
		{
			get
			{
				string locale = Environment.GetEnvironmentVariable("LC_ALL");
				if (string.IsNullOrEmpty(locale)) locale = Environment.GetEnvironmentVariable("LC_MESSAGES");
				if (string.IsNullOrEmpty(locale)) locale = Environment.GetEnvironmentVariable("LANG");
				string code = string.IsNullOrEmpty(locale) || locale == "C" || locale == "POSIX"
					? CultureInfo.CurrentCulture.TwoLetterISOLanguageName
					: locale.Split('_', '.', '-')[0].ToLowerInvariant();
				switch (code)
				{
					case "en": return SystemLanguage.English;
					case "fr": return SystemLanguage.French;
					case "de": return SystemLanguage.German;
					case "it": return SystemLanguage.Italian;
					case "es": return SystemLanguage.Spanish;
					case "zh": return SystemLanguage.Chinese;
					case "ja": return SystemLanguage.Japanese;
					case "pt": return SystemLanguage.Portuguese;
					case "ru": return SystemLanguage.Russian;
					case "nl": return SystemLanguage.Dutch;
					default: return SystemLanguage.Unknown;
				}
			}
		}
	}

	public static class Time
	{
		static float scaled, unscaled;
		static float delta;

		public static float timeScale = 1;
		public static float time { get { return scaled; } }
		public static float deltaTime { get { return delta; } }
		public static float realtimeSinceStartup { get { return unscaled; } }
		public static float unscaledDeltaTime { get { return Engine.FrameTime; } }

		internal static void Advance(float step)
		{
			unscaled += step;
			delta = step * timeScale;
			scaled += delta;
		}
	}

	public static class Debug
	{
		public static void Log(object message) { Engine.Print("[log] " + message); }
		public static void LogError(object message) { Engine.Print("[error] " + message); }
		public static void LogException(Exception e)
		{
			// Where in the game's code it happened: the first frame outside the runtime.
			string where = e.StackTrace == null ? "" : System.Linq.Enumerable.FirstOrDefault(e.StackTrace.Split('\n'), l => !l.Trim().StartsWith("at System.")) ?? "";
			where = where.Trim();
			Engine.Print("[exception] " + e.GetType().Name + ": " + e.Message + " " + where);
		}
	}

	public static class SystemInfo
	{
		public static string deviceModel { get { return "Player (Unity stand-in)"; } }
	}

	public static class Resources
	{
		public static void UnloadUnusedAssets() { }
	}
}
