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
			Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
			Engine.SceneBuilder = Scenes.Build;
			Engine.LoadNow("Boot");
			string line;
			while (!Engine.QuitRequested && (line = Console.ReadLine()) != null)
			{
				line = line.Trim();
				if (line.Length == 0 || line.StartsWith("#")) continue;
				Console.WriteLine("> " + line);
				try { Commands.Run(line); }
				catch (Exception e) { Console.WriteLine("error: " + e.Message); }
			}
			PlayerPrefs.Flush();
			return 0;
		}
	}
}
