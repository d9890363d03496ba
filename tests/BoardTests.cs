/*
 * Submitting a score and the leaderboards, the ads, and the wallet and offerwall.
 * The leaderboard tests start its stand-in on a free loopback port and point WWW_ORIGIN at it.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class BoardTests : Play
{
	static Leaderboard.Server Serve(params string[] seed)
	{
		int port = FreePort();
		Leaderboard.Server server = new Leaderboard.Server(port, seed);
		server.Start();
		Environment.SetEnvironmentVariable("WWW_ORIGIN", "http://127.0.0.1:" + port);
		return server;
	}

	[Fact]
	public void WithoutAConnectionSubmittingShowsNoInternetForASecond()
	{
		Returning();
		StartRun(true);
		Fall();
		// The no-internet notice is ScoreBoard's sixth child (index 5).
		GameObject panel = Find("GameScorePanel"), frame = Find("Frame"), noInternet = Find("ScoreBoard").transform.GetChild(5).gameObject;
		Do("click SubmitScore");
		Until(() => noInternet.activeSelf, 2);
		Assert.False(panel.activeSelf);
		Assert.False(frame.activeSelf);
		// No server is started in this test. After just over a second the notice must be gone and
		// the score panel and frame shown again.
		Do("wait 1.1");
		Assert.False(noInternet.activeSelf);
		Assert.True(panel.activeSelf);
		Assert.True(frame.activeSelf);
	}

	[Fact]
	public void ASubmittedScoreShowsOnTodaysBoardWithTheNumberMaskedAndNoNameSendsNothing()
	{
		// Today's board already has one row with a score of 5, so the submitted score must rank
		// above it.
		Leaderboard.Server server = Serve("today,Ravi,9123456789,5");
		try
		{
			Returning();
			StartRun(true);
			Fall();
			Do("click SubmitScore");
			Until(() => Find("SubmitForm") != null, 2);
			// This submits a phone number with no name. After half a second neither the submitting
			// notice nor the board has appeared, so nothing was sent.
			Do("click PhoneNo", "type 9876543210", "enter", "click Submit", "wait 0.5");
			Assert.Null(Find("Submitting"));
			Assert.Null(Find("LeaderBoard"));

			Do("click UserName", "type Asha", "enter", "click Submit");
			Assert.NotNull(Find("Submitting"));
			Until(() => Find("Submitted") != null, 2);
			Assert.Null(Find("Submitting"));
			Until(() => Find("TodayName1") != null && !string.IsNullOrEmpty(Shown("TodayName1")), 2);
			// The number is masked by keeping its first two and last two digits, so 9876543210
			// shows as 98xxxxxx10.
			Assert.Equal(new[] { "Asha", "98xxxxxx10", ((int)GameScore.score).ToString() }, new[] { Shown("TodayName1"), Shown("TodayPhone1"), Shown("TodayScore1") });
			Assert.Equal(new[] { "Ravi", "91xxxxxx89", "5" }, new[] { Shown("TodayName2"), Shown("TodayPhone2"), Shown("TodayScore2") });
			Do("wait 0.1");
			// After a successful submit the SubmitScore button is gone.
			Assert.Null(Find("SubmitScore"));
		}
		finally
		{
			// Stopped in finally so the server is shut down even when an assertion fails.
			server.Stop();
		}
	}

	[Fact]
	public void TheMainMenuShowsYesterdaysWinnersWithRotatingPrizes()
	{
		// Two yesterday rows and one today row are seeded. Only yesterday's rows appear, highest
		// score first (Meera 300 before Kabir 200), and the empty third place shows -.
		Leaderboard.Server server = Serve("yesterday,Kabir,9811122233,200", "yesterday,Meera,9000012345,300", "today,Ravi,9123456789,900");
		try
		{
			Engine.Load("MainMenu");
			Until(() => Find("PleaseWait") == null, 2);
			Do("wait 0.1");
			Assert.Equal(new[] { "Meera", "Kabir", "-" }, Enumerable.Range(1, 3).Select(i => Shown("YesterdayName" + i)));
			Assert.Equal(new[] { "90xxxxxx45", "98xxxxxx33", "Coxxxst" }, Enumerable.Range(1, 3).Select(i => Shown("YesterdayPhone" + i)));
			string[] winners = { "Meera", "Kabir", "-" }, prizes = { "50", "30", "20" };
			// Winner and prize change every three seconds, and each 3.05 s wait puts the next
			// check just past a change. The fourth pass (i = 3, 3 % 3 = 0) expects Meera and 50
			// again, so the rotation wraps around.
			for (int i = 0; i < 4; i++)
			{
				Assert.Equal(winners[i % 3], Shown("YesterdayWinner"));
				Assert.Equal(prizes[i % 3], Shown("RechargeAmount"));
				Do("wait 3.05");
			}
		}
		finally
		{
			server.Stop();
		}
	}

	[Fact]
	public void AnInterstitialShowsOnceASecondAfterGameOverAndQuitShowsOneAndQuits()
	{
		Returning();
		StartRun(true);
		// The interstitial is cached during the run, which the ads-catch line in the log shows.
		Do("wait 0.5");
		Assert.Contains("ads-catch", Engine.Log);
		Fall();
		// No interstitial has shown 0.9 s after the fall. By 3.9 s exactly one line has been
		// logged, so it is not repeated.
		Do("wait 0.9");
		Assert.DoesNotContain("VMAX interstitial YOUR_VMAX_ADSPOT_ID shown (callbacks to Ads)", Engine.Log);
		Do("wait 3");
		Assert.Single(Engine.Log, line => line == "VMAX interstitial YOUR_VMAX_ADSPOT_ID shown (callbacks to Ads)");

		StartRun(true);
		// Cleared so the interstitial from the first game over isn't counted again.
		Engine.Log.Clear();
		// Quit shows an interstitial within 1.1 s, but the quit request is set only about a second
		// later.
		Do("wait 0.5", "click Quit", "wait 1.1");
		Assert.Contains("VMAX interstitial YOUR_VMAX_ADSPOT_ID shown (callbacks to Ads)", Engine.Log);
		Assert.False(Engine.QuitRequested);
		Do("wait 1");
		Assert.True(Engine.QuitRequested);
	}

	[Fact]
	public void WalletAndOfferwallCallsReachTheAndroidPlugin()
	{
		WalletElement wallet = new WalletElement("coins");
		wallet.setWalletListener();
		wallet.setCallbackHandlerName("Ads");
		wallet.getTotalVirtualCurrency();
		wallet.awardVirtualCurrency("10");
		wallet.spendVirtualCurrency("5");
		wallet.setCurrencyIcon("coin_icon");
		new Offerwall("coins");
		string plugin = "AndroidJavaObject com.vmax.unity.plugin.android.WalletElementPlugin.";
		// Compared as a whole ordered list, so each call must write exactly one line, in call
		// order, and creating the Offerwall must write only its creation line.
		Assert.Equal(new[]
		{
			"AndroidJavaObject new com.vmax.unity.plugin.android.WalletElementPlugin(coins)",
			plugin + "setWalletListener()",
			plugin + "setCallbackHandlerName(Ads)",
			plugin + "getTotalVirtualCurrency()",
			plugin + "awardVirtualCurrency(10)",
			plugin + "spendVirtualCurrency(5)",
			plugin + "setCurrencyIcon(coin_icon)",
			"AndroidJavaObject new com.vmax.unity.plugin.android.OfferwallPlugin(coins)"
		}, Engine.Log);
	}
}
