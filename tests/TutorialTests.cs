/*
 * A tutorial step slows time and shows its prompt until the player does it, then never shows
 * again. These tests start from a new player's PlayerPrefs.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// Tests the in-run tutorial steps for a new player: each test skips Returning, so every step's
/// PlayerPrefs key starts unset. Each test waits until a prompt or hint is shown, performs the
/// action or sets the value it asks for, and then checks that the completion key is written and
/// that time scale and slow motion are restored.
/// </summary>
public class TutorialTests : Play
{
	[Fact]
	public void ATutorialStepSlowsTimeUntilItIsDoneAndNeverShowsAgain()
	{
		StartRun(true);
		SpriteRenderer prompt = Find("TapToHitPrompt").GetComponent<SpriteRenderer>();
		Until(() => SlowMotion.slowMotion, 3);
		Assert.True(prompt.enabled);
		Assert.Contains("Player plays slowMotion", Engine.Log);
		Do("wait 1.5");
		// During the step, time runs below a tenth of normal speed.
		Assert.True(Time.timeScale < 0.1f);
		Do("down 640 360", "up");
		Assert.Equal(1, PlayerPrefs.GetInt("tutComplete_TapToHit"));
		Do("wait 1.5");
		Assert.True(Time.timeScale > 0.9f);
		// The prompt is destroyed once the step is done, and Unity's equality reports it as null.
		Assert.True(prompt == null);

		// PlayerPrefs survive StartRun, so the second run sees the step as complete.
		StartRun(true);
		Until(() => At.z > 40, 3);
		Assert.False(SlowMotion.slowMotion);
		Assert.False(Find("TapToHitPrompt").GetComponent<SpriteRenderer>().enabled);
	}

	[Fact]
	public void AHoldStepIsDoneOnPressAndItsHintGoesOnceTimeRunsAgain()
	{
		StartRun(true);
		Teleport(95);
		SpriteRenderer hint = Find("TapAndHoldRightHint").GetComponent<SpriteRenderer>();
		Until(() => hint.enabled, 1);
		// The press at x 1000 is on the right half; completion is recorded on the press itself.
		Do("wait 1", "down 1000 360");
		Assert.Equal(1, PlayerPrefs.GetInt("tutComplete_TapAndHoldRight"));
		Assert.Equal(1, PlayerPrefs.GetInt("blockRightMove"));
		Do("wait 1");
		Assert.False(SlowMotion.slowMotion);
		Assert.False(hint.enabled);
		Assert.True(At.x > 3);
	}

	[Fact]
	public void CollectPlasmaIsDoneOnlyAboveFortyPlasma()
	{
		StartRun(true);
		Teleport(230);
		Until(() => Find("CollectPlasmaPrompt").GetComponent<SpriteRenderer>().enabled, 1);
		Do("wait 0.5");
		Assert.Equal(0, PlayerPrefs.GetInt("tutComplete_CollectPlasma"));
		// At the prompt 40 did not complete the step; 41 does.
		PlasmaCountText.plasmaCount = 41;
		Do("wait 0.1");
		Assert.Equal(1, PlayerPrefs.GetInt("tutComplete_CollectPlasma"));
		Assert.False(SlowMotion.slowMotion);
	}
}
