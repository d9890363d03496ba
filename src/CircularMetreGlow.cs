/*
 * Plays the metre's glow each time a lamp is collected or the streak is reset.
 */
using UnityEngine;

public class CircularMetreGlow : MonoBehaviour {

	public static bool IncresePlasmaEnergy_Glow, resetPlasmaEnergy_Glow;

	void Update () {
		if (IncresePlasmaEnergy_Glow || resetPlasmaEnergy_Glow) {
			GetComponent<Animator>().SetTrigger("Glow");
			IncresePlasmaEnergy_Glow = false;
			resetPlasmaEnergy_Glow = false;
		}
	}
}
