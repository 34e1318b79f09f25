// Stand-in for Unity 4's PlayerPrefs, kept in a file between runs as on a device. The setting
// PLAYERPREFS_FILE names the file (default: playerprefs.txt in the current folder). The file is
// written on Save, on each scene load and when the host ends. Unity is the host and is not rebuilt.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		static Dictionary<string, object> values;
		static bool dirty;

		public static string FilePath
		{
			get
			{
				string path = Environment.GetEnvironmentVariable("PLAYERPREFS_FILE");
				return string.IsNullOrEmpty(path) ? "playerprefs.txt" : path;
			}
		}

		static Dictionary<string, object> Values
		{
			get
			{
				if (values == null) Load();
				return values;
			}
		}

		static void Load()
		{
			values = new Dictionary<string, object>();
			if (!File.Exists(FilePath)) return;
			foreach (string line in File.ReadAllLines(FilePath))
			{
				string[] f = line.Split('\t');
				if (f.Length != 3) continue;
				values[Unescape(f[0])] = f[1] == "int" ? (object)int.Parse(f[2], CultureInfo.InvariantCulture) : Unescape(f[2]);
			}
		}

		static string Escape(string s) { return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n"); }

		static string Unescape(string s)
		{
			var sb = new StringBuilder();
			for (int i = 0; i < s.Length; i++)
			{
				if (s[i] == '\\' && i + 1 < s.Length)
				{
					char c = s[++i];
					sb.Append(c == 't' ? '\t' : c == 'n' ? '\n' : c);
				}
				else sb.Append(s[i]);
			}
			return sb.ToString();
		}

		static void Set(string key, object value)
		{
			Values[key] = value;
			dirty = true;
		}

		public static void SetInt(string key, int value) { Set(key, value); }
		public static void SetString(string key, string value) { Set(key, value ?? ""); }

		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue)
		{
			object v;
			return Values.TryGetValue(key, out v) && v is int ? (int)v : defaultValue;
		}

		public static string GetString(string key) { return GetString(key, ""); }
		public static string GetString(string key, string defaultValue)
		{
			object v;
			return Values.TryGetValue(key, out v) && v is string ? (string)v : defaultValue;
		}

		public static void DeleteAll()
		{
			Values.Clear();
			dirty = true;
		}

		public static void Save()
		{
			dirty = true;
			Flush();
		}

		// Writes the file when something changed since the last write.
		public static void Flush()
		{
			if (!dirty || values == null) return;
			var lines = All().Select(p => Escape(p.Key) + "\t" +
				(p.Value is int ? "int\t" + ((int)p.Value).ToString(CultureInfo.InvariantCulture) : "string\t" + Escape((string)p.Value)));
			File.WriteAllLines(FilePath, lines);
			dirty = false;
		}

		// Every key with its value, as the host prints them.
		public static IEnumerable<KeyValuePair<string, object>> All()
		{
			return Values.OrderBy(p => p.Key, StringComparer.Ordinal).ToList();
		}
	}
}
