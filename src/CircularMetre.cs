/*
 * Counts the plasma lamps collected in a row. Every fifth raises Hit.WeaponIndex by one, up to 2
 * (double, then triple gun), and pops up the power metre. A lamp that reaches the
 * WallOfDestruction ends the streak and drops the weapon back to 0.
 */
using UnityEngine;

public class CircularMetre : MonoBehaviour {

	public static bool IncresePlasmaEnergy, resetPlasmaEnergy;
	public static int consecutivePlasmaHit;

	void Start () {
		IncresePlasmaEnergy = false;
		resetPlasmaEnergy = false;
	}

	void Update () {
		if (IncresePlasmaEnergy) {
			consecutivePlasmaHit++;
			if (consecutivePlasmaHit % 5 == 0 && Hit.WeaponIndex < 2) {
				Hit.WeaponIndex++;
				PlasmaGunScript.InvokePlasmaMetre = true;
			}
			IncresePlasmaEnergy = false;
		}
		if (resetPlasmaEnergy) {
			consecutivePlasmaHit = 0;
			Hit.WeaponIndex = 0;
			resetPlasmaEnergy = false;
		}
	}
}
