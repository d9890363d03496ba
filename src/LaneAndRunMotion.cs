using UnityEngine;
public class LaneAndRunMotion : MonoBehaviour {
	
	float LeftPosition_X=-2.73f;
	float RightPosition_X=3.79f;
	float CentrePosition_X=0.63f;
	
	float MovePosition_X;
	
	public Camera cameraMain;
	
	int tapCount;
	int maxTapForSwitch=8;
	
	bool executeAnim;
	
	public float playerSpeed=20;
	
	//bool to Fall Down after void jumping!
	public static bool fallDown=false;
	
	bool leftMoveFlag;
	bool rightMoveFlag;
	
	GameObject gameOver;
	
	AudioGanesh audioGanesh;
	
	bool audioFlag;//to manage MOve lane sonund!
	
	public static int blockLeftMove;
	public static int blockRightMove;
	public static int blockEscape;
	// Use this for initialization
	void Start () {
		
		MovePosition_X= CentrePosition_X;
		
		gameOver=GameObject.Find("GameOver");
		audioGanesh=gameObject.GetComponent<AudioGanesh>();
		fallDown=false;
		
		blockLeftMove=PlayerPrefs.GetInt("blockLeftMove");
		blockRightMove=PlayerPrefs.GetInt("blockRightMove");
		blockEscape=PlayerPrefs.GetInt("blockEscape");
		
	}
	
	// Update is called once per frame
	void Update () {
		if(GameOver.gameOver==false && PauseMenu.pause==false){
			if(InputType.tapFlag) tapAndHold_Detection();
			
			
		}//if gameOver ends!
	}
	
	//lane swipping motion!
	void tapAndHold_Detection(){
		
		//for tap and hold detection for lane changing!
		if(Input.GetMouseButton(0)){
			tapCount++;
			
			//if holding started!
			if(tapCount > maxTapForSwitch && Input.touchCount <=1){
				
				//Right side of plane if hold
				if(Input.mousePosition.x>Screen.width/2 && blockRightMove==1){
					
					MovePosition_X=RightPosition_X;
					if(executeAnim==false){
						executeAnim=true;
						rightMoveFlag=true;
						leftMoveFlag=false;
						
					//detecting for TapNhold tutorial!
						Hit.blockHit=1;
					
					SlowMotion.slowMotion=false;
				}//if ends!
				
				if(audioFlag==false){
					audio.PlayOneShot(audioGanesh.switchLane);
					audioFlag=true;
				}
				
			}//right move
				
				//Left side of plane if hold
				else if(Input.mousePosition.x<=Screen.width/2 && blockLeftMove==1){
					
					MovePosition_X=LeftPosition_X;
						if(executeAnim==false){
							executeAnim=true;
							rightMoveFlag=false;
							leftMoveFlag=true;
							
							
							Hit.blockHit=1;
							
							SlowMotion.slowMotion=false;
						}//if ends!
					
					if(audioFlag==false){
					audio.PlayOneShot(audioGanesh.switchLane);
						audioFlag=true;
					}//audio flag
					
				}//else if ends!
			}
		}//if(getMousePosition) ends!
		
		//if mouse button is up! means deciding whether to move to left or right
		
		else if(Input.GetMouseButtonUp(0)){
			
			//audio playing for a tap
			if(leftMoveFlag || rightMoveFlag){
				audio.PlayOneShot(audioGanesh.switchLane);
			}
			
			
			leftMoveFlag=false;
			rightMoveFlag=false;
			executeAnim=false;
			tapCount=0;
			
			MovePosition_X= CentrePosition_X;
			
			audioFlag=false;
			
		}//mouse button up ends!
		
		TransformPosition();
		
	}//tap n hold detection ends!
	
	void FixedUpdate(){
		if(fallDown==false){
			transform.position=new Vector3(transform.position.x,Mathf.Clamp(transform.position.y,-1.04f,-1.03f),transform.position.z);
		}
	}//FixedUpdate ends!
	
	void TransformPosition(){
		float xPoint=transform.position.x;
		xPoint = Mathf.Lerp(xPoint,MovePosition_X,0.05f);
		transform.position=new Vector3(xPoint,transform.position.y,transform.position.z);
	}
	
	void OnCollisionStay(Collision collision){
		if(GameOver.gameOver==false){
		rigidbody.velocity=Vector3.forward*playerSpeed;
		}
	}//on collision Stay ends!
	
	void OnCollisionExit(Collision collision){
		//For the player droping from the terrain goes down!
		fallDown=true;
	}
}
