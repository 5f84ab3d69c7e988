using UnityEngine;

public class GVSPItemRuin : SelParamItemBase
{
	/// <summary> 表示に使用するフラグ種別 </summary>
	protected int		m_nFlag = 0;
	
	/// <summary> 画像ID </summary>
	protected int		m_nImageID;	

	/// <summary> 名前 </summary>
	protected string	m_strName = string.Empty;
	
	/// <summary> 小見出し </summary>
	protected string	m_strSubTitle = string.Empty;
	
	/// <summary> 進行度 (%) </summary>
	protected int		m_nProgress = 0;
	
	/// <summary> 必須レベル </summary>
	protected int		m_nLevel = 0;
	
	/// <summary> 必須「アクティブポイント数 </summary>
	protected int		m_nNeedAP = 0;
	
	/// <summary> 新規フラグ </summary>
	protected bool		m_bNew = false;
	
	////////////////////////////////////////////////
	/// <summary>コンストラクタ 遺跡用 </summary>
	/// <param name="nID">遺跡ID</param>
	/// <param name="nFlag">表示に使用するフラグ種別</param>
	public GVSPItemRuin( int nID, int nFlag ) : base( nID )
	{
		// Ruin fields stay at their defaults until one of the setters fills them.
		m_nFlag = nFlag;
	}

	////////////////////////////////////////////////
	/// <summary>プロパティ</summary>
	public int FLAG{ get{ return m_nFlag; } }
	public int IMAGE_ID{ get{ return m_nImageID; } }
	
	public string NAME{ get{ return m_strName; } }
	public string SUB_TITLE{ get{ return m_strSubTitle; } }
	
	public int PROGRESS{ get{ return m_nProgress; } }
	public int LEVEL{ get{ return m_nLevel; } }
	public int NEED_AP{ get{ return m_nNeedAP; } }
	public bool NEW{ get{ return m_bNew; } }
	
	////////////////////////////////////////////////
	/// <summary>遺跡のパラメータを設定する</summary>
	/// <param name="nImageID">画像ID</param>
	/// <param name="strName">名前</param>
	/// <param name="strTitle">小見出し</param>
	/// <param name="nProg">進行度</param>
	public void SetRuinInfo( int nImageID, string strName, string strTitle, int nProg )
	{
		// Level and needed AP are untouched here, so a ruin row keeps any values a level setter
		// stored earlier.
		m_nImageID		= nImageID;
		m_strName		= strName;
		m_strSubTitle	= strTitle;
		m_nProgress		= nProg;
	}
	
	////////////////////////////////////////////////
	/// <summary>難易度のパラメータを設定する</summary>
	/// <param name="nLevel">必要レベル</param>
	/// <param name="strName">名前</param>
	/// <param name="nProg">進行度</param>
	/// <param name="nNeedAP">必須「アクティブポイント数</param>
	public void SetLevelInfo( int nLevel, string strName, int nProg, int nNeedAP )
	{
		// This overload overwrites progress and AP but leaves the new flag unchanged.
		m_nLevel	= nLevel;
		m_strName	= strName;
		m_nProgress	= nProg;
		m_nNeedAP	= nNeedAP;
	}
	
	////////////////////////////////////////////////
	/// <summary>難易度のパラメータを設定する</summary>
	/// <param name="nLevel">必要レベル</param>
	/// <param name="strName">名前</param>
	/// <param name="bNew">新規フラグ</param>
	public void SetLevelInfo( int nLevel, string strName, bool bNew )
	{
		// This overload sets the new flag but leaves progress and needed AP as they were.
		m_nLevel	= nLevel;
		m_strName	= strName;
		m_bNew		= bNew;
	}
}
