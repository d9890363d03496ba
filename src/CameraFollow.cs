/*
 * Keeps the camera at its starting offset from Target. With Target cleared, as when the player
 * falls, the camera stays where it is.
 */
using UnityEngine;

public class CameraFollow : MonoBehaviour {

	public Transform Target;
	Vector3 offset;

	void Start () {
		offset = transform.position - Target.position;
	}

	void LateUpdate () {
		if (Target != null) {
			transform.position = Target.position + offset;
		}
	}
}
