/*
 * Adds up distance and score each frame from the player's speed while the run lasts, and shows the
 * weapon multiplier sprite; the values are anti-cheat obscured floats.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class GameScore : MonoBehaviour {

	public static ObscuredFloat score=0;	
	public static ObscuredFloat Distance=0;	
	public static ObscuredFloat distancePerFrame=0;	
	
	private GameObject player;
	private LaneAndRunMotion playerScript;
	public Sprite[] multiplierSprite;
	public static ObscuredFloat Accuracy=0;
	
	void Start () {
		
		player = GameObject.FindGameObjectWithTag("Player");
		playerScript = player.GetComponent<LaneAndRunMotion>();
		score = 0;
		Distance = 0;
		Accuracy = 0;
		distancePerFrame = 0;
	}
	
	// Update is called once per frame
	void Update () {
		if (!GameOver.gameOver) {			
				gameObject.GetComponent<UnityEngine.UI.Text>().text = ((int)score).ToString();			
				Distance = Distance + playerScript.playerSpeed*Time.deltaTime;

				Accuracy = (PlasmaBall.ballsHit)/(Hit.ballSpawnCount)*100;

				distancePerFrame = playerScript.playerSpeed*Time.deltaTime;
				// Score grows by the frame's distance times weapon index plus one: at speed 10, dt
				// 0.02 and index 1 that adds 0.4.
				score = score + distancePerFrame*((int)Hit.WeaponIndex + 1);
								
				}
			// Runs even after game over, and WeaponIndex must stay within multiplierSprite's
			// length.
			transform.parent.GetChild(2).GetComponent<UnityEngine.UI.Image>().sprite = multiplierSprite[(int)Hit.WeaponIndex];
		}

}
