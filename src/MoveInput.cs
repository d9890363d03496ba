/*
 * Left and right touch buttons. A press shows the pressed sprite, sets SwapControl's move flag for
 * that side and sets Hit.CantHit. A release only restores the idle sprite and leaves the flags
 * set.
 */
using UnityEngine;

public class MoveInput : MonoBehaviour {

	public Sprite[] sprite;	

	public static int blockArrowLeft_Move, blockArrowRight_Move;


	void Start()
	{
		// PlayerPrefs.GetInt returns 0 for keys that were never saved.
		blockArrowLeft_Move = PlayerPrefs.GetInt ("blockArrowLeft_Move");
		blockArrowRight_Move = PlayerPrefs.GetInt ("blockArrowRight_Move");
	}	
	
	void OnMouseDown()
	{
		this.gameObject.GetComponent<SpriteRenderer> ().sprite = sprite [1];
		if (this.gameObject.tag == "LeftMove") {			
			SwapControl.moveLeft = true;
			Hit.CantHit = true;
		} else if (this.gameObject.tag == "RightMove") {			
			SwapControl.moveRight = true;
			Hit.CantHit = true;
		}				
	}


	void OnMouseUp()
	{
		this.gameObject.GetComponent<SpriteRenderer> ().sprite = sprite [0];
	}
}
