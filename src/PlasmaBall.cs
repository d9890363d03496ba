using UnityEngine;

public class PlasmaBall : MonoBehaviour {
	
	AudioGanesh audioGanesha;
	int ObstacleLayer=9;
	int SolidAssetLayerNo=10;
	int SolidObstacleLayer=11;
	int WeaponLayer=15;
	
	GameObject ArrowIndicator_Enemy;
	Transform blastWave;
	bool flag;
	
	public bool scaleBall=false;
	public static float ballsHit;
	
	GameObject niceShot;
	GameObject Player;
	// Use this for initialization
	void Start () {
	
		Player=GameObject.FindGameObjectWithTag("Player");
		audioGanesha=GameObject.FindGameObjectWithTag("Player").GetComponent<AudioGanesh>();
		
		ArrowIndicator_Enemy=GameObject.Find("ArrowIndicationEnemy");
		
		niceShot=GameObject.FindGameObjectWithTag("NiceShot");
		
		transform.localScale =new Vector3(0.15f,0.15f,0.15f);
		
		blastWave=transform.GetChild(0).transform.GetChild(0);
		blastWave.GetComponent<ParticleSystem>().Stop();
		
		//FOr ball interaction turning off colliding effect!
		Physics.IgnoreLayerCollision(WeaponLayer,WeaponLayer,true);
		
	}
	// Update is called once per frame
	void Update () {
	
		
		if(flag==false){
		Invoke ("Delete",3f);
		flag=true;
			}//flag if ends!
		
		if(scaleBall==true){
		Vector3 target=new Vector3(0.8f,0.8f,0.8f);
		transform.localScale=Vector3.Lerp(transform.localScale,target,0.1f);
	}//if scaling ends!
		
	}
	
	
	void Delete(){
		//destroys ball if exceeds some time! can be revised!
		if(gameObject!=null){
		Destroy(gameObject);
		}//nullcheck!
	}
	
	void OnCollisionEnter(Collision collision){
		
		if(collision.gameObject.layer==ObstacleLayer){
		//ball destoryds the lamp and increases the count of plasma ball!
		
		if(Mathf.Abs(Player.transform.position.z-collision.gameObject.transform.position.z)>=70){
			niceShot.GetComponent<Animator>().SetTrigger("NiceShot");
			
		}
		
		collision.transform.localScale=Vector3.zero;
		collision.gameObject.collider.enabled=false;
		
		blastWave.parent=null;
			blastWave.GetComponent<ParticleSystem>().Play();
			blastWave.GetComponent<ShockWaveDestruction>().destroyParticle=true;
		
		ballsHit++;
		
		//for Plasma spheres or Holders!
		if(collision.gameObject.tag=="PlasmaHolder"){
			CircularMetre.IncresePlasmaEnergy=true;
			CircularMetreGlow.IncresePlasmaEnergy_Glow=true;
			PlasmaCountText.plasmaCount+=5;
			
			// playing PlasmaHolder destruction audio!
			audioGanesha.audio.PlayOneShot(audioGanesha.PlasmaCollect);
			PlasmaGunScript.InvokePlasmaText=true;
			PlasmaGunScript.InvokeScoreText=true;
			Hit.lampCount++;
		}else if(collision.gameObject.tag=="Enemy" ||collision.gameObject.tag=="LeftStandEnemy" ||collision.gameObject.tag=="RightStandEnemy"  ){
			GameScore.score+=5 * (int)(Hit.WeaponIndex+1);
			PlasmaGunScript.currentAlphaScore=5 * (int)(Hit.WeaponIndex+1);
			//playing EnemyDie audio!
			audioGanesha.audio.PlayOneShot(audioGanesha.EnemyDie);
			PlasmaGunScript.InvokeScoreText=true;
			ArrowIndicator_Enemy.GetComponent<SpriteRenderer>().enabled=false;
			Hit.enemyCount++;
			
		}else if(collision.gameObject.tag=="Pots"){
			audioGanesha.audio.PlayOneShot(audioGanesha.PotBreak);
		}else{
		//playing weaponHit_NonSolid audio!
		audioGanesha.audio.PlayOneShot(audioGanesha.weaponHit_NonSolid);
		}
		
		//MUST at the END!
		Destroy(gameObject);
		
		}else if(collision.gameObject.layer==SolidAssetLayerNo || collision.gameObject.layer==SolidObstacleLayer){
			
			blastWave.parent=null;
			blastWave.GetComponent<ParticleSystem>().Play();
			blastWave.GetComponent<ShockWaveDestruction>().destroyParticle=true;
			//playing weponHitSolid audio!
			audioGanesha.audio.PlayOneShot(audioGanesha.weponHitSolid);
			//MUST at the END!
			Destroy(gameObject);
		}
	}
}//class end!
