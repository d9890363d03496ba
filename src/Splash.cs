/*
 * Shows for two seconds after starting, then loads the MainMenu scene.
 */
using UnityEngine;

public class Splash : MonoBehaviour {

	// Use this for initialization
	void Start () {
        Invoke("LoadMenu", 2);
	}
	
	void LoadMenu() {
        Application.LoadLevel("MainMenu");
	}
}
