/// <summary>
/// データ 1行分
/// </summary>
 
public class S_FIX_EVENT_BOX_TOTAL_BONUS_DATA : S_FIX_BASE
{
    /// <summary>
    /// Read from column 1. The per-event scan in S_FIX_ARRAY_EVENT_BOX_TOTAL_BONUS_DATA filters on
    /// this field.
    /// </summary>
    protected int m_nEventID;
    protected int m_nTotalPoint;
    protected int m_nItemID;


    /// <summary>
    /// コンストラクタ
    /// </summary>
    public S_FIX_EVENT_BOX_TOTAL_BONUS_DATA( string _line, string _line_local ) {

		// The localized line is never read, so these rows carry no text. A null main line leaves
		// the three fields at 0.
		if (_line != null) {
			string[] strSplit = _line.Split(',');
			
			m_nID				= ParseINT(strSplit, 0);
			m_nEventID			= ParseINT(strSplit, 1);
			m_nTotalPoint		= ParseINT(strSplit, 2);
			m_nItemID			= ParseINT(strSplit, 3);
		}
	}


	/// <summary>
	/// イベントID
	/// </summary>
	public int 					EVENT_ID				{ get { return m_nEventID; } }

	/// <summary>
	/// トータルポイント
	/// </summary>
	public int					TOTAL_POINT				{get{return m_nTotalPoint;}}

	/// <summary>
	/// アイテムID
	/// </summary>
	public int 					ITEM_ID					{ get { return m_nItemID; } }

  

}
