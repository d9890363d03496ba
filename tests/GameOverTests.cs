/*
 * The end of a run, pausing, and the Stats screen after a run.
 */
using UnityEngine;
using Xunit;

public class GameOverTests : Play
{
	[Fact]
	public void AFallEndsTheRunShowsTheScreenshotAndRetryStartsAgain()
	{
		Returning();
		StartRun(true);
		GameObject hud = Find("HUD"), pause = Find("PauseButton"), player = Player;
		GameOver.destroyingObject = null;
		Fall();
		Assert.Null(Find("Main Camera").GetComponent<CameraFollow>().Target);
		Assert.False(hud.activeSelf);
		Assert.False(pause.activeSelf);
		Assert.Contains("Player plays fallingFromMouse", Engine.Log);
		// Waits up to 4 s for the frame. The screenshot quad must then show GameOver.texture1,
		// which has been captured.
		Until(() => Find("Frame").GetComponent<SpriteRenderer>().enabled, 4);
		Assert.Same(GameOver.texture1, Find("ScreenShot").GetComponent<Renderer>().material.mainTexture);
		Assert.True(GameOver.texture1.captured);
		// The finished run is counted in PlayerPrefs.
		Assert.Equal(1, PlayerPrefs.GetInt("GamePlayed"));
		Assert.False(player.activeSelf);

		Do("click TapToRetry");
		Assert.Equal("GameScene", Application.loadedLevelName);
		// A tenth of a second after the reload, the game-over flag is cleared and the HUD is back.
		Do("wait 0.1");
		Assert.False(GameOver.gameOver);
		Assert.True(Find("HUD").activeSelf);
		Do("click Stasts");
		Assert.Equal("Stats", Application.loadedLevelName);
	}

	[Fact]
	public void RunningOutOfPlasmaOrHeartsEndsTheRun()
	{
		Returning();
		StartRun(true);
		GameObject player = Player, enemy = Find("Enemy");
		// Setting plasmaCount to 20 must end the run within 5 s. By 0.1 s later the player has
		// stopped, and 2 s after that it is hidden and the enemy destroyed.
		PlasmaCountText.plasmaCount = 20;
		Until(() => GameOver.gameOver, 5);
		Do("wait 0.1");
		Assert.Equal(Vector3.zero, player.GetComponent<Rigidbody>().velocity);
		Do("wait 2");
		Assert.False(player.activeSelf);
		Assert.True(enemy == null);

		StartRun(true);
		SpriteRenderer heart = Find("Heart3").GetComponent<SpriteRenderer>();
		// Three hurts, 0.1 s apart, end the run and leave Heart3 showing EmptyHeart.
		for (int i = 0; i < 3; i++)
		{
			Health.hurt = true;
			Do("wait 0.1");
		}
		Assert.True(GameOver.gameOver);
		Assert.Equal("EmptyHeart", heart.sprite.name);
		Assert.Contains("Health", Engine.Log);
	}

	[Fact]
	public void PauseFreezesTimeAndShowsTheMenuEscapeResumesAndLosingFocusSchedulesAReminder()
	{
		Returning();
		StartRun(true);
		Do("wait 0.5", "click PauseButton", "wait 0.1");
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(Vector3.one, Find("PauseBG").transform.localScale);
		// An unchanged At.z over a second of paused time shows that nothing moves while paused.
		// After Escape, z must advance more than 5 units in one second.
		float z = At.z;
		Do("wait 1");
		Assert.Equal(z, At.z);
		Do("key Escape", "wait 1");
		Assert.False(PauseMenu.pause);
		Assert.Equal(Vector3.zero, Find("PauseBG").transform.localScale);
		Assert.True(At.z > z + 5);
		Do("key Escape", "wait 0.1");
		Assert.Equal(0, Time.timeScale);

		// Losing focus schedules notification 3 to repeat every 86400 s (one day) and sets
		// NotifyActive to 1.
		Do("focus off");
		Assert.Contains(Engine.Log, line => line.StartsWith("notification 3 in ") && line.Contains(" s, then every 86400 s: GunEsha: "));
		Assert.Equal(1, PlayerPrefs.GetInt("NotifyActive"));
		Do("key Escape", "wait 0.1", "pause on");
		Assert.True(PauseMenu.pause);
	}

	[Fact]
	public void StatsShowWhatThePlayedRunSaved()
	{
		Returning();
		StartRun(true);
		// A press and release at the middle of the 1280 by 720 screen and a tap on the first lamp
		// come before the fall. The stats later expect one enemy hit and one lamp.
		Do("down 640 360", "up", "wait 1");
		Tap(Find("LampRow").transform.GetChild(0).position);
		Do("wait 1");
		Fall();
		int score = (int)GameScore.score, distance = (int)GameScore.Distance;
		Do("wait 0.1", "click TapToRetry");
		Fall();
		// The second run scores less, so the best score and best distance shown must still be the
		// first run's.
		Assert.True(GameScore.score < score);
		Do("wait 0.1", "click Stasts", "wait 0.1");
		Assert.Equal("Stats", Application.loadedLevelName);
		Assert.Equal("2", Shown("GamePlayed"));
		Assert.Equal(score.ToString(), Shown("BestScore"));
		Assert.Equal(distance.ToString(), Shown("BestDistanceCover"));
		foreach (string label in new[] { "MostEnemyHit", "EnemyHits", "MostLampCollected", "LampCollected" })
			Assert.Equal("1", Shown(label));
		Assert.NotEqual("0", Shown("TimeSpentInGame"));
		Assert.NotEqual("0", Shown("Distance"));
	}
}
