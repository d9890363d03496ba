using UnityEngine;

public class LevelBar : MonoBehaviour
{
	private float totalDistance;
	private float startPos = -2.3f;
	private float endPoint = 13.6f;

	// Use this for initialization
	void Start ()
	{
		totalDistance = endPoint - startPos;
	}
	
	// Update is called once per frame
	void Update ()
	{
		// No gate has set the level's length yet.
		if (LevelDistanceDetector.MaxDistanceOfLevelTrigger == 0)
			return;
		float progress = (LevelDistanceDetector.MaxDistanceOfLevelTrigger - 
			LevelDistanceDetector.DistanceOfLevelTrigger) / LevelDistanceDetector.MaxDistanceOfLevelTrigger;

		transform.localPosition = new Vector3(startPos + progress * totalDistance, transform.localPosition.y, transform.localPosition.z);
	}
}
