/*
 * MgrGVVillage holds the village view and one VillageObjBase for each village entry in player
 * data, behind a lazily created singleton. Init must run before Update, Draw or FindActive, since
 * m_arObj stays null until then. Each frame, Update clears every active flag, then in the village
 * scene activates the first object under the mouse and updates them all. Draw and FindActive let
 * the view render the objects and ask which one is active.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 村底の管理を行います
/// </summary>
public class MgrGVVillage : MonoBehaviour
{
	private GVWndVillageView						m_rView;
	private List<VillageObjBase>					m_arObj;

    //-------------------------------------------
    // グローバル変数.

    private static MgrGVVillage instance = null;

	public static MgrGVVillage	Inst {
     get
        {
            if (instance == null)
            {
                instance = (MgrGVVillage)GameObject.FindObjectOfType(typeof(MgrGVVillage));

                if ( instance == null )
                {
                    // about Prefab.
                    GameObject g = (GameObject) GameObject.Instantiate( Resources.Load("MgrApp/MgrGVVillage") );
                    if ( g != null )
                    {
                        instance = g.GetComponent<MgrGVVillage>();
                    }

                    if ( instance == null )
                    {
                        g = new GameObject( "MgrGVVillage" );
                        instance = g.AddComponent< MgrGVVillage >();
                    }

                    // allway into "Managers".
                    GameObject gManagers = GameObject.Find( "Managers" );
                    if ( gManagers == null )
                    {
                        gManagers = new GameObject( "Managers" );
                        GameObject.DontDestroyOnLoad( gManagers );
                    }
                    instance.transform.parent = gManagers.transform;
                }

                instance.InitInternal();
            }
            return instance;
        }
	}

	public static GVWndVillageView	VIEW{
		get{
			return Inst.m_rView;
		}
	}

    public void Start()
    {
	}
	
	public void Update()
	{
		// Runs before the scene check, so no object stays active outside the village.
		DisActiveAll();

		// 村以外では処理しない
		if(MgrScene.Inst.NOW != (int)E_SYS_SCENE.VILLAGE)
		{
			return;
		}

		Vector3		mPos = MgrInput.Inst.GetMousePos();
		foreach(VillageObjBase obj in Inst.m_arObj)
		{
			// Only the first object hit in list order is activated, even when several overlap.
			if(obj.IsHitMouse (mPos))
			{
				obj.SetActive(true);
				break;
			}
		}

		// 更新する
		foreach(VillageObjBase obj in Inst.m_arObj)
		{
			obj.Update ();
		}
	}

	/// <summary>
	/// 初期化
	/// </summary>
	/// <param name="rView">変更するビュー</param>
	public static bool Init( GVWndVillageView rView )
	{
		Inst.m_rView = rView;
		Inst.m_arObj = new List<VillageObjBase>();

		// データから必要なオブジェクトを生成して登録
		foreach(S_INFO_VILLAGE_OBJ tmp in MgrGVPlayer.VILLAGE.OBJ_ARRAY)
		{
			VillageObjBase	obj = new VillageObjBase();

			// Entries whose object fails Init are left out; Init itself still returns true.
			if(!obj.Init(tmp.INDEX))
			{
				continue;
			}

			Inst.m_arObj.Add(obj);
		}

		return true;
	}

	public static bool Draw()
	{
		// Stops at the first object that fails to draw and returns false; later objects are not
		// drawn.
		foreach(VillageObjBase obj in Inst.m_arObj)
		{
			if(!obj.Draw())
			{
				return false;
			}
		}
		return true;
	}

	/// <summary>
	/// Returns null when no object is active.
	/// </summary>
	public static VillageObjBase FindActive()
	{
		// アクティブオブジェクトをリターンする
		return Inst.m_arObj.Find( k => k.IsACTIVE ) as VillageObjBase;
	}

    //-------------------------------------------
    // protected.

    protected	void	InitInternal()
    {
    }

	public void DisActiveAll()
	{
		foreach(VillageObjBase obj in Inst.m_arObj)
		{
			obj.SetActive(false);
		}
	}
}
