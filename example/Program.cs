// The console host: does Unity's part and no more. It loads the boot scene, runs frames, and reads the
// player's input as typed commands from standard input, one a line:
//   wait S      run S seconds of frames          tap        a tap on the action surface
//   swipe       a leftward swipe                 key NAME   a key press (e.g. Escape)
//   click NAME  click the active button NAME     pause      the application loses the foreground
//   resume      the application comes back       look       print the screen: active texts, images, buttons
//   quit        end the run (end of input does too)
// Options: --data DIR (persistentDataPath; default ~/.tap-game), --seed N (Random seed), --level NAME
// (open the game scene with that level in it, as a level is tested: the game plays it again and again).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using Slash.Unity.DataBind.Core.Presentation;
using SVGImporter;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	public static int Main(string[] args)
	{
		string data = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".tap-game");
		int seed = 1;
		for (int i = 0; i + 1 < args.Length; i += 2)
		{
			if (args[i] == "--data") data = args[i + 1];
			else if (args[i] == "--seed") seed = int.Parse(args[i + 1], CultureInfo.InvariantCulture);
			else if (args[i] == "--level") Scenes.TestLevel = args[i + 1];
		}
		using (ReportingServer server = new ReportingServer())
		{
			Start(Path.GetFullPath(data), seed, server);
			string line;
			while (!Engine.QuitRequested && (line = Console.ReadLine()) != null)
			{
				line = line.Trim();
				if (line.Length == 0 || line.StartsWith("#"))
					continue;
				Console.WriteLine("> " + line);
				if (line == "quit")
					break;
				Command(line);
			}
			PlayerPrefs.Save();
		}
		return 0;
	}

	/// <summary>Starts the player: data folder, seed, reporting server address, scenes, boot scene.</summary>
	public static void Start(string data, int seed, ReportingServer server)
	{
		Environment.SetEnvironmentVariable("REPORTING_URL", server.Url);
		Application.persistentDataPath = data;
		UnityEngine.Random.InitState(seed);
		Scenes.Register();
		Engine.LoadFirstScene(Scenes.TestLevel != null ? Game.kEditorTestSceneName : Scenes.Boot);
	}

	public static void Command(string line)
	{
		string[] words = line.Split(' ', 2);
		string arg = words.Length > 1 ? words[1].Trim() : "";
		switch (words[0])
		{
			case "wait":
				Engine.Run(float.Parse(arg, CultureInfo.InvariantCulture));
				break;
			case "tap":
				bool surface = Game.Instance != null && !Scenes.Overlays.Any(o => o != null && o.activeInHierarchy);
				Engine.Step(() => { Touch(TouchPhase.Began, 540); if (surface) Game.Instance.OnActionSurfacePointerDown(); });
				Engine.Step(() => { Touch(TouchPhase.Ended, 540); if (surface) Game.Instance.OnActionSurfacePointerUp(); });
				break;
			case "swipe":
				Engine.Step(() => Touch(TouchPhase.Began, 900));
				Engine.Step(() => Touch(TouchPhase.Moved, 540));
				Engine.Step(() => Touch(TouchPhase.Ended, 180));
				break;
			case "key":
				KeyCode key;
				if (Enum.TryParse(arg, out key))
					Engine.Step(() => Input.PressKey(key));
				else
					Console.WriteLine("no key " + arg);
				break;
			case "click":
				Button button = Engine.Objects.Where(go => go.name == arg && go.activeInHierarchy).Select(go => go.GetComponent<Button>()).FirstOrDefault(b => b != null && b.enabled);
				if (button != null)
					Engine.Step(() => button.onClick.Invoke());
				else
					Console.WriteLine("no active button " + arg);
				break;
			case "pause":
				Engine.SetApplicationPause(true);
				Engine.Step();
				break;
			case "resume":
				Engine.SetApplicationPause(false);
				Engine.Step();
				break;
			case "look":
				Console.Write(Look());
				break;
			default:
				Console.WriteLine("unknown command " + line);
				break;
		}
	}

	static void Touch(TouchPhase phase, float x)
	{
		Input.AddTouch(new UnityEngine.Touch { fingerId = 0, phase = phase, position = new Vector2(x, Screen.height / 2f) });
	}

	/// <summary>The text screen: each active object that shows something, indented by depth.</summary>
	public static string Look()
	{
		StringBuilder sb = new StringBuilder();
		sb.AppendLine(string.Format(CultureInfo.InvariantCulture, "--- t={0:F2}s timeScale={1} ---", Time.realtimeSinceStartup, Time.timeScale));
		foreach (GameObject go in Engine.Objects.Where(g => g.transform.parent == null))
			Describe(go, 0, sb);
		return sb.ToString();
	}

	static void Describe(GameObject go, int depth, StringBuilder sb)
	{
		if (!go.activeInHierarchy)
			return;
		List<string> parts = new List<string>();
		foreach (Component c in go.GetComponents<Component>())
		{
			if (c is Behaviour b && !b.enabled)
				continue;
			if (c is Text text && text.text.Length > 0) parts.Add("\"" + text.text + "\"");
			else if (c is TextMeshProUGUI tmp && !string.IsNullOrEmpty(tmp.text)) parts.Add("\"" + tmp.text + "\"");
			else if (c is Image image) parts.Add("image" + (image.sprite != null ? " " + image.sprite.name : "") + (image.fillAmount < 1 ? string.Format(CultureInfo.InvariantCulture, " fill {0:F2}", image.fillAmount) : "") + (go.name.StartsWith("Timer") ? string.Format(CultureInfo.InvariantCulture, " width {0:F2}", go.transform.localScale.x) : ""));
			else if (c is SVGImage svg && svg.vectorGraphics != null) parts.Add("svg " + svg.vectorGraphics.name);
			else if (c is RawImage raw && raw.texture != null) parts.Add("texture " + raw.texture.name);
			else if (c is SpriteRenderer sprite && sprite.sprite != null) parts.Add("sprite " + sprite.sprite.name);
			else if (c is Button) parts.Add("[button]");
			else if (c is Level level) parts.Add("level " + level.levelName + (level.Playing ? string.Format(CultureInfo.InvariantCulture, " playing {0:F1}/{1}s", level.LevelPlayTime, level.defaultDuration) : " over"));
			else if (c is ContextHolder holder && holder.Context != null)
				parts.Add(string.Join(", ", holder.Context.GetType().GetProperties().Select(p => p.Name + "=" + p.GetValue(holder.Context))));
		}
		if (parts.Count > 0)
			sb.AppendLine(new string(' ', depth * 2) + go.name + ": " + string.Join("; ", parts));
		foreach (Transform child in Enumerable.Range(0, go.transform.childCount).Select(i => go.transform.GetChild(i)))
			Describe(child.gameObject, parts.Count > 0 ? depth + 1 : depth, sb);
	}
}
