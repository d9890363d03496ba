using UnityEngine;

public class TapToRetry : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	void OnMouseUp()
	{
        Application.LoadLevel("GameScene");
    }
}
