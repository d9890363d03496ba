/*
 * While the game is unpaused, a press shows the pressed sprite and plays the player's button
 * sound. A release restores the sprite and sets PauseMenu.pause, which PauseMenu turns into frozen
 * time.
 */
using UnityEngine;

public class PauseButton : MonoBehaviour {

	public Sprite[] sprite;	
	AudioGanesh audioGanesh;

	void Start()
	{
		// Needs an object tagged Player that carries an AudioGanesh component.
		audioGanesh = GameObject.FindGameObjectWithTag ("Player").GetComponent<AudioGanesh> ();
	}

	void OnMouseDown()
	{
		if (PauseMenu.pause == false) {
			this.gameObject.GetComponent<SpriteRenderer> ().sprite = sprite [1];
			audioGanesh.audio.PlayOneShot (audioGanesh.ButtonSound);
		}

	}
	void OnMouseUp()
	{
		if (PauseMenu.pause == false) {
			this.gameObject.GetComponent<SpriteRenderer> ().sprite = sprite [0];
			Invoke ("Pause", 0f);		
		}
	}

	void Pause()
	{		
			PauseMenu.pause = true;
	}
}
