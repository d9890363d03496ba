/*
 * Shows the static plasma count in a UI Text every frame and ends the game once the count reaches
 * zero or below.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class PlasmaCountText : MonoBehaviour {
	
	
	GameObject gameOver;
	
	AudioGanesh audioGanesh;
	
	//concered integer!
	public static ObscuredInt plasmaCount=40;
	public static bool hitDetected=false;
	
	
	// Use this for initialization
	void Start () {
	audioGanesh=GameObject.FindGameObjectWithTag("Player").GetComponent<AudioGanesh>();
	gameOver=GameObject.Find("GameOver");
	plasmaCount=40;
	hitDetected=false;
	}
	
	// Update is called once per frame
	void Update () {
	
	
	gameObject.GetComponent<UnityEngine.UI.Text>().text=plasmaCount.ToString();
	
		// gameOver is set before EndOfGame, so this branch fires only once; afterwards the count
		// is pinned to 0.
		if(plasmaCount<=0 && GameOver.gameOver==false){
			GameOver.gameOver=true;
			gameOver.GetComponent<GameOver>().EndOfGame();
			
		}else if(GameOver.gameOver==true){
			plasmaCount=0;
			
		}
	}
}
