/*
 * A hit sets vibrator. The camera then shakes for a short moment, after CameraFollow has placed
 * it, and the flag is cleared.
 */
using UnityEngine;

public class CameraVibration : MonoBehaviour {

	public static bool vibrator;
	float shakeEnd;

	void Start () {
		vibrator = false;
	}

	void LateUpdate () {
		if (vibrator) {
			if (shakeEnd == 0) {
				shakeEnd = Time.time + 0.3f;
			}
			transform.position += new Vector3(Random.Range(-0.15f, 0.15f), Random.Range(-0.15f, 0.15f), 0);
			if (Time.time >= shakeEnd) {
				vibrator = false;
				shakeEnd = 0;
			}
		}
	}
}
