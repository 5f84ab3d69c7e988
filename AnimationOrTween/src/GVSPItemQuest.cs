using UnityEngine;

/// <summary>
/// クエストパラメータ
/// </summary>
public class GVSPItemQuest : SelParamItemBase
{
	public enum E_DISP_TYPE {
		INVALID,
		QUEST,			// フォーム : 通常
		KEYMAP_SUBJECT,	// フォーム : メイン項目
	}

	/// <summary> クエスト進捗状態 </summary>
	private E_QUEST_STEP	m_eProc;

	/// <summary> クエスト名 </summary>
	private string			m_strName = string.Empty;

	/// <summary> モード名 </summary>
	private string			m_strKind = string.Empty;

	/// <summary> 種類 </summary>
	private E_DISP_TYPE		m_eDispType = E_DISP_TYPE.QUEST;

	/// <summary> キーマップ情報 </summary>
	private GVCPKeyMapSubject	m_rKeyMapParam;

	/// <summary> クリア済みフラグ </summary>
	private bool			m_bQuestCleared = false;

	/// <summary>
	/// コンストラクタ
	/// </summary>
	public GVSPItemQuest( S_INFO_QUEST rInfo, E_DISP_TYPE eType = E_DISP_TYPE.QUEST ) : base( rInfo.ID )
	{
		// ID 0 or a quest missing from the master data leaves an empty name, step at its zero
		// value, and display type at QUEST regardless of eType.
		if( rInfo.ID == 0 ) return;
		
		S_FIX_QUEST QuestData = MgrGVFix.FindDataQuest( rInfo.ID );
		  
		if( QuestData == null ) return;

		m_strName = QuestData.QUEST_NAME;
		
		m_eProc   = rInfo.PROC;

		// The display type is set last, so it is applied only when the quest data was found.
		m_eDispType = eType;
	}

	
	/// <summary>
	/// コンストラクタ
	/// </summary>
	public GVSPItemQuest( int nID, E_DISP_TYPE eType = E_DISP_TYPE.QUEST ) : base( nID )
	{
		// エラー
		m_eDispType = eType;
		
		if( nID == 0 ) return;
		
		S_FIX_QUEST QuestData = MgrGVFix.FindDataQuest( nID );
		  
		if( QuestData == null ) return;

		m_strName = QuestData.QUEST_NAME;
		
		// A quest built from an ID alone is always shown as CONTRACT.
		m_eProc   = E_QUEST_STEP.CONTRACT;
	}
	
	/// <summary>
	/// プロパティ
	/// </summary>
	public string NAME
	{
		get{ return m_strName; }
	}
	
	/// <summary>
	/// プロパティ
	/// </summary>
	public string KIND
	{
		// m_strKind is never assigned in the shown code, so KIND is always empty.
		get{ return m_strKind; }
	}
	
	/// <summary>
	/// プロパティ
	/// </summary>
	public E_QUEST_STEP STEP
	{
		get{ return m_eProc; }
	}

	public E_DISP_TYPE DISP_TYPE
	{
		get{ return m_eDispType; }
	}

	/// <summary>プロパティ( キーマップ情報 )</summary>
	public GVCPKeyMapSubject KEYMAP_PARAM
	{
		get{ return m_rKeyMapParam; }
	}

	/// <summary>プロパティ( クリア済みフラグ )</summary>
	public bool QUEST_CLEAR_FLAG
	{
		get{ return m_bQuestCleared; }
	}

	/// <summary>キーマップ情報を設定する</summary>
	/// <param name="rParam">キーマップ情報</param>
	public void SetKeyMapParam( GVCPKeyMapSubject rParam )
	{
		m_rKeyMapParam = rParam;
	}

	/// <summary>クエストクリアフラグを設定する</summary>
	public void SetQuestClearFlag( bool bFlag )
	{
		m_bQuestCleared = bFlag;
	}
}
