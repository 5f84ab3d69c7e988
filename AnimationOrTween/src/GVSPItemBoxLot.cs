/*
	ボックス管理クラス
*/
public class GVSPItemBoxLot : SelParamItemBase 
{
	// 抽選未、抽選後モード
	public enum E_MODE
	{
		/// <summary>
		/// LOT is the field default, so a new entry stays in LOT mode until SetData gives it
		/// another mode.
		/// </summary>
		LOT = 0,
		RESULT,
	}

	private int m_nCnt = 0;	
	private int m_nHitCnt = 0;	
	private int m_nMaxCnt = 0;
	private int m_nInBoxNo = 0;
	private int m_nItemID = 0;
	private E_MODE m_eMode = E_MODE.LOT;


	// コンストラクタ
	public GVSPItemBoxLot( int _nIndex ) : base( _nIndex )
	{

	}

	public int COUNT { get{ return m_nCnt; } }
	public int MAX_CNT { get{ return m_nMaxCnt; } }
	public int IN_BOX_NO { get{ return m_nInBoxNo; } }
	public int ITEM_ID { get{ return m_nItemID; } }
	public E_MODE MODE { get{ return m_eMode; } }


	// Get / Set
	public int HIT_CNT { 
		get{ return m_nHitCnt; } 
		set { m_nHitCnt = value; } 
	}


	// IN_BOX_NO ・ ITEM_ID ・ CNT ・ MAX_CNT ・ MODE
	public void SetData( int nInBoxNo, int nItemID, int nCnt, int nMaxCnt, E_MODE eMode )
	{
		// Fills everything except HIT_CNT in one call; until this runs, all counts and IDs are 0.
		// HIT_CNT has its own setter and is not touched here.
		m_nInBoxNo = nInBoxNo;
		m_nItemID = nItemID;			
		m_nCnt = nCnt;
		m_nMaxCnt = nMaxCnt;
		m_eMode = eMode;
	}
}
