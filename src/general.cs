/*
 * Groups serializable settings for health, death messages and effects, ragdoll and disappearing on
 * death, hit effects, alerting, hearing and a target, with defaults such as 100 health.
 */
using UnityEngine;

[System.Serializable]
public class general {
	public  float botHealth = 100f;
	public string MessageAiOnDeath;
	public string MessageTargetOnDeath;
	public  GameObject bloodDecalDead;
	public bool canAlert=true;
	public bool canHear;
	public bool disappearOnDeath;
	public float disappearDelay =2f;
	public GameObject hitParticleFx;
	public GameObject leaveGoOnDeath;
	/// <summary>
	/// Defaults to 0.5 on each axis.
	/// </summary>
	public Vector3 leaveGoOffset=new Vector3(.5f,.5f,.5f);
	public bool ragdollPlayDieAnim;
	public GameObject ragdollPrefab;
	public bool ragdollifyOnDeath;
	public Transform target;
}
