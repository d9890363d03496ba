/*
 * Moves the parent saw up and down once the player enters this trigger: Start places the trigger
 * at the saw's Z minus a travel distance, and FixedUpdate then sets the saw's local Y to startY +
 * 3·sin(Theta), with Theta advancing IncrementFactor degrees per fixed step.
 */
using UnityEngine;

public class SawUpDownMotion : MonoBehaviour {
	
	private GameObject Player;
	private LaneAndRunMotion player_Script;
	private float startY;
	private Transform Saw;
	
	private float Theta = 230; //Degree
	private float timeOfOsscilation ;
	private float IncrementFactor = 2f; //Degree Frequency --> Lower the faster
	private float n = 2;
	public bool InvokeSaw;
	private bool flag = false;
	
	
	void Start () {
		
		Player = GameObject.FindGameObjectWithTag("Player");
		player_Script = Player.GetComponent<LaneAndRunMotion>();
		Saw = transform.parent;
		startY = Saw.transform.localPosition.y;
		
		Theta *= Mathf.Deg2Rad;
		
		// One cycle is 360/IncrementFactor = 180 fixed steps, 3.6 s at a 0.02 step; with n 2 and
		// speed 20, travel = 3.6·2·20 = 144 units.
		timeOfOsscilation = Time.fixedDeltaTime * (360f/IncrementFactor);
		float travel = timeOfOsscilation*n*player_Script.playerSpeed;
		transform.position = new Vector3 (transform.position.x, transform.position.y, Saw.transform.position.z - travel);
		
	}


	
	void FixedUpdate () {
		
		if (InvokeSaw)
		{

			Saw.transform.localPosition = new Vector3 (Saw.transform.localPosition.x, (startY) + (3) * Mathf.Sin(Theta), Saw.transform.localPosition.z);
			
			Theta *= Mathf.Rad2Deg;
			Theta += IncrementFactor;
			Theta *= Mathf.Deg2Rad;
		}
		
	}
	
	void OnTriggerEnter (Collider collider)
	{
		if (collider.gameObject.tag == "Player" && !flag)
		{   
			
			InvokeSaw = true;
			flag = true;
		}
	}
	
}
