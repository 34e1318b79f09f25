// Stand-in for the Boo and UnityScript runtime pieces that the game's UnityScript-born files
// call: Boo.Lang.Hash, Boo.Lang.Runtime.RuntimeServices, UnityScript.Lang.Array and UnityBuiltins.
using System;
using System.Collections;
using System.Globalization;

namespace Boo.Lang
{
	// UnityScript's hash literal: a Hashtable.
	[Serializable]
	public class Hash : Hashtable
	{
		public Hash() { }
	}
}

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static string op_Addition(string lhs, object rhs) { return lhs + Convert.ToString(rhs, CultureInfo.InvariantCulture); }

		public static int UnboxInt32(object value) { return Convert.ToInt32(value, CultureInfo.InvariantCulture); }
	}
}

namespace UnityScript.Lang
{
	// UnityScript's dynamic Array.
	[Serializable]
	public class Array : CollectionBase
	{
		/// <summary>
		/// Of UnityScript's Array methods, this stub gives length, indexing, Push, Add, Shift and
		/// ToBuiltin; the real class also has Pop, Unshift, Join, Sort and others.
		/// </summary>
		public Array() { }

		public int length { get { return InnerList.Count; } }

		public object this[int index]
		{
			get { return InnerList[index]; }
			set { InnerList[index] = value; }
		}

		public int Push(object value)
		{
			InnerList.Add(value);
			return InnerList.Count;
		}

		public void Add(object value) { InnerList.Add(value); }

		public object Shift()
		{
			if (InnerList.Count == 0) return null;
			object first = InnerList[0];
			InnerList.RemoveAt(0);
			return first;
		}

		public System.Array ToBuiltin(Type type)
		{
			System.Array result = System.Array.CreateInstance(type, InnerList.Count);
			for (int i = 0; i < InnerList.Count; i++) result.SetValue(InnerList[i], i);
			return result;
		}
	}

	public static class UnityBuiltins
	{
		public static int parseInt(string value) { return int.Parse(value.Trim(), CultureInfo.InvariantCulture); }

		public static int parseInt(float value) { return (int)value; }
	}
}
