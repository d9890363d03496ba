/*
 * The obstacles act when the player or a ball reaches them.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Each test loads GameScene with tap control, moves the player by teleporting along its lane, and
/// plays frames with Until until an obstacle reacts, failing once the given seconds run out. The
/// checks read component flags, transforms and the lines in Engine.Log. Returning and StartRun run
/// first because the obstacles are looked up by name in the loaded scene. Tests one and three treat
/// the plasma count dropping below 40 as the sign that the player has been hit.
/// </summary>
public class ObstacleTests : Play
{
	[Fact]
	public void ThePlayerSetsTheIronBallSwingingTheSawMovingThePillarFallingAndBreaksAPillar()
	{
		// Marking every tutorial step done keeps tutorial slow motion from stretching the
		// one-second waits below.
		Returning();
		StartRun(true);
		GameObject ironBall = Find("IronBall"), saw = Find("Saw"), fallingPiller = Find("FallingPiller"), piller = Find("Piller");
		Teleport(170);
		// Until counts 60 frames per second, so this allows 60 frames for the ball to be
		// triggered.
		Until(() => ironBall.GetComponent<IronBallOscillation>().InvokeIronBall, 1);
		Assert.True(ironBall.GetComponent<AudioSource>().enabled);
		// The half second lets the swing move the angle off zero.
		Do("wait 0.5");
		Assert.NotEqual(0, ironBall.transform.localEulerAngles.z);

		Teleport(280);
		Until(() => saw.transform.GetChild(0).GetComponent<SawUpDownMotion>().InvokeSaw, 1);
		float y = saw.transform.position.y;
		// Holding at x 200, left of the 640 centre, steers the player into the left lane while the
		// saw runs.
		Do("down 200 360", "wait 1");
		Assert.NotEqual(y, saw.transform.position.y);

		Teleport(345);
		Until(() => PlasmaCountText.plasmaCount < 40, 1);
		// Releases the hold begun at the saw.
		Do("up");
		Until(() => fallingPiller.transform.position.y < 2.7f, 1);
		Assert.True(fallingPiller.transform.GetChild(0).GetComponent<Renderer>().enabled);
		Assert.Contains("Player plays fallingPiller", Engine.Log);
		Do("wait 2");
		// Unity's equality treats a destroyed object as null, so this holds once the pillar is
		// gone, though the reference remains.
		Assert.True(piller == null);
	}

	[Fact]
	public void BallsBreakAPillarAndTheIronBallAndSwitchTheSawOff()
	{
		Returning();
		StartRun(true);
		Transform body = Find("PillerBody").transform, ball = Find("Ball").transform, sawSwitch = Find("SawSwitch").transform;
		Teleport(300);
		Tap(body.position);
		// A disabled collider on the body marks the break; two seconds is 120 frames.
		Until(() => !body.GetComponent<Collider>().enabled, 2);
		Assert.Contains("Player plays pillerBreak", Engine.Log);
		// Range(1, 4) yields children 1 to 4, and each fragment must have been set moving.
		Assert.All(Enumerable.Range(1, 4), i => Assert.NotEqual(Vector3.zero, body.parent.GetChild(i).GetComponent<Rigidbody>().velocity));

		Tap(ball.position);
		// The ball leaves its parent when it is knocked free.
		Until(() => ball.parent == null, 2);
		Assert.True(ball.GetComponent<Rigidbody>().velocity.z > 0);
		Assert.False(Find("Glow").GetComponent<SpriteRenderer>().enabled);
		Assert.False(Find("IronBall").GetComponent<AudioSource>().enabled);

		Tap(sawSwitch.position);
		Until(() => !Find("Saw").GetComponent<Collider>().enabled, 10);
		Assert.Contains("Player plays SawStop", Engine.Log);
		Assert.False(sawSwitch.GetChild(0).GetComponent<SpriteRenderer>().enabled);
	}

	[Fact]
	public void TheStandingEnemyThrowsItsWeaponAtThePlayer()
	{
		Returning();
		StartRun(true);
		Transform weapon = Find("EnemyWeapon").transform;
		Teleport(425);
		Until(() => Engine.Log.Contains("StandEnemy animates Throw"), 1);
		Until(() => Engine.Log.Contains("Player plays EnemyThrowWeapon"), 1);
		// The thrown weapon is reparented to the tile rather than left on the enemy.
		Assert.Equal(Find("StartTile_1").transform, weapon.parent);
		Until(() => PlasmaCountText.plasmaCount < 40, 1);
		Assert.False(weapon.GetComponent<Collider>().enabled);
	}

	[Fact]
	public void TheEnergyRingTurnsAndTheFlyingEnemyBobs()
	{
		Returning();
		StartRun(true);
		Transform ring = Find("EnergyRing").transform, flyer = Find("FlyingEnemy").transform;
		float low = flyer.position.y, high = low;
		// 120 frames is two seconds at Until's rate, enough to see both ends of the bob; low and
		// high start from the first height.
		for (int i = 0; i < 120; i++)
		{
			Engine.Frame();
			low = System.Math.Min(low, flyer.position.y);
			high = System.Math.Max(high, flyer.position.y);
		}
		Assert.Equal(605, ring.localEulerAngles.z);
		Assert.InRange(high - low, 2.9f, 3);
	}
}
