// Stand-in for the PathologicalGames pool library: an object pool. Spawn hands out a despawned
// instance of the prefab when it has one, else instantiates a new one; Despawn deactivates an
// instance and keeps it for the next Spawn. Instances live under the pool's object (group).
using System.Collections.Generic;
using UnityEngine;

namespace PathologicalGames
{
	public class SpawnPool : MonoBehaviour
	{
		public string poolName = string.Empty;
		/// <summary>True: spawned instances take the pool object's layer.</summary>
		public bool matchPoolLayer = false;
		/// <summary>True: instances are not put under the pool's object.</summary>
		public bool dontReparent = false;

		bool mDontDestroyOnLoad = false;
		readonly List<PrefabPool> mPrefabPools = new List<PrefabPool>();

		/// <summary>True: the pool and its instances survive scene loads.</summary>
		public bool dontDestroyOnLoad
		{
			get { return mDontDestroyOnLoad; }
			set
			{
				mDontDestroyOnLoad = value;
				if (value) DontDestroyOnLoad(gameObject);
			}
		}

		/// <summary>The object the instances are put under.</summary>
		public Transform group
		{
			get { return transform; }
		}

		/// <summary>Adds a pool for its prefab and preloads it; a prefab already pooled is left as it is.</summary>
		public void CreatePrefabPool(PrefabPool prefabPool)
		{
			if (GetPrefabPool(prefabPool.prefab) != null)
			{
				Debug.LogWarning("SpawnPool " + poolName + ": prefab " + prefabPool.prefab.name + " is already pooled");
				return;
			}
			prefabPool.spawnPool = this;
			mPrefabPools.Add(prefabPool);
			prefabPool.PreloadInstances();
		}

		public Transform Spawn(Transform prefab, Vector3 pos, Quaternion rot)
		{
			PrefabPool prefabPool = GetPrefabPool(prefab);
			if (prefabPool == null)
			{
				prefabPool = new PrefabPool(prefab);
				CreatePrefabPool(prefabPool);
			}

			Transform inst = prefabPool.SpawnInstance(pos, rot);
			if (inst == null) return null;

			if (!dontReparent) inst.parent = group;
			if (matchPoolLayer) inst.gameObject.layer = gameObject.layer;
			return inst;
		}

		public void Despawn(Transform instance)
		{
			foreach (PrefabPool prefabPool in mPrefabPools)
			{
				if (prefabPool.DespawnInstance(instance))
				{
					if (!dontReparent) instance.parent = group;
					return;
				}
			}
			Debug.LogError("SpawnPool " + poolName + ": " + instance.name + " was not spawned by this pool");
		}

		void Update()
		{
			foreach (PrefabPool prefabPool in mPrefabPools)
			{
				prefabPool.CullDespawned();
			}
		}

		PrefabPool GetPrefabPool(Transform prefab)
		{
			foreach (PrefabPool prefabPool in mPrefabPools)
			{
				if (prefabPool.prefab == prefab) return prefabPool;
			}
			return null;
		}
	}
}
