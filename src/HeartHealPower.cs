/*
 * One-time pickup: the player's touch raises Health.heal, plays the heal sound and destroys the
 * object, and flag blocks a second trigger before the deferred Destroy.
 */
using UnityEngine;

public class HeartHealPower : MonoBehaviour {

	bool flag;
	private AudioGanesh audioGanesha;

	void Start ()
	{

		audioGanesha = GameObject.FindGameObjectWithTag ("Player").GetComponent <AudioGanesh>();
	}
	
	void OnTriggerEnter (Collider collider)
	{
		if (collider.gameObject.tag == "Player" && !flag) {
			Health.heal = true;	
			flag = true;		
			audioGanesha.audio.PlayOneShot (audioGanesha.healthHeal);
			Destroy (gameObject);
			}
	}
}
