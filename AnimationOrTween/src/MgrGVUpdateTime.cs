/*
 * MgrGVUpdateTime keeps a list of update times, one per E_SYS_TIME_MANAGE type, behind a lazily
 * created singleton built the same way as the other managers. Init or SetUpdateTime fill the list
 * from server data sent as parallel arrays, parsing each time string. Init also records the server
 * time as the initialisation time. GetUpdateTime looks an entry up by type and falls back to an
 * INVALID entry so callers always get an object. S_UPDATE_TIME is the plain pair stored in the
 * list.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 各種更新時間を管理
/// </summary>
public class MgrGVUpdateTime : MonoBehaviour
{

	protected bool						m_bInit			= false;		// 初期化済みか
	protected List<S_UPDATE_TIME>		m_arUpdateTime	= new List<S_UPDATE_TIME>();	// ランキング時間保持リスト
	protected System.DateTime			m_rInitTime		= new System.DateTime();	// 初期化時間
    
    //-------------------------------------------
    // グローバル変数.

    private static MgrGVUpdateTime instance = null;

	public static MgrGVUpdateTime	Inst {
     get
        {
            if (instance == null)
            {
                instance = (MgrGVUpdateTime)GameObject.FindObjectOfType(typeof(MgrGVUpdateTime));

                if ( instance == null )
                {
                    // about Prefab.
                    GameObject g = (GameObject) GameObject.Instantiate( Resources.Load("MgrApp/MgrGVUpdateTime") );
                    if ( g != null )
                    {
                        instance = g.GetComponent<MgrGVUpdateTime>();
                    }

                    if ( instance == null )
                    {
                        g = new GameObject( "MgrGVUpdateTime" );
                        instance = g.AddComponent< MgrGVUpdateTime >();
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

    public void Start()
    {
	}
	
	public void Update()
	{
	}

	/// <summary>
	/// 更新時間情報を登録
	/// </summary>
	/// <param name="rUtUpdateTimeList"></param>
	public void Init( S_UT_RANKING_UPDATE_TIME rUtUpdateTimeList )
	{
		// Replaces, rather than adds to, any earlier list.
		m_arUpdateTime.Clear();

		m_bInit = true;

		m_rInitTime	= MgrGVPlayer.SYSTEM.SERVER_TIME;

		// The count comes from RANKING_TYPE alone, so UPDATE_TIME must be at least as long, and
		// each string must parse or DateTime.Parse throws.
		int nMax = rUtUpdateTimeList.RANKING_TYPE.Length;

		for(int i=0; i < nMax; i++)
		{
			S_UPDATE_TIME	rTmp = new S_UPDATE_TIME((E_SYS_TIME_MANAGE)rUtUpdateTimeList.RANKING_TYPE[i], System.DateTime.Parse( rUtUpdateTimeList.UPDATE_TIME[i] ));
			m_arUpdateTime.Add( rTmp );
		}
	}
	
	/// <summary>
	/// 初期化した時間を返す
	/// </summary>
	public System.DateTime GetInitTime()
	{
		return m_rInitTime;
	}

	/// <summary>
	/// 対象のランキングIDの更新時刻を返す
	/// </summary>
	/// <param name="_type"></param>
	/// <returns></returns>
	public S_UPDATE_TIME GetUpdateTime( E_SYS_TIME_MANAGE _type )
	{
		// Returns the first entry whose type matches, so with duplicate types the earlier one
		// wins.
		S_UPDATE_TIME	rRes = m_arUpdateTime.Find( k => k.m_eType == _type ) as S_UPDATE_TIME;

		// 対象のランキングが無かったら、エラー時間を渡す
		if( rRes == null )
		{
			// A new object on each miss, carrying the default time; it is not added to the list.
			rRes = new S_UPDATE_TIME( E_SYS_TIME_MANAGE.INVALID, System.DateTime.Parse( "2000/01/01" ) );
		}

		return rRes;
	}

	/// <summary>
	/// 起動時に送られたデータを登録する
	/// </summary>
	public void SetUpdateTime( ulong[]     _arTypeID, string[]    _arUpdateDate )
	{
		// Unlike Init, this leaves m_bInit and m_rInitTime unchanged.
		m_arUpdateTime.Clear();

		for( int i=0, iMax=_arTypeID.Length; i < iMax; i++ )
		{
			m_arUpdateTime.Add( new S_UPDATE_TIME( (E_SYS_TIME_MANAGE)(int)_arTypeID[i], System.DateTime.Parse( _arUpdateDate[i] )));
		}
	}

    //-------------------------------------------
    // protected.

    protected	void	InitInternal()
    {
		// Runs when Inst first resolves, so GetInitTime has a value even before Init.
		m_rInitTime	= MgrGVPlayer.SYSTEM.SERVER_TIME;
    }

}

/// <summary>
/// 各種更新時間のデータ
/// </summary>
public class S_UPDATE_TIME
{
	public E_SYS_TIME_MANAGE	m_eType;
	public System.DateTime		m_rUpdateTime = System.DateTime.Parse( "2000/01/01");

	public S_UPDATE_TIME( E_SYS_TIME_MANAGE _type, System.DateTime _UpdateTime )
	{
		m_eType = _type;
		m_rUpdateTime = _UpdateTime;
	}
}
