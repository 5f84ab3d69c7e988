/*
 * Creates and tracks ship objects under integer management IDs. CreateShip instantiates a common
 * root prefab, attaches the battle, map or display behaviour named in the request, initialises it
 * with a fresh ID and registers it. Find, Destroy and RemoveAt look ships up by that ID in a
 * single list. Creating the singleton also sets the global physics gravity.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// シップの管理
/// </summary>
public class MgrGVShip : MonoBehaviour
{
	/// <summary>
	/// シップ作成情報
	/// </summary>
	public class S_INFO_CREATE
	{
		public int MODEL_ID;
		public int SYMBOL_ID;
		public int SYMBOL_COLOR_INDEX;
		public int BODY_COLOR_INDEX;
		public int SAIL_COLOR_INDEX;
		/// <summary>
		/// Defaults to DISPLAY when the caller leaves it unset.
		/// </summary>
		public E_TYPE TYPE = E_TYPE.DISPLAY;
	}

	/// <summary>
	/// 作成するやつの種類
	/// </summary>
	public enum E_TYPE
	{
		BATTLE,												//戦闘時
		MAP,												//マップ上
		DISPLAY,											//展示用
	}

	/// <summary>
	/// Applied to Physics.gravity for the whole scene when the singleton initialises.
	/// </summary>
	public Vector3 GRAVITY = new Vector3( 0.0f, -0.5f, 0.0f);

	private List< ShipBase> m_arShip;
	/// <summary>
	/// Last issued ID; IDs start at 1, so a return of 0 from CreateShip never matches a real ship.
	/// </summary>
	private int m_nManageID = 0;

	#region インスタンス
	
	private static MgrGVShip instance = null;
	/// <summary>
	/// Same lazy lookup as the other managers: a scene object, then the MgrApp/MgrGVShip prefab,
	/// then a bare GameObject under Managers.
	/// </summary>
	public static MgrGVShip Inst
	{
		get
		{
			if( null == instance)
			{
				instance = (MgrGVShip)FindObjectOfType( typeof( MgrGVShip));
				if( null == instance)
				{
					// 新規作成
					GameObject go = (GameObject)Instantiate( Resources.Load( "MgrApp/MgrGVShip"));
					if( null != go)
					{
						instance = go.GetComponent<MgrGVShip>();
					}
					if( null == instance)
					{
						go = new GameObject( "MgrGVShip");
						instance = go.AddComponent<MgrGVShip>();
					}

					GameObject goMGR = GameObject.Find( "Managers");
					if(goMGR == null)
					{
						goMGR = new GameObject("Managers");
						DontDestroyOnLoad(goMGR);
					}
						
					instance.transform.parent = goMGR.transform;
				}
				instance.InitInternal();
			}
			
			return instance;
		}
	}
	
	#endregion

	//---[ Start ]---------------------------------------------------

	/// <summary>
	/// 起動
	/// </summary>
	private void Start()
	{

	}

	//---[ Update ]--------------------------------------------------

	/// <summary>
	/// 更新
	/// </summary>
	private void Update()
	{

	}

	//---[ Public ]--------------------------------------

	/// <summary>
	/// シップの作成
	/// </summary>
	public int CreateShip(S_INFO_CREATE rInfo)
	{
		GameObject gobase = Instantiate(Resources.Load("Ship/ShipRoot"), Vector3.zero, Quaternion.identity) as GameObject;
		ShipBase pBase=null;
		// Each type adds its own ShipBase subclass to the same root prefab.
		switch (rInfo.TYPE)
		{
		case E_TYPE.BATTLE:
			pBase = gobase.AddComponent<ShipBattle>();
			pBase = pBase as ShipBattle;
			break;
		case E_TYPE.MAP:
			pBase = gobase.AddComponent<ShipMap>();
			pBase = pBase as ShipMap;
			break;
		case E_TYPE.DISPLAY:
			pBase = gobase.AddComponent<ShipDisplay>();
			pBase = pBase as ShipDisplay;
			break;
		}
		
		S_INIT_SHIP sInit = new S_INIT_SHIP();
		sInit.MANAGE_ID = GetNewManagerID();
		sInit.MODEL_ID = rInfo.MODEL_ID;
		sInit.SYMBOL_ID = rInfo.SYMBOL_ID;
		sInit.SYMBOL_COLOR_INDEX = rInfo.SYMBOL_COLOR_INDEX;
		sInit.BODY_COLOR_INDEX = rInfo.BODY_COLOR_INDEX;
		sInit.SAIL_COLOR_INDEX = rInfo.SAIL_COLOR_INDEX;

		// If Create fails, 0 is returned and the ship is not registered.
		if( pBase.Create( sInit) == false)
		{
			return 0;
		}

		m_arShip.Add( pBase);

		// Every child transform takes the root's layer, so the whole ship shares one layer.
		Transform[] transformArray = gobase.GetComponentsInChildren<Transform>();
		for(int i=0; i < transformArray.Length; ++i)
		{
			transformArray[i].gameObject.layer = gobase.gameObject.layer; 
		}
		
		return sInit.MANAGE_ID;
	}
	
	/// <summary>
	/// シップを削除
	/// </summary>
	public void Destroy(int nManageID)
	{
		//IDからシップをサーチ
		ShipBase pShip = m_arShip.Find( delegate( ShipBase k)
		{
			// Matches by management ID; an unknown ID yields null, and removing null leaves the
			// list unchanged.
			return k.MANAGE_ID == nManageID;
		});

		//ShipBaseを削除
		m_arShip.Remove( pShip);
		
		//シップを削除
		if( null == pShip)
		{
			return;
		}
		Object.Destroy( pShip.gameObject);
	}

	/// <summary>
	/// シップを管理から外す
	/// </summary>
	public void RemoveAt(int nManageID)
	{
		// Stops tracking only; the ship's GameObject stays in the scene.
		ShipBase pShip = m_arShip.Find( delegate( ShipBase k)
		{
			return k.MANAGE_ID == nManageID;
		});

		//ShipBaseを削除
		m_arShip.Remove( pShip);
	}

	/// <summary>
	/// 全削除
	/// </summary>
	public void RemoveAll()
	{
		// Clears tracking only; no ship GameObject is destroyed.
		m_arShip.Clear();
	}

	/// <summary>
	/// 検索
	/// </summary>
	public static ShipBase Find(int nManageID)
	{
		// Returns null when no tracked ship has the ID.
		return Inst.m_arShip.Find( delegate( ShipBase k)
		{
			return k.MANAGE_ID == nManageID;
		});
	}

	/// <summary>
	/// メッシュリソース取得
	/// </summary>
	public Object GetBodyRsc(int nKindID)
	{
		// Kind IDs are zero-padded to three digits: 7 loads DataShip/SHIP_007. A missing resource
		// is logged and null is returned.
		string strPath= string.Format( "DataShip/SHIP_{0:D3}", nKindID);

		Object pRes = Resources.Load( strPath);
		if( null == pRes)
		{
			Debug.LogError( "Fail to load : " + strPath);
		}

		return pRes;
	}

	//---[ Private ]-------------------------------------

	/// <summary>
	/// 内部初期化
	/// </summary>
	protected void InitInternal()
	{
		Physics.gravity = GRAVITY;
		m_arShip = new List<ShipBase>();
	}
	
	/// <summary>
	/// シップ管理番号生成
	/// </summary>
	protected int GetNewManagerID()
	{
		return ++m_nManageID;
	}
}
