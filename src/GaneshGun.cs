/*
 * Turns the gun toward a throw: AnimGun sets its angle about y.
 */
using UnityEngine;

public class GaneshGun : MonoBehaviour {

	public void AnimGun (float angle) {
		transform.localEulerAngles = new Vector3(0, angle, 0);
	}
}
