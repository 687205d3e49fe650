/*
 * Serializable sound settings: every volume field defaults to 1, and _maxDistance defaults to 10.
 */
using UnityEngine;

[System.Serializable]
	public class soundvol {
		public float AlertVolume = 1.0f;
		/// <summary>
		/// Named as a distance rather than a volume, and defaults to 10 instead of 1.
		/// </summary>
		public float _maxDistance = 10.0f;
		public float chaseVolume = 1.0f;
		public float detectionVolume = 1.0f;
		public float dieVolume = 1.0f;
		public float gotHitVolume = 1.0f;
		public float idleVolume = 1.0f;
		public float jumpVolume = 1.0f;
		public float meleeAttackVolume = 1.0f;
		public float rangedAttackVolume = 1.0f;
		public float reloadVolume = 1.0f;
		public float wanderingVolume = 1.0f;
	}
