/*
 * The leaderboard panels: today's top scores on the game-over screen and yesterday's winners on
 * the main menu. Each row is a rank, name, masked number and score label.
 */
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
	static Text[] Column(GameObject panel, string name, int rows)
	{
		Text[] labels = new Text[rows];
		for (int i = 0; i < rows; i++)
			labels[i] = Label(Make(name + (i + 1), panel));
		return labels;
	}

	/// <summary>Inactive until a score is submitted; ToDayScore then fetches today's top.</summary>
	static GameObject BuildTodayBoard(GameObject screen)
	{
		GameObject panel = Make("LeaderBoard", screen);
		ToDayScore today = panel.AddComponent<ToDayScore>();
		today.ToDayHighBG = Hidden(Picture(Make("ToDayHighBG", panel), "TodayHighBG").gameObject);
		today.ToDayScore_Text = Hidden(Label(Make("ToDayScore_Text", panel), "Today's top scores").gameObject);
		today.rank = Column(panel, "TodayRank", 5);
		today.UserName = Column(panel, "TodayName", 5);
		today.PhoneNo = Column(panel, "TodayPhone", 5);
		today.Score = Column(panel, "TodayScore", 5);
		return Hidden(panel);
	}

	static GameObject Hidden(GameObject g)
	{
		g.SetActive(false);
		return g;
	}

	/// <summary>
	/// YesterDayScore's panel: three rows, the winner and recharge labels it rotates, and the
	/// parts it shows once yesterday's winners or the no-internet answer come in.
	/// </summary>
	static void BuildYesterdayBoard()
	{
		GameObject panel = Make("YesterDayBoard");
		YesterDayScore board = panel.AddComponent<YesterDayScore>();
		board.rank = Column(panel, "YesterdayRank", 3);
		board.UserName = Column(panel, "YesterdayName", 3);
		board.PhoneNo = Column(panel, "YesterdayPhone", 3);
		board.Score = Column(panel, "YesterdayScore", 3);
		board.YesTerDayHighBG = Hidden(Picture(Make("YesTerDayHighBG", panel), "YesterdayHighBG").gameObject);
		board.YesTerDayScore_Text = Hidden(Label(Make("YesTerDayScore_Text", panel), "Yesterday's winners").gameObject);
		board.TopScorer = Hidden(Picture(Make("TopScorer", panel), "TopScorer").gameObject);
		board.yesterdayWinner = Label(Make("YesterdayWinner", board.TopScorer));
		board.RechargeText = Hidden(Picture(Make("RechargeText", panel), "Recharge").gameObject);
		board.rechargeAmount = Label(Make("RechargeAmount", board.RechargeText));
		board.PleaseWait = Picture(Make("PleaseWait", panel), "PleaseWait").gameObject;
		board.NoInternet = Hidden(Picture(Make("NoInternet", panel), "NoInternet").gameObject);
		board.ToDayHighBG = Hidden(Picture(Make("ToDayHighBG", panel), "TodayHighBG").gameObject);
		board.ToDayScore_Text = Hidden(Label(Make("ToDayScore_Text", panel), "Today's top scores").gameObject);
	}
}
