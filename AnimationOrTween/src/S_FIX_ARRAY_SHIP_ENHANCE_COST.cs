/*
 * Typed lookup table of ship enhance cost rows, searchable by row ID or by enhance kind, with
 * CreateData building rows from text lines.
 */
using System.Collections.Generic;

public class S_FIX_ARRAY_SHIP_ENHANCE_COST : S_FIX_ARRAY_BASE
{
    public S_FIX_SHIP_ENHANCE_COST FindByID(int _id)
    {
        if (!this.m_htData.ContainsKey(_id))
        {
            return null;
        }
        return this.m_htData[_id] as S_FIX_SHIP_ENHANCE_COST;
    }

    /// <summary>
    /// Linear scan that converts each row's KIND_ID to the enum and returns the first row matching
    /// eKind. With several rows of one kind, the first enumerated wins, and no match gives null.
    /// </summary>
    public S_FIX_SHIP_ENHANCE_COST GetData(E_SHIP_SHIP_ENHANCE_KIND eKind)
    {
        foreach (KeyValuePair<int, S_FIX_BASE> temp in this.m_htData)
        {
            S_FIX_SHIP_ENHANCE_COST swsa = temp.Value as S_FIX_SHIP_ENHANCE_COST;
            if (eKind != (E_SHIP_SHIP_ENHANCE_KIND)((int)swsa.KIND_ID))
            {
            }
            else
            {
                return swsa;
            }
        }
        return null;
    }

    protected override S_FIX_BASE CreateData(string _line, string _line_local)
    {
        return new S_FIX_SHIP_ENHANCE_COST(_line, _line_local);
    }
}
