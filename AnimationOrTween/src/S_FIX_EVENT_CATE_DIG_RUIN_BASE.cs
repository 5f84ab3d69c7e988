/// <summary>
/// Holds one dig-ruin base row: the event ID, block and map ID from columns 1 to 3 of the main
/// line. The localized line is not read and no text is stored.
/// </summary>
public class S_FIX_EVENT_CATE_DIG_RUIN_BASE : S_FIX_BASE
{
    protected int m_nEventID;
    protected byte m_nBlock;
    protected int m_nMapID;

    /// <summary>
    /// コンストラクタ
    /// </summary>
    public S_FIX_EVENT_CATE_DIG_RUIN_BASE(string _line, string _line_local)
    {
        if (_line != null)
        {
            string[] strSplit = _line.Split(',');

            m_nID = ParseINT(strSplit, 0);
            m_nEventID = ParseINT(strSplit, 1);
            m_nBlock = ParseBYTE(strSplit, 2);
            m_nMapID = ParseINT(strSplit, 3);
        }
    }

    public int          EVENT_ID { get { return m_nEventID; } }
    public byte         BLOCK { get { return m_nBlock; } }
    public int          MAP_ID { get { return m_nMapID; } }
}
