/*
 * Handles what the player's trigger touches. An obstacle costs health and 20 plasma and starts a
 * two-second blink on the parent's Hit component. A FallTrigger ends the run, detaches the camera
 * and starts the game-over screenshot.
 */
using UnityEngine;

public class GaneshTrigger : MonoBehaviour {
	public Camera mainCamera;
	private GameObject gameOver;

	private int ObstacleLayerNo = 9;
	private int SolidAssetLayerNo = 10;
	private int SolidObstacleNo = 11;
	private int PlayerLayerNo = 12;

	void Start () {
				
			gameOver = GameObject.Find ("GameOver");
	}
	
	
	void OnTriggerEnter(Collider collider) {		
		
		//COLLIDE WITH ENEMY ATTACK
		if (collider.gameObject.layer == ObstacleLayerNo || collider.gameObject.layer == SolidObstacleNo) {					
			if(collider.gameObject.tag != "PlasmaHolder"){
			CameraVibration.vibrator = true;
			transform.parent.GetComponent<Hit>().blinkFlag = true;
			transform.parent.GetComponent<Hit>().StopBlinkFlag = false;						
			Health.hurt = true;
			Invoke("StopBlink",2);
			// Disabling the obstacle's collider keeps the same obstacle from hurting the player
			// again.
			collider.gameObject.collider.enabled = false;
			PlasmaCountText.plasmaCount = PlasmaCountText.plasmaCount - 20;
			}
		}
        // The gameOver guard lets the fall handling happen at most once.
        if (!GameOver.gameOver)
        {
            if (collider.gameObject.tag == "FallTrigger")
            {
                GameOver.gameOver = true;
                LaneAndRunMotion.fallDown = true;
                mainCamera.GetComponent<CameraFollow>().Target = null;
                gameOver.GetComponent<GameOver>().EndOfGame();
                rigidbody.velocity = Vector3.zero;
            }
        }
		}

	void StopBlink(){
		transform.parent.GetComponent<Hit>().blinkFlag = false;
		transform.parent.GetComponent<Hit>().StopBlinkFlag = true;
		}
}
