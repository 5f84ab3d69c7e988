/// <summary>
/// Defines a row that holds a required point count and a localized type name. It also defines a
/// table that stores such rows by ID, whose CreateData hands both input lines to the row
/// constructor.
/// </summary>
public class S_FIX_EVENT_BOX_ASTRAL_MANAGE : S_FIX_BASE
{
    protected int m_nNecesaryPoint;			//イベント用チケットの必要枚数
    protected string m_strTypeName = string.Empty;		//ガチャポイント確保時の表示名

    /// <summary>
    /// コンストラクタ
    /// </summary>
    public S_FIX_EVENT_BOX_ASTRAL_MANAGE(string _line, string _line_local)
    {
        if (_line != null)
        {
            string[] strSplit = _line.Split(',');

            m_nID = ParseINT(strSplit, 0);
            m_nNecesaryPoint = ParseINT(strSplit, 1);
        }

        // Runs after the main line so that m_nID is already set before CheckLocalizeIndex compares
        // it with the localized line's leading ID. A null or empty localized line leaves TYPE_NAME
        // empty.
        if (_line_local != null && _line_local != string.Empty)
        {
            string[] strSplit = _line_local.Split(',');
            CheckLocalizeIndex(m_nID, int.Parse(strSplit[0]));

            // Only the text between the first and second comma is kept, so anything after a second
            // comma is dropped.
            m_strTypeName = strSplit[1];
        }
    }

    /// <summary>
    /// 必要枚数
    /// </summary>
    public int								NECESARY_POINT	{ get { return m_nNecesaryPoint;	} }
    public string							TYPE_NAME		{ get { return m_strTypeName;		} }
}

public class S_FIX_ARRAY_EVENT_BOX_ASTRAL_MANAGE : S_FIX_ARRAY_BASE
{

    /// <summary>
    /// コンストラクタ
    /// </summary>
    public S_FIX_ARRAY_EVENT_BOX_ASTRAL_MANAGE()
    {
    }

    /// <summary>
	/// IDからデータを検索
    /// </summary>
	public S_FIX_EVENT_BOX_ASTRAL_MANAGE FindByID( int _id )
    {
        if (!m_htData.ContainsKey(_id))
            return null;

        return m_htData[_id] as S_FIX_EVENT_BOX_ASTRAL_MANAGE;
    }


	/// ---------------------------------------------
	/// 基底クラスの物を操作

	/// <summary>
	/// データの作成
	/// </summary>
    protected override S_FIX_BASE CreateData(string _line, string _line_local)
    {
		return new S_FIX_EVENT_BOX_ASTRAL_MANAGE(_line, _line_local);
    }

}
