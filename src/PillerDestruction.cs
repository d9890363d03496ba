/*
 * Shatters a pillar when a weapon collides with it. The parent holds the intact pillar at child 0
 * and four pieces at children 1 to 4. The first weapon hit shrinks the pieces to a common scale,
 * frees their Rigidbodies and flings them apart, then disables every collider in the group and
 * plays the break sound through the player's AudioGanesh. A player touching the pillar before it
 * breaks instead removes the whole group two seconds later.
 */
using UnityEngine;

public class PillerDestruction : MonoBehaviour
{
	/// <summary>
	/// Set on the first weapon hit, so later collisions neither re-launch the pieces nor schedule
	/// removal.
	/// </summary>
	private bool flag;
	private ContactPoint[] contactPoint;
	private AudioGanesh audioGanesha;
	void Start(){
		// An object tagged Player carrying AudioGanesh must exist when the scene starts, because
		// the break sound is played through it.
		audioGanesha = GameObject.FindGameObjectWithTag ("Player").GetComponent<AudioGanesh> ();
	}

	void OnCollisionEnter (Collision collision)
	{
		if (!flag && collision.gameObject.tag == "Weapon") {
			flag = true;
			contactPoint = collision.contacts;

			gameObject.transform.parent.GetChild(1).transform.localScale =new Vector3(0.3036768f,0.3036768f,0.3036768f);
			gameObject.transform.parent.GetChild(2).transform.localScale =new Vector3(0.3036768f,0.3036768f,0.3036768f);
			gameObject.transform.parent.GetChild(3).transform.localScale =new Vector3(0.3036768f,0.3036768f,0.3036768f);
			gameObject.transform.parent.GetChild(4).transform.localScale =new Vector3(0.3036768f,0.3036768f,0.3036768f);

			// The sign of the first contact's world x picks the spread. For a hit at x = -1,
			// pieces 1 and 2 fly towards +x and pieces 3 and 4 towards -x; at x = 0 or above the
			// directions swap. Speeds are random in 10..15 sideways and 2..5 upward, with a fixed
			// 2 along z.
			if (contactPoint[0].point.x < 0) {
				// Clearing the constraints lets the previously held piece move and rotate under
				// physics.
				gameObject.transform.parent.GetChild (1).GetComponent<Rigidbody> ().constraints = RigidbodyConstraints.None;
				gameObject.transform.parent.GetChild (1).GetComponent<Rigidbody> ().velocity = new Vector3 (Random.Range (10f,15f),Random.Range (2f,5f),2);
				gameObject.transform.parent.GetChild (1).GetComponent<Rigidbody> ().angularVelocity = new Vector3 (Random.Range (10f,15f),Random.Range (2f,5f),2);
				
				gameObject.transform.parent.GetChild (2).GetComponent<Rigidbody> ().constraints = RigidbodyConstraints.None;
				gameObject.transform.parent.GetChild (2).GetComponent<Rigidbody> ().velocity = new Vector3 (Random.Range (10f,15f),Random.Range (2f,5f),2);
				gameObject.transform.parent.GetChild (2).GetComponent<Rigidbody> ().angularVelocity = new Vector3 (Random.Range (10f,15f),Random.Range (2f,5f),2);
				
				gameObject.transform.parent.GetChild (3).GetComponent<Rigidbody> ().constraints = RigidbodyConstraints.None;
				gameObject.transform.parent.GetChild (3).GetComponent<Rigidbody> ().velocity = new Vector3 (-Random.Range (10f,15f),Random.Range (2f,5f),2);
				gameObject.transform.parent.GetChild (3).GetComponent<Rigidbody> ().angularVelocity = new Vector3 (Random.Range (10f,15f),Random.Range (2f,5f),2);
				
				gameObject.transform.parent.GetChild (4).GetComponent<Rigidbody> ().constraints = RigidbodyConstraints.None;
				gameObject.transform.parent.GetChild (4).GetComponent<Rigidbody> ().velocity = new Vector3 (-Random.Range (10f,15f),Random.Range (2f,5f),2);
				gameObject.transform.parent.GetChild (4).GetComponent<Rigidbody> ().angularVelocity = new Vector3 (Random.Range (10f,15f),Random.Range (2f,5f),2);
			} else {
				gameObject.transform.parent.GetChild (1).GetComponent<Rigidbody> ().constraints = RigidbodyConstraints.None;
				gameObject.transform.parent.GetChild (1).GetComponent<Rigidbody> ().velocity = new Vector3 (-Random.Range (10f,15f),Random.Range (2f,5f),2);
				gameObject.transform.parent.GetChild (1).GetComponent<Rigidbody> ().angularVelocity = new Vector3 (Random.Range (10f,15f),Random.Range (2f,5f),2);
				
				gameObject.transform.parent.GetChild (2).GetComponent<Rigidbody> ().constraints = RigidbodyConstraints.None;
				gameObject.transform.parent.GetChild (2).GetComponent<Rigidbody> ().velocity = new Vector3 (-Random.Range (10f,15f),Random.Range (2f,5f),2);
				gameObject.transform.parent.GetChild (2).GetComponent<Rigidbody> ().angularVelocity = new Vector3 (Random.Range (10f,15f),Random.Range (2f,5f),2);
				
				gameObject.transform.parent.GetChild (3).GetComponent<Rigidbody> ().constraints = RigidbodyConstraints.None;
				gameObject.transform.parent.GetChild (3).GetComponent<Rigidbody> ().velocity = new Vector3 (Random.Range (10f,15f),Random.Range (2f,5f),2);
				gameObject.transform.parent.GetChild (3).GetComponent<Rigidbody> ().angularVelocity = new Vector3 (Random.Range (10f,15f),Random.Range (2f,5f),2);
				
				gameObject.transform.parent.GetChild (4).GetComponent<Rigidbody> ().constraints = RigidbodyConstraints.None;
				gameObject.transform.parent.GetChild (4).GetComponent<Rigidbody> ().velocity = new Vector3 (Random.Range (10f,15f),Random.Range (2f,5f),2);
				gameObject.transform.parent.GetChild (4).GetComponent<Rigidbody> ().angularVelocity = new Vector3 (Random.Range (10f,15f),Random.Range (2f,5f),2);
			}

			// Colliders are switched off after the velocities are set, so the flung pieces no
			// longer collide with anything in the group or the scene.
			gameObject.transform.parent.GetChild (0).collider.enabled = false;
			gameObject.transform.parent.GetChild (1).collider.enabled = false;
			gameObject.transform.parent.GetChild (2).collider.enabled = false;
			gameObject.transform.parent.GetChild (3).collider.enabled = false;
			gameObject.transform.parent.GetChild (4).collider.enabled = false;
		
			audioGanesha.audio.PlayOneShot(audioGanesha.pillerBreak);
			
		}else if(!flag  && collision.gameObject.tag == "Player"){

			// Only reached while the pillar is intact; the flag is not set here, so each further
			// player contact schedules another removal.
			Invoke("DestroyObject",2.0f);
		}
	}
	/// <summary>
	/// Destroys the parent, which takes the intact pillar and all four pieces with it.
	/// </summary>
	void DestroyObject(){
		Destroy (gameObject.transform.parent.gameObject);
	}
}
