/// <summary>
/// Typed lookup table of limited ship build rows, searchable by row ID or by ship ID, with
/// CreateData building each row from text lines.
/// </summary>
public class S_FIX_ARRAY_SHIP_BUILD_LIMITED : S_FIX_ARRAY_BASE
{
    public S_FIX_SHIP_BUILD_LIMITED FindByID(int _id)
    {
        if (!this.m_htData.ContainsKey(_id))
        {
            return null;
        }
        return this.m_htData[_id] as S_FIX_SHIP_BUILD_LIMITED;
    }

    /// <summary>
    /// Linear scan that returns the first row whose SHIP_ID equals nShipID. Entries of another type
    /// fail the cast and are skipped, and no match gives null.
    /// </summary>
    public S_FIX_SHIP_BUILD_LIMITED FindByShipID(int nShipID)
    {
        foreach (S_FIX_BASE temp in this.m_htData.Values)
        {
            S_FIX_SHIP_BUILD_LIMITED swsa = temp as S_FIX_SHIP_BUILD_LIMITED;
            if (swsa == null)
            {
            }
            else if (((int)swsa.SHIP_ID) == nShipID)
            {
                return swsa;
            }
        }
        return null;
    }

    protected override S_FIX_BASE CreateData(string _line, string _line_local)
    {
        return new S_FIX_SHIP_BUILD_LIMITED(_line, _line_local);
    }
}
