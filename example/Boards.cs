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
		today.ToDayHighBG = Picture(Make("ToDayHighBG", panel), "TodayHighBG").gameObject;
		today.ToDayScore_Text = Label(Make("ToDayScore_Text", panel), "Today's top scores").gameObject;
		today.ToDayHighBG.SetActive(false);
		today.ToDayScore_Text.SetActive(false);
		today.rank = Column(panel, "TodayRank", 5);
		today.UserName = Column(panel, "TodayName", 5);
		today.PhoneNo = Column(panel, "TodayPhone", 5);
		today.Score = Column(panel, "TodayScore", 5);
		panel.SetActive(false);
		return panel;
	}
}
