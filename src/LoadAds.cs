/*
 * Caches a VMAX interstitial soon after start, then shows it one second after GameOver.gameOver
 * turns true or Quit.adsshow is set. flag blocks repeat showings during one game over. Resuming
 * play clears flag and adscatching, so a fresh ad is cached for the next round.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Responsible for the entire ADS flow.
/// Currently supported ad format :INTERSTITIAL
/// </summary>
public class LoadAds : MonoBehaviour {

	private VMAXPlugin Interstitial;
	private bool flag;
	private bool adscatching;

	void Start () {
		adscatching = false;
		Interstitial = new VMAXPlugin("YOUR_VMAX_ADSPOT_ID",1,false);
		Interstitial.setCallbackHandlerName(gameObject.name);
		
	}

	IEnumerator LoadAds_cor(float waitTime)
	{
		yield return new WaitForSeconds(waitTime);
		Debug.Log("ads-catch");
		Interstitial.cacheAd ();
	}

	void Update()
	{
		// Runs before the caching check, so a fresh cache request starts in the same frame that
		// play resumes.
		if (GameOver.gameOver == false && flag == true)
		{
			
			adscatching = false;
			flag = false;
		}
		if (adscatching == false)
		{			
			StartCoroutine(LoadAds_cor(0.2f));			
			adscatching = true;			
		}

        // Because && binds tighter than ||, Quit.adsshow alone triggers a showing whatever flag
        // holds.
        if (flag == false && GameOver.gameOver == true || Quit.adsshow == true)
		{
			Debug.Log ("ads-working");
			Invoke ("InvokeAds",1f);
			flag = true;
			Quit.adsshow = false;
		}
	}



	void InvokeAds()
	{
		Interstitial.showAd();

	}
}
