/// <summary>
/// Maps a conquest result report message ID to an officer ID and a localized text. The data line
/// gives the ID and officer ID. The localized line, passed with the ID to CheckLocalizeIndex, gives
/// the text in its second column. The collection class builds these records through CreateData and
/// returns them by ID, or null when the ID is absent.
/// </summary>
public class S_FIX_HOMEBASE_CONQUEST_RESULT_REPORT_MSG : S_FIX_BASE
{
    //---------------------------------
    // Private Member
    //---------------------------------    
    private ushort m_nOfficerID;                     //対象武将ID
    private string m_strMsg = string.Empty;                    //対象外の武将時のメッセージ欄

    /// --------------------------------
    /// Initialize
    /// --------------------------------
    public S_FIX_HOMEBASE_CONQUEST_RESULT_REPORT_MSG(string _line, string _line_local)
    {
        // Create Data
        if (_line != null)
        {
            int idx = 0;
            string[] allData = _line.Split(',');

            // ID
            m_nID = ParseINT(allData, idx++);
            // Only the first two columns are read; any further columns on the line are ignored.
            m_nOfficerID = ParseUSHORT(allData, idx++);
        }

        // Create Local Data
        if (_line_local != null && _line_local != string.Empty)
        {
            // The text cannot contain a comma, since Split would cut it at the first one; it stays
            // empty when no localized line is given.
            string[] allData = _line_local.Split(',');

            CheckLocalizeIndex(m_nID, int.Parse(allData[0]));

            m_strMsg = allData[1];
        }
    }

    // ******************************************************
    // public method
    // ******************************************************
    //--------------------------------
    // getter / setter
    //--------------------------------
    public ushort OFFICER_ID
    {
        get
        {
            return m_nOfficerID;
        }
    }
     
    public string MSG
    {
        get
        {
            return m_strMsg;
        }
    }
    
}

public class S_FIX_ARRAY_HOMEBASE_CONQUEST_RESULT_REPORT_MSG : S_FIX_ARRAY_BASE
{
    public S_FIX_ARRAY_HOMEBASE_CONQUEST_RESULT_REPORT_MSG()
    {
    }

    /// --------------------------------
    /// ID指定でiDをもつSourceData要素を返す
    /// --------------------------------
    public S_FIX_HOMEBASE_CONQUEST_RESULT_REPORT_MSG FindByID(int _id)
    {
        if (m_htData.ContainsKey(_id) == false)
        {
            return null;
        }
        return m_htData[_id] as S_FIX_HOMEBASE_CONQUEST_RESULT_REPORT_MSG;
    }
    /// --------------------------------
    /// SourceData要素を保持するクラスを生成し返す
    /// --------------------------------
    protected override S_FIX_BASE CreateData(string _line, string _line_local)
    {
        return new S_FIX_HOMEBASE_CONQUEST_RESULT_REPORT_MSG(_line, _line_local);
    }
}
