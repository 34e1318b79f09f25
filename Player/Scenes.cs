using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Player
{
	// Marks the method that builds a scene the game loads by name.
	[AttributeUsage(AttributeTargets.Method)]
	public sealed class SceneAttribute : Attribute
	{
		public readonly string Name;
		public SceneAttribute(string name) { Name = name; }
	}

	// The registry of scene builders: one per scene the code loads (../shared/SCENES.md).
	public static class Scenes
	{
		static readonly Dictionary<string, MethodInfo> builders = typeof(Scenes).Assembly.GetTypes()
			.SelectMany(t => t.GetMethods(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
			.Where(m => m.IsDefined(typeof(SceneAttribute), false))
			.ToDictionary(m => m.GetCustomAttribute<SceneAttribute>().Name);

		public static IEnumerable<string> Names { get { return builders.Keys; } }

		public static Action Build(string name)
		{
			MethodInfo m;
			if (!builders.TryGetValue(name, out m)) return null;
			return () => m.Invoke(null, null);
		}
	}
}
