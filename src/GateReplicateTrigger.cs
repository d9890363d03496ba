/*
 * Each gate picks a random gateDistance and reports its own distance from the player once. Ten
 * seconds after the player passes, it destroys its whole root unless the run has ended.
 */
using UnityEngine;

public class GateReplicateTrigger : MonoBehaviour {

	private GameObject GateDataBase;
	public static Vector3 startPosition_Gate;	
	private Transform mainGate;
	private GameObject player;
	bool flag;
	bool trigger_flag;
	
	public static float gateDistance;
	/// <summary>
	/// Random.Range with int arguments excludes the upper bound, so any of the four values can be
	/// picked; gateDistance is static, so the latest pick by any gate wins.
	/// </summary>
	float [] gateDistanceData = {900,1200,1500,1800};

	// Use this for initialization
	void Start () {
		mainGate = transform.parent;
		player = GameObject.FindGameObjectWithTag ("Player");
		GateDataBase = GameObject.Find ("DoorDataBase");
		gateDistance = gateDistanceData[Random.Range(0,gateDistanceData.Length)];
	}
	
	// Update is called once per frame
	void Update () {
		if(!flag){
		LevelDistanceDetector.MaxDistanceOfLevelTrigger = Mathf.Abs (transform.position.z - player.transform.position.z);
		flag = true;
		}
	}

	void OnTriggerEnter (Collider collider)
	{
				
		if(!trigger_flag){
		if (collider.gameObject.tag == "Player") {
			trigger_flag = true;
			Invoke ("DeleteGate",10);
			gateDistance = gateDistanceData[Random.Range(0,gateDistanceData.Length)];
				}
		}
	}
	
	void DeleteGate(){
		if (!GameOver.gameOver) {
						Destroy (mainGate.gameObject.transform.root.gameObject);
				}
		}
}
