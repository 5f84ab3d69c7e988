/*
	イベント発掘アイテム
*/
public class GVSPItemEventDigTreasure : SelParamItemBase
{
	// 種別
	public enum E_KIND
	{
		/// <summary>
		/// The kind chooses whether an entry is a header row or an item row; the constructor always
		/// sets it, and the base index is always 0.
		/// </summary>
		HEADER_COLOR = 0,			// ヘッダ（色系）
		HEADER_NAME,				// ヘッダ（ラベル系）
		ITEM_SUBJECT,				// アイテム（発掘対象）
		ITEM_RESULT,				// アイテム（発掘結果）
	}


	private E_KIND			m_eKind				= E_KIND.ITEM_SUBJECT;
	private int				m_nTreasureID		= 0;					// 宝ID
	private int				m_nTreasureNum		= 0;					// 宝箱次多さ
	private int				m_nTrapNum			= 0;					// トラップ多さ
	private int				m_nAddTrap			= 0;					// 今回の発掘で増えたトラップ本数
	private int				m_nIndex			= 0;					// インデックス
	private int				m_nEventID			= 0;					// 発掘予告ID
	private bool			m_bSubjectTarget	= false;				// 発掘対象の物かどうか


	// コンストラクタ
	public GVSPItemEventDigTreasure( E_KIND eKind ) : base( 0 )
	{
		m_eKind = eKind;
	}

	// Get
	public E_KIND KIND { get{ return m_eKind; } }
	public int TREASURE_ID { get{ return m_nTreasureID; } }
	public int TREASURE_NUM { get{ return m_nTreasureNum; } }
	public int TRAP_NUM	{ get{ return m_nTrapNum; } }
	public int ADD_TRAP	{ get{ return m_nAddTrap; } }
	public int INDEX	{ get{ return m_nIndex; } }
	public int EVENT_ID	{ get{ return m_nEventID; } }
	public bool SUBJECT_TARGET { get{ return m_bSubjectTarget; } }


	// データのセット
	public void SetTreasureInfo( int nID, int nNum, int nTrap )
	{
		m_nTreasureID	= nID;
		m_nTreasureNum	= nNum;
		m_nTrapNum		= nTrap;
		// The added-trap count is reset here, so SetAddTrap must run after SetTreasureInfo, or its
		// value is lost.
		m_nAddTrap		= 0;
	}
	public void SetAddTrap( int nTrap )
	{
		m_nAddTrap		= nTrap;
	}
	// インデックス・イベントIDのセット
	public void SetIndexInfo( int nIndex, int nEventID )
	{
		// The index and event ID are set apart from the treasure data, so a later SetTreasureInfo
		// leaves them as they are.
		m_nIndex		= nIndex;
		m_nEventID		= nEventID;
	}
	// セット：発掘対象かどうか
	public void SetSubjectTarget( bool bTarget )
	{
		// Starts false for every new entry; only this call changes it.
		m_bSubjectTarget = bTarget;
	}
}
