/*
 * Fetches yesterday's top three scores, masks their mobile numbers and shows them once the request
 * finishes. The please-wait panel is hidden either way, and the no-internet panel is shown on
 * error. If any entry's mobile number is not Contest, the yesterday panels are shown and the
 * static contestOver becomes false. Update then cycles a highlighted winner through ranks 1 to 3
 * every three seconds, with a matching recharge amount.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using MiniJSON;

public class YesterDayScore : MonoBehaviour
{
	public Text[] rank;
	public Text[] UserName;
	public Text[] PhoneNo;
	public Text[] Score;
	public Text yesterdayWinner;
	public Text rechargeAmount;
	public static string playerName;
	private Dictionary<string, object> entry;
	private bool Display_;
	private string[] userName=new string[3];
	private string[] phNo=new string[3];
	private string[] score=new string[3];
	private char[] phArray;
	public GameObject YesTerDayHighBG;
	public GameObject YesTerDayScore_Text;
	public GameObject TopScorer;
	public GameObject RechargeText;
	public GameObject PleaseWait;
	public GameObject NoInternet;
	public GameObject ToDayHighBG;
	public GameObject ToDayScore_Text;
	public static bool contestOver=true;
	private int index;
	void Start(){
		index = 0;
		contestOver=true;
		WWW urlYesterDay= new WWW("http://leaderboard.example/advanced/frontend/web/index.php?r=webservice/yesterdaytopscore&gamecode=gunesha");
		time = 0;
		timelmt =3;
		StartCoroutine(waitForBoard (urlYesterDay));
	}
	public IEnumerator waitForBoard (WWW urlYesterDay)
	{
		yield return urlYesterDay;
		PleaseWait.gameObject.SetActive (false);
		if (urlYesterDay.error != null) {
			print ("No Internet");
			NoInternet.gameObject.SetActive (true);
		} else {
			var entries = Json.Deserialize(urlYesterDay.text) as List<object>;
			int Rank=0;
			entry=null;
			foreach (var item in entries)
			{
				if(Rank<3){
					entry = item as Dictionary<string, object>;
					userName[Rank]=entry["username"].ToString();
					phNo[Rank]=entry["mobilenumber"].ToString();
					// An entry whose mobile number is the literal Contest does not show the
					// panels; contestOver stays true only if every kept entry is like that.
					if(!phNo[Rank].Equals("Contest")){
						YesTerDayHighBG.gameObject.SetActive(true);
						YesTerDayScore_Text.gameObject.SetActive(true);
						TopScorer.gameObject.SetActive(true);
						RechargeText.gameObject.SetActive(true);
						contestOver=false;
					}
					score[Rank]=entry["score"].ToString();
					phArray = phNo[Rank].ToCharArray();
					// Same masking as today's board: for example, 123456 becomes 12xx56.
					for(int i=0; i<phArray.Length ;i++){
						if(i ==0 || i==1 || i==phArray.Length-2 || i==phArray.Length-1 ){
							phArray[i] =phArray[i];
						}
						else{
							phArray[i] ='x';
						}
					}
					phNo[Rank]= new string(phArray);
					Rank++;
				}
			}
			Display_ = true;
		}
	}
	private float time;
	private float timelmt;
	void Update()
	{
		if (Display_)
		{
			time += Time.deltaTime;
			for (int i = 0; i < 3; i++)
			{
				rank [i].text = ""+(i+1); 
				UserName [i].text = userName [i];
				PhoneNo [i].text = phNo [i];
				Score [i].text = score [i];
				// Overwritten on each pass, so playerName ends up holding the third entry's name.
				playerName = userName[i];
				
			}
			// index 0, 1 and 2 map to 50, 30 and 20. time resets when index advances, so with
			// timelmt at 3 the winner shown changes roughly every three seconds and wraps from
			// rank 3 back to rank 1.
			if(index==0){
				rechargeAmount.text="50";
			}else if(index==1){
				rechargeAmount.text="30";
			}else {
				rechargeAmount.text="20";
			}
			if(time>timelmt){
				index++;
				if(index>=3){
					index=0;
				}
				time=0;
			}
			yesterdayWinner.text = UserName[index].text;
		}

	}

}
