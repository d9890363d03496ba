/*
 * Swings this object about z between -35 and 35 degrees while InvokeIronBall is set. At start it
 * moves its third child back along z by the distance covered in two swing periods at the player's
 * current speed.
 */
using UnityEngine;

public class IronBallOscillation : MonoBehaviour {

	private GameObject Player;
	private LaneAndRunMotion player_Script;
	public float Theta ;
	private float IncrementFactor = 1.5f;
	private float n = 2;
	private float timeOfOsscilation;

	public bool InvokeIronBall;
	
	private Transform ironBallTrigger;
	private float triggerDistance_WRT_ironBall;

	// Use this for initialization
	void Start () {
			Player = GameObject.FindGameObjectWithTag ("Player");
			player_Script = Player.GetComponent <LaneAndRunMotion> ();
			ironBallTrigger = transform.GetChild (2);
			// One period is 360/1.5 = 240 fixed steps; at 0.02 s per step that is 4.8 s, so at
			// speed 10 the trigger moves back 96 units.
			timeOfOsscilation = Time.fixedDeltaTime*(360/IncrementFactor);
			triggerDistance_WRT_ironBall = player_Script.playerSpeed*timeOfOsscilation*n;
			ironBallTrigger.transform.position = 
				new Vector3 (ironBallTrigger.transform.position.x, ironBallTrigger.transform.position.y,
				             ironBallTrigger.transform.position.z - triggerDistance_WRT_ironBall);
			Theta = Theta * (Mathf.PI / 180);

	}
	
	// Update is called once per frame
	void Update () {
	}
	void FixedUpdate(){
		if (InvokeIronBall) {						
				transform.localEulerAngles = new Vector3 (0, 0, (Mathf.Sin (Theta)) * 35);
				// Theta is kept in radians; it is turned into degrees, advanced by 1.5 and turned
				// back.
				Theta = Theta * (180 / Mathf.PI);				
				Theta = Theta + IncrementFactor;
				Theta = Theta * (Mathf.PI / 180);
		}
	}
}
