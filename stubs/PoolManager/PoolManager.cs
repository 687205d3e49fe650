// PoolManager stand-in: a despawned object is deactivated and kept in its pool.
using System.Collections.Generic;
using UnityEngine;

namespace PathologicalGames
{
	public class SpawnPool
	{
		public readonly List<Transform> despawned = new List<Transform>();

		public void Despawn(Transform instance)
		{
			instance.gameObject.SetActive(false);
			despawned.Add(instance);
		}
	}

	public static class PoolManager
	{
		public static readonly Dictionary<string, SpawnPool> Pools = new Dictionary<string, SpawnPool> { ["Objects"] = new SpawnPool() };
	}
}
