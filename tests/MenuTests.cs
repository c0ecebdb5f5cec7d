/*
 * Drives the main menu from a fresh start, clicking panels on and off screen, picking levels and
 * balls, and using the store, sign-in and more-games buttons. Positions are read after
 * three-second waits so that every slide has ended. Results are checked through textures, alpha
 * values, PlayerPrefs and the log. The paid flag is static, so the paid test puts it back in a
 * finally block.
 */
using UnityEngine;
using Xunit;

public class MenuTests : PlayerTest
{
	[Fact]
	public void FirstStartPlaysLevel1WithTheChosenBall()
	{
		Player.Start();
		Run("wait 3", "click Play", "wait 3");
		// On a first start only level 1 is unlocked.
		Assert.Equal("Unlock", GameObject.Find("no1").guiTexture.texture.name);
		Assert.Equal("Lock", GameObject.Find("no2").guiTexture.texture.name);

		// The locked level 2 leaves the level panel at x 0.2, while level 1 brings in the balls,
		// with Ball2 dimmed to alpha 0.2.
		Run("click no2", "wait 3");
		Assert.Equal(0.2f, X("no2"), 3);
		Run("click no1", "wait 3");
		Assert.Equal(0.235f, X("Ball1"), 3);
		Assert.Equal(0.2f, GameObject.Find("Ball2").guiTexture.color.a, 3);

		// Ball2 clears the preview texture and Ball1 sets it, and the choice carries into Level1.
		Material preview = GameObject.Find("Ball").renderer.material;
		Run("click Ball2");
		Assert.Null(preview.mainTexture);
		Run("click Ball1");
		Assert.Equal("Ball1", preview.mainTexture.name);

		Run("click Selectplay", "wait 0.1");
		Assert.Equal("Level1", Application.loadedLevelName);
		Assert.Equal("Ball1", GameObject.Find("Ball").renderer.material.mainTexture.name);
	}

	[Fact]
	public void PanelsMoveInAndHomeBringsTheMenuBack()
	{
		Player.Start();
		Run("wait 3", "click Settings", "wait 3");
		// Settings moves in to x 0.02 and pushes Play out to 1.5; its home button sends the panel
		// to -1.5.
		Assert.Equal(0.02f, X("Sethome"), 3);
		Assert.Equal(1.5f, X("Play"), 3);
		Run("click Facebook", "click Sethome", "wait 3");
		Assert.Equal(1, Logged("Posted on Facebook"));
		Assert.Equal(-1.5f, X("Sethome"), 3);

		Run("click Store", "wait 3");
		Assert.Equal(0.02f, X("Storehome"), 3);
		Run("click Storehome", "wait 3", "click Play", "wait 3");
		Assert.Equal(-1.5f, X("Storehome"), 3);
		Assert.Equal(0.02f, X("Levelhome"), 3);
		Run("click Levelhome", "wait 3");
		Assert.Equal(1.5f, X("Levelhome"), 3);

		Run("click Play", "wait 3", "click no1", "wait 3");
		Assert.Equal(0.02f, X("Ballhome"), 3);
		Run("click Ballhome", "wait 3");
		Assert.Equal(-1.5f, X("Ballhome"), 3);
		Assert.Equal(0.14f, X("Play"), 3);
	}

	[Fact]
	public void UnpaidStoreUnlocksNothingAndCanBuyAgain()
	{
		Player.Start();
		// Each unpaid buy is refused and logged, so two no-ads taps log two refusals and nothing
		// is saved.
		Run("wait 3", "click Store", "wait 3", "click Storenoads", "click Storenoads", "click Storelevels", "wait 1.1");

		Assert.Equal(2, Logged("buy com.daldalor.ballbalance.noads: refused"));
		Assert.Equal(1, Logged("buy com.daldalor.ballbalance.unlockalllevels: refused"));
		Assert.Equal("", PlayerPrefs.GetString("NoAds"));
		Assert.Equal(1, PlayerPrefs.GetInt("LevelsUnlocked"));
		Assert.Equal(0.5f, GameObject.Find("Storenoads").guiTexture.color.a);
	}

	[Fact]
	public void PaidStoreRemovesAdsOnceAndUnlocksAllLevels()
	{
		GoogleIAB.paid = true;
		try
		{
			Player.Start();
			// When paid, no-ads is bought once despite the second tap, and both buttons fade to
			// alpha 0.
			Run("wait 3", "click Store", "wait 3", "click Storenoads", "wait 1.1", "click Storenoads", "click Storelevels", "wait 1.1");

			Assert.Equal("true", PlayerPrefs.GetString("NoAds"));
			Assert.Equal(1, Logged("buy com.daldalor.ballbalance.noads"));
			Assert.Equal(0f, GameObject.Find("Storenoads").guiTexture.color.a);
			Assert.Equal(10, PlayerPrefs.GetInt("LevelsUnlocked"));
			Assert.Equal(0f, GameObject.Find("Storelevels").guiTexture.color.a);
		}
		finally
		{
			GoogleIAB.paid = false;
		}
	}

	[Fact]
	public void AchievementsAndLeaderboardSignInFirst()
	{
		Player.Start();
		// The first click only signs in, and the achievements open on the next click.
		Run("wait 3", "click Achievements");
		Assert.True(GSConfig.isSignG);
		Assert.Equal(0, Logged("Play Games achievements"));

		Run("click Achievements", "click Leaderboard");
		Assert.Equal(1, Logged("Play Games achievements"));
		Assert.Equal(1, Logged("Play Games leaderboard"));
	}

	[Fact]
	public void MenuIgnoresTheClickThatClosesMoreGames()
	{
		Player.Start();
		// The click that closes the more-games page does not reach Play, which stays at x 0.14.
		Run("wait 3", "click Moregames");
		Assert.True(WebViewTest.ismoreGamesShowing);

		Run("click Play", "wait 3");
		Assert.False(WebViewTest.ismoreGamesShowing);
		Assert.Equal(0.14f, X("Play"), 3);
	}
}
