using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;

namespace Tests
{
	// Runs Player as the player starts it, with typed commands, on its own PlayerPrefs file.
	public sealed class PlayerRun
	{
		/// <summary>
		/// A new file for each instance keeps runs apart; reusing one instance lets a second Play
		/// see what the first left saved.
		/// </summary>
		public readonly string PrefsFile = Path.Combine(Path.GetTempPath(), "robbers-test-" + Guid.NewGuid().ToString("N") + ".txt");
		public readonly Dictionary<string, string> Env = new Dictionary<string, string> { { "LANG", "en_US.UTF-8" }, { "UNITY_RANDOM_SEED", "7" } };
		public string Output = "";

		// Seeds saved values as an earlier session would have left them.
		public PlayerRun Saved(params (string key, object value)[] values)
		{
			// Each line is key, type and value split by tabs, and any value that is not a string
			// is written as "int".
			File.AppendAllLines(PrefsFile, values.Select(v => v.key + "\t" + (v.value is string ? "string" : "int") + "\t" + v.value));
			return this;
		}

		public string Play(params string[] commands)
		{
			string dir = AppContext.BaseDirectory;
			var info = new ProcessStartInfo("dotnet", "\"" + Path.Combine(dir, "Player.dll") + "\"")
			{
				RedirectStandardInput = true,
				RedirectStandardOutput = true,
				RedirectStandardError = true,
				UseShellExecute = false,
				WorkingDirectory = dir,
			};
			info.Environment["PLAYERPREFS_FILE"] = PrefsFile;
			foreach (var e in Env) info.Environment[e.Key] = e.Value;
			using (Process p = Process.Start(info))
			{
				// Standard error is read in the background while standard output is read, so a
				// full pipe cannot block the child.
				var err = p.StandardError.ReadToEndAsync();
				foreach (string c in commands) p.StandardInput.WriteLine(c);
				// Closing input ends the command list, and ReadToEnd returns only once Player
				// closes its output.
				p.StandardInput.Close();
				Output = p.StandardOutput.ReadToEnd();
				p.WaitForExit();
				Output += err.Result;
			}
			return Output;
		}

		// The saved values after the run, from the file the game keeps them in.
		public Dictionary<string, string> Prefs()
		{
			var d = new Dictionary<string, string>();
			if (!File.Exists(PrefsFile)) return d;
			foreach (string line in File.ReadAllLines(PrefsFile))
			{
				string[] f = line.Split('\t');
				// A line without exactly three fields is skipped, and a key written twice keeps
				// its last value.
				if (f.Length == 3) d[f[0]] = f[2];
			}
			return d;
		}

		public string Pref(string key)
		{
			string v;
			return Prefs().TryGetValue(key, out v) ? v : null;
		}

		// The lines printed by the last "screen" command.
		public string LastScreen()
		{
			int i = Output.LastIndexOf("> screen", StringComparison.Ordinal);
			if (i < 0) return "";
			// 8 is the length of "> screen". The slice stops before the next echoed prompt.
			string rest = Output.Substring(i + 8);
			int j = rest.IndexOf("\n> ", StringComparison.Ordinal);
			return j < 0 ? rest : rest.Substring(0, j);
		}
	}
}
