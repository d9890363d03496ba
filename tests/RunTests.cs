/*
 * The run and its levels, tap-and-hold lanes, and arrow and swipe lanes.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Tests the run, which spawns tiles 300 apart ahead of the player as it passes each tile's
/// trigger, and the two ways of changing lane. With tap control, holding on a screen half moves to
/// that side's lane and releasing returns to the middle. With arrow control, arrows and swipes step
/// one lane at a time. Tile order, speed and lane positions are read directly from static fields
/// and transforms.
/// </summary>
public class RunTests : Play
{
	static Transform[] Tiles()
	{
		// Every PlaneRepeat trigger belongs to a tile, so the roots give one entry per tile,
		// sorted by z.
		return Engine.Objects.Where(g => g.name == "PlaneRepeat").Select(g => g.transform.root).OrderBy(t => t.position.z).ToArray();
	}

	/// <summary>Past the PlaneRepeat trigger of the tile that starts at z.</summary>
	static void Pass(float tile)
	{
		// For example, Pass(150) puts the player at z 305, and the 0.3 s wait gives the spawn time
		// to happen.
		Teleport(tile + 155);
		Do("wait 0.3");
	}

	[Fact]
	public void ThePlayerRunsAndTilesSpawnAheadUntilAGateLeadsInside()
	{
		Returning();
		StartRun(true);
		float bar = Find("LevelBar").transform.localPosition.x;
		Assert.Equal(-2.3f, bar, 2);
		Do("wait 1");
		Assert.InRange(At.z, 18, 21);
		Assert.InRange((float)GameScore.Distance, 19, 21);
		Assert.InRange((float)GameScore.score, 19, 21);
		Assert.True(Find("LevelBar").transform.localPosition.x > bar);
		Assert.Equal(new float[] { -150, 150, 450 }, Tiles().Select(t => t.position.z));
		Assert.StartsWith("Exterior_", Tiles()[2].name);

		Pass(150);
		// Passing the tile at 150 removes the first start tile and adds one at 750, keeping three
		// tiles.
		Assert.Null(Find("StartTile_0"));
		Assert.Equal(new float[] { 150, 450, 750 }, Tiles().Select(t => t.position.z));
		Pass(450);
		Pass(750);
		Pass(1050);
		Assert.Equal(1750, Tiles().Last().position.z);
		Assert.StartsWith("Interior_", Tiles().Last().name);
		GameObject gate = Engine.Objects.Single(g => g.name == "Transition_ExtToInt(Clone)");
		// The gate must lie a whole number of 300-unit tiles, PlaneRepeat.module, past the last
		// tile.
		Assert.Equal(gate.transform.position.z - 1750, PlaneRepeat.module * 300f);
		Assert.InRange(PlaneRepeat.module, 3, 6);

		// Distance is set directly instead of being run, and the next pass is then expected to
		// give speed 22.
		GameScore.Distance = 2400;
		Pass(1750);
		Assert.Equal(22, Player.GetComponent<LaneAndRunMotion>().playerSpeed);
	}

	[Fact]
	public void HoldingOnAScreenHalfMovesToThatLaneAndReleasingComesBack()
	{
		Returning();
		StartRun(true);
		Do("down 1000 360", "wait 1");
		Assert.InRange(At.x, 3.5f, 3.79f);
		Assert.Contains("Player plays switchLane", Engine.Log);
		Do("up", "wait 1.5");
		Assert.InRange(At.x, 0.55f, 0.7f);
		Do("down 200 360", "wait 1");
		Assert.InRange(At.x, -2.73f, -2.5f);
	}

	[Fact]
	public void HoldingMovesNoLaneBeforeTheTutorialAllowsItOrWithArrowControl()
	{
		// Without Returning, the new player's tutorial has not allowed lane moves, so the player
		// stays at x 0.63.
		StartRun(true);
		Do("down 1000 360", "wait 1", "up");
		Assert.Equal(0.63f, At.x, 2);
		PlayerPrefs.SetInt("blockLeftMove", 1);
		StartRun(true);
		Do("down 1000 360", "wait 1", "up");
		Assert.Equal(0.63f, At.x, 2);
		Returning();
		// Arrow control ignores screen holds even for a returning player.
		StartRun(false);
		Do("down 1000 360", "wait 1", "up");
		Assert.Equal(0.63f, At.x, 2);
	}

	[Fact]
	public void ArrowsAndSwipesMoveOneLaneAtATimeUpToTheEdge()
	{
		Returning();
		StartRun(false);
		Do("click RightMove", "wait 1");
		Assert.Equal(2, SwapMotion.Track_Index);
		Assert.InRange(At.x, 3.7f, 3.79f);
		Do("click RightMove", "wait 0.5");
		Assert.Equal(2, SwapMotion.Track_Index);
		// A swipe 120 pixels to the left moves one lane, from index 2 to 1.
		Do("down 640 360", "move 520 360", "up", "wait 1");
		Assert.Equal(1, SwapMotion.Track_Index);
		Assert.InRange(At.x, 0.6f, 0.7f);
		Do("click LeftMove", "wait 1");
		Assert.InRange(At.x, -2.73f, -2.6f);
	}
}
