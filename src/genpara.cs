/*
 * Serializable general settings with defaults: starting health of 100, a two-second disappearance
 * delay, death effects and options, hearing and alert switches, and a target Transform.
 */
using UnityEngine;

[System.Serializable]
public class genpara {
	public float botHealth = 100.0f;
	public GameObject bloodDecalDead;
	public bool canAlert = true;
	public bool canHear;
	public bool disappearOnDeath;
	public float disappearDelay = 2.0f;
	public GameObject hitParticleFx;
	public GameObject leaveGoOnDeath;
	public Vector3 leaveGoOffset = new Vector3(0.5f, 0.5f, 0.5f);
	public bool ragdollPlayDieAnim;
	public GameObject ragdollPrefab;
	public bool ragdollifyOnDeath;	
	public Transform target;
}
