/*
 * Keeps terrain name entries keyed by ID, taking the ID from column 0 of the data row and the
 * display name from the localized row. CreateData builds each entry, and FindByID returns null for
 * an unknown ID.
 */
using UnityEngine;

#region S_FIX
public class S_FIX_TREASURE_MAP_TERRAIN_NAME : S_FIX_BASE
{
    string m_strName = string.Empty;
    public S_FIX_TREASURE_MAP_TERRAIN_NAME(string _line, string _line_local)
    {
        if (_line != null)
        {
            string[] values = _line.Split(',');
            m_nID = ParseINT(values, 0);
        }

        if (_line_local != null && _line_local != string.Empty)
        {
            string[] values = _line_local.Split(',');
            // Column 0 of the localized row must be an integer and is checked against this ID;
            // column 1, up to the next comma, is the name.
            CheckLocalizeIndex(m_nID, int.Parse(values[0]));
            m_strName = values[1];
        }
    }

    public string NAME { get { return m_strName; } }
}
#endregion

#region S_FIX_ARRAY
public class S_FIX_ARRAY_TREASURE_MAP_TERRAIN_NAME : S_FIX_ARRAY_BASE
{
    public S_FIX_TREASURE_MAP_TERRAIN_NAME FindByID(int _id)
    {
        if (!m_htData.ContainsKey(_id))
        {
            return null;
        }
        return m_htData[_id] as S_FIX_TREASURE_MAP_TERRAIN_NAME;
    }

    protected override S_FIX_BASE CreateData(string _line, string _line_local)
    {
        return new S_FIX_TREASURE_MAP_TERRAIN_NAME(_line, _line_local);
    }
}
#endregion
