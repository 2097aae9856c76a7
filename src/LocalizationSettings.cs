/*
 * Static settings for the localization folder, default file name and default language code.
 */
using UnityEngine;

public class LocalizationSettings
{
	#region Constants
	public static string GENERAL_PATH = "Localization/";
	public static string DEFAULT_LANG_FILE = "Default";
	public static string DEFAULT_LANGUAGE = "en";
	#endregion
}
