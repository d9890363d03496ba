using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class Hit : MonoBehaviour {
	
	public Camera cameraMain;
	public Transform[] Weapon;
	Transform Clone;
	
	Vector3 weaponSourcePosition= new Vector3(0.91f,1.69f,0.6f);
	Vector3 SourcePosition;
	Vector3 TargetPosition;
	
	bool[] touchFlag = new bool[3];
	int TouchCount;
	
	int maxTouchLimit=2;
	//to manage only two touches at a time!
	
	Touch[] myTouch;
	int[] tapCount = new int[3];
	
	int maxTapForSwitch=8;
	
	Vector3 VelocityVector;
	Vector3 Y_Vector;
	Vector3 XZ_Vector;
	Vector3 disp_XZ_Vector;
	Vector3 disp_Y_Vector;
	float disp_XZ;
	float disp_Y;
	
	float VelocityMagnitude;
	
	float g=9.8f;
	float Theta;
	
	int ObstacleLayerNo=9;
	int SolidAssetLayerNo=10;
	int SolidObstacleNo=11;
	int PlayerLayerNo=12;
	
	bool blinkFrequency;
	public bool blinkFlag;
	public bool StopBlinkFlag;
	Vector3 dispVector;
	
	public LayerMask ObstacleLayer;
	public LayerMask SolidAsset;
	public LayerMask SolidObstacle;
	public Transform GUN_Trans;
	
	public static ObscuredInt WeaponIndex=0;
	
	public Transform GaneshGunTrans;
	
	public static float ballSpawnCount;
	public static int lampCount=0;
	public static int enemyCount=0;
	
	public static int maxLampStreak=0;
	
	float timeOfFire;
	
	float timeOfGunReset;
	
	AudioGanesh audioGanesh;
	
	//variable to detect enemy!
	public static bool enemyHit=false;
	
	//variable for cannot hit at some times, like start game and after pause!
	public static bool CantHit=false;
	
	//for blockHit for tutorial manger script!
	public static int blockHit;
	public static int blockCollectPlasma;
	public static int blockWeaponUpgrade;
	
	// can Fire means can hit with space!
	bool canFire=false;
	// Use this for initialization
	void Start () {
	
		audioGanesh=gameObject.GetComponent<AudioGanesh>();
		ballSpawnCount=0;
		PlasmaBall.ballsHit=0;
		WeaponIndex=0;
		
		blockHit=PlayerPrefs.GetInt("blockHit");
		
		lampCount=0;
		enemyCount=0;
		
		maxLampStreak=0;
		
		enemyHit=false;
		
		
		if(PlayerPrefs.GetInt("tutComplete_TapToHit")==1){
			canFire=true;
		}
		
		CantHit=false;
	}//Start ends!
	
	// Update is called once per frame
	void Update () {
		if(GameOver.gameOver==false && PauseMenu.pause==false){
			tapDetection();
			
			
			if(blinkFlag && StopBlinkFlag==false && GameOver.gameOver==false){
				Invoke("BlinkGanesha",0.01f);
				blinkFlag=false;
			}else{
				if(GameOver.gameOver==false){
				transform.localScale= new Vector3(1,1,1);
				GetComponent<Rigidbody>().useGravity=true;
					//for TOUCH_MOVE detection enable colliding mode!
					Physics.IgnoreLayerCollision(PlayerLayerNo, ObstacleLayerNo, false);
					Physics.IgnoreLayerCollision(PlayerLayerNo, SolidObstacleNo, false);
				}
			}//blinkFlag if else ends!
			
			ResetGun();
			
		}//gameover & pause if ends!
	}//Update ends!
	
	//tap & hold detection function!
	void tapDetection(){
		
		//I have tapped as well as touched!
		if(Input.touchCount>0 && blockHit==1){
			TouchCount=Input.touchCount;
			
			myTouch=Input.touches;
			
			for(int i=0;i<TouchCount && i<tapCount.Length;i++){
			
			
			
			if(myTouch[i].phase==TouchPhase.Stationary  || myTouch[i].phase==TouchPhase.Moved){
				tapCount[i]++;
			}
			
			//Deciding on touch and tap
			if(myTouch[i].phase==TouchPhase.Ended){
				if(tapCount[i] <= maxTapForSwitch){
					myTouch[i]=Input.GetTouch(i);
					Obstacle_Detection(i);
				}
				tapCount[i]=0;
				
			}//if ends!
			
			}//for loop ends!
			
		}//touch phase detection ends!
		//tap detection using mouse!
		else if(Input.GetMouseButtonUp(0)){
			
			enemyHit=false;
			
			Ray ray;
			RaycastHit hit;
			
			ray=cameraMain.ScreenPointToRay(Input.mousePosition);
			
			//ObstacleLayer, SolidObstacle or SolidAsset collider
			if(Physics.Raycast(ray,out hit,Mathf.Infinity,ObstacleLayer)
				|| Physics.Raycast(ray,out hit,Mathf.Infinity,SolidObstacle)
				|| Physics.Raycast(ray,out hit,Mathf.Infinity,SolidAsset)){
				TargetPosition=hit.point;
				
				if(hit.collider.tag=="Enemy" || hit.collider.tag=="RightStandEnemy" || hit.collider.tag=="LeftStandEnemy"){
					enemyHit=true;
					blockHit=1;
				}
				
				if(hit.collider.tag!="RestrictedArea"){
				if(blockHit==1 || canFire==true){
					if(CantHit==false){
						FirePath(TargetPosition);
					}//CantHit if ends!
				}//blockHit if ends!
				}
				
			}else{
				TargetPosition=ray.GetPoint(50);
				if(blockHit==1|| canFire==true){
					if(CantHit==false){
						FirePath(TargetPosition);
					}//CantHit if ends!
				}//blockHit if ends!
				
			}//else ends!
			
			
			CantHit=false;
			
			
			
		}//else if ends!
		
		
	}//tapDetection ends!
	
	//hit detection function!
	
	void Obstacle_Detection(int touch_No){
		
		enemyHit=false;
		
		Ray ray;
		RaycastHit hit;
		
		
		ray=cameraMain.ScreenPointToRay(myTouch[touch_No].position);
		
		
		//ObstacleLayer, SolidObstacle or SolidAsset collider
		if(Physics.Raycast(ray,out hit,Mathf.Infinity,ObstacleLayer)
			|| Physics.Raycast(ray,out hit,Mathf.Infinity,SolidObstacle)
			|| Physics.Raycast(ray,out hit,Mathf.Infinity,SolidAsset)){
			TargetPosition=hit.point;
			
			if(hit.collider.tag=="Enemy" || hit.collider.tag=="RightStandEnemy" || hit.collider.tag=="LeftStandEnemy"){
				enemyHit=true;
				blockHit=1;
			}
			
			if(hit.collider.tag!="RestrictedArea"){
			if(blockHit==1 || canFire==true){
				if(CantHit==false){
					FirePath(TargetPosition);
				}//CantHit if ends!
			}//blockHit if if ends!
			}
				
		}else{
			TargetPosition=ray.GetPoint(50);
			if(blockHit==1|| canFire==true){
				if(CantHit==false){
					FirePath(TargetPosition);
				}//CantHit if ends!
			}//blockHit if ends!
				
		}//else ends!
			
			
			CantHit=false;
		
		
	}//Obstacle detection ends!
	
	//final firing!
	void FirePath(Vector3 TargetPosition){
		
		ballSpawnCount++;
		
		if(transform.position.x>TargetPosition.x){
		Clone=Instantiate(Weapon[WeaponIndex],GUN_Trans.position,Quaternion.identity) as Transform;
		Clone.transform.parent=GUN_Trans;
		}else{
			Clone=Instantiate(Weapon[WeaponIndex],GUN_Trans.position,Quaternion.identity) as Transform;
			Clone.transform.parent=GUN_Trans;
			
		}
		Clone.rigidbody.isKinematic=false;
		Clone.rigidbody.useGravity=true;
		
		//To enable Scaling in PlasmaBall!
		Clone.GetComponent<PlasmaBall>().scaleBall=true;
		
		Clone.transform.parent=null;
		
		SourcePosition=Clone.transform.position;
		
		//calculation of Theta
		XZ_Vector=new Vector3(TargetPosition.x-SourcePosition.x,0,TargetPosition.z-SourcePosition.z).normalized;
		Y_Vector=new Vector3(0,TargetPosition.y-SourcePosition.y,0).normalized;
		dispVector=TargetPosition-SourcePosition;
		VelocityVector=(dispVector.normalized+Vector3.up/25).normalized;
		
		Theta=Vector3.Angle(XZ_Vector,VelocityVector);
		Theta=Theta*(Mathf.PI/180);
		
		
		//Velocity calculation
		disp_XZ_Vector=new Vector3(TargetPosition.x-SourcePosition.x,0,TargetPosition.z-SourcePosition.z);
		disp_Y_Vector=new Vector3(0,TargetPosition.y-SourcePosition.y,0);
		
		disp_XZ=disp_XZ_Vector.magnitude;
		disp_Y=disp_Y_Vector.magnitude;
		
		
		
		if(disp_Y_Vector.y<0){
		if(VelocityVector.y<0){
		VelocityMagnitude=(disp_XZ/Mathf.Sqrt(2*(-disp_XZ*Mathf.Tan(Theta)+disp_Y)/g))/Mathf.Cos(Theta);
		}else{
		VelocityMagnitude=(disp_XZ/Mathf.Sqrt(2*(disp_XZ*Mathf.Tan(Theta)+disp_Y)/g))/Mathf.Cos(Theta);
		}
		}else{
		VelocityMagnitude=(disp_XZ/Mathf.Sqrt(2*(disp_XZ*Mathf.Tan(Theta)-disp_Y)/g))/Mathf.Cos(Theta);
		}
			
		
		//for ball and weapon not colliding
		Physics.IgnoreCollision(Clone.gameObject.collider,this.gameObject.collider);
		
		//impact Velocity;
		Clone.rigidbody.velocity=(VelocityVector)*VelocityMagnitude;
		
		Clone.rigidbody.AddForce(Vector3.right*5);
		
		PlasmaCountText.plasmaCount--;
		
		//makeing rotational motion towards fire!
		Vector3 RotationAxis=Vector3.Cross(Vector3.forward,XZ_Vector).normalized;
		
		float theta2=Vector3.Angle(Vector3.forward,XZ_Vector)*RotationAxis.y;
		
		GaneshGunTrans.GetComponent<GaneshGun>().AnimGun(theta2);
		
		//time to reset Gun anim!
		GunController.timeToReset=Time.time+0.01f;
		
		//playing sound for WeaponThrowing!
		if(WeaponIndex==0){
			audio.PlayOneShot(audioGanesh.weaponThrow,0.7f);
		}else{
			audio.PlayOneShot(audioGanesh.multiWeaponThrow,0.7f);
		}
		
	}// FirePath end!
	
	void ResetGun(){
	}//resetGun ends!
	
	
	void BlinkGanesha(){
		
		//i turned of gravity to stop playing from falling down!
		GetComponent<Rigidbody>().useGravity=false;
		
		//for TOUCH_MOVE detection
		//do not play colliding sount during blinking!
		Physics.IgnoreLayerCollision(PlayerLayerNo, ObstacleLayerNo, true);
		Physics.IgnoreLayerCollision(PlayerLayerNo, SolidObstacleNo, true);
		
		blinkFrequency=!blinkFrequency;
		blinkFlag=true;
	}//BlinkGanesha ends!
	
void OnCollisionEnter(Collision collision){
	if(GameOver.gameOver==false){
		if(collision.gameObject.layer==ObstacleLayerNo || collision.gameObject.layer==SolidObstacleNo){
		
			if(collision.gameObject.tag!="PlasmaHolder" ){
			
			//after player collides with standEnemy player retains its forward velocity!
			float playerSpeed=transform.GetComponent<LaneAndRunMotion>().playerSpeed;
				gameObject.rigidbody.velocity=new Vector3(rigidbody.velocity.x,0,playerSpeed);
				//restricting angular velocity to zero for defying continued roll!
				gameObject.rigidbody.angularVelocity=Vector3.zero;
				
				CameraVibration.vibrator=true;
				
				blinkFlag=true;
				StopBlinkFlag=false;
			Health.hurt=true;
			
			
				Invoke("StopBlink",2f);
			
				collision.gameObject.collider.enabled=false;
				
				//when hit reduce the count by 20 if holder speher then increment 
				PlasmaCountText.plasmaCount-=20;
				PlasmaCountText.hitDetected=true;
				
				GameOver.destroyingObject=collision.transform;
			}//holderorEnemy if ends!
			
		}
		
		//collision with plasma ball that increments the plasma count and 
		
		if(collision.gameObject.tag=="PlasmaHolder"){
			CircularMetre.IncresePlasmaEnergy=true;
			CircularMetreGlow.IncresePlasmaEnergy_Glow=true;
			PlasmaCountText.plasmaCount+=5;
			
			//playing plasma-ball song!
			audio.PlayOneShot(audioGanesh.PlasmaCollect);
			
			//invoking PlasmaGunText function as +5
			PlasmaGunScript.InvokePlasmaText=true;
			PlasmaGunScript.InvokeScoreText=true;
			
			lampCount++;
		}//if ends!
		}//gameOver if ends!
	}//onCollision ends!
	
	void StopBlink(){
		blinkFlag=false;
		StopBlinkFlag=true;
	}//stopBlink ends!
	
}//class end!
