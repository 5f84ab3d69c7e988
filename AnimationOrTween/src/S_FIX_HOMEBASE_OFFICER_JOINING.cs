/// <summary>
/// Links an ID to a group ID and a card ID, read from columns 0, 1 and 2 of one comma-separated
/// line; the localized line is ignored. The collection class builds records through CreateData and
/// returns them by ID, or null when the ID is absent.
/// </summary>
public class S_FIX_HOMEBASE_OFFICER_JOINING : S_FIX_BASE
{
    //---------------------------------
    // Private Member
    //---------------------------------
    protected int m_nGroupID;
    protected int m_nCardID;

    // <summary>
    // Constructor
    // </summary>
    public S_FIX_HOMEBASE_OFFICER_JOINING(string _line, string _line_local)
    {
        if (_line != null)
        {
            string[] allData = _line.Split(',');

            // A null data line skips this block and leaves the group and card IDs at 0.
            m_nID = ParseINT(allData, 0);
            m_nGroupID = ParseINT(allData, 1);
            m_nCardID = ParseINT(allData, 2);
        }
    }

    //--------------------------------
    // GetSet.
    //--------------------------------
    public int GROUP_ID
    {
        get
        {
            return m_nGroupID;
        }
    }

    public int CARD_ID
    {
        get
        {
            return m_nCardID;
        }
    }
}

public class S_FIX_ARRAY_HOMEBASE_OFFICER_JOINING : S_FIX_ARRAY_BASE
{
    public S_FIX_ARRAY_HOMEBASE_OFFICER_JOINING()
    {
    }

    // <summary>
    // ID指定でiDをもつSourceData要素を返す
    // </summary>
    public S_FIX_HOMEBASE_OFFICER_JOINING FindByID(int _id)
    {
        // Returns null for an unknown ID or for a stored record of another type.
        if (m_htData.ContainsKey(_id))
        {
            return m_htData[_id] as S_FIX_HOMEBASE_OFFICER_JOINING;
        }
        return null;
    }
    // <summary>
    // SourceData要素を保持するクラスを生成し返す
    // </summary>
    protected override S_FIX_BASE CreateData(string _line, string _line_local)
    {
        return new S_FIX_HOMEBASE_OFFICER_JOINING(_line, _line_local);
    }
}
