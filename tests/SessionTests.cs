using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using Trollpants.CloudOnce;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Boot, session start and report, remote game vars, focus, cloud load, display sleep.</summary>
public class SessionTests
{
	// A started program begins with these statics at their first values. In this one test process
	// they carry over from earlier starts (GameVars.Init takes only the first user id, the first
	// launch/version/install id and Bootloader's activation flag are cached, DisplayManager keeps
	// its last mode while its object is gone), so each start here clears them; they are private,
	// hence reflection.
	static void NewProcess()
	{
		TestHost.SetStatic(typeof(Bootloader), "msAllowActivation", false);
		TestHost.SetStatic(typeof(GameSessionBase), "msFirstLaunch", -1);
		TestHost.SetStatic(typeof(GameSessionBase), "msDidVersionChange", -1);
		TestHost.SetStatic(typeof(GameSessionBase), "msInstallId", null);
		TestHost.SetStatic(typeof(GameSessionBase), "msLostFocusTime", 0f);
		TestHost.SetStatic(typeof(GameVars), "msUserId", null);
		TestHost.SetStatic(typeof(BundleVersionBindings), "m_bundleVersion", null);
		TestHost.SetStatic(typeof(DisplayManager), "msAllowSleep", DisplayManager.AllowSleep.NotSet);
		Screen.sleepTimeout = SleepTimeout.SystemSetting;
		RewardConstants.rewardPacing = 300;
		CloudVariables.HighScore = 0;
		CloudVariables.HighScoreSubmitted = 0;
	}

	static string Start(string data = null)
	{
		data = data ?? TestHost.Fresh();
		NewProcess();
		TestHost.Boot(data);
		return data;
	}

	static int Reports(string id) { lock (TestHost.Server.Sessions) return TestHost.Server.Sessions.Count(q => q.Contains("id=" + id + "&")); }

	static string LastReport(string id) { lock (TestHost.Server.Sessions) return TestHost.Server.Sessions.Last(q => q.Contains("id=" + id + "&")); }

	/// <summary>The application is in the background for the given seconds, then comes back.</summary>
	static void Away(float seconds)
	{
		Engine.SetApplicationPause(true);
		Engine.Run(seconds);
		Engine.SetApplicationPause(false);
		Engine.Step();
	}

	/// <summary>A game vars block as the server sends it: one LZF literal run (up to 32 bytes) framed by its length, in base64.</summary>
	static string Block(string json)
	{
		byte[] b = Encoding.UTF8.GetBytes(json);
		return Convert.ToBase64String(new byte[] { 0, (byte)(b.Length + 1), (byte)(b.Length - 1) }.Concat(b).ToArray());
	}

	[Fact]
	public void BootShowsTheMenuOnceTheCloudHasInitialised()
	{
		Start();
		TestHost.RunUntil(() => GameStart.Instance != null, 1);

		int initialised = Engine.LogLines.IndexOf("[CloudOnce] initialized");
		Assert.InRange(initialised, 0, Engine.LogLines.IndexOf("[Scene] loaded MainMenuScene"));
	}

	[Fact]
	public void WithoutCloudTheBootHoldsTheMenuUntilTheTimeout()
	{
		Cloud.NeverInitialize = true;
		try
		{
			Start();
			Engine.Run(GameSession.ksCloudLoadTimeout - 0.1f);
			Assert.True(GameStart.Instance == null);
			Assert.Equal(0.9f, TestHost.Find("LoadingProgress").GetComponent<Image>().fillAmount, 3);

			Engine.Run(0.2f);
			Assert.True(GameStart.Instance != null);
		}
		finally
		{
			Cloud.NeverInitialize = false;
		}
	}

	[Fact]
	public void SessionStartSeesFirstLaunchAndVersionChangeAndKeepsTheInstallId()
	{
		string data = TestHost.Fresh();
		PlayerPrefs.SetFloat("rewardPacing", 42);
		PlayerPrefs.Save();
		Start(data);
		string id = PlayerPrefs.GetString("InstallId");
		Assert.Matches("^[0-9a-f]{32}$", id);
		Assert.True(GameSessionBase.IsFirstLaunch());
		Assert.True(GameSessionBase.DidVersionChange()); // a fresh install counts as a change
		Assert.Equal(42, RewardConstants.rewardPacing);

		Start(data);
		Assert.Equal(id, PlayerPrefs.GetString("InstallId"));
		Assert.False(GameSessionBase.IsFirstLaunch());
		Assert.False(GameSessionBase.DidVersionChange());

		string version = Application.version;
		Application.version = "1.1";
		try
		{
			Start(data);
			Assert.True(GameSessionBase.DidVersionChange());
		}
		finally
		{
			Application.version = version;
		}
	}

	[Fact]
	public void SessionReportStoresTheServersGameVarsAndTheNextStartReloadsThem()
	{
		string data = Start();
		string id = PlayerPrefs.GetString("InstallId");
		Engine.Step();
		Assert.Equal("?app=YOUR_REPORTING_APP_ID&id=" + id + "&os=android&v=1.0&store=play&ifa=00000000-0000-0000-0000-000000000000&ifaLT=1&gvh=", LastReport(id));
		Assert.True(File.Exists(Path.Combine(data, id + ".vars")));
		Assert.Equal("Welcome back!", GameVars.GetString("motd"));
		Assert.Equal(120, RewardConstants.rewardPacing);
		Assert.Equal(120f, PlayerPrefs.GetFloat("rewardPacing", 0));

		Start(data);
		Assert.Equal("Welcome back!", GameVars.GetString("motd"));
		string hash = GameVars.Hash;
		Engine.Step();
		Assert.EndsWith("&gvh=" + Uri.EscapeDataString(hash), LastReport(id));
		Assert.Equal(hash, GameVars.Hash); // the server's "@0,@1" kept both stored blocks
	}

	[Fact]
	public void GameVarsUpdateKeepsReferencedBlocksAndDropsBadOnes()
	{
		TestHost.Fresh();
		NewProcess();
		GameVars.Init("user");
		Assert.True(GameVars.Update(Block("{\"a\":\"1\"}") + "," + Block("{\"b\":\"2\"}")));
		string second = GameVars.Hash.Split(',')[1];

		// "@1" keeps the second stored block, now first; the bad block and the reference past the end are dropped.
		Assert.True(GameVars.Update("@1," + Block("not json") + ",@7," + Block("{\"a\":\"3\"}")));
		Assert.Equal("3", GameVars.GetString("a"));
		Assert.Equal("2", GameVars.GetString("b"));
		string hash = GameVars.Hash;
		Assert.Equal(2, hash.Split(',').Length);
		Assert.StartsWith(second + ",", hash);

		TestHost.SetStatic(typeof(GameVars), "msUserId", null); // a new start reads the file
		GameVars.Init("user");
		Assert.Equal(hash, GameVars.Hash);
	}

	[Fact]
	public void AFailedReportKeepsTheStoredVars()
	{
		Start();
		Engine.Step();
		string hash = GameVars.Hash;
		RewardConstants.rewardPacing = 1;

		// The reporting address is fixed for the process, so the report's own coroutine is sent
		// where nothing listens.
		MethodInfo report = typeof(GameSessionBase).GetMethod("DoReporting", BindingFlags.NonPublic | BindingFlags.Static);
		GameSession.Instance.StartCoroutine((IEnumerator)report.Invoke(null, new object[] { "http://127.0.0.1:1/session" }));
		Engine.Step();

		Assert.Equal(hash, GameVars.Hash);
		Assert.Equal(120, RewardConstants.rewardPacing); // constants follow the stored vars
	}

	[Fact]
	public void RegainingFocusAfterTheMinimumTimeReportsANewSession()
	{
		Start();
		string id = PlayerPrefs.GetString("InstallId");
		Engine.Step();
		Assert.Equal(1, Reports(id));

		Away(GameSessionBase.ksMinTimeBetweenSessions - 1);
		Assert.Equal(1, Reports(id));

		Away(GameSessionBase.ksMinTimeBetweenSessions + 1);
		Assert.Equal(2, Reports(id));
	}

	[Fact]
	public void CloudLoadBringsTheHighScoreAndSubmitsItOnce()
	{
		TestHost.Fresh();
		CloudVariables.HighScoreSubmitted = 0;
		CloudVariables.HighScore = 60; // saved to the cloud from another device
		Cloud.Storage.Save();
		// Unlocks are kept by the process-wide cloud stand-in; cleared so this start's unlocks show.
		((HashSet<string>)typeof(CloudAchievements).GetField("mUnlocked", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Cloud.Achievements)).Clear();
		string data = Start(Application.persistentDataPath);
		IReadOnlyList<long> submitted = Leaderboards.HighScore.SubmittedScores;
		int before = submitted.Count;
		TestHost.RunUntil(() => Engine.LogLines.Contains("[CloudOnce] saved"), 3);

		Assert.Equal(60, Game.GameContext.HighScore);
		Assert.Equal(new long[] { 60 }, submitted.Skip(before));
		Assert.Equal(new[] { CloudIDs.AchievementIDs.Level25, CloudIDs.AchievementIDs.Level50 }, Cloud.Achievements.Unlocked.OrderBy(s => s, StringComparer.Ordinal));

		// The saved HighScoreSubmitted keeps the next start's load from submitting it again.
		Start(data);
		TestHost.RunUntil(() => Engine.LogLines.Any(l => l.StartsWith("[CloudOnce] loaded")), 3);
		Assert.Equal(before + 1, submitted.Count);
	}

	[Fact]
	public void TheMenuLetsTheDisplaySleepOnlyAfterTenSeconds()
	{
		Start();
		TestHost.RunUntil(() => GameStart.Instance != null, 1);
		Engine.Run(9.8f);
		Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);

		Engine.Run(0.3f);
		Assert.Equal(SleepTimeout.SystemSetting, Screen.sleepTimeout);
	}

	[Fact]
	public void SessionCountersStartEmptyEachSession()
	{
		Start();
		GameSessionBase.SetSessionVar("plays", 2);
		GameSessionBase.IncSessionVar("plays");
		GameSessionBase.IncSessionVar("ads", 2);
		Assert.Equal(3, GameSessionBase.GetSessionVar("plays"));
		Assert.Equal(2, GameSessionBase.GetSessionVar("ads"));

		Away(GameSessionBase.ksMinTimeBetweenSessions + 1);
		Assert.Equal(-1, GameSessionBase.GetSessionVar("plays", -1));
	}
}
