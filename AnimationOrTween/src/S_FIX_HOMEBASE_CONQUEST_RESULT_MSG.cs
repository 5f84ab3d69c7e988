/*
 * Holds conquest result messages keyed by ID. Each message is tied either to a specific officer ID
 * or, when the officer ID is 0, to a character type, and carries a message kind and a localized
 * text. GetMsg scans the collection for the text that fits a kind, a character type and an
 * optional officer, preferring an officer-specific match over the general one.
 */
using System.Collections.Generic;

public class S_FIX_HOMEBASE_CONQUEST_RESULT_MSG : S_FIX_BASE
{
    //---------------------------------
    // Private Member
    //---------------------------------    
    private string m_strMsg = string.Empty;                    //対象外の武将時のメッセージ欄
    private byte m_nCharaType;                      //対象武将区分
    private ushort m_nOfficerID;                     //対象武将ID
    private byte m_nMsgKind;                        //メッセージ区分 default = 0

    /// --------------------------------
    /// Initialize
    /// --------------------------------
    public S_FIX_HOMEBASE_CONQUEST_RESULT_MSG(string _line, string _line_local)
    {
        // Create Data
        if (_line != null)
        {
            // Columns are ID, character type, officer ID and message kind, in that order; the text
            // comes only from the localized line.
            int idx = 0;
            string[] allData = _line.Split(',');

            // ID
            m_nID = ParseINT(allData, idx++);
            m_nCharaType = ParseBYTE(allData, idx++);
            m_nOfficerID = ParseUSHORT(allData, idx++);
            m_nMsgKind = ParseBYTE(allData, idx++);
        }

        // Create Local Data
        if (_line_local != null && _line_local != string.Empty)
        {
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
    public byte CHARA_TYPE
    {
        get
        {
            return m_nCharaType;
        }
    }
    public ushort OFFICER_ID
    {
        get
        {
            return m_nOfficerID;
        }
    }
  
    public byte MSG_KIND
    {
        get
        {
            return m_nMsgKind;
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

public class S_FIX_ARRAY_HOMEBASE_CONQUEST_RESULT_MSG : S_FIX_ARRAY_BASE
{
    public S_FIX_ARRAY_HOMEBASE_CONQUEST_RESULT_MSG()
    {
    }

    /// --------------------------------
    /// ID指定でiDをもつSourceData要素を返す
    /// --------------------------------
    public S_FIX_HOMEBASE_CONQUEST_RESULT_MSG FindByID(int _id)
    {
        if (m_htData.ContainsKey(_id) == false)
        {
            return null;
        }
        return m_htData[_id] as S_FIX_HOMEBASE_CONQUEST_RESULT_MSG;
    }

    public string GetMsg(byte _nKind, byte _nCharType, int _nOfficerID = 0)
    {
        string strBase = string.Empty;
        string strOfficer = string.Empty;

        // Records with a nonzero OFFICER_ID match only on officer and kind; the rest match only on
        // character type and kind. A later match overwrites an earlier one of the same sort until
        // both sorts have a nonempty text, at which point the scan stops.
        foreach (KeyValuePair<int, S_FIX_BASE> pair in m_htData)
        {
            S_FIX_HOMEBASE_CONQUEST_RESULT_MSG retMsg = pair.Value as S_FIX_HOMEBASE_CONQUEST_RESULT_MSG;
            if (retMsg == null)
            {
                continue;
            }

            if (retMsg.OFFICER_ID != 0)
            {
                if (retMsg.OFFICER_ID == _nOfficerID && retMsg.MSG_KIND == _nKind)
                {
                    strOfficer = retMsg.MSG;
                    
                }
            }
            else
            {
                if (retMsg.CHARA_TYPE == _nCharType && retMsg.MSG_KIND == _nKind)
                {
                    strBase = retMsg.MSG;
                    
                }
            }

            // A matched record with empty text does not count as found, so the scan goes on past
            // it.
            if (strBase != string.Empty && strOfficer != string.Empty)
            {
                break;
            }
        }

        // Example: for kind 2, character type 1 and officer 105, a record with officer 105 and
        // kind 2 wins over a record with officer 0, type 1 and kind 2. With the default officer 0
        // no officer record can match, so only the general text is possible; with no match at all
        // the result is empty.
        if (strOfficer != string.Empty)
        {
            return strOfficer;
        }
        else if (strBase != string.Empty)
        {
            return strBase;
        }

        return string.Empty;
    }

    /// --------------------------------
    /// SourceData要素を保持するクラスを生成し返す
    /// --------------------------------
    protected override S_FIX_BASE CreateData(string _line, string _line_local)
    {
        return new S_FIX_HOMEBASE_CONQUEST_RESULT_MSG(_line, _line_local);
    }
    
}
