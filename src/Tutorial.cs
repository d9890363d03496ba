/*
 * Runs one tutorial step per scene object, chosen by the object's tag, and saves completion flags
 * in PlayerPrefs so a finished step does not reappear. When the Player enters the trigger,
 * tutorial_Func shows the prompt sprite and animation, turns on SlowMotion.slowMotion and raises a
 * block flag in Hit, LaneAndRunMotion or MoveInput. Update then waits for that step's condition,
 * such as a plasma count, a tap or a press. When it is met, Update saves the flag as 1, plays the
 * disappear animation and usually ends slow motion. Steps share static state with those other
 * scripts, so each relies on its trigger having run first.
 */
using UnityEngine;

public class Tutorial : MonoBehaviour {

	/// <summary>
	/// Set true once this object has opened its prompt and never cleared here, so later trigger
	/// entries by the Player do nothing.
	/// </summary>
	bool flag;
	/// <summary>
	/// Each field mirrors the PlayerPrefs key of the same name: 0 means pending and 1 means done.
	/// </summary>
	int tutComplete_CollectPlasma, tutComplete_WeaponUpgrade, tutComplete_TapToHit,tutComplete_TapAndHoldLeft, tutComplete_TapAndHoldRight,
		tutComplete_TapToEscape, tutComplete_Release, tutComplete_TapArrowLeft, tutComplete_TapArrowRight;
	
	/// <summary>
	/// Loads the saved flags. PlayerPrefs.GetInt returns 0 for a missing key, so on a fresh install
	/// every step is pending.
	/// </summary>
	void Start () {
		tutComplete_CollectPlasma = PlayerPrefs.GetInt ("tutComplete_CollectPlasma");
		tutComplete_WeaponUpgrade = PlayerPrefs.GetInt ("tutComplete_WeaponUpgrade");
		tutComplete_TapToHit = PlayerPrefs.GetInt ("tutComplete_TapToHit");
		tutComplete_TapAndHoldLeft = PlayerPrefs.GetInt ("tutComplete_TapAndHoldLeft");
		tutComplete_TapAndHoldRight = PlayerPrefs.GetInt ("tutComplete_TapAndHoldRight");
		tutComplete_TapToEscape = PlayerPrefs.GetInt ("tutComplete_TapToEscape");
		tutComplete_Release = PlayerPrefs.GetInt ("tutComplete_Release");
		tutComplete_TapArrowLeft = PlayerPrefs.GetInt ("tutComplete_TapArrowLeft");
		tutComplete_TapArrowRight = PlayerPrefs.GetInt ("tutComplete_TapArrowRight");
	}

	
	void Update () {
		// Needs the trigger to have set Hit.blockCollectPlasma and the plasma count, converted to
		// int, to exceed 40: 41 completes the step, 40 does not.
		if (this.gameObject.tag == "CollectPlasma" && Hit.blockCollectPlasma == 1 && tutComplete_CollectPlasma == 0 && (int)PlasmaCountText.plasmaCount > 40) {
			tutComplete_CollectPlasma = 1;
			PlayerPrefs.SetInt ("tutComplete_CollectPlasma", tutComplete_CollectPlasma);
			// Plays the disappear animation on the same grandchild whose sprite and appear
			// animation tutorial_Func enabled.
			this.gameObject.transform.GetChild (0).transform.GetChild (0).GetComponent<Animator> ().SetTrigger("Hit_DisAppear");
			SlowMotion.slowMotion = false;
			// The object is destroyed one second later through DeleteObject.
			Invoke ("DeleteObject", 1f);
		} else if (this.gameObject.tag == "WeaponUpgrade" && Hit.blockWeaponUpgrade == 1 && tutComplete_WeaponUpgrade == 0 ) {
			// Needs no input: once the trigger has set Hit.blockWeaponUpgrade, WeaponUpgraded
			// finishes the step half a second later.
			Invoke ("WeaponUpgraded", 0.5f);
		}

		// Release is tested before press, so in a frame that has both, only the release branch
		// runs.
		if (Input.GetMouseButtonUp (0)) {
			// Tap to hit completes on release, while all the steps below complete on press.
			if (this.gameObject.tag == "TapToHit" && Hit.blockHit == 1 && tutComplete_TapToHit == 0) {
				tutComplete_TapToHit = 1;
				PlayerPrefs.SetInt ("tutComplete_TapToHit", tutComplete_TapToHit);
				this.gameObject.transform.GetChild (0).transform.GetChild (0).GetComponent<Animator> ().SetTrigger("Hit_DisAppear");
				SlowMotion.slowMotion = false;
				Invoke ("DeleteObject", 1f);
			} 
		} else if (Input.GetMouseButtonDown (0)) {
			// Hold steps do not end slow motion themselves. Their hint sprite on child 1 is hidden
			// by the checks at the end of Update once slow motion is off.
			if (this.gameObject.tag == "TapAndHoldRight" && LaneAndRunMotion.blockRightMove == 1 && tutComplete_TapAndHoldRight == 0) {
				tutComplete_TapAndHoldRight = 1;
				PlayerPrefs.SetInt ("tutComplete_TapAndHoldRight", tutComplete_TapAndHoldRight);
				this.gameObject.transform.GetChild (0).transform.GetChild (0).GetComponent<Animator> ().SetTrigger("Hit_DisAppear");
			} else if (this.gameObject.tag == "TapAndHoldLeft" && LaneAndRunMotion.blockLeftMove == 1 && tutComplete_TapAndHoldLeft == 0) {
				tutComplete_TapAndHoldLeft = 1;
				PlayerPrefs.SetInt ("tutComplete_TapAndHoldLeft", tutComplete_TapAndHoldLeft);
				this.gameObject.transform.GetChild (0).transform.GetChild (0).GetComponent<Animator> ().SetTrigger("Hit_DisAppear");
				// For the left hold, the hint is hidden at once if slow motion is already off.
				if (!SlowMotion.slowMotion) {
					this.gameObject.transform.GetChild (1).GetComponent<SpriteRenderer> ().enabled = false;
				}
			} else if (this.gameObject.tag == "TapAndEscape" && LaneAndRunMotion.blockEscape == 1 && tutComplete_TapToEscape == 0) {
				tutComplete_TapToEscape = 1;
				PlayerPrefs.SetInt ("tutComplete_TapToEscape", tutComplete_TapToEscape);
				this.gameObject.transform.GetChild (0).transform.GetChild (0).GetComponent<Animator> ().SetTrigger("Hit_DisAppear");
			} else if (this.gameObject.tag == "TapArrowLeft" && tutComplete_TapArrowLeft == 0 && MoveInput.blockArrowLeft_Move == 1) {
				tutComplete_TapArrowLeft = 1;
				PlayerPrefs.SetInt ("tutComplete_TapArrowLeft", tutComplete_TapArrowLeft);
				SlowMotion.slowMotion = false;
				GameObject.FindGameObjectWithTag ("LeftMove").GetComponent<Animator>().SetBool("LeftArrow", false);
				Hit.blockHit = 1;
			} else if (this.gameObject.tag == "TapArrowRight" && tutComplete_TapArrowRight == 0 && MoveInput.blockArrowRight_Move == 1) {
				tutComplete_TapArrowRight = 1;
				PlayerPrefs.SetInt ("tutComplete_TapArrowRight", tutComplete_TapArrowRight);
				SlowMotion.slowMotion = false;
				GameObject.FindGameObjectWithTag ("RightMove").GetComponent<Animator> ().SetBool ("RightArrow", false);
				Hit.blockHit = 1;
			}
		} 

		// Runs every frame after completion, so the hint disappears as soon as slow motion is
		// switched off, by this script or another.
		if (this.gameObject.tag == "TapAndHoldRight" && tutComplete_TapAndHoldRight == 1 && !SlowMotion.slowMotion) {
			this.gameObject.transform.GetChild (1).GetComponent<SpriteRenderer> ().enabled = false;
		}
		if (this.gameObject.tag == "TapAndHoldLeft" && tutComplete_TapAndHoldLeft == 1 && !SlowMotion.slowMotion) {
			this.gameObject.transform.GetChild (1).GetComponent<SpriteRenderer> ().enabled = false;
		}

	}

	/// <summary>
	/// Unity calls this when a collider enters this object's trigger; all of each step's opening
	/// logic lives in tutorial_Func.
	/// </summary>
	void OnTriggerEnter (Collider collider) {
		tutorial_Func (collider);
	}

	void tutorial_Func (Collider collider) {
		// Each branch needs the Player tag, an unopened prompt and a pending step. It shows the
		// prompt, starts slow motion, sets a per-step SlowMotion.slowTime and raises the matching
		// block flag.
		if (this.gameObject.tag == "CollectPlasma" && collider.gameObject.tag == "Player" && flag == false 
			 && tutComplete_CollectPlasma == 0) {
			this.gameObject.transform.GetChild (0).transform.GetChild (0).GetComponent<SpriteRenderer> ().enabled = true;
			this.gameObject.transform.GetChild (0).transform.GetChild (0).GetComponent<Animator> ().SetTrigger("Hit_Appear");
			SlowMotion.slowMotion = true;
			Hit.blockCollectPlasma = 1;
			flag = true;
			SlowMotion.slowTime = 1f;
		} else if (this.gameObject.tag == "WeaponUpgrade" && collider.gameObject.tag == "Player" && flag == false
			&& tutComplete_WeaponUpgrade == 0) {
			this.gameObject.transform.GetChild (0).transform.GetChild (0).GetComponent<SpriteRenderer> ().enabled = true;
			this.gameObject.transform.GetChild (0).transform.GetChild (0).GetComponent<Animator> ().SetTrigger("Hit_Appear");
			SlowMotion.slowMotion = true;
			Hit.blockWeaponUpgrade = 1;
			flag = true;
			SlowMotion.slowTime = 0.1f;
		} else if (this.gameObject.tag == "TapToHit" && collider.gameObject.tag == "Player" && flag == false
			&& tutComplete_TapToHit == 0) {
			this.gameObject.transform.GetChild (0).transform.GetChild (0).GetComponent<SpriteRenderer> ().enabled = true;
			this.gameObject.transform.GetChild (0).transform.GetChild (0).GetComponent<Animator> ().SetTrigger("Hit_Appear");
			SlowMotion.slowMotion = true;
			flag = true;
			// Writes the blockHit PlayerPrefs key, not the Hit.blockHit field.
			PlayerPrefs.SetInt ("blockHit", 1);
			SlowMotion.slowTime = 0f;
		} else if (this.gameObject.tag == "TapAndHoldLeft" && collider.gameObject.tag == "Player" && flag == false
			&& tutComplete_TapAndHoldLeft == 0) {
			this.gameObject.transform.GetChild (0).transform.GetChild (0).GetComponent<SpriteRenderer> ().enabled = true;
			this.gameObject.transform.GetChild (0).transform.GetChild (0).GetComponent<Animator> ().SetTrigger("Hit_Appear");
			SlowMotion.slowMotion = true;
			LaneAndRunMotion.blockLeftMove = 1;
			flag = true;
			PlayerPrefs.SetInt ("blockLeftMove", 1);
			this.gameObject.transform.GetChild (1).GetComponent<SpriteRenderer> ().enabled = true;
			SlowMotion.slowTime = 0f;
			// Hold, escape and arrow prompts set Hit.blockHit to 0, and the arrow steps set it
			// back to 1 when done.
			Hit.blockHit = 0;
		} else if (this.gameObject.tag == "TapAndHoldRight" && collider.gameObject.tag == "Player" && flag == false
		           && tutComplete_TapAndHoldRight == 0) {
			this.gameObject.transform.GetChild (0).transform.GetChild (0).GetComponent<SpriteRenderer> ().enabled = true;
			this.gameObject.transform.GetChild (0).transform.GetChild (0).GetComponent<Animator> ().SetTrigger("Hit_Appear");
			SlowMotion.slowMotion = true;
			LaneAndRunMotion.blockRightMove = 1;
			flag = true;
			this.gameObject.transform.GetChild (1).GetComponent<SpriteRenderer> ().enabled = true;
			PlayerPrefs.SetInt ("blockRightMove", 1);
			SlowMotion.slowTime = 0f;
			Hit.blockHit = 0;
		} else if (this.gameObject.tag == "ReleaseTap" && collider.gameObject.tag == "Player" && flag == false
			&& tutComplete_Release == 0) {
			// This prompt enables child 0's own sprite, with no animator. It saves its completion
			// at once, so after a restart Start reads 1 and the prompt does not open again.
			this.gameObject.transform.GetChild (0).GetComponent<SpriteRenderer> ().enabled = true;
			SlowMotion.slowMotion = true;
			flag = true;
			PlayerPrefs.SetInt ("tutComplete_Release", 1);

		} else if (this.gameObject.tag == "TapAndEscape" && collider.gameObject.tag == "Player" && flag == false 
			&& tutComplete_TapToEscape == 0) {
			this.gameObject.transform.GetChild (0).transform.GetChild (0).GetComponent<SpriteRenderer> ().enabled = true;
			this.gameObject.transform.GetChild (0).transform.GetChild (0).GetComponent<Animator> ().SetTrigger("Hit_Appear");
			SlowMotion.slowMotion = true;
			LaneAndRunMotion.blockEscape = 1;
			flag = true;
			Hit.blockHit = 0;
			PlayerPrefs.SetInt ("tutComplete_TapToEscape", 1);
			SlowMotion.slowTime = 0f;
		} else if (this.gameObject.tag == "TapArrowLeft" && collider.gameObject.tag == "Player" && flag == false 
			&& tutComplete_TapArrowLeft == 0) {
			// With SwapMotion.Track_Index 0 the step completes immediately without a prompt. Any
			// other index opens the prompt and sets MoveInput.blockArrowLeft_Move for Update to
			// check.
			if (SwapMotion.Track_Index != 0) {
				SlowMotion.slowMotion = true;
				LaneAndRunMotion.blockEscape = 1;
				flag = true;
				Hit.blockHit = 0;
				SlowMotion.slowTime = 0.1f;
				GameObject.FindGameObjectWithTag ("LeftMove").GetComponent<Animator>().SetBool("LeftArrow", true);
				MoveInput.blockArrowLeft_Move = 1;
				PlayerPrefs.SetInt ("blockArrowLeft_Move", 1);
			} else {
				tutComplete_TapArrowLeft = 1;
				PlayerPrefs.SetInt ("tutComplete_TapArrowLeft", tutComplete_TapArrowLeft);
				SlowMotion.slowMotion = false;
				GameObject.FindGameObjectWithTag ("LeftMove").GetComponent<Animator>().SetBool("LeftArrow", false);
				Hit.blockHit = 1;
			}
		} else if (this.gameObject.tag == "TapArrowRight" && collider.gameObject.tag == "Player" && flag == false 
			&& tutComplete_TapArrowRight == 0) {
			// Mirrors the left arrow, with Track_Index 2 as the index that completes at once. For
			// example, index 1 opens the prompt.
			if (SwapMotion.Track_Index != 2) {
				SlowMotion.slowMotion = true;
				LaneAndRunMotion.blockEscape = 1;
				flag = true;
				Hit.blockHit = 0;
				SlowMotion.slowTime = 0.1f;
				GameObject.FindGameObjectWithTag ("RightMove").GetComponent<Animator> ().SetBool ("RightArrow", true);
				MoveInput.blockArrowRight_Move = 1;
				PlayerPrefs.SetInt ("blockArrowRight_Move", 1);
			} else {
				tutComplete_TapArrowRight = 1;
				PlayerPrefs.SetInt ("tutComplete_TapArrowRight", tutComplete_TapArrowRight);
				SlowMotion.slowMotion = false;
				GameObject.FindGameObjectWithTag ("RightMove").GetComponent<Animator>().SetBool("RightArrow", false);
				Hit.blockHit = 1;
			}
		}
	}

	/// <summary>
	/// Finishes the weapon step: it saves the flag, hides the prompt, ends slow motion and
	/// schedules destruction.
	/// </summary>
	void WeaponUpgraded () {
		tutComplete_WeaponUpgrade = 1;
		PlayerPrefs.SetInt ("tutComplete_WeaponUpgrade", tutComplete_WeaponUpgrade);
		this.gameObject.transform.GetChild (0).transform.GetChild (0).GetComponent<Animator> ().SetTrigger("Hit_DisAppear");
		SlowMotion.slowMotion = false;
		Invoke ("DeleteObject", 1f);
	}
	/// <summary>
	/// Destroys the whole tutorial object, which ends its Update checks.
	/// </summary>
	void DeleteObject () {
		Destroy (this.gameObject);
	}
}
