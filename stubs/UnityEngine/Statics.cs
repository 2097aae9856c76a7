// Stand-in for Unity's static services: Time (from the frame count, never the wall clock), Debug (one
// line per call on standard output), Application, PlayerPrefs (a file in persistentDataPath, written on
// Save), Screen, Input (set by the host for one frame), Resources (files under the program's
// Resources folder), and the inspector attributes.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
	public static class Time
	{
		internal static double s_Time, s_Realtime;
		static float s_DeltaTime, s_TimeScale = 1;
		static int s_FrameCount;

		public static float time { get { return (float)s_Time; } }
		/// <summary>
		/// This is the same clock as time here, unlike Unity, where fixedTime advances in fixed
		/// steps.
		/// </summary>
		public static float fixedTime { get { return (float)s_Time; } }
		public static float realtimeSinceStartup { get { return (float)s_Realtime; } }
		public static float deltaTime { get { return s_DeltaTime; } }
		public static float unscaledDeltaTime { get { return Engine.FrameTime; } }
		public static float timeScale { get { return s_TimeScale; } set { s_TimeScale = value; } }
		public static int frameCount { get { return s_FrameCount; } }

		internal static void Advance()
		{
			s_FrameCount++;
			s_DeltaTime = Engine.FrameTime * s_TimeScale;
			s_Time += s_DeltaTime;
			s_Realtime += Engine.FrameTime;
		}

		internal static void Reset()
		{
			s_Time = s_Realtime = 0;
			s_DeltaTime = 0;
			s_TimeScale = 1;
			s_FrameCount = 0;
		}
	}

	public static class Debug
	{
		/// <summary>
		/// This is always true here, unlike Unity, where it is false in release builds.
		/// </summary>
		public static bool isDebugBuild { get { return true; } }

		public static void Log(object message) { Engine.Log(Convert.ToString(message, CultureInfo.InvariantCulture)); }

		public static void LogWarning(object message) { Engine.Log("Warning: " + message); }

		public static void LogError(object message) { Engine.Log("Error: " + message); }

		public static void LogException(Exception exception) { Engine.Log("Exception: " + exception); }

		// No editor to pause: only noted.
		public static void Break() { Engine.Log("[Debug.Break]"); }
	}

	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

	public enum SystemLanguage { Afrikaans, Arabic, Basque, Belarusian, Bulgarian, Catalan, Chinese, Czech, Danish, Dutch, English, Estonian, Faroese, Finnish, French, German, Greek, Hebrew, Icelandic, Indonesian, Italian, Japanese, Korean, Latvian, Lithuanian, Norwegian, Polish, Portuguese, Romanian, Russian, SerboCroatian, Slovak, Slovenian, Spanish, Swedish, Thai, Turkish, Ukrainian, Vietnamese, ChineseSimplified, ChineseTraditional, Unknown, Hungarian }

	public static class Application
	{
		static string s_PersistentDataPath = Path.Combine(Path.GetTempPath(), "game-data");

		public static bool isEditor { get { return false; } }
		public static bool isPlaying { get { return true; } }
		/// <summary>
		/// These are plain writable fields with fixed starting values here, unlike Unity, which
		/// reads them from the build and allows no setting.
		/// </summary>
		public static string version = "1.0";
		public static string identifier = "com.example.game";
		public static NetworkReachability internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;

		public static string persistentDataPath
		{
			get { return s_PersistentDataPath; }
			// Setting it creates the folder and makes PlayerPrefs read its file again from the new
			// place; Unity's property has no setter.
			set
			{
				s_PersistentDataPath = value;
				Directory.CreateDirectory(value);
				PlayerPrefs.Reload();
			}
		}

		public static void Quit()
		{
			Engine.Log("[Application] Quit");
			Engine.QuitRequested = true;
		}
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, string> s_Values;

		static string FilePath { get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.json"); } }

		static Dictionary<string, string> Values
		{
			get
			{
				if (s_Values == null)
				{
					s_Values = new Dictionary<string, string>();
					if (File.Exists(FilePath))
						s_Values = JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(FilePath));
				}
				return s_Values;
			}
		}

		internal static void Reload() { s_Values = null; }

		static string Get(string key, char type)
		{
			string v;
			return Values.TryGetValue(key, out v) && v.Length > 1 && v[0] == type ? v.Substring(2) : null;
		}

		public static bool HasKey(string key) { return Values.ContainsKey(key); }

		public static int GetInt(string key, int defaultValue = 0) { string v = Get(key, 'i'); return v != null ? int.Parse(v, CultureInfo.InvariantCulture) : defaultValue; }
		public static float GetFloat(string key, float defaultValue = 0) { string v = Get(key, 'f'); return v != null ? float.Parse(v, CultureInfo.InvariantCulture) : defaultValue; }
		public static string GetString(string key) { return GetString(key, ""); }
		public static string GetString(string key, string defaultValue) { return Get(key, 's') ?? defaultValue; }

		public static void SetInt(string key, int value) { Values[key] = "i:" + value.ToString(CultureInfo.InvariantCulture); }
		public static void SetFloat(string key, float value) { Values[key] = "f:" + value.ToString("R", CultureInfo.InvariantCulture); }
		public static void SetString(string key, string value) { Values[key] = "s:" + value; }

		public static void Save()
		{
			Directory.CreateDirectory(Application.persistentDataPath);
			File.WriteAllText(FilePath, JsonSerializer.Serialize(Values));
		}
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
		public const int SystemSetting = -2;
	}

	public static class Screen
	{
		/// <summary>
		/// These are fixed, writable fields here, unlike Unity, which reports the real display
		/// size.
		/// </summary>
		public static int width = 1080;
		public static int height = 1920;
		public static int sleepTimeout = SleepTimeout.SystemSetting;
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public int fingerId;
		public Vector2 position;
		public TouchPhase phase;
	}

	public enum KeyCode { None, Backspace, Tab, Return, Escape, Space, UpArrow, DownArrow, RightArrow, LeftArrow, JoystickButton0, JoystickButton1 }

	/// <summary>This frame's touches and keys; the host sets them and they last one frame.</summary>
	public static class Input
	{
		static List<Touch> s_Touches = new List<Touch>();
		static HashSet<KeyCode> s_KeysDown = new HashSet<KeyCode>();

		public static Vector3 mousePosition;

		public static Touch[] touches { get { return s_Touches.ToArray(); } }
		public static Touch GetTouch(int index) { return s_Touches[index]; }
		public static bool GetKeyDown(KeyCode key) { return s_KeysDown.Contains(key); }
		// The device is touch only: no mouse button goes down or up.
		public static bool GetMouseButtonDown(int button) { return false; }
		public static bool GetMouseButtonUp(int button) { return false; }

		public static void AddTouch(Touch touch) { s_Touches.Add(touch); }
		public static void PressKey(KeyCode key) { s_KeysDown.Add(key); }

		internal static void EndFrame()
		{
			s_Touches.Clear();
			s_KeysDown.Clear();
		}
	}

	public class TextAsset : Object
	{
		public string text { get; internal set; }
	}

	public static class Resources
	{
		/// <summary>Folder that holds the resources; the program's Resources folder by default.</summary>
		public static string Root = Path.Combine(AppContext.BaseDirectory, "Resources");

		public static T Load<T>(string path) where T : Object
		{
			// Only .json, .txt and .bytes files are looked for, in that order, and only a type
			// that a TextAsset fits into gets a result, so other asset types give null, unlike
			// Unity, which loads any asset type.
			foreach (string ext in new[] { ".json", ".txt", ".bytes" })
			{
				string file = Path.Combine(Root, path + ext);
				if (File.Exists(file) && typeof(T).IsAssignableFrom(typeof(TextAsset)))
					return (T)(Object)new TextAsset { name = Path.GetFileName(path), text = File.ReadAllText(file) };
			}
			return null;
		}
	}

	/// <summary>
	/// These attributes keep none of their arguments, unlike Unity, whose attributes store them,
	/// such as the min and max of a range.
	/// </summary>
	public class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }
	public class RangeAttribute : Attribute { public RangeAttribute(float min, float max) { } }
	public class SpaceAttribute : Attribute { public SpaceAttribute(float height) { } }
	public class SerializeField : Attribute { }
	public class HideInInspector : Attribute { }
	public class ExecuteInEditMode : Attribute { }
	public class AddComponentMenu : Attribute { public AddComponentMenu(string menuName) { } }
	public class RequireComponent : Attribute { public RequireComponent(Type type) { } }

	// Editor-only drawing: nothing to draw here.
	public static class Gizmos
	{
		public static Color color { get; set; }
		public static void DrawWireCube(Vector3 center, Vector3 size) { }
	}
}

namespace UnityEngine.Serialization
{
	public class FormerlySerializedAsAttribute : System.Attribute { public FormerlySerializedAsAttribute(string oldName) { } }
}
