// Stand-in for the game's Android plugin (the Java classes com.melvifen.robbers.* and Unity's
// com.unity3d.player.UnityPlayer), which can't be had. Each call is printed; the classes that answer
// do so as the plugin would, through UnitySendMessage: the answer reaches, at the next frame, the
// active object whose component has that method.
//   BeldenixAndroidADActivity.getLocal -> LocaleName(this machine's locale, e.g. en_US)
//   ConfigFacebookActivity.getFacebookConfig -> readFacebookConfig(the setting FACEBOOK_CONFIG, "No" when unset)
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

namespace UnityStandIn
{
	public static class JavaSide
	{
		const string Package = "com.melvifen.robbers.";

		// The static methods each Java class answers, by class and method name.
		static readonly Dictionary<string, Func<object[], object>> methods = new Dictionary<string, Func<object[], object>>
		{
			{ Package + "BeldenixAndroidADActivity.getLocal", a => { UnitySendMessage("LocaleName", LocaleName()); return null; } },
			{ Package + "ConfigFacebookActivity.getFacebookConfig", a => { UnitySendMessage("readFacebookConfig", Setting("FACEBOOK_CONFIG", "No")); return null; } },
		};

		static readonly Queue<KeyValuePair<string, string>> pending = new Queue<KeyValuePair<string, string>>();

		public static void Define(string classAndMethod, Func<object[], object> body) { methods[Package + classAndMethod] = body; }

		internal static object CallStatic(string className, string method, object[] args)
		{
			Engine.Print("java " + className.Replace(Package, "") + "." + method + "(" + string.Join(", ", args.Select(Show)) + ")");
			Func<object[], object> body;
			return methods.TryGetValue(className + "." + method, out body) ? body(args) : null;
		}

		internal static object GetStatic(string className, string field)
		{
			if (className == "com.unity3d.player.UnityPlayer" && field == "currentActivity")
				return new AndroidJavaObject("com.unity3d.player.UnityPlayerActivity");
			return null;
		}

		internal static void Call(AndroidJavaObject target, string method, object[] args)
		{
			Engine.Print("java " + target.ClassName + "." + method + "(" + string.Join(", ", args.Select(Show)) + ")");
		}

		static string Show(object o)
		{
			var j = o as AndroidJavaObject;
			return j != null ? j.ClassName : o == null ? "null" : o.ToString();
		}

		public static string Setting(string name, string fallback)
		{
			string v = Environment.GetEnvironmentVariable(name);
			return string.IsNullOrEmpty(v) ? fallback : v;
		}

		// This machine's locale as Java's Locale.toString() gives it (e.g. en_US).
		public static string LocaleName()
		{
			foreach (string name in new[] { "LC_ALL", "LC_MESSAGES", "LANG" })
			{
				string v = Environment.GetEnvironmentVariable(name);
				if (!string.IsNullOrEmpty(v) && v != "C" && v != "POSIX") return v.Split('.', '@')[0];
			}
			return CultureInfo.CurrentCulture.Name.Replace('-', '_');
		}

		// UnitySendMessage: the Java side answers the game at the next frame.
		public static void UnitySendMessage(string method, string message)
		{
			pending.Enqueue(new KeyValuePair<string, string>(method, message));
		}

		internal static void Deliver()
		{
			int n = pending.Count;
			for (int i = 0; i < n; i++)
			{
				var p = pending.Dequeue();
				GameObject target = Engine.AllObjects().FirstOrDefault(go => go.activeInHierarchy &&
					go.ComponentList.Any(c => c is MonoBehaviour && Messages.Has(c.GetType(), p.Key)));
				if (target != null) target.SendMessage(p.Key, p.Value, SendMessageOptions.DontRequireReceiver);
				else Engine.Print("java answer " + p.Key + " has no receiver");
			}
		}
	}
}
