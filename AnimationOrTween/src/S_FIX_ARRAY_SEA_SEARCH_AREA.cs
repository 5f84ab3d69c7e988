/*
 * Typed lookup table of sea search area rows, searchable by row ID or by a sea map ID contained in
 * an area. CreateData builds each row from a data line and its localized line.
 */
using System.Collections.Generic;

public class S_FIX_ARRAY_SEA_SEARCH_AREA : S_FIX_ARRAY_BASE
{
    public S_FIX_SEA_SEARCH_AREA FindByID(int _id)
    {
        if (!base.m_htData.ContainsKey(_id))
        {
            return null;
        }
        return (this.m_htData[_id] as S_FIX_SEA_SEARCH_AREA);
    }

    /// <summary>
    /// Scans entries in the table's enumeration order and returns the first area whose slots hold
    /// nSeaMapID. If two areas list the same map, only the first enumerated one is returned.
    /// </summary>
    public S_FIX_SEA_SEARCH_AREA FindBySeaMapID(int nSeaMapID)
    {
        foreach (KeyValuePair<int, S_FIX_BASE> pair in this.m_htData)
        {
            S_FIX_SEA_SEARCH_AREA swsa = pair.Value as S_FIX_SEA_SEARCH_AREA;
            if (swsa.IsContainSeaMapID(nSeaMapID))
            {
                return swsa;
            }
        }
        return null;
    }

    protected override S_FIX_BASE CreateData(string _line, string _line_local)
    {
        return new S_FIX_SEA_SEARCH_AREA(_line, _line_local);
    }
}
