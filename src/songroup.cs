/*
 * Serializable set of audio clips with one clip per event, except melee attack, which holds an
 * array.
 */
using UnityEngine;


[System.Serializable]
public class songroup {
		public AudioClip alertSfx;
		public AudioClip chasingSfx;
		public AudioClip detectionSfx;
		public AudioClip dieSfx;
		public AudioClip gotHitSfx;
		public AudioClip idleSfx;
		public AudioClip jumpSfx;
		public AudioClip[] meleeAttackSfx;
		public AudioClip projectileImpactSfx;
		public AudioClip rangedAttackSfx;
		public AudioClip reloadSfx;
		public AudioClip wanderingSfx;
	}
