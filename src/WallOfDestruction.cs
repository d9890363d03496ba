/*
 * Destroys any PlasmaHolder entering it and raises reset flags on CircularMetre and
 * CircularMetreGlow.
 */
using UnityEngine;

public class WallOfDestruction : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	void OnTriggerEnter (Collider collider){
		
		if (collider.gameObject.tag == "PlasmaHolder")
		{
			CircularMetre.resetPlasmaEnergy = true;
			CircularMetreGlow.resetPlasmaEnergy_Glow = true;
			Destroy(collider.gameObject);
		}
		
	}
}
