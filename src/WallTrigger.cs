/*
 * When the player enters one of the named trigger objects, shows the tap sprite and turns on slow
 * motion; any mouse press then hides the sprite and turns slow motion off after slowTime seconds.
 */
using UnityEngine;

public class WallTrigger : MonoBehaviour {

	public GameObject Tap_Sprite;

	/// <summary>
	/// Shared by every instance: the last trigger entered sets the delay, 0 for the pillars and 0.5
	/// for the iron ball.
	/// </summary>
	public  static float  slowTime = 0;


	// Use this for initialization
	void Start () {
	

	}
	
	// Update is called once per frame
	void Update () {
	
		if(Input.GetMouseButtonDown(0))
		{
			if(this.gameObject.name.Equals("LeftTriggerPiller"))
			{
				Tap_Sprite.GetComponent<SpriteRenderer>().enabled = false;
			}
			else if(this.gameObject.name.Equals("RightTriggerPiller"))
			{
				Tap_Sprite.GetComponent<SpriteRenderer>().enabled = false;
			}
			else if(this.gameObject.name.Equals("TriggerIronBall"))
			{
				Tap_Sprite.GetComponent<SpriteRenderer>().enabled = false;

			}
			// Invoke counts scaled time, so during slow motion the 0.5 delay lasts longer in real
			// time.
			Invoke("SlowMotion_Trigger", slowTime);
		}

	}

	void OnTriggerEnter ( Collider collider )
	{

		if(collider.gameObject.tag == "Player")
		{
			if(this.gameObject.name.Equals("LeftTriggerPiller"))
			{
				Tap_Sprite.GetComponent<SpriteRenderer>().enabled = true;
				slowTime = 0f;
			}
			else if(this.gameObject.name.Equals("RightTriggerPiller"))
			{
				Tap_Sprite.GetComponent<SpriteRenderer>().enabled = true;
				slowTime = 0f;
			}
			else if(this.gameObject.name.Equals("TriggerIronBall"))
			{
				Tap_Sprite.GetComponent<SpriteRenderer>().enabled = true;
				slowTime = 0.5f;

			}
			SlowMotion.slowMotion = true;
		}
	}

	void SlowMotion_Trigger()
	{
		SlowMotion.slowMotion = false;
	}
}
