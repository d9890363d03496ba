/*
 * Each throw sets timeToReset; once Time.time passes it, the gun turns back straight.
 */
using UnityEngine;

public class GunController : MonoBehaviour {

	public static float timeToReset;

	void Update () {
		if (Time.time > timeToReset) {
			transform.localEulerAngles = Vector3.zero;
		}
	}
}
