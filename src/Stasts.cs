/*
 * Releasing a click or tap on this object loads the Stats scene.
 */
using UnityEngine;

public class Stasts : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}

	void OnMouseUp()
	{
		Application.LoadLevel ("Stats");
	}
}
