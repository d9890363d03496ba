/*
 * Opens a gate on collision: it plays the gate's open animation, hides its markers, disables the
 * blocking collider and plays the sound 0.2 s later.
 */
using UnityEngine;

public class GateOpenTrigger : MonoBehaviour {

	private Transform Gate;
	private Transform GateCollider;
	private Transform TransitionRoot;
	private Transform LeftIndicator;
	private Transform RightIndicator;

	private AudioGanesh audioGanesh;

	void Start ()
	{
		Gate = transform.parent;
		GateCollider = Gate.GetChild(1);
		TransitionRoot = transform.root;	
		// These lookups depend on fixed child indices 7 and 8 under the root, so reordering that
		// hierarchy changes which objects get hidden.
		LeftIndicator = TransitionRoot.GetChild(7);
		RightIndicator = TransitionRoot.GetChild(8);
		audioGanesh = GameObject.FindGameObjectWithTag("Player").GetComponent <AudioGanesh> ();
		
	}

	void OnCollisionEnter (Collision collision)
	{
		Gate.GetComponent<Animator>().SetTrigger("GateOpen");
		transform.GetChild(0).GetComponent<SpriteRenderer>().enabled = false;
		GateCollider.collider.enabled = false;
		LeftIndicator.GetComponent<SpriteRenderer>().enabled = false;
		RightIndicator.GetComponent<SpriteRenderer>().enabled = false;		
		Invoke ("PlayAudio", 0.2f);

	}

	void PlayAudio ()
	{
		audioGanesh.audio.PlayOneShot (audioGanesh.GateOpen);
	}
	
}
