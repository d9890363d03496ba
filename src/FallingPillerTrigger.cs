/*
 * Drops the parent pillar into place once the player first enters this trigger: it shows the
 * pillar's first child renderer, plays the falling sound, and from then on Update eases the
 * parent's height toward End_Y.
 */
using UnityEngine;

public class FallingPillerTrigger : MonoBehaviour {

	private Transform Piller;
	private Transform pillerRenderer;

	bool flag;
	private bool fallTrigger;
	private AudioGanesh audioGanesh;
	private float End_Y = 2.664091f;

	void Start ()
	{
		Piller = transform.parent;
		pillerRenderer = transform.parent.GetChild(0);
		audioGanesh = GameObject.FindGameObjectWithTag("Player").GetComponent <AudioGanesh> ();
	}

	void Update ()
	{
		if (fallTrigger) {
			// Each frame covers 40% of the remaining gap, so the speed depends on frame rate;
			// fallTrigger is never cleared, so this keeps pinning the pillar at End_Y.
			Piller.transform.position = Vector3.Lerp (Piller.transform.position, new Vector3 (
				Piller.transform.position.x, End_Y, Piller.transform.position.z), 0.4f);
		}
	}

	void OnTriggerEnter (Collider collider)
	{
		if (collider.gameObject.tag == "Player" && !flag) {
			flag = true;
			fallTrigger = true;
			pillerRenderer.renderer.enabled = true;
			audioGanesh.audio.PlayOneShot (audioGanesh.fallingPiller);
		}
	}

}
