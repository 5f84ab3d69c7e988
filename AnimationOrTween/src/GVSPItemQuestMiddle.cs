using UnityEngine;

/// <summary>
/// 大チャプター
/// </summary>
public class GVSPItemQuestMiddle : SelParamItemBase
{
	private int		m_nMiddleID;

	/// <summary> 達成度 </summary>
	private int		m_nNowRate;
	
	/// <summary> 名称 </summary>
	private string	m_strName = string.Empty;
	
	/// <summary> 達成度文字列 </summary>
	private string	m_strRate = string.Empty;

	/// <summary>表示文字列</summary>
	private string	m_strInfo = string.Empty;
	
	/// <summary> 開始済み </summary>
	private bool	m_bIsStart;

	/// <summary> 新規情報 </summary>
	private bool	m_bIsNew;

	/// <summary> 進捗更新情報 </summary>
	private bool	m_bIsUpdated;

	/// <summary> クリアタイム  </summary>
	private string	m_strClearTime = string.Empty;

	/// <summary>
	/// コンストラクタ
	/// </summary>
	public GVSPItemQuestMiddle( S_INFO_QUEST_GUIDE rMiddle ) : base( rMiddle.ID )
	{
		// A zero MIDDLE_ID leaves every field at its default, including the new and updated flags.
		if( rMiddle.MIDDLE_ID == 0 ) return;
		
		m_nMiddleID = rMiddle.MIDDLE_ID;
		m_bIsStart	= rMiddle.IsStart();

		if( m_bIsStart ){
			S_FIX_SCENARIO_CHAPTER DataLarge = MgrGVFix.FindDataScenarioChapter( rMiddle.MIDDLE_ID );

			// With missing chapter data the constructor returns before the new, updated and clear
			// time fields are copied.
			if( DataLarge == null ) return;

			m_strName 	 = DataLarge.LABEL;

			int nTotal   = rMiddle.NUM_TOTAL;
			m_nNowRate   = rMiddle.NUM_CLEAR;

			// Progress text such as "(3/10)" for 3 cleared of 10.
			m_strRate	 = "(" + m_nNowRate + "/" + nTotal + ")";
			m_strInfo	 = m_strName;
		}
		else {
			// A chapter that has not started shows a placeholder name, and NAME and RATE_STR stay
			// empty.
			m_strInfo = MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_UNKNOWN_QUEST_NAME);
		}

		m_bIsNew     = rMiddle.IS_NEW;
		m_bIsUpdated = rMiddle.IS_UPDATED;
		m_strClearTime = rMiddle.CLEAR_TIME;
	}
		
	/// <summary>
	/// コンストラクタ
	/// </summary>
	public GVSPItemQuestMiddle( int nID ) : base( nID )
	{
		// エラー
		if( nID == 0 ) return;
		
		// This constructor looks the chapter up in the player's quest guide list; if it is not
		// found every field stays default.
		S_INFO_QUEST_GUIDE rMiddle = MgrGVPlayer.QUEST_GUIDE_LIST.Find( nID );
		  
		if( rMiddle == null ) return;

		m_nMiddleID = rMiddle.MIDDLE_ID;
		m_bIsStart	= rMiddle.IsStart();

		if( m_bIsStart ){ // 開始済み
			S_FIX_SCENARIO_CHAPTER DataLarge = MgrGVFix.FindDataScenarioChapter( rMiddle.MIDDLE_ID );

			if( DataLarge == null ) return;

			m_strName 	 = DataLarge.LABEL;
	
			int nTotal   = rMiddle.NUM_TOTAL;
			m_nNowRate   = rMiddle.NUM_CLEAR;
	
			m_strRate	 = "(" + m_nNowRate + "/" + nTotal + ")";
			m_strInfo	 = m_strName;
		}
		else {	// ロックされてる		
			m_strInfo = MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_UNKNOWN_QUEST_NAME);
		}

		m_bIsNew     = rMiddle.IS_NEW;
		m_bIsUpdated = rMiddle.IS_UPDATED;
		m_strClearTime = rMiddle.CLEAR_TIME;
	}
	
	/// <summary>プロパティ( 大IDNO )</summary>
	public int MIDDLE_ID
	{
		get{ return m_nMiddleID; }
	}

	/// <summary>プロパティ( 達成度 )</summary>
	public int RATE
	{
		get{ return m_nNowRate; }
	}

	/// <summary>プロパティ( 名称 )</summary>
	public string NAME
	{
		get{ return m_strName; }
	}
	
	/// <summary>プロパティ( 達成度文字列 )</summary>
	public string RATE_STR
	{
		get{ return m_strRate; }
	}
	
	/// <summary>プロパティ( 表示文字列 )</summary>
	public string STR_INFO
	{
		get{ return m_strInfo; }
	}
	
	/// <summary>プロパティ( 開始状態 )</summary>
	public bool IS_START
	{
		get{ return m_bIsStart; }
	}
	
	/// <summary>プロパティ( 新規情報 )</summary>
	public bool IS_NEW
	{
		get{ return m_bIsNew; }
	}
	/// <summary>プロパティ( 進捗更新情報 )</summary>
	public bool IS_UPDATED
	{
		get{ return m_bIsUpdated; }
	}

	public string CLEAR_TIME
	{
		get { return m_strClearTime; }
	}
}
