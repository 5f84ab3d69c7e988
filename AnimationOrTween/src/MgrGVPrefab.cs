/*
 * Pools the window prefabs listed in SPAWN_TARGET through a PathologicalGames SpawnPool and
 * creates any other prefab with plain instantiation. Inst finds or creates the manager and its
 * SpawnPool, and Init must run after that because it uses the pool to build one PrefabPool per
 * target. Spwan records each pooled object by its name in m_htSpawned. Despawn uses that name to
 * choose between returning the object to the pool and destroying it.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class SPAWN_TARGET_INFO
{
    public string PATH = string.Empty;
    public int LIMIT = 0;

    public Transform TRANS = null;
    public PathologicalGames.PrefabPool POOL = null;
};

public class MgrGVPrefab : MonoBehaviour
{
    public static string[] SPAWN_TARGET = { "WndSys/pfWndLbl", "WndSys/pfWndSprite", "WndSys/pfWndBase", "WndSys/pfSelItemBase", "WndSys/pfWndColNull", "WndSys/pfWndTrueNull" };
    /// <summary>
    /// Paired by index with SPAWN_TARGET. Each value is both the preload count and the cull
    /// threshold, so "WndSys/pfWndLbl" preloads 350 instances.
    /// </summary>
    public static int[] SPAWN_LIMIT = { 350, 500, 50, 100, 200, 300 };
    public GUIStyle STYLE;
    public GUIStyle STYLE_ERROR;

    private Dictionary<string, SPAWN_TARGET_INFO> m_htInfo = null;
    private bool m_bInitialized = false;
    private PathologicalGames.SpawnPool m_rPoolManager = null;
    private Dictionary<string, int> m_htSpawned = null;

    private static MgrGVPrefab instance = null;
    public static MgrGVPrefab Inst
    {
        get
        {
            if (instance == null)
            {
                // Lookup order is an existing instance in the scene, then the "MgrApp/MgrGVPrefab"
                // resource, then a bare GameObject with the component added.
                instance = FindObjectOfType(typeof(MgrGVPrefab)) as MgrGVPrefab;
                if (instance == null)
                {
                    GameObject gObj = (GameObject)GameObject.Instantiate(Resources.Load("MgrApp/MgrGVPrefab"));
                    if (gObj != null)
                    {
                        instance = gObj.GetComponent<MgrGVPrefab>();
                    }

                    if (instance == null)
                    {
                        gObj = new GameObject("MgrGVPrefab");
                        instance = gObj.AddComponent<MgrGVPrefab>();
                    }

                    GameObject gMgr = GameObject.Find("Managers");
                    if (gMgr == null)
                    {
                        gMgr = new GameObject("Managers");
                        // Only a "Managers" object created here is marked DontDestroyOnLoad.
                        DontDestroyOnLoad(gMgr);
                    }

                    instance.transform.parent = gMgr.transform;
                }
                // Runs only when the instance is first resolved. It creates the SpawnPool that
                // Init configures.
                instance.InitInternal();
            }
            return instance;
        }
    }

    public void Start()
    {

    }

    public void Update()
    {

    }

    public void OnGUI()
    {
    }

    public bool Init()
    {
        if (m_bInitialized)
        {
            return true;
        }

        m_htSpawned = new Dictionary<string, int>();
        // m_rPoolManager comes from InitInternal, so Init has to be reached through Inst.
        m_rPoolManager.matchPoolLayer = false;
        m_rPoolManager.dontReparent = false;
        m_rPoolManager.dontDestroyOnLoad = true;

        m_htInfo = new Dictionary<string, SPAWN_TARGET_INFO>();

        for (int i = 0; i < SPAWN_TARGET.Length; i++)
        {
            SPAWN_TARGET_INFO rItem = new SPAWN_TARGET_INFO();

            rItem.PATH = SPAWN_TARGET[i];
            rItem.LIMIT = SPAWN_LIMIT[i];

            GameObject gObj = Resources.Load(rItem.PATH) as GameObject;
            rItem.TRANS = gObj.transform;
            rItem.POOL = new PathologicalGames.PrefabPool(rItem.TRANS);
            rItem.POOL.preloadAmount = rItem.LIMIT;
            // Despawned instances above LIMIT are culled after a delay of 3. Because
            // limitInstances is false, spawning itself is not capped.
            rItem.POOL.cullDespawned = true;
            rItem.POOL.cullAbove = rItem.LIMIT;
            rItem.POOL.cullDelay = 3;
            rItem.POOL.limitInstances = false;
            rItem.POOL.limitFIFO = true;

            m_rPoolManager.CreatePrefabPool(rItem.POOL);

            m_htInfo.Add(rItem.PATH, rItem);
        }

        m_bInitialized = true;

        return true;
    }

    public static bool IsSpawnTarget<T>() where T : WndBase
    {
        string strPath = WndRsc.GetPath<T>();
        if (Inst.m_htInfo.ContainsKey(strPath))
        {
            return true;
        }
        return false;
    }

    public GameObject Spwan<T>(string strName) where T : WndBase
    {
        return Spwan<T>(strName, Vector3.zero, Quaternion.identity);
    }

    public GameObject Spwan<T>(string strName, Vector3 vPos, Quaternion rRot) where T : WndBase
    {
        string strPath = WndRsc.GetPath<T>();
        if (m_htInfo.ContainsKey(strPath))
        {
            SPAWN_TARGET_INFO rInfo = m_htInfo[strPath];
            Transform rTrans = m_rPoolManager.Spawn(rInfo.TRANS, vPos, rRot);
            rTrans.gameObject.name = strName;
            // Detaches the spawned object from the pool group that it was placed under.
            rTrans.parent = null;
            // Add throws on a duplicate key, so each pooled object needs a name no other live
            // pooled object is using.
            m_htSpawned.Add(strName, 1);
            return rTrans.gameObject;
        }
        else
        {
            GameObject gObj = Instantiate(Resources.Load(strPath), vPos, rRot) as GameObject;
            return gObj;
        }
    }

    public void Despawn(GameObject rObj, Type rType)
    {
        // The check is by name, so a pooled object renamed after spawning is destroyed instead of
        // being returned to the pool.
        if (m_htSpawned.ContainsKey(rObj.name))
        {
            m_rPoolManager.Despawn(rObj.transform);
            rObj.transform.parent = transform;
            // Destroys each component of rType on the returned object. Destroy takes effect at the
            // end of the frame.
            foreach (Component rTemp in rObj.GetComponents(rType))
            {
                GameObject.Destroy(rTemp);
            }
            m_htSpawned.Remove(rObj.name);
        }
        else
        {
            GameObject.Destroy(rObj);
        }
    }

    protected void InitInternal()
    {
        m_rPoolManager = PathologicalGames.PoolManager.Pools.Create("GV5PoolManager");
        // Places the pool's group under this manager, so pooled objects move with it.
        m_rPoolManager.group.parent = transform;
    }
}
