/*
 * Adds l() shortcuts that look up localized strings by key, optionally in a given file, and a
 * check against a fixed language list.
 */
using UnityEngine;

public static class LocalizationExtension
{
	private static SystemLanguage[] critLangs = new SystemLanguage[] {
		SystemLanguage.Arabic,
		SystemLanguage.Thai,
		SystemLanguage.Russian,
		SystemLanguage.Korean,
		SystemLanguage.Japanese,
		SystemLanguage.Indonesian
	};

	/// <summary>
	/// The object is ignored; only the key is used.
	/// </summary>
	public static string l (this Object o, string key)
	{
		return Localize.GetLocalizedString (key);
	}
	
	public static string l (this string key)
	{
		return Localize.GetLocalizedString (key);
	}

	public static string l (this string key, string file)
	{
		return Localize.GetLocalizedString (file, key);
	}

	/// <summary>
	/// Linear scan that stops at the first match; any language not listed gives false.
	/// </summary>
	public static bool isCriticalLanguage (SystemLanguage lang)
	{
		bool isCrit = false;
		for (int i = 0; i < critLangs.Length && !isCrit; i++) {
			if (critLangs[i]==lang) {
				isCrit = true;
			}
		}
		return isCrit;
	}
}
