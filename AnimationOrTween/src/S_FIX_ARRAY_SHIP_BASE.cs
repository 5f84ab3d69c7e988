/*
 * Typed lookup table of ship base rows. FindByID fetches a row, GetModelNum counts the distinct
 * model IDs across all rows, and CreateData builds rows from text lines.
 */
using System.Collections.Generic;

public class S_FIX_ARRAY_SHIP_BASE : S_FIX_ARRAY_BASE
{
    public S_FIX_SHIP_BASE FindByID(int _id)
    {
        if (this.m_htData.ContainsKey(_id))
        {
            return this.m_htData[_id] as S_FIX_SHIP_BASE;
        }
        return null;
    }

    /// <summary>
    /// Uses the dictionary as a set keyed by MODEL_ID, and the stored value 1 is never read. For
    /// example, rows with models 3, 3 and 7 give a count of 2, and an empty table gives 0.
    /// </summary>
    public int GetModelNum()
    {
        Dictionary<int, int> _tmp = new Dictionary<int, int>();
        foreach (KeyValuePair<int, S_FIX_BASE> _t in this.m_htData)
        {
            S_FIX_SHIP_BASE _s = _t.Value as S_FIX_SHIP_BASE;
            if (!_tmp.ContainsKey((int)_s.MODEL_ID))
            {
                _tmp.Add((int)_s.MODEL_ID, 1);
            }
        }
        return _tmp.Count;
    }

    protected override S_FIX_BASE CreateData(string _line, string _line_local)
    {
        return new S_FIX_SHIP_BASE(_line, _line_local);
    }
}
