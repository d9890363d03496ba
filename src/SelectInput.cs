/*
 * Handles the two control-choice buttons: releasing one sets InputType.tapFlag or swapFlag by its
 * tag and shows the Loading sprite, and Update then schedules loading GameScene half a second
 * later.
 */
using UnityEngine;

public class SelectInput : MonoBehaviour {
	
	private GameObject loading;
	// Use this for initialization
	void Start () {
		
		loading = GameObject.Find("Loading");

		InputType.tapFlag = false;
		InputType.swapFlag = false;
		// Restores normal time; Invoke waits in scaled time, so at a timeScale of 0 the scene load
		// would never fire.
		Time.timeScale = 1;
	}
	
	void OnMouseUp()
	{
		if (this.gameObject.tag == "TapControl")
		{
			InputType.tapFlag = true;
		}
		else if (this.gameObject.tag == "ArrowControl")
		{	
			InputType.swapFlag = true;
		}
		
		loading.gameObject.GetComponent<SpriteRenderer>().enabled = true;
		
	}
	
	void Update ()
	{
		// Each button runs this, but only the one whose tag matches the set flag reacts.
		if (this.gameObject.tag == "TapControl" && InputType.tapFlag)
		{
			gameObject.GetComponent<SpriteRenderer>().color = Color.Lerp(gameObject.GetComponent<SpriteRenderer>().color, new Color (gameObject.GetComponent<SpriteRenderer>().color.r, gameObject.GetComponent<SpriteRenderer>().color.g, gameObject.GetComponent<SpriteRenderer>().color.b, 255), 0.0001f);
			Invoke("InvokeScene", 0.5f);
		}
		else if (this.gameObject.tag == "ArrowControl" && InputType.swapFlag)
		{
			gameObject.GetComponent<SpriteRenderer>().color = Color.Lerp(gameObject.GetComponent<SpriteRenderer>().color, new Color (gameObject.GetComponent<SpriteRenderer>().color.r, gameObject.GetComponent<SpriteRenderer>().color.g, gameObject.GetComponent<SpriteRenderer>().color.b, 255), 0.0001f);
			Invoke("InvokeScene", 0.5f);
		}
	}

	void InvokeScene()
	{
		Application.LoadLevel("GameScene");
	}
	
}
