using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Localized strings from the JSON files in Resources at GENERAL_PATH + language + "/" + file. Each
/// file is one object: key to text, or key to a list of phrases for GetRandomPhrase.
/// </summary>
public static class Localize
{
	private static Dictionary<string, Hashtable> msFiles = new Dictionary<string, Hashtable>();

	private static Hashtable GetFile(string file)
	{
		Hashtable table;
		if (!msFiles.TryGetValue(file, out table))
		{
			TextAsset asset = Resources.Load<TextAsset>(LocalizationSettings.GENERAL_PATH + LocalizationSettings.DEFAULT_LANGUAGE + "/" + file);
			table = (asset != null) ? asset.text.hashtableFromJson() : null;
			if (table == null)
			{
				Debug.LogError("Localization file " + file + " not found!");
				table = new Hashtable();
			}
			msFiles[file] = table;
		}
		return table;
	}

	public static string GetLocalizedString(string key)
	{
		return GetLocalizedString(LocalizationSettings.DEFAULT_LANG_FILE, key);
	}

	/// <summary>
	/// A missing key gives the key itself.
	/// </summary>
	public static string GetLocalizedString(string file, string key)
	{
		return GetLocalizedStringOrDefault(file, key, key);
	}

	public static string GetLocalizedStringOrDefault(string file, string key, string defaultValue)
	{
		return GetFile(file).GetString(key, defaultValue);
	}

	/// <summary>
	/// One phrase at random from the list under phraseKey in the default file.
	/// </summary>
	public static string GetRandomPhrase(string phraseKey)
	{
		ArrayList phrases = GetFile(LocalizationSettings.DEFAULT_LANG_FILE).GetObject(phraseKey) as ArrayList;
		if (phrases == null || phrases.Count == 0)
			return GetLocalizedString(phraseKey);

		return phrases[Random.Range(0, phrases.Count)] as string;
	}
}
