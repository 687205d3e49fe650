/*
 * Serializable ranged attack settings covering projectile prefabs, effects, decals, timing,
 * velocity, damage, reload count and shooting distance.
 */
using UnityEngine;
[System.Serializable]
public class rangedA {
	public string damageMethodName="SubtractHealth";
	public float decalsDestructionTime =10f;
	public Texture2D projectileDecal;
	public GameObject projectileFxPrefab;
	public GameObject projectileImpactFx;
	public float projImpactFxDestTime =2f;
	public float projectileDestructionTime =2.5f;
	public float projectileLaunchTime=0.5f;
	public GameObject projectilePrefab;
	public float projectileVelocity = 20f;
	public float rangedAttackInterval=1;
	public float rangedProjectileDamage=10f;
	/// <summary>
	/// An int, unlike the other numeric fields here; defaults to 10.
	/// </summary>
	public int reloadTimes=10;
	public float shootDistance=5f;
}
