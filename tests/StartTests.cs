/*
 * Boots the game on a fresh engine and data folder, clicks Play, and checks the first level's
 * score, prompt text and menu removal.
 */
using UnityEngine;
using Xunit;

public class StartTests
{
	[Fact]
	public void BootSceneReachesTheFirstLevelOfTheGameScene()
	{
		TestHost.Boot();
		TestHost.RunUntil(() => GameStart.Instance != null);
		TestHost.Click("Play");
		// Waits past level creation until play time has advanced; RunUntil fails after its default
		// 30 seconds.
		TestHost.RunUntil(() => Level.Active != null && Level.Active.LevelPlayTime > 0);

		Assert.Equal(1, Game.GameContext.Score);
		Assert.Equal("Tap when the blocks touch!", Game.GameContext.ToDoText);
		Assert.Null(GameObject.Find("MainMenu"));
	}
}
