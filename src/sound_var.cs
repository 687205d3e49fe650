/*
 * Declares one serializable group of audio clips for events such as alert, hit, death and attacks,
 * and a second group of volumes plus a maximum distance.
 */
using UnityEngine;
[System.Serializable]
public class soundgroup {
	public AudioClip alertSfx;
	public AudioClip chasingSfx;
	public AudioClip detectionSfx;
	public AudioClip dieSfx;
	public AudioClip gotHitSfx;
	public AudioClip idleSfx;
	public AudioClip jumpSfx;
	/// <summary>
	/// The only array of clips, so melee attacks can hold several sounds while each other event
	/// holds one.
	/// </summary>
	public AudioClip[] meleeAttackSfx;
	public AudioClip projectileImpactSfx;
	public AudioClip rangedAttackSfx;
	public AudioClip reloadSfx;
	public AudioClip wanderingSfx;
}


[System.Serializable]
public class soundpara {
	/// <summary>
	/// Defaults to 10, while every volume field below defaults to 1.
	/// </summary>
	public float _maxDistance=10f;
	public float alertVolume=1f;
	public float chaseVolume=1f;
	public float detectionVolume=1f;
	public float dieVolume=1f;
	public float gotHitVolume=1f;
	public float idleVolume=1f;
	public float jumpVolume=1f;
	public float meleeAttackVolume=1f;
	public float rangedAttackVolume=1f;
	public float reloadVolume=1f;
	public float wanderingVolume=1f;
}
