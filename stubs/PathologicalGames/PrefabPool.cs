// Stand-in for the PathologicalGames pool library: the instances of one prefab in a pool, spawned
// and despawned. It preloads preloadAmount instances; with cullDespawned it destroys despawned
// instances beyond cullAbove once cullDelay seconds have passed since the last despawn; with
// limitInstances it makes at most limitAmount, and then (limitFIFO) takes back the oldest spawned.
using System.Collections.Generic;
using UnityEngine;

namespace PathologicalGames
{
	public class PrefabPool
	{
		public Transform prefab;
		public int preloadAmount = 1;
		public bool cullDespawned = false;
		public int cullAbove = 50;
		public int cullDelay = 60;
		public bool limitInstances = false;
		public int limitAmount = 100;
		public bool limitFIFO = false;

		internal SpawnPool spawnPool;
		readonly List<Transform> mSpawned = new List<Transform>();
		readonly List<Transform> mDespawned = new List<Transform>();
		float mLastDespawnTime;
		int mMade;

		public PrefabPool(Transform prefab)
		{
			this.prefab = prefab;
		}

		internal int totalCount
		{
			get { return mSpawned.Count + mDespawned.Count; }
		}

		internal void PreloadInstances()
		{
			while (totalCount < preloadAmount)
			{
				if (limitInstances && totalCount >= limitAmount) break;
				Transform inst = NewInstance(Vector3.zero, Quaternion.identity);
				inst.gameObject.SetActive(false);
				mDespawned.Add(inst);
			}
		}

		internal Transform SpawnInstance(Vector3 pos, Quaternion rot)
		{
			Transform inst;
			mDespawned.RemoveAll(t => t == null);
			if (mDespawned.Count > 0)
			{
				inst = mDespawned[0];
				mDespawned.RemoveAt(0);
			}
			else if (limitInstances && totalCount >= limitAmount)
			{
				if (!limitFIFO || mSpawned.Count == 0) return null;
				inst = mSpawned[0];
				mSpawned.RemoveAt(0);
				inst.gameObject.SetActive(false);
			}
			else
			{
				inst = NewInstance(pos, rot);
			}

			mSpawned.Add(inst);
			inst.position = pos;
			inst.rotation = rot;
			inst.gameObject.SetActive(true);
			return inst;
		}

		/// <summary>Deactivates and keeps the instance; false when it is not one of this pool's spawned instances.</summary>
		internal bool DespawnInstance(Transform inst)
		{
			if (!mSpawned.Remove(inst)) return false;
			mDespawned.Add(inst);
			inst.gameObject.SetActive(false);
			mLastDespawnTime = Time.time;
			return true;
		}

		internal void CullDespawned()
		{
			if (!cullDespawned || totalCount <= cullAbove || mDespawned.Count == 0) return;
			if (Time.time - mLastDespawnTime < cullDelay) return;

			while (totalCount > cullAbove && mDespawned.Count > 0)
			{
				Transform inst = mDespawned[mDespawned.Count - 1];
				mDespawned.RemoveAt(mDespawned.Count - 1);
				if (inst != null) Object.Destroy(inst.gameObject);
			}
		}

		Transform NewInstance(Vector3 pos, Quaternion rot)
		{
			GameObject go = (GameObject)Object.Instantiate(prefab.gameObject, pos, rot);
			Transform inst = go.transform;
			++mMade;
			inst.name = prefab.name + mMade.ToString("000");
			if (spawnPool != null && !spawnPool.dontReparent) inst.parent = spawnPool.group;
			return inst;
		}
	}
}
