/*
 * The submit button of the score form. SubmitDetail sets submit once a name and a 10-digit number
 * are in. A release then shows submitting and sends the score to the leaderboard; when the answer
 * comes, submitting hides and, on success, submitted shows and the LeaderBoard panel opens, whose
 * ToDayScore fetches today's top scores. Without submit nothing is sent.
 */
using System;
using System.Collections;
using UnityEngine;

public class ScoreSubmitted : MonoBehaviour {

	public bool submit;
	public GameObject submitting, submitted, LeaderBoard;

	void OnMouseUp () {
		if (submit) {
			submitting.SetActive(true);
			WWW url = new WWW("http://leaderboard.example/advanced/frontend/web/index.php?r=webservice/submitscore&gamecode=gunesha&username="
				+ Uri.EscapeDataString(SubmitDetail.UserName) + "&mobilenumber=" + Uri.EscapeDataString(SubmitDetail.PhNo) + "&score=" + (int)GameScore.score);
			StartCoroutine(waitForSubmit(url));
		}
	}

	IEnumerator waitForSubmit (WWW url) {
		yield return url;
		submitting.SetActive(false);
		if (url.error != null) {
			print("No Internet");
		} else {
			submitted.SetActive(true);
			LeaderBoard.SetActive(true);
		}
	}
}
