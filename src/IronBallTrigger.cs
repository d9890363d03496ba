/*
 * On the player's first entry, starts the parent's IronBallOscillation and enables its
 * AudioSource; flag keeps any later entry from doing anything.
 */
using UnityEngine;

public class IronBallTrigger : MonoBehaviour {

	private GameObject player;
	private LaneAndRunMotion playerRun_Script;
	private Vector3 triggerPosition;
	private Vector3 ironBallPosition;
	private float timeToReachCentre = 1.2f;
	private Transform ironBallRoot;
	private bool flag = false;
	// Use this for initialization
	void Start () {
		
		player = GameObject.FindGameObjectWithTag("Player");
		playerRun_Script = player.GetComponent<LaneAndRunMotion>();
		ironBallPosition = this.gameObject.transform.parent.position;

	}
	
	void OnTriggerEnter (Collider collider) {
		
		if (collider.gameObject.tag == "Player" && !flag )
		{
			ironBallRoot = this.transform.parent;
			// ironBallRoot is this trigger's parent, which must carry both the IronBallOscillation
			// and the AudioSource.
			ironBallRoot.GetComponent<IronBallOscillation>().InvokeIronBall = true;
			flag = true;
			ironBallRoot.GetComponent<AudioSource>().enabled = true; 
		}
		
	}
}
