/*
 * Spawns the track one piece at a time. When the player first enters this trigger, the next piece
 * is placed at PlaneDataBase.start_Z, start_Z moves on by 300, and this trigger's grandparent is
 * kept in destroyTerrain to be removed on the next entry. Static counters shared by every instance
 * count pieces, and every module pieces flip Switch between the exterior and interior asset sets
 * and place a transition asset farther ahead. Update keeps LevelCount in step with
 * GameScore.Distance, and the choose and reset methods use it to pick a piece from that tier's
 * pool without repeats and to set the player's speed.
 */
using UnityEngine;

public class PlaneRepeat : MonoBehaviour {

	private LaneAndRunMotion playerScript;
	private GameObject planeDataBase;
	private PlaneDataBase planeData_Script;
	/// <summary>
	/// Grandparent object of the trigger last entered; it is destroyed on the following entry, so
	/// the piece the player is on survives until the next trigger is reached.
	/// </summary>
	public static GameObject destroyTerrain;
	private bool flag = false;

	/// <summary>
	/// Pieces passed since the last switch, shared by all instances; reset to 0 when it reaches a
	/// multiple of module.
	/// </summary>
	public static int terrainReplicaCount = 0;
	/// <summary>
	/// Pieces between switches; starts at 5 and is then set to gateDistance/300 rounded, e.g. a
	/// gateDistance of 1500 gives 5.
	/// </summary>
	public static int module = 5;

	/// <summary>
	/// False selects the exterior sets and true the interior sets, for every instance.
	/// </summary>
	public static bool Switch = false;
	/// <summary>
	/// One-time extra Z gap of 100 added to start_Z right after a switch, then cleared.
	/// </summary>
	float terrainReplicateError = 0;
	/// <summary>
	/// Distance tier of 2400 units each, refreshed every frame by CheckLevelState.
	/// </summary>
	int LevelCount;
	int randomAsset;
	int randomIndex;

	// Use this for initialization
	void Start () {
		planeDataBase = GameObject.Find("PlaneDataBase");
		planeData_Script = planeDataBase.GetComponent<PlaneDataBase>();
		playerScript = GameObject.FindGameObjectWithTag("Player").GetComponent<LaneAndRunMotion>();
	}
	
	// Update is called once per frame
	void Update () {

		CheckLevelState();
	
	}

	void OnTriggerEnter (Collider collider)
	{
		// flag makes each piece spawn its successor only once, even if the player re-enters the
		// trigger.
		if (collider.gameObject.tag == "Player" && !flag)
		{	
			terrainReplicaCount+=1;
			// Removes the piece recorded by the previous entry before this entry records its own.
			if (destroyTerrain != null)
			Destroy (destroyTerrain);
			
				// With module 5, the entries counted 1 to 4 skip this block; the fifth resets the
				// count, flips Switch and recomputes module.
				if(terrainReplicaCount%module  == 0)
				{
					terrainReplicaCount = 0;
					Switch =! Switch;
					print (GateReplicateTrigger.gateDistance);
					module = Mathf.RoundToInt(GateReplicateTrigger.gateDistance/300f);
					terrainReplicateError = 100;

					// Placed 100 + 300 + gateDistance beyond the current start_Z, which has not
					// yet been advanced; e.g. start_Z 3000 and gateDistance 1500 give Z 4900.
					Vector3 transitionPosition = new Vector3 (PlaneDataBase.start_X, PlaneDataBase.start_Y, PlaneDataBase.start_Z + 100 + 300 + GateReplicateTrigger.gateDistance);

					// Checked after the flip, so transition 0 marks a change to the exterior sets
					// and transition 1 a change to the interior sets.
					if (Switch == false)
					{

						Instantiate(planeData_Script.Level_2_Asset_Transition[0], transitionPosition, planeData_Script.Level_2_Asset_Transition[0].transform.rotation);
					}
					else if (Switch == true)
					{

						Instantiate(planeData_Script.Level_2_Asset_Transition[1], transitionPosition, planeData_Script.Level_2_Asset_Transition[1].transform.rotation);
					}
				}

			// Must run before RepeatTerrain, which spawns at start_Z; e.g. 3000 becomes 3300, or
			// 3400 right after a switch.
			PlaneDataBase.start_Z += 300 + terrainReplicateError;
			terrainReplicateError = 0;
			RepeatTerrain();
			flag = true;
		}
	}

	/// <summary>
	/// Chooses from the exterior or interior pools by Switch, records this piece's grandparent for
	/// destruction, spawns the chosen asset at start_Z, and only then swaps the used entry out of
	/// its pool, since the reset step reuses randomIndex and LevelCount from the choice.
	/// </summary>
	void RepeatTerrain()
	{
		if (Switch == false)
		{
			ChooseLevelSet();
			print ("Ext");
			// The piece's root is taken as this trigger's grandparent, so the trigger must sit
			// exactly two levels below it.
			destroyTerrain = gameObject.transform.parent.transform.parent.gameObject;
			Vector3 setPosition = new Vector3 (PlaneDataBase.start_X, PlaneDataBase.start_Y, PlaneDataBase.start_Z);
			Instantiate(planeData_Script.Level_2_Asset_Exterior[randomAsset], setPosition, planeData_Script.Level_2_Asset_Exterior[randomAsset].transform.rotation);
			ResetLevelSet();
		}
		else	
		{
			ChooseLevelSet_Int();
			print ("Int");
			destroyTerrain = gameObject.transform.parent.transform.parent.gameObject;
			Vector3 setPosition = new Vector3 (PlaneDataBase.start_X, PlaneDataBase.start_Y, PlaneDataBase.start_Z);
			Instantiate(planeData_Script.Level_2_Asset_Interior[randomAsset], setPosition, planeData_Script.Level_2_Asset_Interior[randomAsset].transform.rotation);
			ResetLevelSet_Int();
		}
	}	
	
	
	
	
	#region ----------------------------Level Design------------------------------------------------------
	void CheckLevelState()
	{
		// The cast applies to Distance before the integer division, so e.g. a distance of 5000
		// gives tier 2.
		LevelCount = (int)GameScore.Distance/ 2400;
	}

	/// <summary>
	/// randomIndex is drawn from the unused front part of the tier's pool, as Random.Range excludes
	/// its upper bound; the pool entry, not the index, selects the exterior asset, and tiers 0 to 4
	/// set speeds 20 to 28 in steps of 2.
	/// </summary>
	void ChooseLevelSet()
	{
		if (LevelCount == 0)
		{
			randomIndex = Random.Range(0,PlaneDataBase.randomRange_1);
			randomAsset = PlaneDataBase.Set_Level_1[randomIndex];
			playerScript.playerSpeed = 20; //20
			print(PlaneDataBase.Set_Level_1[randomIndex]);
		}
		else if (LevelCount == 1)
		{
			randomIndex = Random.Range(0,PlaneDataBase.randomRange_2);
			randomAsset = PlaneDataBase.Set_Level_2[randomIndex];
			playerScript.playerSpeed = 22;
			print(PlaneDataBase.Set_Level_2[randomIndex]);
		}
		else if (LevelCount == 2)
		{
			randomIndex = Random.Range(0,PlaneDataBase.randomRange_3);
			randomAsset = PlaneDataBase.Set_Level_3[randomIndex];
			playerScript.playerSpeed = 24;
			print(PlaneDataBase.Set_Level_3[randomIndex]);
		}
		else if (LevelCount == 3)
		{
			randomIndex = Random.Range(0,PlaneDataBase.randomRange_4);
			randomAsset = PlaneDataBase.Set_Level_4[randomIndex];
			playerScript.playerSpeed = 26;
			print(PlaneDataBase.Set_Level_4[randomIndex]);
		}
		else if (LevelCount == 4)
		{
			randomIndex = Random.Range(0,PlaneDataBase.randomRange_5);
			randomAsset = PlaneDataBase.Set_Level_5[randomIndex];
			playerScript.playerSpeed = 28;
			print(PlaneDataBase.Set_Level_5[randomIndex]);
		}
		else 
		{
			randomIndex = Random.Range(0,PlaneDataBase.randomRange_Infinite);
			randomAsset = PlaneDataBase.Set_Infinite[randomIndex];
			// Speed grows by 2 per tier past 4 while it is at most 40: tier 10 gives 40, tier 11
			// still updates it to 42, and from then on the speed stays at 42.
			if (playerScript.playerSpeed <= 40)
			{
				playerScript.playerSpeed = 28 + (LevelCount - 4)*2;
			}
			print(PlaneDataBase.Set_Infinite[randomIndex]);
		}
	}
	
	/// <summary>
	/// Keeps each pool as a bag without repeats: the chosen entry is swapped to the last place of
	/// the active range and the range shrinks by one, and when it reaches 0 the whole array is
	/// usable again. E.g. [3,7,1] with range 3 and index 0 becomes [1,7,3] with range 2, so only 1
	/// and 7 can come next.
	/// </summary>
	void ResetLevelSet()
	{
		if (LevelCount == 0)
		{
			int pullSet = PlaneDataBase.Set_Level_1[randomIndex];
			PlaneDataBase.Set_Level_1[randomIndex] = PlaneDataBase.Set_Level_1[PlaneDataBase.randomRange_1-1];
			PlaneDataBase.Set_Level_1[PlaneDataBase.randomRange_1-1] = pullSet;
			PlaneDataBase.randomRange_1--;
			if(PlaneDataBase.randomRange_1 <= 0)
				PlaneDataBase.randomRange_1 = PlaneDataBase.Set_Level_1.Length;
		}
		else if (LevelCount == 1)
		{
			int pullSet = PlaneDataBase.Set_Level_2[randomIndex];
			PlaneDataBase.Set_Level_2[randomIndex] = PlaneDataBase.Set_Level_2[PlaneDataBase.randomRange_2-1];
			PlaneDataBase.Set_Level_2[PlaneDataBase.randomRange_2-1] = pullSet;
			PlaneDataBase.randomRange_2--;
			if(PlaneDataBase.randomRange_2 <= 0)
				PlaneDataBase.randomRange_2 = PlaneDataBase.Set_Level_2.Length;
		}
		else if (LevelCount == 2)
		{
			int pullSet = PlaneDataBase.Set_Level_3[randomIndex];
			PlaneDataBase.Set_Level_3[randomIndex] = PlaneDataBase.Set_Level_3[PlaneDataBase.randomRange_3-1];
			PlaneDataBase.Set_Level_3[PlaneDataBase.randomRange_3-1] = pullSet;
			PlaneDataBase.randomRange_3--;
			if(PlaneDataBase.randomRange_3 <= 0)
				PlaneDataBase.randomRange_3 = PlaneDataBase.Set_Level_3.Length;
		}
		else if (LevelCount == 3)
		{
			int pullSet = PlaneDataBase.Set_Level_4[randomIndex];
			PlaneDataBase.Set_Level_4[randomIndex] = PlaneDataBase.Set_Level_4[PlaneDataBase.randomRange_4-1];
			PlaneDataBase.Set_Level_4[PlaneDataBase.randomRange_4-1] = pullSet;
			PlaneDataBase.randomRange_4--;
			if(PlaneDataBase.randomRange_4 <= 0)
				PlaneDataBase.randomRange_4 = PlaneDataBase.Set_Level_4.Length;
		}
		else if (LevelCount == 4)
		{
			int pullSet = PlaneDataBase.Set_Level_5[randomIndex];
			PlaneDataBase.Set_Level_5[randomIndex] = PlaneDataBase.Set_Level_5[PlaneDataBase.randomRange_5-1];
			PlaneDataBase.Set_Level_5[PlaneDataBase.randomRange_5-1] = pullSet;
			PlaneDataBase.randomRange_5--;
			if(PlaneDataBase.randomRange_5 <= 0)
				PlaneDataBase.randomRange_5 = PlaneDataBase.Set_Level_5.Length;
		}
		else
		{
			int pullSet = PlaneDataBase.Set_Infinite[randomIndex];
			PlaneDataBase.Set_Infinite[randomIndex] = PlaneDataBase.Set_Infinite[PlaneDataBase.randomRange_Infinite-1];
			PlaneDataBase.Set_Infinite[PlaneDataBase.randomRange_Infinite-1] = pullSet;
			PlaneDataBase.randomRange_Infinite--;
			if(PlaneDataBase.randomRange_Infinite <= 0)
				PlaneDataBase.randomRange_Infinite = PlaneDataBase.Set_Infinite.Length;
		}

	}
	#endregion----------------------------------------------------------------------------------------------------------------



	#region Interior Level Design ---------------------------------------------------------------------

	/// <summary>
	/// Interior counterpart of ChooseLevelSet, drawing from the _Int pools with the same speeds and
	/// the same rule above tier 4.
	/// </summary>
	void ChooseLevelSet_Int()
	{
		if (LevelCount == 0)
		{
			randomIndex = Random.Range(0,PlaneDataBase.randomRange_1_Int);
			randomAsset = PlaneDataBase.Set_Level_1_Int[randomIndex];
			playerScript.playerSpeed = 20; //20
			print(PlaneDataBase.Set_Level_1_Int[randomIndex]);
		}
		else if (LevelCount == 1)
		{
			randomIndex = Random.Range(0,PlaneDataBase.randomRange_2_Int);
			randomAsset = PlaneDataBase.Set_Level_2_Int[randomIndex];
			playerScript.playerSpeed = 22;
			print(PlaneDataBase.Set_Level_2_Int[randomIndex]);
		}
		else if (LevelCount == 2)
		{
			randomIndex = Random.Range(0,PlaneDataBase.randomRange_3_Int);
			randomAsset = PlaneDataBase.Set_Level_3_Int[randomIndex];
			playerScript.playerSpeed = 24;
			print(PlaneDataBase.Set_Level_3_Int[randomIndex]);
		}
		else if (LevelCount == 3)
		{
			randomIndex = Random.Range(0,PlaneDataBase.randomRange_4_Int);
			randomAsset = PlaneDataBase.Set_Level_4_Int[randomIndex];
			playerScript.playerSpeed = 26;
			print(PlaneDataBase.Set_Level_4_Int[randomIndex]);
		}
		else if (LevelCount == 4)
		{
			randomIndex = Random.Range(0,PlaneDataBase.randomRange_5_Int);
			randomAsset = PlaneDataBase.Set_Level_5_Int[randomIndex];
			playerScript.playerSpeed = 28;
			print(PlaneDataBase.Set_Level_5_Int[randomIndex]);
		}
		else 
		{
			randomIndex = Random.Range(0,PlaneDataBase.randomRange_Infinite_Int);
			randomAsset = PlaneDataBase.Set_Infinite_Int[randomIndex];
			if (playerScript.playerSpeed <= 40)
			{
				playerScript.playerSpeed = 28 + (LevelCount - 4)*2;
			}
			print(PlaneDataBase.Set_Infinite_Int[randomIndex]);
		}
	}
	
	/// <summary>
	/// Interior counterpart of ResetLevelSet; the _Int pools and ranges are kept apart from the
	/// exterior ones.
	/// </summary>
	void ResetLevelSet_Int()
	{
		if (LevelCount == 0)
		{
			int pullSet = PlaneDataBase.Set_Level_1_Int[randomIndex];
			PlaneDataBase.Set_Level_1_Int[randomIndex] = PlaneDataBase.Set_Level_1_Int[PlaneDataBase.randomRange_1_Int-1];
			PlaneDataBase.Set_Level_1_Int[PlaneDataBase.randomRange_1_Int-1] = pullSet;
			PlaneDataBase.randomRange_1_Int--;
			if(PlaneDataBase.randomRange_1_Int <= 0)
				PlaneDataBase.randomRange_1_Int = PlaneDataBase.Set_Level_1_Int.Length;
		}
		else if (LevelCount == 1)
		{
			int pullSet = PlaneDataBase.Set_Level_2_Int[randomIndex];
			PlaneDataBase.Set_Level_2_Int[randomIndex] = PlaneDataBase.Set_Level_2_Int[PlaneDataBase.randomRange_2_Int-1];
			PlaneDataBase.Set_Level_2_Int[PlaneDataBase.randomRange_2_Int-1] = pullSet;
			PlaneDataBase.randomRange_2_Int--;
			if(PlaneDataBase.randomRange_2_Int <= 0)
				PlaneDataBase.randomRange_2_Int = PlaneDataBase.Set_Level_2_Int.Length;
		}
		else if (LevelCount == 2)
		{
			int pullSet = PlaneDataBase.Set_Level_3_Int[randomIndex];
			PlaneDataBase.Set_Level_3_Int[randomIndex] = PlaneDataBase.Set_Level_3_Int[PlaneDataBase.randomRange_3_Int-1];
			PlaneDataBase.Set_Level_3_Int[PlaneDataBase.randomRange_3_Int-1] = pullSet;
			PlaneDataBase.randomRange_3_Int--;
			if(PlaneDataBase.randomRange_3_Int <= 0)
				PlaneDataBase.randomRange_3_Int = PlaneDataBase.Set_Level_3_Int.Length;
		}
		else if (LevelCount == 3)
		{
			int pullSet = PlaneDataBase.Set_Level_4_Int[randomIndex];
			PlaneDataBase.Set_Level_4_Int[randomIndex] = PlaneDataBase.Set_Level_4_Int[PlaneDataBase.randomRange_4_Int-1];
			PlaneDataBase.Set_Level_4_Int[PlaneDataBase.randomRange_4_Int-1] = pullSet;
			PlaneDataBase.randomRange_4_Int--;
			if(PlaneDataBase.randomRange_4_Int <= 0)
				PlaneDataBase.randomRange_4_Int = PlaneDataBase.Set_Level_4_Int.Length;
		}
		else if (LevelCount == 4)
		{
			int pullSet = PlaneDataBase.Set_Level_5_Int[randomIndex];
			PlaneDataBase.Set_Level_5_Int[randomIndex] = PlaneDataBase.Set_Level_5_Int[PlaneDataBase.randomRange_5_Int-1];
			PlaneDataBase.Set_Level_5_Int[PlaneDataBase.randomRange_5_Int-1] = pullSet;
			PlaneDataBase.randomRange_5_Int--;
			if(PlaneDataBase.randomRange_5_Int <= 0)
				PlaneDataBase.randomRange_5_Int = PlaneDataBase.Set_Level_5_Int.Length;
		}
		else
		{
			int pullSet = PlaneDataBase.Set_Infinite_Int[randomIndex];
			PlaneDataBase.Set_Infinite_Int[randomIndex] = PlaneDataBase.Set_Infinite_Int[PlaneDataBase.randomRange_Infinite_Int-1];
			PlaneDataBase.Set_Infinite_Int[PlaneDataBase.randomRange_Infinite_Int-1] = pullSet;
			PlaneDataBase.randomRange_Infinite_Int--;
			if(PlaneDataBase.randomRange_Infinite_Int <= 0)
				PlaneDataBase.randomRange_Infinite_Int = PlaneDataBase.Set_Infinite_Int.Length;
		}
	}

	#endregion---------------------------------------------------------------------------------------------

}
