// Stand-in for Unity 4's UnityEngine.Object: names, instance ids, Destroy at the end of the frame,
// Instantiate (a copy of the object's hierarchy, its components and their serialized fields, with
// references inside the copy pointing at the copy), DontDestroyOnLoad, and Unity's null test
// (a destroyed object compares equal to null). Unity is the host and is not rebuilt.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityStandIn;

namespace UnityEngine
{
	public class Object
	{
		static int nextId = 1;
		readonly int instanceId = nextId++;
		internal bool destroyed;
		string objectName = "";

		public virtual string name
		{
			get { return objectName; }
			set { objectName = value ?? ""; }
		}

		public int GetInstanceID() { return instanceId; }

		/// <summary>
		/// This stub writes the short type name, giving "Cube (GameObject)", while Unity writes the
		/// full name, as in "Cube (UnityEngine.GameObject)".
		/// </summary>
		public override string ToString() { return name + " (" + GetType().Name + ")"; }

		public override bool Equals(object other) { return CompareObjects(this, other as Object); }

		public override int GetHashCode() { return instanceId; }

		static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.destroyed; }

		static bool CompareObjects(Object a, Object b)
		{
			bool an = IsNull(a), bn = IsNull(b);
			if (an || bn) return an && bn;
			return ReferenceEquals(a, b);
		}

		public static bool operator ==(Object a, Object b) { return CompareObjects(a, b); }
		public static bool operator !=(Object a, Object b) { return !CompareObjects(a, b); }
		public static implicit operator bool(Object o) { return !IsNull(o); }

		public static void Destroy(Object obj) { Engine.DestroyLater(obj); }
		public static void DestroyImmediate(Object obj) { Engine.DestroyNow(obj); }

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? (target is Component ? ((Component)target).gameObject : null);
			if (go != null) go.transform.root.gameObject.keepOnLoad = true;
		}

		public static Object FindObjectOfType(Type type)
		{
			foreach (GameObject go in Engine.AllObjects())
			{
				if (!go.activeInHierarchy) continue;
				Component c = go.GetComponent(type);
				if (c != null) return c;
			}
			return null;
		}

		public static Object Instantiate(Object original)
		{
			return Cloner.Clone(original, null);
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			return Cloner.Clone(original, t => { t.position = position; t.rotation = rotation; });
		}
	}

	// Copies a hierarchy as Unity's Instantiate does.
	static class Cloner
	{
		public static Object Clone(Object original, Action<Transform> place)
		{
			GameObject source = original as GameObject ?? (original is Component ? ((Component)original).gameObject : null);
			if (source == null) throw new ArgumentException("Instantiate needs a GameObject or a Component");
			var map = new Dictionary<Object, Object>();
			var pairs = new List<KeyValuePair<Component, Component>>();
			Engine.BeginSuspend();
			GameObject copy;
			try
			{
				copy = CopyObject(source, null, map, pairs);
				copy.name = source.name + "(Clone)";
				foreach (var p in pairs) CopyFields(p.Key, p.Value, map);
				if (place != null) place(copy.transform);
			}
			finally { Engine.EndSuspend(); }
			Engine.Activated(copy);
			if (original is Component) return map[original];
			return copy;
		}

		static GameObject CopyObject(GameObject src, Transform parent, Dictionary<Object, Object> map, List<KeyValuePair<Component, Component>> pairs)
		{
			var go = new GameObject(src.name);
			go.tag = src.tag;
			go.layer = src.layer;
			go.SetActiveQuiet(src.activeSelf);
			map[src] = go;
			map[src.transform] = go.transform;
			go.transform.CopyLocal(src.transform);
			if (parent != null) go.transform.SetParentQuiet(parent);
			foreach (Component c in src.ComponentList)
			{
				if (c is Transform) continue;
				Component nc = go.AddComponentQuiet(c.GetType());
				map[c] = nc;
				pairs.Add(new KeyValuePair<Component, Component>(c, nc));
			}
			foreach (Transform child in src.transform.Children)
				CopyObject(child.gameObject, go.transform, map, pairs);
			return go;
		}

		static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
		{
			for (Type t = from.GetType(); t != null && t != typeof(Component); t = t.BaseType)
			{
				bool standType = t.Assembly == typeof(Object).Assembly;
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (f.IsDefined(typeof(NonCopiedAttribute), false)) continue;
					// For script fields, only public fields that are not NonSerialized count, so a
					// private field marked SerializeField keeps its initial value in the copy,
					// though Unity copies it. A public field of a type Unity cannot serialize is
					// copied here, though Unity would not copy it.
					bool serialized = standType || (f.IsPublic && !f.IsNotSerialized);
					if (!serialized || f.IsInitOnly) continue;
					f.SetValue(to, Remap(f.GetValue(from), map));
				}
			}
			if (from is Behaviour) ((Behaviour)to).SetEnabledQuiet(((Behaviour)from).enabled);
		}

		static object Remap(object value, Dictionary<Object, Object> map)
		{
			Object o = value as Object;
			if (!ReferenceEquals(o, null))
			{
				Object mapped;
				return map.TryGetValue(o, out mapped) ? mapped : o;
			}
			Array array = value as Array;
			if (array != null)
			{
				Array copy = (Array)array.Clone();
				if (!array.GetType().GetElementType().IsValueType)
					for (int i = 0; i < copy.Length; i++) copy.SetValue(Remap(array.GetValue(i), map), i);
				return copy;
			}
			IList list = value as IList;
			if (list != null && value.GetType().IsGenericType)
			{
				IList copy = (IList)Activator.CreateInstance(value.GetType());
				foreach (object item in list) copy.Add(Remap(item, map));
				return copy;
			}
			// Any other reference, such as an instance of a Serializable class, is shared between
			// the original and the copy here, while Unity gives the copy its own instance.
			return value;
		}
	}

	// Marks a stand-in field as engine bookkeeping that Instantiate does not copy.
	[AttributeUsage(AttributeTargets.Field)]
	internal sealed class NonCopiedAttribute : Attribute { }
}
