using UnityEngine;


public class RandomizeTerrain : MonoBehaviour {
	
	
	int[] randomArray;
	const int childCount=6;
	
	int randomRange;
	
	int firstChild_Index;
	int secondChild_Index;
	
	// Use this for initialization
	void Start () {
	randomArray= new int[childCount];
		randomRange=childCount;
		
		//randomArray with all the sizeOf childCount
		for(int i=0;i<childCount;i++){
			randomArray[i]=i;
		}
		
		for(int i=0;i< childCount/2;i++){
			
			//first part for randomising
			int randomIndex=UnityEngine.Random.Range(0,randomRange);
			firstChild_Index=randomArray[randomIndex];
			
			//int temp to swap the values from the randomIndex to last index
			int temp = randomArray[randomIndex];
			randomArray[randomIndex]=randomArray[randomRange-1];
			randomArray[randomRange-1]=temp;
			randomRange=randomRange-1;
			
			
			//for the second index
			randomIndex=UnityEngine.Random.Range(0,randomRange);
			secondChild_Index=randomArray[randomIndex];
			//temp
			temp = randomArray[randomIndex];
			randomArray[randomIndex]=randomArray[randomRange-1];
			randomArray[randomRange-1]=temp;
			randomRange=randomRange-1;
			
			
			//swaping the first and second Child
			float z_pos=transform.GetChild(firstChild_Index).localPosition.z;
			
			transform.GetChild(firstChild_Index).localPosition = new Vector3(transform.GetChild(firstChild_Index).localPosition.x,
		                                                                 transform.GetChild(firstChild_Index).localPosition.y,
		                                           transform.GetChild(secondChild_Index).localPosition.z);
			
			transform.GetChild(secondChild_Index).localPosition	=new Vector3(transform.GetChild(secondChild_Index).localPosition.x,
		                                                                 transform.GetChild(secondChild_Index).localPosition.y,
		                                                                 z_pos);
		}//for loop ends!
	}//start ends!
}//class ends!
