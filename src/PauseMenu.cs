/*
 * Owns the static pause flag, which the Escape key, the pause button and app backgrounding all
 * set. While the game is not over, each frame a set flag freezes Time.timeScale and shows the menu
 * background. A cleared flag eases the time scale back toward 1. Losing focus schedules a daily
 * repeating notification for a random evening hour tomorrow.
 */
using UnityEngine;
using System;

public class PauseMenu : MonoBehaviour {

	private string[] notifyText = { "Play Ganesha Game Now!", "Ganesha need your Help!", "Help Ganesha to destroy demons!", "Wanna Play Now?" };
	private int[] hour = { 17, 18, 20, 21 };

	Transform BG;
	int NotifyActive;
	DateTime today, tommorow;
	public static bool pause = false;
	long deltaSeconds;

	void Start()
	{		
		// Reset because static values survive scene loads.
		pause = false;
		BG = transform.GetChild (0);

		today = DateTime.Now;
		tommorow = today.AddDays(1);
		tommorow = new DateTime (tommorow.Year, tommorow.Month, tommorow.Day, hour[UnityEngine.Random.Range(0,hour.Length)], 30, 0);
		// Gives the seconds until tomorrow at hh:30. For example, at 22:00 with 18 picked, that is
		// 20.5 hours, or 73800 s.
		deltaSeconds = (long)(tommorow - today).TotalSeconds;		
		print (deltaSeconds);
	}


	void Update()
	{		
		if (GameOver.gameOver == false) {			
			if(Input.GetKeyUp(KeyCode.Escape))
			{
				pause = !pause;
			}
			PauseFunction();			
			LerpTimeScale ();
		}		
	}	


	void PauseFunction()
	{
		if (pause == true) {
			Time.timeScale = 0f;
			BG.transform.localScale = new Vector3(1f,1f,1f);
		}
		else
		{
			BG.transform.localScale = new Vector3(0f,0f,0f);
		}
	}	


	void LerpTimeScale()
	{
		if (pause == false) {
			// Closes 2% of the remaining gap each frame. From 0, the scale is about 0.02 after one
			// frame and about 0.87 after 100 frames, so recovery speed depends on frame rate.
			Time.timeScale = Mathf.Lerp (Time.timeScale, 1f, 0.02f);
		}
	}


	void FixedUpdate()
	{
		// Scales the physics step with time scale, so steps stay 0.02 s apart in real time while
		// the game runs slowed.
		Time.fixedDeltaTime = Time.timeScale * 0.02f;
	}

	void OnApplicationPause (bool pauseStatus)
	{
		if (GameOver.gameOver == false) {
			pause = true;
		}
	}

	void OnApplicationFocus (bool focusStatus)
	{

		NotifyActive = PlayerPrefs.GetInt ("NotifyActive");

		if (focusStatus == false) {
			// Uses the delay computed in Start, so the first reminder time is fixed at scene load.
			// It then repeats every 86400 s.
			LocalNotification.SendRepeatingNotification(3, deltaSeconds, 86400, "GunEsha", notifyText[UnityEngine.Random.Range(0,notifyText.Length)], new Color32(0xff, 0x44, 0x44, 255), true, true, true, "app_icon");

			PlayerPrefs.SetInt ("NotifyActive",1);
		}
	}
}
