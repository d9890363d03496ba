/*
 * Throwing plasma, the weapon upgrade from lamps hit in a row, and getting hit and healed.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Tests throwing plasma by tapping, which takes one plasma per throw and works out the target
/// through the Tap projection. It also covers the weapon upgrade after lamps are hit in a row and
/// the loss and healing of a heart. Results are checked through static counters such as
/// PlasmaCountText.plasmaCount, Hit.WeaponIndex and GameScore, through UI sprites and through
/// Engine.Log lines.
/// </summary>
public class ThrowTests : Play
{
	/// <summary>
	/// Returns the match that comes last in Engine.Objects, used to pick out a BlastWave.
	/// </summary>
	static GameObject Last(string name) { return Engine.Objects.Last(g => g.name == name); }

	static Transform[] Lamps()
	{
		Transform row = Find("LampRow").transform;
		// Sorting by z puts the lamps in the order the player reaches them.
		return Enumerable.Range(0, row.childCount).Select(row.GetChild).OrderBy(t => t.position.z).ToArray();
	}

	[Fact]
	public void ATapThrowsABallThatScoresOnAnEnemyRefillsOnALampAndBreaksOnTheFloor()
	{
		Returning();
		StartRun(true);
		GameObject enemy = Find("Enemy");
		Do("down 640 360", "up");
		// A throw costs one plasma: 40 becomes 39.
		Assert.Equal(39, (int)PlasmaCountText.plasmaCount);
		Assert.Contains("Player plays weaponThrow", Engine.Log);
		Assert.NotEqual(0, Find("Gun").transform.localEulerAngles.y);
		// The gun recoils for one frame and is back at zero on the next.
		Engine.Frame();
		Assert.Equal(0, Find("Gun").transform.localEulerAngles.y);
		Do("wait 1");
		Assert.Contains("Player plays EnemyDie", Engine.Log);
		Assert.Equal(1, Hit.enemyCount);
		// The kill adds 5 to the score on top of the distance.
		Assert.Equal(5, GameScore.score - GameScore.Distance, 1);
		Assert.Equal(Vector3.zero, enemy.transform.localScale);
		Assert.InRange((Last("BlastWave").transform.position - new Vector3(0.63f, 2.5f, 79.5f)).magnitude, 0, 1.5f);

		// The lamp must be more than 10 ahead, so that the ball reaches it before the player does.
		GameObject lamp = Lamps().First(t => t.position.z > At.z + 10).gameObject;
		Tap(lamp.transform.position);
		Do("wait 1");
		// 39, less 1 for this throw, plus 5 from the lamp gives 43.
		Assert.Equal(43, (int)PlasmaCountText.plasmaCount);
		Assert.Equal("+5", Find("PlasmaText(Clone)").GetComponent<Text>().text);
		Assert.False(lamp.GetComponent<Collider>().enabled);

		// A point in the left lane, below the track and 20 ahead, where the ball hits solid
		// ground.
		Vector3 floor = new Vector3(-2.73f, -1, At.z + 20);
		Tap(floor);
		Do("wait 1");
		Assert.Contains("Player plays weponHitSolid", Engine.Log);
		Assert.Contains("BlastWave particles play", Engine.Log);
		Assert.InRange((Last("BlastWave").transform.position - floor).magnitude, 0, 3);
	}

	[Fact]
	public void LowAmmoWarnsBelowThirty()
	{
		Returning();
		StartRun(true);
		// At exactly 30 there is no warning; the throw at y 100 takes it to 29.
		PlasmaCountText.plasmaCount = 30;
		Do("wait 0.1");
		Assert.False(Find("LowAmmo").GetComponent<Image>().enabled);
		Do("down 640 100", "up");
		Assert.True(Find("LowAmmo").GetComponent<Image>().enabled);
		Assert.True(Find("LowAmmo").GetComponent<Animator>().GetBool("LowAmmo"));
	}

	[Fact]
	public void FiveLampsInARowUpgradeTheGunAndALampReachingTheWallResetsIt()
	{
		Returning();
		StartRun(true);
		Transform[] lamps = Lamps();
		for (int i = 0; i < 5; i++)
		{
			Tap(lamps[i].position);
			// 0.6 s lets each ball land before the next throw, so the hits count as a row.
			Do("wait 0.6");
		}
		Assert.Equal(1, (int)Hit.WeaponIndex);
		Assert.Equal("Multiplier_x2", Find("Multiplier").GetComponent<Image>().sprite.name);
		Assert.NotNull(Find("PowerMetre(Clone)"));
		Do("down 640 100", "up");
		Assert.Contains("Player plays multiWeaponThrow", Engine.Log);
		// lamps[5], the sixth, is left alone until it is destroyed, which resets the upgrade.
		Until(() => lamps[5] == null);
		Do("wait 0.1");
		Assert.Equal(0, (int)Hit.WeaponIndex);
		Assert.Equal(0, CircularMetre.consecutivePlasmaHit);
	}

	[Fact]
	public void AnObstacleCostsPlasmaAndAHeartAndTheHealPowerRestoresIt()
	{
		Returning();
		StartRun(true);
		Vector3 offset = Find("Main Camera").transform.position - At;
		Until(() => PlasmaCountText.plasmaCount < 40);
		// The obstacle costs 20 of the 40 plasma.
		Assert.Equal(20, (int)PlasmaCountText.plasmaCount);
		Do("wait 0.1");
		Assert.Equal("EmptyHeart", Sprite("Heart1"));
		Assert.Contains("Player plays ganeshHurt", Engine.Log);
		Assert.Contains("Cover animates CoverBlink", Engine.Log);
		// A changed camera offset shows the shake.
		Assert.NotEqual(offset, Find("Main Camera").transform.position - At);
		Assert.False(Player.GetComponent<Hit>().StopBlinkFlag);
		Do("wait 2");
		Assert.True(Player.GetComponent<Hit>().StopBlinkFlag);
		// After the shake the camera height offset returns to within three decimals.
		Assert.Equal(offset.y, (Find("Main Camera").transform.position - At).y, 3);

		Until(() => At.z > 170);
		Do("down 200 360");
		// Holding left steers into the HeartHeal pickup until it is gone.
		Until(() => Find("HeartHeal") == null);
		Do("up", "wait 0.1");
		Assert.Equal("FullHeart", Sprite("Heart1"));
		Assert.Contains("Player plays healthHeal", Engine.Log);
	}
}
