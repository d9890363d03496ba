/*
 * Runs the end-of-run sequence. When the static gameOver flag turns true, Update makes a one-time
 * reaction chosen by the plasma count and hit state, then each frame either eases the player to a
 * stop or grows it toward double scale. EndOfGame switches to a child camera and captures the
 * screen into texture1, then raises loadCompleted. Start resets the statics because static fields
 * outlive a scene reload.
 */
using UnityEngine;
using System.Collections;

public class GameOver : MonoBehaviour {
		
		public static bool gameOver = false;			

		public static string SnapShot_Path;
		private GameObject Player;
		public static Texture2D texture1;
		
		private AudioGanesh audioGanesha;
		
		private bool GraduallyScale;
		
		bool flag;

		public Camera mainCamera;
		private Camera ScreeShotCamera;
		
		public static bool loadCompleted;
		private bool slowDownPlayer;
		private  bool slowDown_flag;

		public  GameObject GaneshOnly;


		public static Transform destroyingObject;
		
		public GameObject HUD;
		public GameObject pauseButton;

		/// <summary>
		/// Only the player, obstacle and solid obstacle numbers are used, to switch off player
		/// collisions in the slow-down branch.
		/// </summary>
		private int ObstacleLayerNo = 9;
		private int SolidAssetLayerNo = 10;
		private int SolidObstacleNo = 11;
		private int PlayerLayerNo = 12;

		// Use this for initialization
		void Start () {
				ScreeShotCamera = mainCamera.transform.GetChild (0).GetComponent<Camera> ();
				loadCompleted = false;
				Player = GameObject.FindGameObjectWithTag ("Player");
				audioGanesha = Player.GetComponent <AudioGanesh> ();
				gameOver = false;
								
	}
	
	// Update is called once per frame
	void Update () {

		if(gameOver){
			// flag limits this block to the first game-over frame.
			if(!flag){
				HUD.SetActive(false);  
				pauseButton.SetActive(false); 
					
				// Positive plasma, or zero plasma with a hit, freezes the player and plays the
				// death animation, and DisablePlayer hides the player two seconds later.
				if (PlasmaCountText.plasmaCount > 0 ){
						print ("Health");
						Player.GetComponent<Animator>().enabled = false;
						Invoke ("DisablePlayer",2f);
						GaneshOnly.GetComponent<Animator>().SetTrigger ("Dead");
						Player.GetComponent<Rigidbody>().velocity = Vector3.zero;
						Player.GetComponent<LaneAndRunMotion>().playerSpeed = 0;
						Player.rigidbody.angularVelocity = Vector3.zero;
						Player.transform.localScale = new Vector3(1,1,1);
						Player.GetComponent<Rigidbody>().isKinematic = true;						
						audioGanesha.audio.PlayOneShot (audioGanesha.fallingFromMouse);

				}else if(PlasmaCountText.plasmaCount <= 0 && !PlasmaCountText.hitDetected){
						// IgnoreLayerCollision is a global physics setting, so it covers every
						// object on these layers, not only this player.
						Physics.IgnoreLayerCollision(PlayerLayerNo,ObstacleLayerNo,true);
						Physics.IgnoreLayerCollision(PlayerLayerNo,SolidObstacleNo,true);
						Player.rigidbody.velocity = new Vector3(Player.rigidbody.velocity.x,0,Player.rigidbody.velocity.z);
						slowDownPlayer = true;
						PlasmaCountText.hitDetected = false;
				}else if(PlasmaCountText.plasmaCount <= 0 && PlasmaCountText.hitDetected){
					Player.GetComponent<Animator>().enabled = false;
					Invoke ("DisablePlayer",2f);
					GaneshOnly.GetComponent<Animator>().SetTrigger ("Dead");
					Player.GetComponent<Rigidbody>().velocity = Vector3.zero;
					Player.GetComponent<LaneAndRunMotion>().playerSpeed = 0;
					Player.rigidbody.angularVelocity = Vector3.zero;
					Player.transform.localScale = new Vector3(1,1,1);
					Player.GetComponent<Rigidbody>().isKinematic = true;
					PlasmaCountText.hitDetected = false;
					audioGanesha.audio.PlayOneShot (audioGanesha.fallingFromMouse);
				}

			GraduallyScale = true;
			flag = true;
			}
		}			

		if(slowDownPlayer){
				// Removes 1% of the remaining velocity each frame; once below magnitude 2 the
				// player snaps to zero and idles, and slowDown_flag stops the scaling below.
				Player.rigidbody.velocity = Vector3.Lerp(Player.rigidbody.velocity,Vector3.zero,0.01f);
				Player.rigidbody.velocity = new Vector3 (Player.rigidbody.velocity.x, 0, Player.rigidbody.velocity.z);
				if(Player.rigidbody.velocity.magnitude <2 && !slowDown_flag){
					Player.GetComponent<Animator>().SetBool ("Idel",true);
					Player.rigidbody.velocity = Vector3.zero;
					slowDown_flag = true;
				}
				Player.transform.localScale = new Vector3(1,1,1);
		}

		// Lerping by deltaTime*3 approaches scale 2 quickly: at 60 fps each frame covers about 5%
		// of the remaining gap.
		if (GraduallyScale && !slowDown_flag) {
				Player.transform.localScale = 
						Vector3.Lerp (Player.transform.localScale, new Vector3 (2, 2, 2), Time.deltaTime * 3);
		}
	}
		
		public void EndOfGame ()
		{
				StartCoroutine (ScreenshotEncode ());
		}
		IEnumerator ScreenshotEncode ()
		{						
				mainCamera.enabled = false;
				ScreeShotCamera.enabled = true;
				// Waiting for end of frame lets ReadPixels read the image that the screenshot
				// camera has just rendered.
				yield return new WaitForEndOfFrame ();
			texture1 = new Texture2D (Screen.width, Screen.height, TextureFormat.RGB24, false);
			texture1.ReadPixels (new Rect (0, 0, Screen.width, Screen.height), 0, 0);
			texture1.Apply ();
			// One more frame passes before loadCompleted tells other scripts that texture1 is
			// ready.
			yield return 0;
			loadCompleted = true;
		}
		
		void DisablePlayer(){
			// Unparenting keeps GaneshOnly in the scene after Player is deactivated below.
			GaneshOnly.transform.parent = null;
			GaneshOnly.transform.position = new Vector3(GaneshOnly.transform.position.x,-0.84f,GaneshOnly.transform.position.z);
			if (destroyingObject != null) {
				Destroy (destroyingObject.gameObject);
			}
			Player.SetActive (false);
		}
}
