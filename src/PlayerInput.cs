/*
 * Empty component whose Start and Update do nothing.
 */
using UnityEngine;

public class PlayerInput : MonoBehaviour {
	
	
	void Start()
	{
		
	}
	
	
	void Update()
	{
	
	}
	
}
