/*
 * Each frame, shows submit_button exactly when LeaderBoard is not active in the hierarchy; both
 * fields must be set in the Inspector.
 */
using UnityEngine;

public class submitenable : MonoBehaviour {

	public GameObject LeaderBoard;
	public GameObject submit_button;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		if(LeaderBoard.activeInHierarchy )
		{
			submit_button.SetActive(false);
		}
		else
		{
			submit_button.SetActive(true);
		}
	}
}
