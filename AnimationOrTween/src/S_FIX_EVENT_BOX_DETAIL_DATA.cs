/// <summary>
/// データ 1行分
/// </summary>
 
public class S_FIX_EVENT_BOX_DETAIL_DATA : S_FIX_BASE
{
    protected int m_nEventID;
    protected byte m_nOptionID;
    protected int m_nItemID;
    protected int m_nProbability;
 	protected bool m_bChangeFlag;		// データが変更されているかのフラグ　テスト用


    /// <summary>
    /// コンストラクタ
    /// </summary>
    public S_FIX_EVENT_BOX_DETAIL_DATA( string _line, string _line_local ) {

		if (_line != null) {
			string[] strSplit = _line.Split(',');
			
			// Column order is ID, event ID, option ID, item ID, probability; this table has no
			// localized text.
			m_nID				= ParseINT(strSplit, 0);
			m_nEventID			= ParseINT(strSplit, 1);
			// Parsed as a byte, so the option ID column must fit 0 to 255 even though it is
			// exposed as int.
			m_nOptionID			= ParseBYTE(strSplit, 2);
			m_nItemID			= ParseINT(strSplit, 3);
			// Stored as a raw integer weight; any scaling to a probability happens outside this
			// class.
			m_nProbability		= ParseINT(strSplit, 4);
		}
	}


	/// <summary>
	/// イベントID
	/// </summary>
	public int 					EVENT_ID				{ get { return m_nEventID; } }

	/// <summary>
	/// オプションID
	/// </summary>
	public int					OPTION_ID				{get{return m_nOptionID;}}

	/// <summary>
	/// アイテムID
	/// </summary>
	public int 					ITEM_ID					{ get { return m_nItemID; } }

	/// <summary>
	/// 当選確率
	/// </summary>
	public int 					PROBABILITY						{ get { return m_nProbability; } }


}
