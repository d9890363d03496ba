/*
 * Once GameOver reports the game over and loading complete, waits 2 seconds, shows
 * GameOver.texture1 on this object, switches from the main camera's first child camera to the main
 * camera, shows the frame sprite and eases toward a fixed scale and tilt.
 */
using UnityEngine;

public class ScreenShot : MonoBehaviour {

	private bool flag = false;
	private bool scaleDownScreenShot = false;
	private Vector3 targetScale;
	private Vector3 targetRotation;

	public Camera mainCamera;
	private Camera ScreeShotCamera;
	private Transform Frame;

	// Use this for initialization
	void Start () {

		targetScale = new Vector3 (2.62f, 2.47f, 2f);
		targetRotation = new Vector3(0, 0, 9.98f);
		ScreeShotCamera = mainCamera.transform.GetChild(0).GetComponent<Camera>();
		Frame = transform.parent;

	}
	
	// Update is called once per frame
	void Update () {

		// flag keeps LoadImage from being scheduled more than once.
		if (GameOver.gameOver & !flag & GameOver.loadCompleted) 
		{
			Invoke("LoadImage", 2f);
			flag = true;
		}

		if (scaleDownScreenShot)
		{
			// Moves 10% of the remaining way each frame, so the easing speed follows the frame
			// rate.
			transform.localScale = Vector3.Lerp(transform.localScale, targetScale, 0.1f);
			transform.localEulerAngles = Vector3.Lerp(transform.eulerAngles, targetRotation, 0.1f);
		}
	}

	void LoadImage()
	{
		this.gameObject.renderer.enabled = true;
		this.gameObject.renderer.material.mainTexture = GameOver.texture1;
		scaleDownScreenShot = true;
		mainCamera.enabled = true;
		ScreeShotCamera.enabled = false;
		Frame.GetComponent<SpriteRenderer>().enabled = true;
	}

}
