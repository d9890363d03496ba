/*
 * The quit button on the game-over screen: a release sets adsshow, so LoadAds shows an
 * interstitial, and the application quits two seconds later.
 */
using UnityEngine;

public class Quit : MonoBehaviour {

	public static bool adsshow;

	void OnMouseUp () {
		adsshow = true;
		Invoke("QuitGame", 2f);
	}

	void QuitGame () {
		Application.Quit();
	}
}
