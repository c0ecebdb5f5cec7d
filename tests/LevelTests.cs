/*
 * Drives single levels through the player's command lines and checks the ball, the track pieces
 * and the panels. Play starts the app and loads one scene, and then commands such as axis, hold,
 * trigger, collide, wait and click run in order. Results are read from scene objects, PlayerPrefs,
 * static counters and the captured log. Waits are set just before and just after the moment a
 * change is expected, which pins each delay between two bounds.
 */
using UnityEngine;
using Xunit;

public class LevelTests : PlayerTest
{
	void Play(string level)
	{
		Player.Start();
		Run("load " + level);
	}

	// The force that the commands add to the ball.
	void AssertPush(Vector3 expected, params string[] lines)
	{
		// Zeroing the force first means the check sees only what these lines add, not what earlier
		// batches left behind; each axis is compared to one decimal place.
		Rigidbody ball = GameObject.Find("Ball").rigidbody;
		ball.force = Vector3.zero;
		Run(lines);
		Assert.Equal(expected.x, ball.force.x, 1);
		Assert.Equal(expected.y, ball.force.y, 1);
		Assert.Equal(expected.z, ball.force.z, 1);
	}

	[Fact]
	public void AxesArrowsAndJoystickPushAlongTheCamera()
	{
		Play("Level1");
		// An axis held at 1 for one second adds 960, and it is released so that the next check
		// starts with no input.
		AssertPush(new Vector3(0, 0, 960), "axis Vertical 1", "wait 1", "axis Vertical 0");
		AssertPush(new Vector3(-960, 0, 0), "axis Horizontal -1", "wait 1", "axis Horizontal 0");
		// The on-screen arrows, held for one second, add 640 instead.
		AssertPush(new Vector3(0, 0, 640), "hold Forward 1");
		AssertPush(new Vector3(0, 0, -640), "hold Backward 1");
		AssertPush(new Vector3(-640, 0, 0), "hold Left 1");
		AssertPush(new Vector3(640, 0, 0), "hold Right 1");
		// Holds near the screen point 915,96 act as the joystick: above it pushes forward, below
		// it pushes back, and left or right of it pushes sideways.
		AssertPush(new Vector3(0, 0, 640), "hold 915 200 1");
		AssertPush(new Vector3(0, 0, -640), "hold 915 0 1");
		AssertPush(new Vector3(-640, 0, 0), "hold 815 96 1");
		AssertPush(new Vector3(640, 0, 0), "hold 1015 96 1");
		AssertPush(Vector3.zero, "wait 1");
	}

	[Fact]
	public void JumpsOnceUntilItLandsAndNotWhilePaused()
	{
		Play("Level1");
		// Three jump inputs before landing still add a single jump of 400.
		AssertPush(new Vector3(0, 400, 0), "key Space", "key Space", "touch Jump");
		// Touching the floor allows one more jump, so only the first of the next two inputs
		// counts.
		AssertPush(new Vector3(0, 400, 0), "collide Floor", "touch Jump", "key Space");
		// Pause sets the time scale to 0 and the jump adds nothing; a second Pause sets it back to
		// 1 and the jump works again.
		AssertPush(Vector3.zero, "collide Bridge", "click Pause", "touch Jump");
		Assert.Equal(0f, Time.timeScale);
		AssertPush(new Vector3(0, 400, 0), "click Pause", "touch Jump");
		Assert.Equal(1f, Time.timeScale);

		bool joystick = home.isjoystick;
		Run("key LeftControl");
		Assert.NotEqual(joystick, home.isjoystick);
	}

	[Fact]
	public void TurnTriggersTurnThePush()
	{
		Play("Level1");
		Run("axis Vertical 1");
		// Vertical stays at 1, and each turn trigger turns the push: Right along +x, Left along
		// -x, Straight along -z, Reverse along +z.
		foreach (var (turn, push) in new[] { ("Right", new Vector3(960, 0, 0)), ("Left", new Vector3(-960, 0, 0)), ("Straight", new Vector3(0, 0, -960)), ("Reverse", new Vector3(0, 0, 960)) })
		{
			Run("trigger " + turn, "wait 0.1");
			AssertPush(push, "wait 1");
		}
	}

	[Fact]
	public void TrackPiecesMoveScaleDropAndCarryTheBall()
	{
		Play("Level1");
		Transform ball = GameObject.Find("Ball").transform;
		Run("trigger Source");
		Assert.Equal(GameObject.Find("Destination").transform.position, ball.position);
		Run("trigger Scalesmall");
		Assert.Equal(new Vector3(.5f, .5f, .5f), ball.localScale);
		Run("trigger Scalebig");
		Assert.Equal(new Vector3(1, 1, 1), ball.localScale);

		Rigidbody box = GameObject.Find("Fallbox").rigidbody;
		// The box falls on contact and is kinematic again within 7.1 seconds.
		Run("collide Fallbox");
		Assert.False(box.isKinematic);
		Run("wait 7.1");
		Assert.True(box.isKinematic);

		Run("collide Parent");
		Assert.Equal("Platform", ball.parent.name);
		Run("leave Parent");
		Assert.Null(ball.parent);

		// The bridge is already falling 2.9 seconds after the ball leaves it and has been
		// destroyed 0.2 seconds later.
		Run("collide Bridge", "leave Bridge", "wait 2.9");
		Assert.False(GameObject.Find("Bridge").rigidbody.isKinematic);
		Run("wait 0.2");
		Assert.Null(GameObject.Find("Bridge"));
	}

	[Fact]
	public void CoinHidesSoundsCountsAndGoes()
	{
		Play("Level1");
		GameObject coin = GameObject.Find("box");
		// The coin is hidden and counted at once, but it stays active until a moment between 1.1
		// and 1.2 seconds.
		Run("trigger box");
		Assert.False(coin.renderer.enabled);
		Assert.Equal(1, Logged("Ball plays Coinsound"));
		Assert.Equal(1, Ballmove.coinscollected);
		Run("wait 1.1");
		Assert.True(coin.activeInHierarchy);
		Run("wait 0.1");
		Assert.False(coin.activeInHierarchy);
	}

	[Fact]
	public void CrashStopsTheBallShowsTheFailPanelAndPausesUntilHome()
	{
		Play("Level1");
		AssertPush(Vector3.zero, "trigger Crash", "axis Vertical 1", "wait 2.9");
		// By 2.9 seconds the fail panel is in place and the ads have been logged once while time
		// still runs; by 3.1 seconds time is paused and the ads have been logged again.
		Assert.Equal(0.5f, GameObject.Find("Levelfailretry").transform.position.y, 3);
		Assert.True(GameObject.Find("Leveltarget").audio.mute);
		Assert.Equal(1, Logged("Ads for the levelfail page, level 1"));
		Assert.Equal(1f, Time.timeScale);
		Run("wait 0.2");
		Assert.Equal(0f, Time.timeScale);
		Assert.Equal(2, Logged("Ads for the levelfail page, level 1"));

		Run("click Levelfailhome");
		Assert.Equal("Menu", Application.loadedLevelName);
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void RetryReloadsTheLevelOrRespawnsAtTheSavePoint()
	{
		Play("Level2");
		Run("trigger Laser", "wait 3.1", "click Levelfailretry");
		Assert.Equal(2, Logged("Scene Level2"));

		// Once the save point is touched, retry moves the ball there and removes the fail panel
		// without reloading, so the scene count stays at two.
		Run("wait 0.1", "trigger Savepoint", "trigger Laser", "wait 3.1", "click Levelfailretry");
		Assert.Equal(GameObject.Find("Savepoint").transform.position, GameObject.Find("Ball").transform.position);
		Assert.Null(GameObject.Find("Levelfail"));
		Assert.Equal(2, Logged("Scene Level2"));
	}

	[Fact]
	public void WinningTheHighestLevelUnlocksTheNextAndScores()
	{
		// Achievements and scores are static lists, so they are cleared here.
		PlayerPrefs.SetInt("Collectedcoins", 500);
		PlayGameServices.achievements.Clear();
		PlayGameServices.scores.Clear();
		Play("Level1");
		Run("trigger box", "trigger Finish", "wait 1.4");
		Assert.Equal("Level1", Application.loadedLevelName);
		Run("wait 0.2");
		Assert.Equal("Levelcomplete", Application.loadedLevelName);

		Run("wait 3");
		// One coin shows as 100 and adds to the saved 500 for 600; winning raises LevelsUnlocked
		// from 1 to 2.
		Assert.Equal("100", GameObject.Find("Collected").guiText.text);
		Assert.Equal("600", GameObject.Find("Total").guiText.text);
		Assert.Equal("100", GameObject.Find("Score").guiText.text);
		Assert.Equal(2, PlayerPrefs.GetInt("LevelsUnlocked"));
		Assert.Equal(100, PlayGameServices.scores[GSConfig.LB_1]);
		Assert.Equal(new[] { GSConfig.ACH_1, GSConfig.ACH_2 }, PlayGameServices.achievements);

		Run("click fbshare", "click Next", "wait 3");
		Assert.Equal(1, Logged("Posted on Facebook"));
		Assert.Equal(0.235f, X("no1"), 3);
	}

	[Fact]
	public void WinningALowerLevelKeepsTheCountAndLevel7AsksForARating()
	{
		PlayerPrefs.SetInt("LevelsUnlocked", 9);
		Play("Level7");
		Run("trigger Finish", "wait 4", "click Home", "wait 0.1");
		Assert.Equal(9, PlayerPrefs.GetInt("LevelsUnlocked"));
		Assert.Equal(1, Logged("Rate prompt"));
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void LastLevelLeadsToTheWinScene()
	{
		Play("Level10");
		Run("trigger Finish", "wait 1.6");
		Assert.Equal("Gamewin", Application.loadedLevelName);
	}

	[Fact]
	public void EnteringLevels4And5AsksForARating()
	{
		Play("Level4");
		Run("load Level5");
		Assert.Equal(1, Logged("cleared 3rd level"));
		Assert.Equal(1, Logged("cleared 4th level"));
	}

	[Fact]
	public void ArrowPanelScrollsItsOwnMaterial()
	{
		Play("Level1");
		// Only the second material scrolls: x stays at 0.5 and y follows the time modulo 10.
		ArrowPanelAnimation arrows = GameObject.Find("Arrowpanel").GetComponent<ArrowPanelAnimation>();
		Material[] materials = arrows.renderer.materials;
		Run("wait 0.5");
		Assert.Equal(new Vector2(.5f, Time.time % 10f), materials[1].mainTextureOffset);
		Assert.Equal(Vector2.zero, materials[0].mainTextureOffset);

		// With ToLeft set, x follows minus the time modulo 10 and y keeps its last value.
		float v = materials[1].mainTextureOffset.y;
		arrows.front = false;
		arrows.ToLeft = true;
		Run("wait 0.1");
		Assert.Equal(new Vector2(-(Time.time % 10f), v), materials[1].mainTextureOffset);
	}

	[Fact]
	public void ScoreOnDestroyAddsTenToTheScoreAndTwentyInLevelTwo()
	{
		Play("Level1");
		// The score is sent after one step. In Level1 it adds 10 and saves 10, and in Level2 it
		// adds 20, so the saved score reaches 30.
		GameObject.Find("Ball").AddComponent<ballDestroy>();
		int score = ScoreManager.score;
		Run("wait 0.1");
		GameObject.Find("Ball").SendMessage("ScoreOnDestroy");
		Assert.Equal(score + 10, ScoreManager.score);
		Assert.Equal(10, PlayerPrefs.GetInt("Score"));

		Play("Level2");
		GameObject.Find("Ball").AddComponent<ballDestroy>();
		Run("wait 0.1");
		GameObject.Find("Ball").SendMessage("ScoreOnDestroy");
		Assert.Equal(30, PlayerPrefs.GetInt("Score"));
	}
}
