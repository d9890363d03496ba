/*
 * Keeps health as six half-heart units across three heart sprites. Other scripts raise the static
 * hurt and heal flags, and Update consumes them every frame until the run ends, ending the game
 * once units reach zero.
 */
using UnityEngine;

public class Health : MonoBehaviour {

		public static bool hurt = false;
		private int heartsCount;
		private int maxHeart = 6;
		private int heartIndex;
		public static bool heal;

		public GameObject[] Hearts;
		public Sprite FullHeart;
		public Sprite HalfHeart;
		public Sprite EmptyHeart;
		private GameObject gameOver;

		private AudioGanesh audioGanesh;
	
	// Use this for initialization
	void Start () {
				audioGanesh = GameObject.FindGameObjectWithTag("Player").GetComponent <AudioGanesh> ();
				gameOver = GameObject.Find ("GameOver");
				hurt = false;
				heal = false;
				heartsCount = maxHeart;
	}
	
	// Update is called once per frame
	void Update () {
		if (!GameOver.gameOver) {
			checkHurt ();
			checkHeal ();
		} 
	}

		void checkHurt ()
		{
				// Each hurt removes two units, one whole heart.
				if (hurt && heartsCount > 0 && heartsCount <= maxHeart) {
						heartsCount = heartsCount - 2;
						AnimHearts_HURT ();
						hurt = false;
						audioGanesh.audio.PlayOneShot (audioGanesh.ganeshHurt);
				} else if (heartsCount <= 0) {
						GameOver.gameOver = true;
						gameOver.GetComponent<GameOver> ().EndOfGame ();

				}
		}

		void checkHeal ()
		{
				if (heal && heartsCount > 0 && heartsCount < maxHeart) {
						// Adds up to two hearts, capped at six: 2 becomes 6 and 4 becomes 6. heal
						// is cleared even when ignored at zero or full health.
						for (int i=0; i<2; i++) {
								if (heartsCount < maxHeart) {
										heartsCount = heartsCount + 2;
										AnimHeart_Heal ();
								}
						}
				}
				heal = false;
		}
		void AnimHearts_HURT(){

		if(heartsCount%2 == 1){

			heartIndex = (maxHeart - heartsCount)/2;
			heartIndex = heartIndex + 1;
			Hearts[heartIndex-1].GetComponent<SpriteRenderer>().sprite = HalfHeart;

		}
		else
		{
			// Example: a hurt from 4 to 2 gives (6-2)/2 = 2, so Hearts[1] turns empty.
			heartIndex = (maxHeart - heartsCount)/2;			
			Hearts[heartIndex-1].GetComponent<SpriteRenderer>().sprite = EmptyHeart;
		}

		Hearts [heartIndex - 1].transform.GetChild (0).GetComponent<Animator> ().SetTrigger ("CoverBlink");
	}

	void AnimHeart_Heal(){

		if(heartsCount%2 == 1){

			heartIndex = (maxHeart - heartsCount)/2;
			heartIndex = heartIndex + 1;
			Hearts[heartIndex-1].GetComponent<SpriteRenderer>().sprite = HalfHeart;
			Hearts [heartIndex - 1].transform.GetChild (0).GetComponent<Animator> ().SetTrigger ("CoverBlink");
		}		
		else if( heartsCount%2 == 0){
			// Example: healing from 2 to 4 gives (6-4)/2 = 1, so Hearts[1] is refilled.
			heartIndex = (maxHeart - heartsCount)/2;			
			Hearts[heartIndex].GetComponent<SpriteRenderer>().sprite = FullHeart;
			Hearts [heartIndex].transform.GetChild (0).GetComponent<Animator> ().SetTrigger ("CoverBlink");
	  }

	}


}
