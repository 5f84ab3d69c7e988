/*
 * Pairs an ID from the data row with a display name from the localized row, and stores entries for
 * lookup by ID. A missing or empty localized row leaves the name as an empty string.
 */
using UnityEngine;

#region S_FIX
public class S_FIX_TREASURE_MAP_COMMON_NAME : S_FIX_BASE
{
    string m_strName = string.Empty;
    public S_FIX_TREASURE_MAP_COMMON_NAME(string _line, string _line_local)
    {
        if (_line != null)
        {
            string[] values = _line.Split(',');
            m_nID = ParseINT(values, 0);
        }

        if (_line_local != null && _line_local != string.Empty)
        {
            string[] values = _line_local.Split(',');
            // Column 0 must parse as an integer and is checked against the ID; column 1 is the
            // name, cut at its first comma.
            CheckLocalizeIndex(m_nID, int.Parse(values[0]));
            m_strName = values[1];
        }
    }

    public string NAME { get { return m_strName; } }
}
#endregion

#region S_FIX_ARRAY
public class S_FIX_ARRAY_TREASURE_MAP_COMMON_NAME : S_FIX_ARRAY_BASE
{
    public S_FIX_TREASURE_MAP_COMMON_NAME FindByID(int _id)
    {
        if (!m_htData.ContainsKey(_id))
        {
            return null;
        }
        return m_htData[_id] as S_FIX_TREASURE_MAP_COMMON_NAME;
    }

    protected override S_FIX_BASE CreateData(string _line, string _line_local)
    {
        return new S_FIX_TREASURE_MAP_COMMON_NAME(_line, _line_local);
    }
}
#endregion
