using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts each test on a fresh engine and data folder, with the reporting server stand-in.</summary>
public static class TestHost
{
	public static readonly ReportingServer Server = new ReportingServer();

	static TestHost()
	{
		Environment.SetEnvironmentVariable("REPORTING_URL", Server.Url);
	}

	/// <summary>A fresh engine and an empty data folder.</summary>
	public static string Fresh()
	{
		Engine.Reset();
		Engine.LogWriter = null;
		NewProcess();
		string data = Path.Combine(Path.GetTempPath(), "game-tests", Guid.NewGuid().ToString("N"));
		Application.persistentDataPath = data;
		return data;
	}

	/// <summary>Starts the host's game from the boot scene, as the player does.</summary>
	public static void Boot(string data = null)
	{
		if (data == null)
			data = Fresh();
		else
		{
			Engine.Reset();
			Engine.LogWriter = null;
			NewProcess();
			Application.persistentDataPath = data;
		}
		Program.Start(data, 1, Server);
	}

	// A started program begins with the game's statics at their initial values; in this one test
	// process they carry over, so each test clears those that a run reads before setting them.
	static void NewProcess()
	{
		Trollpants.CloudOnce.CloudVariables.HighScore = 0;
		Trollpants.CloudOnce.CloudVariables.HighScoreSubmitted = 0;
		((System.Collections.Generic.HashSet<string>)Trollpants.CloudOnce.Cloud.Achievements.Unlocked).Clear();
		SetStatic(typeof(Game), "msGameContext", null);
		SetStatic(typeof(Game), "msMutedState", -1);
		SetStatic(typeof(Game), "msOfferNextRewardAfter", 0f);
	}

	public static void SetStatic(Type type, string field, object value)
	{
		type.GetField(field, BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, value);
	}

	/// <summary>Runs frames until the condition holds; fails after the given seconds.</summary>
	public static void RunUntil(Func<bool> condition, float seconds = 30)
	{
		for (int i = 0; i < seconds * 60; i++)
		{
			if (condition())
				return;
			Engine.Step();
		}
		Assert.Fail("condition not reached in " + seconds + " s; log tail:\n" + string.Join("\n", Engine.LogLines.Skip(Math.Max(0, Engine.LogLines.Count - 30))));
	}

	public static void Click(string name)
	{
		Button button = Engine.Objects.Where(go => go.name == name && go.activeInHierarchy).Select(go => go.GetComponent<Button>()).First(b => b != null);
		Engine.Step(() => button.onClick.Invoke());
	}

	public static GameObject Find(string name) { return Engine.Objects.FirstOrDefault(go => go.name == name); }

	/// <summary>True while an active object's name starts with the given name (e.g. the Win or Fail menus).</summary>
	public static bool Shown(string name) { return Engine.Objects.Any(go => go.activeInHierarchy && go.name.StartsWith(name)); }

	/// <summary>A tap on the action surface: pointer down, then up in the next frame.</summary>
	public static void Tap()
	{
		Engine.Step(() => Game.Instance.OnActionSurfacePointerDown());
		Engine.Step(() => Game.Instance.OnActionSurfacePointerUp());
	}

	/// <summary>Runs until a level other than the previous one plays.</summary>
	public static Level NextLevel(Level previous)
	{
		RunUntil(() => Level.Active != null && Level.Active != previous && Level.Active.LevelPlayTime > 0);
		return Level.Active;
	}
}
