using System;
using System.Globalization;
using System.Linq;
using System.Threading;
using UnityEngine;
using UnityStandIn;

namespace Player
{
	// Does Unity's part: loads the Boot scene, runs frames and takes the player's typed commands.
	public static class Program
	{
		public static int Main(string[] args)
		{
			// Float text is written and parsed with '.' on this thread, whatever the machine's
			// culture.
			Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
			// Both hooks are set before the first load, so Boot's scene is built through them and
			// its first prints are shown.
			Engine.SceneBuilder = Scenes.Build;
			Engine.Output = Print;
			Engine.LoadNow("Boot");
			string line;
			while (!Engine.QuitRequested && (line = Console.ReadLine()) != null)
			{
				line = line.Trim();
				if (line.Length == 0 || line.StartsWith("#")) continue;
				Print("> " + line);
				try { Commands.Run(line); }
				catch (Exception e) { Print("error: " + e.Message); }
				// Null ends a run of repeats: their count is printed, and the next command's first
				// line shows even when it matches the last one.
				Print(null);
			}
			Print(null);
			PlayerPrefs.Flush();
			return 0;
		}

		static string last;
		static int repeats;

		// Prints what the game prints, a line said again and again (a log each frame) once, with its count.
		static void Print(string line)
		{
			if (line != null && line == last)
			{
				repeats++;
				return;
			}
			if (repeats > 0) Console.WriteLine("  (the line above " + repeats + " more times)");
			repeats = 0;
			last = line;
			if (line != null) Console.WriteLine(line);
		}
	}
}
