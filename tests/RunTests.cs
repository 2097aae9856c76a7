/*
 * Drives whole runs from boot through the game's menus: StartRun boots with an optional data
 * folder, presses Play and returns the first level. Most tests then force results through
 * Level.HandleWinningCondition, move on with TestHost.NextLevel and check UI objects and stored
 * values on Game.Instance. DataWithBest seeds a cloud-saved best in a fresh data folder, which a
 * later Boot with the same folder loads, and LooseAllHearts plays three losses in a row to reach
 * the end-of-hearts screens.
 */
using System.Collections.Generic;
using System.Linq;
using Trollpants.CloudOnce;
using UnityEngine;
using Xunit;

/// <summary>A run of levels through the host's scenes: Game, GameStart, WinFailMenu, HealthPanel, GameLevels.</summary>
public class RunTests
{
	/// <summary>
	/// The win and fail menus are checked only for showing one of these phrases.
	/// </summary>
	static readonly string[] WinPhrases = { "Great!", "Well done!", "Awesome!", "Nailed it!" };
	static readonly string[] LoosePhrases = { "Oops!", "Too bad!", "Missed!", "Not this time!" };

	/// <summary>
	/// Instance members read as Game.member in these tests come from the running Game.Instance.
	/// </summary>
	static Game Game { get { return Game.Instance; } }

	/// <summary>Boots, presses Play and waits until the first level plays.</summary>
	static Level StartRun(string data = null)
	{
		TestHost.Boot(data);
		TestHost.RunUntil(() => GameStart.Instance != null);
		TestHost.Click("Play");
		return TestHost.NextLevel(null);
	}

	static void Swipe(float fromX, float toX)
	{
		// A swipe is a Began touch and an Ended touch at y 900 on two consecutive steps.
		Engine.Step(() => Input.AddTouch(new Touch { phase = TouchPhase.Began, position = new Vector2(fromX, 900) }));
		Engine.Step(() => Input.AddTouch(new Touch { phase = TouchPhase.Ended, position = new Vector2(toX, 900) }));
	}

	static void LooseAllHearts(Level level)
	{
		for (int i = 0; i < 3; i++)
		{
			// The first two losses move on to the next level; the third uses up the last heart, so
			// no next level is awaited.
			level.HandleWinningCondition(false);
			if (i < 2)
				level = TestHost.NextLevel(level);
		}
		// After the last heart the game shows either the rewarded-video offer or the game-over
		// screen.
		TestHost.RunUntil(() => Game.rewardedVideo.activeSelf || Game.gameOverScreen.activeSelf);
	}

	/// <summary>A stored best in the data folder's cloud save, as an earlier run leaves it.</summary>
	static string DataWithBest(int best)
	{
		// Fresh returns the data folder that a later Boot reads, so the saved best is there at the
		// next start.
		string data = TestHost.Fresh();
		CloudVariables.HighScore = best;
		Cloud.Storage.Save();
		return data;
	}

	[Fact]
	public void ATapWhileTheSensorsTouchWinsTheLevelAndShowsTheWinMenu()
	{
		Level level = StartRun();
		WinningConditionTouch touch = level.GetComponent<WinningConditionTouch>();
		Color start = Game.timerProgress.color;
		TestHost.RunUntil(() => touch.sensor1.IsTouching(touch.sensor2));

		// While the level plays the timer bar shrinks and changes colour.
		Assert.True(Game.timerProgress.transform.localScale.x < 1);
		Assert.NotEqual(start, Game.timerProgress.color);
		TestHost.Tap();

		Assert.False(level.Playing);
		TestHost.RunUntil(() => Game.winFailMenu.win.Any(w => w.activeSelf));
		Assert.Contains(Game.winFailMenu.uiText.text, WinPhrases);
		Assert.Contains("[Audio] play win", Engine.LogLines);
		Level next = TestHost.NextLevel(level);
		Assert.Equal("2", Game.levelCaption.levelTextStandalone.text);
		// After a win the third heart is still shown.
		Assert.True(Game.healthPanel.hearts.transform.GetChild(2).gameObject.activeSelf);
	}

	[Fact]
	public void WithoutATapTheTimeRunsOutAndAHeartIsLost()
	{
		Level level = StartRun();
		TestHost.RunUntil(() => !level.Playing, 10);

		Assert.Contains("[Audio] play critical-time (loop)", Engine.LogLines);
		Assert.Contains("[Audio] play time-over", Engine.LogLines);
		TestHost.RunUntil(() => Game.winFailMenu.fail.Any(f => f.activeSelf));
		Assert.Contains(Game.winFailMenu.uiText.text, LoosePhrases);
		GameObject third = Game.healthPanel.hearts.transform.GetChild(2).gameObject;
		// The heart goes out after a delay, so the test waits for it.
		TestHost.RunUntil(() => !third.activeSelf, 10);
		TestHost.NextLevel(level);
		Assert.Equal("2", Game.levelCaption.levelTextStandalone.text);
		Assert.False(Game.darkenLayer.gameObject.activeSelf);
	}

	[Fact]
	public void TheCaptionShowsTheStoredBestAndThenTheNewBest()
	{
		// A stored best of 2 shows in the caption from the first level.
		Level level = StartRun(DataWithBest(2));
		Assert.Equal("BEST:  2", Game.levelCaption.bestLevelText.text);

		level.HandleWinningCondition(true);
		level = TestHost.NextLevel(level);
		level.HandleWinningCondition(true);
		// Two wins reach level 3, above the stored 2, so the caption shows the new best and the
		// high score becomes 3.
		TestHost.NextLevel(level);

		Assert.Equal("3", Game.levelCaption.levelTextWithBest.text);
		Assert.Equal("NEW BEST: ", Game.levelCaption.bestLevelText.text);
		Assert.Equal(3, Game.GameContext.HighScore);
	}

	[Fact]
	public void LevelsComeByDifficultyWithTheBossAtFifteenThenTheNextSkin()
	{
		Level level = StartRun();
		List<Level> played = new List<Level> { level };
		List<float> speeds = new List<float> { Time.timeScale };
		bool fasterShown = false, bossShown = false;
		// Wins 15 times in a row, recording each level reached and the timeScale at its start.
		while (played.Count < 16)
		{
			level.HandleWinningCondition(true);
			TestHost.RunUntil(() => {
				fasterShown |= Game.fasterAnimationParent.activeSelf;
				// The boss animation counts only while 14 levels are recorded, that is during the
				// move to the 15th.
				bossShown |= Game.bossLevelAnimationParent.activeSelf && played.Count == 14;
				return Level.Active != level && Level.Active != null && Level.Active.LevelPlayTime > 0;
			});
			level = Level.Active;
			played.Add(level);
			speeds.Add(Time.timeScale);
		}

		// The first three levels are Exit, Eyes and Touch, compared after sorting by name.
		Assert.Equal(new[] { "Exit", "Eyes", "Touch" }, played.Take(3).Select(l => l.levelName).OrderBy(n => n));
		Assert.All(played.Take(14), l => Assert.Equal(1, l.difficulty));
		Assert.True(played[14].isBossLevel);
		Assert.Equal(2, played[15].difficulty);
		Assert.True(fasterShown);
		Assert.True(bossShown);
		// Speed rises to 1.2 at the 6th level and 1.4 at the 11th, then is back at 1 for the boss
		// level, the 15th.
		Assert.Equal(new[] { 1f, 1.2f, 1.4f, 1f }, new[] { speeds[0], speeds[5], speeds[10], speeds[14] }.Select(s => (float)System.Math.Round(s, 2)));
		Assert.Equal(1f, speeds[15]);
		Assert.True(Game.texBackgroundNew.gameObject.activeSelf);
		Assert.Equal("background-dots", Game.texBackgroundNew.texture.name);
	}

	[Fact]
	public void GameOverKeepsTheNewBestSubmitsItAndRestartPlaysAgain()
	{
		string data = DataWithBest(1);
		Level level = StartRun(data);
		level.HandleWinningCondition(true);
		level = TestHost.NextLevel(level);
		LooseAllHearts(level);
		TestHost.Click("NoThanks");
		TestHost.RunUntil(() => Game.gameOverScreen.activeSelf);

		Assert.True(Game.newHighscorePanel.activeSelf);
		Assert.False(Game.scoreBox.activeSelf);
		// One win and three losses from level 1 end on level 4, so the score is 4, above the
		// stored best of 1.
		Assert.Equal(4, Game.GameContext.Score);
		Assert.Contains(4L, Leaderboards.HighScore.SubmittedScores);
		Assert.Equal(4, CloudVariables.HighScoreSubmitted);

		TestHost.Click("Restart");
		TestHost.NextLevel(null);
		Assert.Equal(1, Game.GameContext.Score);

		// Booting again with the same folder loads the stored best of 4.
		TestHost.Boot(data);
		TestHost.RunUntil(() => GameStart.Instance != null);
		Engine.Run(2);
		Assert.Equal(4, Game.GameContext.HighScore);
	}

	[Fact]
	public void AchievementsUnlockAtTheirLevelOrAboveWhenAllAreUpdated()
	{
		TestHost.Fresh();
		// A score of 100 unlocks the Level100 achievement but not Level150.
		Game.UpdateLevelScore(100);
		Assert.Contains(CloudIDs.AchievementIDs.Level100, Cloud.Achievements.Unlocked);
		Assert.DoesNotContain(CloudIDs.AchievementIDs.Level150, Cloud.Achievements.Unlocked);

		Game.UpdateLevelScore(210);
		Assert.DoesNotContain(CloudIDs.AchievementIDs.Level200, Cloud.Achievements.Unlocked);
		// A score of 210 alone leaves Level200 locked; with the second argument true, Level150 and
		// Level200 unlock and Level250 stays locked.
		Game.UpdateLevelScore(210, true);
		Assert.Contains(CloudIDs.AchievementIDs.Level150, Cloud.Achievements.Unlocked);
		Assert.Contains(CloudIDs.AchievementIDs.Level200, Cloud.Achievements.Unlocked);
		Assert.DoesNotContain(CloudIDs.AchievementIDs.Level250, Cloud.Achievements.Unlocked);
	}

	[Fact]
	public void PauseFreezesTheLevelAndResumeCountsDownThenPlaysOn()
	{
		Level level = StartRun();
		Engine.Run(1);
		TestHost.Click("Pause");
		Engine.Step();
		float playTime = level.LevelPlayTime;

		Assert.True(Game.pauseScreen.activeSelf);
		// Pause sets timeScale to 0 and pauses audio, so play time stays fixed.
		Assert.Equal(0, Time.timeScale);
		Assert.True(AudioListener.pause);
		Engine.Run(2);
		Assert.Equal(playTime, level.LevelPlayTime);

		TestHost.Click("Resume");
		Assert.True(Game.countdownObject.activeSelf);
		Assert.False(Game.pauseScreen.activeSelf);
		// Resume starts a countdown: 2 s later the time has still not moved, and by 3.5 s play has
		// resumed at full speed.
		Engine.Run(2);
		Assert.Equal(playTime, level.LevelPlayTime);
		Engine.Run(1.5f);
		Assert.False(Game.countdownObject.activeSelf);
		Assert.Equal(1, Time.timeScale);
		Assert.False(AudioListener.pause);
		Assert.True(level.Playing && level.LevelPlayTime > playTime);
		TestHost.RunUntil(() => Game.criticalTimeAudioSource.isPlaying, 5);
		Assert.Equal(Game.criticalTimeSoundVolume, Game.criticalTimeAudioSource.volume);

		// A pause from the application brings up the pause screen, and Escape then starts the same
		// countdown as Resume.
		Engine.SetApplicationPause(true);
		Assert.True(Game.pauseScreen.activeSelf);
		Engine.Step(() => Input.PressKey(KeyCode.Escape));
		Assert.True(Game.countdownObject.activeSelf);
	}

	[Fact]
	public void ALeftwardSwipeAfterAWinStartsTheNextLevelAtOnce()
	{
		Level level = StartRun();
		level.HandleWinningCondition(true);
		TestHost.RunUntil(() => Game.swipeState == Game.SwipeState.SWIPEPOSSIBLE);

		// A rightward swipe leaves swiping possible; only a leftward one disables it and starts
		// the next level.
		Swipe(180, 900);
		Assert.Equal(Game.SwipeState.SWIPEPOSSIBLE, Game.swipeState);
		Swipe(900, 180);
		Assert.Equal(Game.SwipeState.DISABLED, Game.swipeState);
		Engine.Run(0.8f);
		Assert.True(Game.toDoAnimationProperties.animator.gameObject.activeSelf);
	}

	[Fact]
	public void AWatchedVideoGivesAHeartBackAndPlayGoesOn()
	{
		Level level = StartRun(DataWithBest(5));
		LooseAllHearts(level);
		// With a stored best of 5, the rewarded-video offer appears after the last heart.
		Assert.True(Game.rewardedVideo.activeSelf);

		TestHost.Click("WatchVideo");
		TestHost.RunUntil(() => Game.earnedLife.activeSelf);
		Assert.False(Game.rewardedVideo.activeSelf);
		Assert.True(Game.healthPanel.hearts.transform.GetChild(0).gameObject.activeSelf);

		TestHost.Click("Continue");
		// Three losses from level 1 lead to level 4, so the score is 4 when play continues.
		Level next = TestHost.NextLevel(Level.Active);
		Assert.Equal(4, Game.GameContext.Score);
		Assert.True(next.Playing);
	}

	[Fact]
	public void TheMenuMutesForGoodAndOpensTheLeaderboard()
	{
		string data = TestHost.Fresh();
		TestHost.Boot(data);
		TestHost.RunUntil(() => GameStart.Instance != null);
		bool muted = Game.Muted;
		TestHost.Click("Mute");

		// Muting sets the listener volume to 0 and swaps the button graphic; a new boot with the
		// same folder keeps it.
		Assert.Equal(!muted, Game.Muted);
		Assert.Equal(muted ? 1 : 0, AudioListener.volume);
		Assert.Equal(muted ? "sound-on" : "sound-off", TestHost.Find("Mute").GetComponent<SVGImporter.SVGImage>().vectorGraphics.name);

		TestHost.Boot(data);
		TestHost.RunUntil(() => GameStart.Instance != null);
		Assert.Equal(!muted, Game.Muted);

		TestHost.Click("Leaderboard");
		Assert.Contains(Engine.LogLines, l => l.Contains("leaderboard overlay shown"));
	}

	[Fact]
	public void ALevelOpenedForTestingIsStartedAgainAfterEachRound()
	{
		// Reset in finally so that later tests boot into the normal menu.
		Scenes.TestLevel = "Touch";
		try
		{
			TestHost.Boot();
			TestHost.RunUntil(() => Level.Active != null && Level.Active.LevelPlayTime > 0);
			Level level = Level.Active;
			level.HandleWinningCondition(true);
			TestHost.RunUntil(() => level.Playing && level.LevelPlayTime > 0);
			// After a win the testing level starts again and the score counts on to 2.
			Assert.Equal(2, Game.GameContext.Score);
		}
		finally
		{
			Scenes.TestLevel = null;
		}
	}
}
