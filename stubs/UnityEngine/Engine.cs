// The host side of the Unity stand-in: the objects of the loaded scene, the frame loop (Start,
// FixedUpdate, triggers, Update, coroutines, LateUpdate, OnGUI with Event.current,
// Destroy at the end of the frame, LoadLevel at the end of the frame), and how a host program
// (Player) registers the scenes it builds. Unity is the host and is not rebuilt.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Object = UnityEngine.Object;

namespace UnityStandIn
{
	public static class Engine
	{
		// Seconds a frame lasts: the game runs at a fixed step, the frame rate the game asks for
		// (Application.targetFrameRate) or else 50 frames a second.
		public static float FrameTime { get { return Application.targetFrameRate > 0 ? 1f / Application.targetFrameRate : 0.02f; } }

		static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<Object> toDestroy = new List<Object>();
		static readonly HashSet<MonoBehaviour> withRoutines = new HashSet<MonoBehaviour>();
		static int suspended;
		static string pendingLevel;

		public static int FrameCount { get; private set; }
		public static bool QuitRequested { get; set; }
		public static string LoadedLevel { get; private set; } = "";

		// The host's scene registry: the builder of a scene by name, or null when that scene is not built (yet).
		public static Func<string, Action> SceneBuilder;

		// Where the stand-ins print (Debug.Log, OpenURL, the Java side...).
		public static Action<string> Output = Console.WriteLine;

		public static void Print(string line) { if (Output != null) Output(line); }

		internal static void Register(GameObject go) { objects.Add(go); }

		public static IEnumerable<GameObject> AllObjects()
		{
			return objects.ToArray().Where(o => !o.destroyed);
		}

		public static IEnumerable<GameObject> Roots()
		{
			return AllObjects().Where(o => o.transform.parent == null);
		}

		// While building a scene or a copy, components wait for the whole to be ready before they awake.
		public static void BeginSuspend() { suspended++; }
		public static void EndSuspend() { suspended--; }

		internal static void Added(Component c)
		{
			var mb = c as MonoBehaviour;
			if (mb == null || suspended > 0 || !c.gameObject.activeInHierarchy) return;
			Wake(mb);
		}

		static void Wake(MonoBehaviour mb)
		{
			if (mb.destroyed) return;
			if (!mb.awoken)
			{
				mb.awoken = true;
				Messages.Call(mb, "Awake", null, false);
			}
			if (mb.enabled && !mb.isOn && !mb.destroyed && mb.gameObject.activeInHierarchy) TurnOn(mb);
		}

		static void TurnOn(MonoBehaviour mb)
		{
			mb.isOn = true;
			Messages.Call(mb, "OnEnable", null, false);
		}

		internal static void Activated(GameObject root)
		{
			if (suspended > 0 || !root.activeInHierarchy) return;
			foreach (GameObject go in root.transform.Subtree().ToArray())
			{
				if (!go.activeInHierarchy) continue;
				foreach (Component c in go.ComponentList.ToArray())
				{
					var mb = c as MonoBehaviour;
					if (mb != null) Wake(mb);
					else if (c is IActivated) ((IActivated)c).Activated();
				}
			}
		}

		internal static void Deactivated(GameObject root)
		{
			if (suspended > 0) return;
			foreach (GameObject go in root.transform.Subtree().ToArray())
			{
				foreach (Component c in go.ComponentList.ToArray())
				{
					var mb = c as MonoBehaviour;
					if (mb == null) continue;
					mb.StopAllCoroutines();
					if (mb.isOn && !go.activeInHierarchy) TurnOff(mb);
				}
			}
		}

		static void TurnOff(MonoBehaviour mb)
		{
			mb.isOn = false;
			Messages.Call(mb, "OnDisable", null, false);
		}

		internal static void EnabledChanged(Behaviour b)
		{
			var mb = b as MonoBehaviour;
			if (mb == null || suspended > 0 || !mb.awoken || !mb.gameObject.activeInHierarchy) return;
			if (mb.enabled && !mb.isOn) TurnOn(mb);
			else if (!mb.enabled && mb.isOn) TurnOff(mb);
		}

		internal static void Routine(MonoBehaviour mb) { withRoutines.Add(mb); }

		internal static void DestroyLater(Object obj)
		{
			if (ReferenceEquals(obj, null) || obj.destroyed) return;
			if (!toDestroy.Contains(obj)) toDestroy.Add(obj);
		}

		internal static void DestroyNow(Object obj)
		{
			if (ReferenceEquals(obj, null) || obj.destroyed) return;
			var go = obj as GameObject;
			if (go != null)
			{
				foreach (GameObject g in go.transform.Subtree().Reverse().ToArray())
				{
					foreach (Component c in g.ComponentList.ToArray()) Remove(c);
					g.destroyed = true;
					objects.Remove(g);
				}
				go.transform.SetParentQuiet(null);
				return;
			}
			var comp = obj as Component;
			if (comp != null && !(comp is Transform))
			{
				Remove(comp);
				comp.gameObject.ComponentList.Remove(comp);
			}
		}

		static void Remove(Component c)
		{
			var mb = c as MonoBehaviour;
			if (mb != null)
			{
				mb.StopAllCoroutines();
				if (mb.isOn) TurnOff(mb);
				if (mb.awoken) Messages.Call(mb, "OnDestroy", null, false);
			}
			c.destroyed = true;
		}

		public static void LoadLevel(string name) { pendingLevel = name; }

		// Loads a scene now: everything not kept across loads goes, then the builder makes the scene.
		public static bool LoadNow(string name)
		{
			Action build = SceneBuilder == null ? null : SceneBuilder(name);
			if (build == null)
			{
				Print("scene " + name + " is not built yet");
				return false;
			}
			foreach (GameObject go in Roots().ToArray())
				if (!go.keepOnLoad) DestroyNow(go);
			toDestroy.Clear();
			PlayerPrefs.Flush();
			BeginSuspend();
			try { build(); }
			finally { EndSuspend(); }
			LoadedLevel = name;
			Print("scene " + name + " loaded");
			foreach (GameObject go in Roots().ToArray()) Activated(go);
			foreach (MonoBehaviour mb in Behaviours()) Messages.Call(mb, "OnLevelWasLoaded", 0, false);
			return true;
		}

		static List<MonoBehaviour> Behaviours()
		{
			var list = new List<MonoBehaviour>();
			foreach (GameObject go in objects.ToArray())
			{
				if (go.destroyed || !go.activeInHierarchy) continue;
				foreach (Component c in go.ComponentList)
				{
					var mb = c as MonoBehaviour;
					if (mb != null && mb.isOn && !mb.destroyed) list.Add(mb);
				}
			}
			return list;
		}

		static void Each(List<MonoBehaviour> list, string message)
		{
			foreach (MonoBehaviour mb in list)
				if (mb.isOn && !mb.destroyed && mb.gameObject.activeInHierarchy) Messages.Call(mb, message, null, false);
		}

		// One frame of the game.
		public static void Frame()
		{
			FrameCount++;
			Time.Advance(FrameTime);
			Input.BeginFrame();
			JavaSide.Deliver();

			List<MonoBehaviour> live = Behaviours();
			foreach (MonoBehaviour mb in live)
			{
				if (mb.started || !mb.isOn || mb.destroyed) continue;
				mb.started = true;
				Messages.Call(mb, "Start", null, false);
			}
			Input.Deliver();
			live = Behaviours();
			Each(live, "FixedUpdate");
			Physics.Step();
			Each(live.Where(mb => mb.started).ToList(), "Update");
			RunRoutines();
			Each(live.Where(mb => mb.started).ToList(), "LateUpdate");
			RunGUI();
			EndFrame();
		}

		static void RunRoutines()
		{
			foreach (MonoBehaviour mb in withRoutines.ToArray())
			{
				if (mb.destroyed || mb.routines.Count == 0) { withRoutines.Remove(mb); continue; }
				foreach (Coroutine c in mb.routines.ToArray())
					if (!c.done && c.steppedFrame < FrameCount && Coroutines.Ready(c)) Coroutines.Step(c);
			}
		}

		static void RunGUI()
		{
			List<MonoBehaviour> gui = Behaviours().Where(mb => Messages.Has(mb.GetType(), "OnGUI")).ToList();
			if (gui.Count == 0) return;
			var events = Input.GuiEvents();
			events.Add(new Event { type = EventType.Repaint, mousePosition = Input.GuiMousePosition() });
			foreach (Event e in events)
			{
				Event.current = e;
				Each(gui, "OnGUI");
			}
			Event.current = null;
		}

		static void EndFrame()
		{
			foreach (Object o in toDestroy.ToArray()) DestroyNow(o);
			toDestroy.Clear();
			if (pendingLevel != null)
			{
				string level = pendingLevel;
				pendingLevel = null;
				LoadNow(level);
			}
		}

		// Runs frames for the given seconds of game time (at least one frame).
		public static void Run(float seconds)
		{
			int frames = Math.Max(1, (int)Math.Round(seconds / FrameTime));
			for (int i = 0; i < frames && !QuitRequested; i++) Frame();
		}
	}

	// Unity's messages and SendMessage: a method found by name on the script's class or its bases,
	// at any access level, taking no argument or the one given.
	public static class Messages
	{
		static readonly Dictionary<(Type, string, Type), MethodInfo> cache = new Dictionary<(Type, string, Type), MethodInfo>();

		static MethodInfo Find(Type type, string name, object arg)
		{
			var key = (type, name, arg == null ? null : arg.GetType());
			MethodInfo found;
			if (cache.TryGetValue(key, out found)) return found;
			for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
			{
				MethodInfo none = null, one = null;
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (m.Name != name || m.IsAbstract || m.ContainsGenericParameters) continue;
					ParameterInfo[] ps = m.GetParameters();
					if (ps.Length == 0) none = m;
					else if (ps.Length == 1 && (arg == null ? !ps[0].ParameterType.IsValueType : ps[0].ParameterType.IsInstanceOfType(arg)))
						one = m;
				}
				found = arg == null ? none ?? one : one ?? none;
				if (found != null) break;
			}
			cache[key] = found;
			return found;
		}

		public static bool Has(Type type, string name) { return Find(type, name, null) != null; }

		// Calls the message; a message that returns an IEnumerator runs as a coroutine, as in Unity.
		public static object Call(MonoBehaviour mb, string name, object arg, bool returnRoutine)
		{
			MethodInfo m = Find(mb.GetType(), name, arg);
			if (m == null) return null;
			object result;
			try { result = m.Invoke(mb, m.GetParameters().Length == 1 ? new[] { arg } : null); }
			catch (TargetInvocationException e)
			{
				Debug.LogException(e.InnerException);
				return null;
			}
			var routine = result as System.Collections.IEnumerator;
			if (routine != null && !returnRoutine)
			{
				Coroutines.Start(mb, routine);
				return null;
			}
			return result;
		}

		internal static bool Send(MonoBehaviour mb, string name, object arg)
		{
			if (Find(mb.GetType(), name, arg) == null) return false;
			Call(mb, name, arg, false);
			return true;
		}
	}

	// Script classes by name, for AddComponent(string) and GetComponent(string).
	public static class Types
	{
		static readonly Dictionary<string, Type> byName = new Dictionary<string, Type>();

		public static Type Find(string name)
		{
			Type t;
			if (byName.TryGetValue(name, out t)) return t;
			foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
			{
				Type[] types;
				try { types = a.GetTypes(); }
				catch (ReflectionTypeLoadException e) { types = e.Types.Where(x => x != null).ToArray(); }
				t = types.FirstOrDefault(x => x.Name == name && typeof(Component).IsAssignableFrom(x));
				if (t != null) break;
			}
			if (t == null) throw new ArgumentException("no script class named " + name);
			byName[name] = t;
			return t;
		}

		internal static bool NameMatches(Type type, string name)
		{
			for (Type t = type; t != null && t != typeof(Component); t = t.BaseType)
				if (t.Name == name) return true;
			return false;
		}

		internal static Component Create(Type type)
		{
			if (!typeof(Component).IsAssignableFrom(type) || type.IsAbstract)
				throw new ArgumentException(type.Name + " is not a component class");
			return (Component)Activator.CreateInstance(type, true);
		}
	}
}
