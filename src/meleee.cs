/*
 * Serializable melee settings with defaults, keeping damage as an array of values.
 */
using UnityEngine;

[System.Serializable]
public class meleee {
		/// <summary>
		/// Holds a method name as text, defaulting to SubtractHealth.
		/// </summary>
		public string damageMethodName = "SubtractHealth";
		public float damageTimeNormalized = 1.0f;
		public bool forceMeleeConclude;
		public float[] meleeAttackDamage;
		public float meleeAttacksInterval = 1.0f;
	}
