/*
 * Serializable melee attack settings; meleeAttackDamage is the only field here without an
 * initializer.
 */
using UnityEngine;
[System.Serializable]
public class meleeA {
	public string damageMethodName="SubtractHealth";
	public float damageTimeNormalized=1f;
	public bool forceMeleeConclude;
	public float meleeAttacksInterval=1f;
	public float[] meleeAttackDamage;
}
