/*
 * Eases Time.timeScale toward slowTime (0.1) while the static slowMotion flag is on and toward 1
 * otherwise, closing 5% of the gap per frame and leaving it untouched while paused; the
 * slow-motion sound plays once per slow period.
 */
using UnityEngine;

public class SlowMotion : MonoBehaviour {


	public static bool slowMotion;
	private AudioGanesh audioGanesha;
	private bool flag2 = false;

	private float timeScale = 1f;
	private float normalTime = 1f;

	//UI
	public GameObject TapToHitSprite;
	public GameObject TapAndHoldLeft;
	public GameObject TapAndHoldRight;
	public GameObject ReleaseTap;

	public  static float  slowTime = 0.1f;

	// Use this for initialization
	void Start () {
	
		audioGanesha = GameObject.FindGameObjectWithTag("Player").GetComponent<AudioGanesh>();

		slowMotion = false;
		slowTime = 0.1f;

	}
	
	// Update is called once per frame
	void Update () {

		if (slowMotion  && !PauseMenu.pause) 
		{
			timeScale = Mathf.Lerp (timeScale, slowTime, 0.05f);
			Time.timeScale = timeScale;
		} 
		else if (!PauseMenu.pause)
		{
			timeScale = Mathf.Lerp(timeScale, normalTime, 0.05f);
			Time.timeScale = timeScale;
			flag2 = false;
		} 

		if (slowMotion & !flag2)
		{
			audioGanesha.audio.PlayOneShot(audioGanesha.slowMotion);
			flag2 = true;
		}
	}

	void FixedUpdate ()
	{
		// Keeps each physics step at 0.02 s of real time, e.g. 0.002 at a timeScale of 0.1.
		Time.fixedDeltaTime = Time.timeScale * .02f;
	}
}
