/*
 * The splash screen, the main menu's buttons, the settings panel and the choice of control.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : Play
{
	[Fact]
	public void SplashOpensTheMainMenuAfterTwoSeconds()
	{
		Engine.Load("Splash");
		// The scene is still Splash at 1.95 s and MainMenu at 2.05 s, so the switch comes at two
		// seconds.
		Do("wait 1.95");
		Assert.Equal("Splash", Application.loadedLevelName);
		Do("wait 0.1");
		Assert.Equal("MainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void PressShowsThePressedSpriteAndHelpLoadsAfterTheRelease()
	{
		Engine.Load("MainMenu");
		// Pressing swaps in the pressed sprite and releasing swaps it back. Help loads between
		// 0.25 s and 0.35 s after the release, not on the press.
		Do("press Help");
		Assert.Equal("HelpPressed", Sprite("Help"));
		Do("release");
		Assert.Equal("Help", Sprite("Help"));
		Do("wait 0.25");
		Assert.Equal("MainMenu", Application.loadedLevelName);
		Do("wait 0.1");
		Assert.Equal("Help", Application.loadedLevelName);
		Engine.Load("MainMenu");
		Do("click About", "wait 0.35");
		Assert.Equal("About", Application.loadedLevelName);
	}

	[Fact]
	public void MenuButtonsOpenTheStoresTheTutorialResetInputAndStats()
	{
		Engine.Load("MainMenu");
		SpriteRenderer loading = Find("Loading").GetComponent<SpriteRenderer>(), prompt = Find("Tap_Play").GetComponent<SpriteRenderer>();
		Do("click MoreGames", "click RateUs", "click Tutorial");
		// MoreGames and RateUs each open a store page, and Tutorial scales ResetTut to one so that
		// it shows.
		Assert.Contains("opens https://play.google.com/store/apps/developer?id=BralaZa+Private+Limited", Engine.Log);
		Assert.Contains("opens https://play.google.com/store/apps/details?id=com.belredor.GunEsha", Engine.Log);
		Assert.Equal(Vector3.one, Find("ResetTut").transform.localScale);
		// After half a second, TapToPlay shows Loading, hides the prompt and loads Input straight
		// away.
		Do("wait 0.5", "click TapToPlay");
		Assert.True(loading.enabled);
		Assert.False(prompt.enabled);
		Assert.Equal("Input", Application.loadedLevelName);
		Engine.Load("MainMenu");
		Do("click Stats");
		Assert.Equal("Stats", Application.loadedLevelName);
	}

	[Fact]
	public void SettingOpensItsPanelThenClosesIt()
	{
		string[] open = { "Setting animates SettingScrollUp", "Music animates MusicOpen", "Volume animates VolumeOpen", "Tutorial animates TutorialOpen", "Stats animates StatsOpen", "Bar animates BarOpen" };
		string[] close = { "Setting animates SettingScrollDown", "Music animates MusicClose", "Volume animates VolumeClose", "Tutorial animates TutorialClose", "Stats animates StatsClose", "Bar animates BarClose" };
		Engine.Load("MainMenu");
		Do("click Setting");
		// The six panel animations must play in exactly this order, and the second click must play
		// the closing set.
		Assert.Equal(open, Engine.Log.Where(line => line.Contains(" animates ")));
		// The glow is switched on by hand so the test can check that closing puts the plain
		// Setting sprite back.
		Find("Setting").GetComponent<Setting>().GlowSpriteOn();
		Engine.Log.Clear();
		Do("click Setting");
		Assert.Equal(close, Engine.Log.Where(line => line.Contains(" animates ")));
		Assert.Equal("Setting", Sprite("Setting"));
	}

	/// <summary>
	/// Each control sets only its own flag and shows Loading, and GameScene is loaded within 0.6 s.
	/// </summary>
	[Theory]
	[InlineData("TapControl", true, false)]
	[InlineData("ArrowControl", false, true)]
	public void ChoosingAControlSetsItsFlagAndStartsTheGame(string control, bool tap, bool swap)
	{
		Engine.Load("Input");
		Do("wait 0.1", "click " + control);
		Assert.Equal(tap, InputType.tapFlag);
		Assert.Equal(swap, InputType.swapFlag);
		Assert.True(Find("Loading").GetComponent<SpriteRenderer>().enabled);
		Do("wait 0.6");
		Assert.Equal("GameScene", Application.loadedLevelName);
	}
}
