/*
 * The Player's sound clips; the scripts play them through the Player's AudioSource.
 */
using UnityEngine;

public class AudioGanesh : MonoBehaviour {

	public AudioClip ButtonSound, switchLane, weaponThrow, multiWeaponThrow, PlasmaCollect, EnemyDie, PotBreak, weaponHit_NonSolid, weponHitSolid;
	public AudioClip ganeshHurt, healthHeal, fallingFromMouse, slowMotion, GateOpen, fallingPiller, SawStop, pillerBreak, EnemyThrowWeapon;
}
