/*
	強化報酬（詳細）
*/
public class GVSPItemEventEnhance : SelParamItemBase
{
	// リストのモード
	public enum E_MODE
	{
		ENHANCE = 0,			// 強化系
		DETAIL,					// 詳細系
	}

	private int m_nGroupID = 0;
	private int m_nStep = 0;
	private int m_nMaxStep = 0;
	/// <summary>
	/// IS_GET starts false and is not a constructor argument; only SetGetFlag changes it.
	/// </summary>
	private bool m_bIsGet = false;
	private E_MODE m_eMode = E_MODE.ENHANCE;


	// コンストラクタ
	public GVSPItemEventEnhance( int _nIndex, int _nGroupID, int _nStep, int _nMaxStep, E_MODE _eMode = E_MODE.ENHANCE ) : base( _nIndex )
	{
		// The mode defaults to ENHANCE when omitted; the index goes to the base, while the group,
		// step and maximum step are stored here.
		m_nGroupID		= _nGroupID;
		m_nStep			= _nStep;
		m_nMaxStep		= _nMaxStep;
		m_eMode			= _eMode;
	}

	
	// 各種 Get
	public int GROUP_ID { get{ return m_nGroupID; } }
	public int STEP { get{ return m_nStep; } }
	public int MAX_STEP { get{ return m_nMaxStep; } }
	public bool IS_GET { get{ return m_bIsGet; } }
	public E_MODE MODE { get{ return m_eMode; } }


	// 各種Set
	public void SetGetFlag( bool _bFlag ) { m_bIsGet = _bFlag; }
}
