/*
 * Each frame casts a ray along world +z against the triggerLevel layers and publishes the hit
 * distance in a static that LevelBar reads; Start resets the shared maximum to 0.
 */
using UnityEngine;

public class LevelDistanceDetector : MonoBehaviour
{
	public LayerMask triggerLevel;
	RaycastHit hit;
	public static float DistanceOfLevelTrigger;
	public static float MaxDistanceOfLevelTrigger = 0;
	private Transform prevHitObject, currentHitObject;

	// Use this for initialization
	void Start ()
	{
		MaxDistanceOfLevelTrigger=0;
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(Physics.Raycast(transform.position, Vector3.forward, out hit, Mathf.Infinity, triggerLevel)){
			DistanceOfLevelTrigger = hit.distance;
		}
	}
}
