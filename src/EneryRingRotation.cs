using UnityEngine;

public class EneryRingRotation : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		transform.localEulerAngles=new Vector3(transform.localEulerAngles.x,transform.localEulerAngles.y,transform.localEulerAngles.z+5);
	}
}
