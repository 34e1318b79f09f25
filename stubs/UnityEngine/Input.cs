// Stand-in for Unity 4's Input, Event and Screen: the host (Player) queues what the player does,
// frame by frame (mouse button 0 down, dragged, up, at a screen position; keys pressed), and the game
// reads it through Input and, in OnGUI, through Event.current. The screen's size and the device's
// orientation are the settings SCREEN_SIZE (WIDTHxHEIGHT, default 960x640) and DEVICE_ORIENTATION
// (a DeviceOrientation name, default LandscapeLeft). Unity is the host and is not rebuilt.
using System.Collections.Generic;
using UnityStandIn;

namespace UnityEngine
{
	public enum KeyCode
	{
		None = 0, Backspace = 8, Tab = 9, Return = 13, Escape = 27, Space = 32,
		A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
		UpArrow = 273, DownArrow, RightArrow, LeftArrow, Menu = 319,
		Mouse0 = 323
	}

	public enum EventType
	{
		MouseDown = 0, MouseUp = 1, MouseMove = 2, MouseDrag = 3, KeyDown = 4, KeyUp = 5,
		ScrollWheel = 6, Repaint = 7, Layout = 8, Ignore = 11, Used = 12,
		mouseDown = 0, mouseUp = 1, mouseDrag = 3
	}

	public sealed class Event
	{
		public static Event current;
		public EventType type;
		public Vector2 mousePosition;
		public KeyCode keyCode;
	}

	public enum DeviceOrientation { Unknown = 0, Portrait = 1, PortraitUpsideDown = 2, LandscapeLeft = 3, LandscapeRight = 4, FaceUp = 5, FaceDown = 6 }

	public enum ScreenOrientation { Unknown = 0, Portrait = 1, PortraitUpsideDown = 2, LandscapeLeft = 3, LandscapeRight = 4, AutoRotation = 5, Landscape = 3 }

	public static class Screen
	{
		public static int width = Size(0, 960);
		public static int height = Size(1, 640);
		public static ScreenOrientation orientation = ScreenOrientation.LandscapeLeft;

		static int Size(int i, int fallback)
		{
			string[] wh = (System.Environment.GetEnvironmentVariable("SCREEN_SIZE") ?? "").Split('x');
			int v;
			return wh.Length == 2 && int.TryParse(wh[i], out v) ? v : fallback;
		}
	}

	public static class Input
	{
		static FrameInput now = new FrameInput();
		static Vector3 position = new Vector3(Screen.width / 2f, Screen.height / 2f, 0);

		public static DeviceOrientation deviceOrientation = System.Enum.TryParse(System.Environment.GetEnvironmentVariable("DEVICE_ORIENTATION"), out DeviceOrientation d) ? d : DeviceOrientation.LandscapeLeft;

		internal static void BeginFrame()
		{
			now = InputQueue.Next();
			if (now.position.HasValue) position = now.position.Value;
		}

		internal static void Deliver() { InputQueue.Deliver(now); }

		public static Vector3 mousePosition { get { return position; } }

		public static bool GetMouseButtonDown(int button) { return button == 0 && now.down; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && now.up; }

		public static bool GetKeyDown(KeyCode key) { return now.keys.Contains(key); }
		public static bool GetKeyUp(KeyCode key) { return now.keysUp.Contains(key); }
		public static bool GetKeyDown(string key) { return GetKeyDown(KeyOf(key)); }
		public static bool GetKeyUp(string key) { return GetKeyUp(KeyOf(key)); }

		static KeyCode KeyOf(string name)
		{
			switch (name)
			{
				case "space": return KeyCode.Space;
				case "escape": return KeyCode.Escape;
				case "return": return KeyCode.Return;
				default: return name.Length == 1 ? (KeyCode)char.ToLowerInvariant(name[0]) : KeyCode.None;
			}
		}

		internal static Vector2 GuiMousePosition() { return new Vector2(position.x, Screen.height - position.y); }

		// The OnGUI events of this frame: GUI coordinates have y going down.
		internal static List<Event> GuiEvents()
		{
			var list = new List<Event>();
			if (now.down) list.Add(new Event { type = EventType.MouseDown, mousePosition = GuiMousePosition() });
			if (now.dragged) list.Add(new Event { type = EventType.MouseDrag, mousePosition = GuiMousePosition() });
			if (now.up) list.Add(new Event { type = EventType.MouseUp, mousePosition = GuiMousePosition() });
			foreach (KeyCode k in now.keys) list.Add(new Event { type = EventType.KeyDown, keyCode = k, mousePosition = GuiMousePosition() });
			return list;
		}
	}
}

namespace UnityStandIn
{
	using UnityEngine;

	// What the player does in one frame.
	public sealed class FrameInput
	{
		public bool down, dragged, up;
		public Vector3? position;
		public readonly List<KeyCode> keys = new List<KeyCode>();
		public readonly List<KeyCode> keysUp = new List<KeyCode>();
		public System.Action before;
	}

	// The host queues input here; each frame takes the next entry (or nothing).
	public static class InputQueue
	{
		static readonly Queue<FrameInput> queue = new Queue<FrameInput>();
		public static void Add(FrameInput f) { queue.Enqueue(f); }

		internal static FrameInput Next()
		{
			return queue.Count > 0 ? queue.Dequeue() : new FrameInput();
		}

		// Called by the frame loop before the scripts run, for input that reaches objects directly
		// (NGUI's OnClick on a tapped button).
		internal static void Deliver(FrameInput f) { if (f.before != null) f.before(); }
	}
}
