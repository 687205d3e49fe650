/*
 * Holds animation names per behaviour state; several states take arrays of names, while jump,
 * ranged attack and reload take one.
 */
using UnityEngine;
[System.Serializable]
public class animgroup {
	public string[] chasingAnim;
	public string[] deathAnim;
	public string[] gotHitAnim;
	public string[] idleAnim;
	public string jumpAnim;
	public string[] meleeAttackAnim;
	public string rangedAttackAnim;
	public string reloadAnim;
	public string[] wanderingAnim;

}
