/*
 * Checks that a returning player with one level unlocked reaches Level1 after the Loading scene,
 * by comparing their positions in the log.
 */
using UnityEngine;
using Xunit;

public class StartTests : PlayerTest
{
	[Fact]
	public void ReturningPlayerReachesLevel1ThroughLoading()
	{
		PlayerPrefs.SetInt("LevelsUnlocked", 1);
		Player.Start();

		Run("wait 3", "click Play", "wait 3", "click no1", "wait 3", "click Selectplay", "wait 0.1");

		string text = log.ToString();
		Assert.InRange(text.IndexOf("Scene Loading"), 0, text.IndexOf("Scene Level1"));
		Assert.Equal("Level1", Application.loadedLevelName);
	}
}
