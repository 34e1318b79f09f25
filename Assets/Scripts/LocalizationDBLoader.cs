using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

// Loads the message table of the language chosen in PlayerPrefs "lan" ("en", "fr", "de", "it", "sp", "cn").
// A language whose table does not ship falls back to English.
[Serializable]
public class LocalizationDBLoader : MonoBehaviour
{
	[NonSerialized]
	public LocalizationDB db;

	private string loadedLanguage;

	public virtual void LoadDB()
	{
		string lan = PlayerPrefs.GetString("lan", "en");
		// Reloads only when the "lan" pref differs from the loaded table, so calling this on every
		// Start is cheap.
		if (db != null && lan == loadedLanguage)
			return;
		db = LocalizationDB.Load(lan);
		loadedLanguage = lan;
	}
}

// The texts of the game's labels by message id (1..546).
public class LocalizationDB
{
	private readonly Dictionary<int, string> messages = new Dictionary<int, string>();

	public static LocalizationDB Load(string lan)
	{
		// Resource names must match exactly; a language without an embedded table gets the English
		// one.
		Stream table = typeof(LocalizationDB).Assembly.GetManifestResourceStream("Messages." + lan + ".txt")
			?? typeof(LocalizationDB).Assembly.GetManifestResourceStream("Messages.en.txt");
		LocalizationDB db = new LocalizationDB();
		using (StreamReader reader = new StreamReader(table))
		{
			string line;
			while ((line = reader.ReadLine()) != null)
			{
				int tab = line.IndexOf('\t');
				int id;
				// Lines with no tab, a leading tab or a non-numeric id are skipped; a repeated id
				// keeps the later text. A literal backslash-n becomes a line break.
				if (tab > 0 && int.TryParse(line.Substring(0, tab), out id))
					db.messages[id] = line.Substring(tab + 1).Replace("\\n", "\n");
			}
		}
		return db;
	}

	public string GetMessage(int id)
	{
		string text;
		// Unknown ids give an empty string, never null.
		return messages.TryGetValue(id, out text) ? text : "";
	}
}
