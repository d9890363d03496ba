using UnityEngine;

public class OscillationMotion : MonoBehaviour
{
	private float Theta;
	private float Alpha;
	public float Height=2;
	private Vector3 InitialPosition;
	// Use this for initialization
	void Start ()
	{
		InitialPosition = transform.position;
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		transform.position = new Vector3 (InitialPosition.x+(Mathf.Sin(Alpha)),InitialPosition.y+(Mathf.Sin(Theta))*Height, transform.position.z);
		Theta+=0.05f;
	}
}
