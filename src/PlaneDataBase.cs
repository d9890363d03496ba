/*
 * Static tables describing which asset indices each level and the endless mode may draw from, for
 * exterior and interior sets, plus the size of each table. Start restores every static here and
 * three static PlaneRepeat values to their opening state, so a reloaded scene does not inherit
 * values left over from a previous run.
 */
using UnityEngine;

public class PlaneDataBase : MonoBehaviour {
	
	public GameObject[] Level_2_Asset_Exterior;
	public GameObject[] Level_2_Asset_Interior;
	public GameObject[] Level_2_Asset_Transition;
	
	//random ranges for exterior sets!
	public static int randomRange_1;
	public static int randomRange_2;
	public static int randomRange_3;
	public static int randomRange_4;
	public static int randomRange_5;
	public static int randomRange_Infinite;
	
	//random ranges for interior sets!
	public static int randomRange_1_Int;
	public static int randomRange_2_Int;
	public static int randomRange_3_Int;
	public static int randomRange_4_Int;
	public static int randomRange_5_Int;
	public static int randomRange_Infinite_Int;
	
	/// <summary>
	/// These initialisers run only once per program run, while Start repeats the same values on
	/// every scene start.
	/// </summary>
	public static float start_Z=150f;
	public static float start_X=1f;
	public static float start_Y=-2.8f;
	
	/// <summary>
	/// Each set begins with 0; later levels shift toward higher indices, for example level 5 uses 0
	/// and 8 to 12.
	/// </summary>
	public static int[] Set_Level_1=new int[]{0,1,2,3,4};
	public static int[] Set_Level_2=new int[]{0,2,3,4,5,6};
	public static int[] Set_Level_3=new int[]{0,3,4,5,6,7,8};
	public static int[] Set_Level_4=new int[]{0,4,5,6,7,8,9};
	public static int[] Set_Level_5=new int[]{0,8,9,10,11,12};
	public static int[] Set_Infinite=new int[]{0,6,7,8,9,10,11,12};
	
	public static int[] Set_Level_1_Int=new int[]{0,1,2};
	public static int[] Set_Level_2_Int=new int[]{0,1,3};
	public static int[] Set_Level_3_Int=new int[]{0,2,3};
	public static int[] Set_Level_4_Int=new int[]{0,2,4};
	public static int[] Set_Level_5_Int=new int[]{0,3,4};
	public static int[] Set_Infinite_Int=new int[]{0,2,3,4};
	
	// Use this for initialization
	void Start () {
		start_Z=150f;
		start_X=1f;
		start_Y=-2.8f;
		
		PlaneRepeat.terrainReplicaCount=0;
		PlaneRepeat.Switch=false;
		PlaneRepeat.module=5;
		
		// The arrays are rebuilt rather than reused, so entries changed elsewhere during a run are
		// discarded.
		Set_Level_1=new int[]{0,1,2,3,4};
		Set_Level_2=new int[]{0,2,3,4,5,6};
		Set_Level_3=new int[]{0,3,4,5,6,7,8};
		Set_Level_4=new int[]{0,4,5,6,7,8,9};
		Set_Level_5=new int[]{0,8,9,10,11,12};
		Set_Infinite=new int[]{0,6,7,8,9,10,11,12};
		
		Set_Level_1_Int=new int[]{0,1,2};
		Set_Level_2_Int=new int[]{0,1,3};
		Set_Level_3_Int=new int[]{0,2,3};
		Set_Level_4_Int=new int[]{0,2,4};
		Set_Level_5_Int=new int[]{0,3,4};
		Set_Infinite_Int=new int[]{0,2,3,4};
		
		// Each range equals its set's length (5, 6, 7, 7, 6 and 8 for exterior; 3 for every
		// interior level and 4 for infinite), so an index below it stays inside that set.
		randomRange_1=Set_Level_1.Length;
		randomRange_2=Set_Level_2.Length;
		randomRange_3=Set_Level_3.Length;
		randomRange_4=Set_Level_4.Length;
		randomRange_5=Set_Level_5.Length;
		randomRange_Infinite=Set_Infinite.Length;
		
		randomRange_1_Int=Set_Level_1_Int.Length;
		randomRange_2_Int=Set_Level_2_Int.Length;
		randomRange_3_Int=Set_Level_3_Int.Length;
		randomRange_4_Int=Set_Level_4_Int.Length;
		randomRange_5_Int=Set_Level_5_Int.Length;
		randomRange_Infinite_Int=Set_Infinite_Int.Length;
	}//Start ends!
	
	// Update is called once per frame
	void Update () {
	
	}
}//class end!
