/*
 * Serializable ranged attack settings with defaults for projectile prefabs, effects, decals,
 * timings, speed, damage and range.
 */
using UnityEngine;

[System.Serializable]
public class rang {
		/// <summary>
		/// Defaults to the same method name text as the melee settings.
		/// </summary>
		public string damageMethodName = "SubtractHealth";
		public Texture2D projectileDecal;
		public float decalsDestructionTime = 10.0f;
		public GameObject projectileFxPrefab;
		public GameObject projectileImpactFx;
		public float projImpactFxDestTime = 2.0f;
		public float projectileDestructionTime = 2.0f;
		public float projectileLaunchTime = 0.5f;
		public GameObject projectilePrefab;
		public float projectileVelocity = 20.0f;
		public float rangedAttackInterval = 1.0f;
		public float rangedProjectileDamage = 10.0f;
		/// <summary>
		/// The only integer field here; every other numeric setting is a float.
		/// </summary>
		public int reloadTimes = 10;
		public float shootDistance = 5.0f;
	}
