/*
 * Fetches today's top scores from a web service and keeps up to ten entries, each with its mobile
 * number masked. It then shows them five at a time, switching between ranks 1 to 5 and ranks 6 to
 * 10 every four seconds. The coroutine started in Start fills the arrays and sets Display_, which
 * Update waits for.
 */
using System.Collections;
using UnityEngine.UI;
using UnityEngine;
using System.Collections.Generic;
using MiniJSON;

public class ToDayScore : MonoBehaviour
{
	public Text[] rank;
	public Text[] UserName;
	public Text[] PhoneNo;
	public Text[] Score;
	private string[] rnk= new string[10];
	private string[] userName=new string[10];
	private string[] phNo=new string[10];
	private string[] score=new string[10];
	private char[] phArray;
	private Dictionary<string, object> entry;
	private bool Display_;
	public GameObject ToDayHighBG;
	public GameObject ToDayScore_Text;
	void Start(){
		time = 0;
		timelmt = 0;
		j = 0;
		WWW urlTodayDay= new WWW("http://leaderboard.example/advanced/frontend/web/index.php?r=webservice/todaytopscore&gamecode=gunesha");
		StartCoroutine(waitForBoard(urlTodayDay));
	}

	public IEnumerator waitForBoard (WWW urlTodayDay)
	{
		yield return urlTodayDay;
		if (urlTodayDay.error != null) {
			print ("No Internet");
		} else {
			ToDayHighBG.gameObject.SetActive(true);
			ToDayScore_Text.gameObject.SetActive(true);
			var entries = Json.Deserialize(urlTodayDay.text) as List<object>;
			int Rank=0;
			entry=null;
			foreach (var item in entries)
			{
				if (Rank < 10) {
					entry = item as Dictionary<string, object>;
					userName [Rank] = entry ["username"].ToString ();
					Debug.Log (userName [Rank]);
					phNo [Rank] = entry ["mobilenumber"].ToString ();
					score [Rank] = entry ["score"].ToString ();
					// Keeps the first two and last two characters and replaces the rest with x, so
					// 123456 becomes 12xx56; numbers of four characters or fewer are left
					// unchanged.
					phArray = phNo [Rank].ToCharArray ();
					for (int i = 0; i < phArray.Length; i++) {
						if (i == 0 || i == 1 || i == phArray.Length - 2 || i == phArray.Length - 1) {
							phArray [i] = phArray [i];
						} else {
							phArray [i] = 'x';
						}
					}
					phNo [Rank] = new string (phArray);
					Rank++;
				}
			}
			Display_ = true;
		}
	}
	private float time;
	private float timelmt;
	int j;
	void Update()
	{
		if (Display_)
		{
			time += Time.deltaTime;
			// timelmt starts at 0, so the first page appears on the first displayed frame and
			// leaves j at 5. Each later pass with j at 5 shows ranks 6 to 10 and leaves j at 10;
			// the next pass, with j above 5, goes back to ranks 1 to 5.
			if (time > timelmt)
			{
				if (j <= 5)
				{
					if (timelmt > 0)
					{
						j = 5;
					}
					else
					{
						j = 0;
					}
					for (int i = 0; i < 5; i++)
					{
						rank [i].text = ""+(j+1);
						UserName [i].text = userName [j];
						PhoneNo [i].text = phNo [j];
						Score [i].text = score [j];
						j++;
						timelmt = 4;
					}
				}
				else if (j > 5)
				{
					j = 0;
					for (int i = 0; i < 5; i++)
					{
						rank [i].text = ""+(j+1);
						UserName [i].text = userName [j];
						PhoneNo [i].text = phNo [j];
						Score [i].text = score [j];
						j++;
					}
				}
				time = 0;
			}
		}
	}

	/// <summary>
	/// Copies five consecutive entries starting at index s into the name, phone and score rows,
	/// leaving the rank texts untouched.
	/// </summary>
	void DisplayScore (int s)
	{
		for (int i = 0; i < 5; i++) {
			UserName[i].text = userName[s];
			PhoneNo[i].text = phNo[s];
			Score[i].text = score[s];
			s++;
		}
	}
}
