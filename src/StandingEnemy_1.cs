using UnityEngine;

public class StandingEnemy_1 : MonoBehaviour {

		private GameObject player;
		private LaneAndRunMotion playerScript;
		public float t = 0.5f;
		private Transform enemy;
		public Transform enemyWeapon;
		private float weaponThrowSpeed;
		private Vector3 velocityDirection;
		private int multiplier;
		private bool WeaponRelesed;
		private AudioGanesh audioGanesh;

		void Start ()
		{
				// Find references
				player = GameObject.FindGameObjectWithTag ("Player");
				playerScript = player.GetComponent <LaneAndRunMotion> ();
				audioGanesh = player.GetComponent <AudioGanesh> ();
				enemy = transform.parent;
				if (gameObject.tag == "LeftStandEnemy") {
						multiplier = 1;
				} else
						multiplier = -1;

		}

		void OnTriggerEnter (Collider collider)
		{
				
				if (collider.gameObject.tag == "Player" && !WeaponRelesed) {

						// Enable weapon physics
						enemyWeapon.rigidbody.isKinematic = false;
						// Set animation to throw
						enemy.GetComponent <Animator> ().SetTrigger ("Throw");

						// Add velocity 0.6 seconds after the animation is triggered
						// so that the weapon does not accompany the animation frame
						Invoke ("ThrowWeapon", 0.6f);

				}
	
		}

		void ThrowWeapon ()
		{
		// Disable weapon collider when the enemy collider is disabled
		if (!enemy.collider.enabled) {
				enemyWeapon.collider.enabled = false;
		}
		
		// Set weapon velocity to throw it
				enemyWeapon.parent = transform.root;
		float X_axisDistance = playerScript.playerSpeed * t;
		float Z_axisDistance = Mathf.Abs (player.transform.position.z - enemyWeapon.transform.position.z) - X_axisDistance;
		float Z_axisSpeed = Z_axisDistance / t;
		float Y_axisDistance = Mathf.Abs ((player.transform.position.y + 1) - enemyWeapon.transform.position.y);
		float Y_axisSpeed = Y_axisDistance / t;
		float X_axisDistance_ganesh = Mathf.Abs (player.transform.position.x - enemyWeapon.transform.position.x);
		float X_axisSpeed = X_axisDistance_ganesh / t;
		velocityDirection = new Vector3 (multiplier * X_axisSpeed, -Y_axisSpeed, -Z_axisSpeed);
		enemyWeapon.rigidbody.velocity = velocityDirection;
		WeaponRelesed = true;
		Invoke ("PlayAudio", 0);
	
	}
	void PlayAudio ()
	{
		if (enemy.gameObject.collider.enabled) {
			audioGanesh.audio.PlayOneShot (audioGanesh.EnemyThrowWeapon);}

		}


}
