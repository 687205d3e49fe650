/*
 * Serializable holder of animation names: roles that can take several clips use string arrays,
 * while jump, ranged attack and reload each hold one name.
 */
using UnityEngine;

[System.Serializable]
public class animogroup  {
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
