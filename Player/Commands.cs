using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityStandIn;

namespace Player
{
	// The typed commands: what a player does on the device, and what they can look at.
	public static class Commands
	{
		public const string Help = "commands: click NAME | tap [X Y] | swipe left|right | key escape|space | wait SECONDS | screen | prefs | scene | quit";

		public static void Run(string line)
		{
			string[] words = line.Split((char[])null, 2, StringSplitOptions.RemoveEmptyEntries);
			string arg = words.Length > 1 ? words[1].Trim() : "";
			switch (words[0])
			{
				case "click": Click(arg); break;
				case "tap": Tap(arg); break;
				case "swipe": Swipe(arg); break;
				case "key": Key(arg); break;
				case "wait": Engine.Run(float.Parse(arg, CultureInfo.InvariantCulture)); break;
				case "screen": Screen(); break;
				case "prefs": Prefs(); break;
				case "scene": Console.WriteLine("scene " + Engine.LoadedLevel); break;
				case "quit": Engine.QuitRequested = true; break;
				default: Console.WriteLine(Help); break;
			}
		}

		static Vector3 Center { get { return new Vector3(UnityEngine.Screen.width / 2f, UnityEngine.Screen.height / 2f, 0); } }

		// A tap on a button: the finger goes down, then up, and NGUI sends OnClick to the button,
		// which it finds by its collider.
		static void Click(string name)
		{
			GameObject target = Find(name);
			if (target == null)
			{
				Console.WriteLine("no active object named " + name);
				return;
			}
			Collider hit = target.GetComponent<Collider>();
			if (hit == null || !hit.enabled)
			{
				Console.WriteLine(name + " can't be tapped (no collider on)");
				return;
			}
			InputQueue.Add(new FrameInput { down = true, position = Center });
			InputQueue.Add(new FrameInput { up = true, position = Center, before = () => target.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver) });
			Engine.Run(2 * Engine.FrameTime);
		}

		// The active object with that name or path; a button the player can see.
		public static GameObject Find(string name)
		{
			return Engine.AllObjects().FirstOrDefault(go => go.activeInHierarchy && (go.name == name || go.transform.Path() == name));
		}

		static void Tap(string arg)
		{
			Vector3 p = Center;
			string[] xy = arg.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
			if (xy.Length == 2) p = new Vector3(float.Parse(xy[0], CultureInfo.InvariantCulture), float.Parse(xy[1], CultureInfo.InvariantCulture), 0);
			InputQueue.Add(new FrameInput { down = true, position = p });
			Hold();
			InputQueue.Add(new FrameInput { up = true, position = p });
			Engine.Run(HoldTime + 2 * Engine.FrameTime);
		}

		// A finger or a key stays down a tenth of a second, as on a device.
		const float HoldTime = 0.1f;

		static void Hold()
		{
			for (int i = 0; i < Math.Round(HoldTime / Engine.FrameTime); i++) InputQueue.Add(new FrameInput());
		}

		// A finger drawn across the screen: "left" moves it to the left (the next page of a carousel).
		static void Swipe(string direction)
		{
			float step = direction == "left" ? -100 : direction == "right" ? 100 : 0;
			if (step == 0) { Console.WriteLine(Help); return; }
			Vector3 p = Center;
			InputQueue.Add(new FrameInput { down = true, position = p });
			for (int i = 1; i <= 3; i++) InputQueue.Add(new FrameInput { dragged = true, position = p + new Vector3(step * i, 0, 0) });
			InputQueue.Add(new FrameInput { up = true, position = p + new Vector3(step * 3, 0, 0) });
			Engine.Run(5 * Engine.FrameTime);
		}

		// A key pressed and released (escape is the device's Back button).
		static void Key(string name)
		{
			KeyCode code;
			if (!Enum.TryParse(name, true, out code)) { Console.WriteLine(Help); return; }
			var press = new FrameInput();
			press.keys.Add(code);
			var release = new FrameInput();
			release.keysUp.Add(code);
			InputQueue.Add(press);
			Hold();
			InputQueue.Add(release);
			Engine.Run(HoldTime + 2 * Engine.FrameTime);
		}

		// What the screen shows: each visible label's text and sprite's name, by object path; the fit of
		// each UI root to the screen; the music playing; what was heard and played since the last look.
		static void Screen()
		{
			Console.WriteLine("scene " + Engine.LoadedLevel);
			foreach (GameObject go in Engine.AllObjects().Where(o => o.activeInHierarchy))
			{
				foreach (UIWidget w in go.GetComponents(typeof(UIWidget)).Cast<UIWidget>())
				{
					if (!w.enabled || w.alpha <= 0.001f) continue;
					var label = w as UILabel;
					var sprite = w as UISprite;
					if (label != null && label.text.Length > 0) Console.WriteLine("  " + go.transform.Path() + ": " + label.text.Replace("\n", "\\n"));
					else if (sprite != null) Console.WriteLine("  " + go.transform.Path() + " [" + sprite.spriteName + "]");
				}
				var root = go.GetComponent<UIRoot>();
				var gui = go.GetComponent<ScreenSize>() != null ? go.GetComponentInChildren<InitGUICamera>() : null;
				if (gui != null)
					Console.WriteLine("  " + go.transform.Path() + ": heights " + root.minimumHeight + "-" + root.maximumHeight + ", GUI camera size " + gui.GetComponent<Camera>().orthographicSize + ", " + UnityEngine.Screen.orientation);
				var sprite2D = go.GetComponent<exSprite>();
				if (sprite2D != null && sprite2D.enabled && InView(go, sprite2D.width))
				{
					var anim2D = go.GetComponent<exSpriteAnimation>();
					Console.WriteLine("  " + go.transform.Path() + " [" + (anim2D != null && anim2D.Current != null ? anim2D.Current : sprite2D.spriteName) + "]");
				}
				var audio = go.GetComponent<AudioSource>();
				if (audio != null && audio.enabled && audio.isPlaying && audio.clip != null && audio.loop)
					Console.WriteLine("  playing " + audio.clip.name + " on " + go.transform.Path() + (audio.volume <= 0 ? " (volume 0)" : ""));
			}
			foreach (string e in Recorder.Take()) Console.WriteLine("  heard: " + e);
		}

		// Within what the game camera shows, left to right.
		static bool InView(GameObject go, float width)
		{
			Camera c = Camera.main;
			return c == null || Math.Abs(go.transform.position.x - c.transform.position.x) <= c.orthographicSize * c.aspect + width / 2;
		}

		static void Prefs()
		{
			foreach (var p in PlayerPrefs.All())
				Console.WriteLine("  " + p.Key + " = " + Convert.ToString(p.Value, CultureInfo.InvariantCulture));
		}
	}
}
