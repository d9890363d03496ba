/*
 * Drives the plasma ammo HUD. Other code sets one of the static Invoke flags. On the next Update,
 * this script clones the matching prefab as its own child at a fixed local position and scale,
 * then clears the flag. The prefab is the power metre, the plasma text, or score text showing
 * +currentAlphaScore. Only one clone is made per frame, checked in that order, so a later flag
 * waits a frame. Each frame the low-ammo pulse and warning image switch on when plasma is below
 * 30.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlasmaGunScript : MonoBehaviour {
	
	public Transform PowerMetre,PlasmaText,ScoreText;	
	Transform PlasmaMetreAlpha,LowAmmo;
	Transform Clone_PowerMetre, Clone_PlasmaText,Clone_ScoreText;
	public static bool InvokePlasmaText,InvokeScoreText,InvokePlasmaMetre=false;		
	public static int currentAlphaScore;		

	void Start()
	{
		// Relies on child order: child 1 must hold the metre alpha at index 0 and the low-ammo
		// image at index 1.
		PlasmaMetreAlpha = gameObject.transform.GetChild (1).transform.GetChild (0);		
		LowAmmo = gameObject.transform.GetChild (1).transform.GetChild (1);		
		InvokePlasmaMetre = false;
		InvokePlasmaText = false;
		InvokeScoreText = false;
		// Start resets the shared statics so values left from an earlier scene spawn no clones and
		// carry no hit streak.
		CircularMetre.consecutivePlasmaHit = 0;
		currentAlphaScore = 0;
	}

	void Update()
	{				
		if (InvokePlasmaMetre)
		{		
			Clone_PowerMetre = Instantiate(PowerMetre,PowerMetre.position,PowerMetre.rotation) as Transform;
			Clone_PowerMetre.transform.parent = transform;
			Clone_PowerMetre.transform.localPosition = new Vector3(16.48999f,-0.110003f,0f);
			Clone_PowerMetre.transform.localScale = new Vector3(0.02469125f,0.02469125f,0.02469125f);
			InvokePlasmaMetre = false;
		}
		
		else if (InvokePlasmaText)
		{		
			Clone_PlasmaText = Instantiate(PlasmaText,PlasmaText.position,PlasmaText.rotation) as Transform;
			Clone_PlasmaText.transform.parent = transform;
			Clone_PlasmaText.transform.localPosition = new Vector3(1.7f,-1.69f,0f);
			Clone_PlasmaText.transform.localScale = new Vector3(0.02469125f,0.02469125f,0.02469125f);
			InvokePlasmaText = false;
		}
		else if (InvokeScoreText)
		{
			Clone_ScoreText = Instantiate(ScoreText,ScoreText.position,ScoreText.rotation) as Transform;
			Clone_ScoreText.transform.parent = transform;
			Clone_ScoreText.transform.localPosition = new Vector3(18.1f,-1.69f,0f);
			Clone_ScoreText.transform.localScale = new Vector3(0.02469125f,0.02469125f,0.02469125f);
			// currentAlphaScore is read when the clone is made, so it must be set before
			// InvokeScoreText. For example, 25 shows "+25".
			Clone_ScoreText.GetChild (0).GetComponent<Text> ().text = "+" + currentAlphaScore.ToString ();				    
		    InvokeScoreText = false;
		}	

		// The threshold is strict: 29 shows the warning and 30 hides it.
		if (PlasmaCountText.plasmaCount < 30) {
			PlasmaMetreAlpha.GetComponent<Animator> ().SetBool ("PowerMetreAlpha", true);				
			LowAmmo.GetComponent<Image>().enabled=true;
			LowAmmo.GetComponent<Animator> ().SetBool ("LowAmmo", true);
		} else {
			PlasmaMetreAlpha.GetComponent<Animator> ().SetBool ("PowerMetreAlpha", false);						
			LowAmmo.GetComponent<Image>().enabled=false;
			LowAmmo.GetComponent<Animator> ().SetBool ("LowAmmo", false);
		}
		
		
	}

}
