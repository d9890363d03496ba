/*
 * Stops the sibling saw the first time anything enters this trigger: disables its motion and
 * collider, hides the sprite and plays a sound.
 */
using UnityEngine;

public class SawSwitch : MonoBehaviour {
	
	Transform Saw;
	AudioGanesh audioGanesh;
	bool flag;
	// Use this for initialization
	void Start () {
	Saw=transform.parent.GetChild(0);
		audioGanesh=GameObject.FindGameObjectWithTag("Player").GetComponent<AudioGanesh>();
	}
	
	void OnTriggerEnter(Collider collider){
		// The flag makes later entries do nothing.
		if(flag==false){
		Saw.transform.GetChild(0).GetComponent<SawUpDownMotion>().InvokeSaw=false;
		Saw.collider.enabled=false;
		transform.GetChild(0).GetComponent<SpriteRenderer>().enabled=false;
		
		//playing audio for saw going off!
		audioGanesh.audio.PlayOneShot(audioGanesh.SawStop);
		
		flag=true;
		}
	}
}
