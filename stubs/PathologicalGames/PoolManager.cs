// Stand-in for the PathologicalGames pool library (PoolManager): the list of object pools by name.
using System.Collections.Generic;
using UnityEngine;

namespace PathologicalGames
{
	public static class PoolManager
	{
		public static readonly SpawnPoolsDict Pools = new SpawnPoolsDict();
	}

	public class SpawnPoolsDict
	{
		readonly Dictionary<string, SpawnPool> mPools = new Dictionary<string, SpawnPool>();

		/// <summary>A new pool on a new object named after it; an existing pool of that name is returned as it is.</summary>
		public SpawnPool Create(string poolName)
		{
			SpawnPool pool;
			if (mPools.TryGetValue(poolName, out pool) && pool != null) return pool;

			GameObject owner = new GameObject(poolName + "Pool");
			pool = owner.AddComponent<SpawnPool>();
			pool.poolName = poolName;
			mPools[poolName] = pool;
			return pool;
		}
	}
}
