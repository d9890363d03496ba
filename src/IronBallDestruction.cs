/*
 * On the first weapon entering this trigger, the ball is detached from its parent, given a
 * Rigidbody and thrown forward, up and sideways. The glow is hidden, the root's audio is turned
 * off, and the ball is destroyed two seconds later. Start must have cached the hierarchy first.
 */
using UnityEngine;

public class IronBallDestruction : MonoBehaviour
{
	private bool flag;
	private Transform ironBall;
	private Transform ironBallParent;
	private Transform ironBallRoot;

	private GameObject GlowSprite;
	// Use this for initialization
	void Start ()
	{
		ironBallParent = gameObject.transform.parent.transform.parent;
		ironBall = gameObject.transform.parent.gameObject.transform.GetChild (0).transform;
		ironBallRoot = gameObject.transform.parent.transform.parent;
		GlowSprite = transform.parent.GetChild(2).gameObject;
	}
	
	void OnTriggerEnter (Collider collider){
		if (!flag && collider.gameObject.tag == "Weapon") {
			flag = true;
			ironBall.parent = null;
			Invoke ("DestroyIronBall", 2.0f);
			ironBall.gameObject.AddComponent<Rigidbody>();

			// eulerAngles.z is reported in 0..360, so a tilt of 30 throws the ball towards +x and
			// 315 (that is, -45) throws it towards -x; the integer Range gives 10 to 14.
			if(ironBallParent.transform.eulerAngles.z >= 0 && ironBallParent.transform.eulerAngles.z<=45){

				ironBall.rigidbody.velocity = new Vector3 (Random.Range (10,15),5,30);
				ironBall.rigidbody.angularVelocity = new Vector3(5,2,3);
			}
			else{
				ironBall.rigidbody.velocity = new Vector3 (-Random.Range (10,15),5,30);
				ironBall.rigidbody.angularVelocity = new Vector3(5,2,3);
			}
			GlowSprite.GetComponent<SpriteRenderer>().enabled = false;
			ironBallRoot.GetComponent<AudioSource>().enabled = false;

		}
	}

	void DestroyIronBall(){
		Destroy (ironBall.gameObject);
	}
}
