/// <summary>
/// Typed lookup table of sea release rows. FindByID returns the row for an ID or null, and
/// CreateData builds rows from data and localized lines.
/// </summary>
public class S_FIX_ARRAY_SEA_RELEASE : S_FIX_ARRAY_BASE
{
    public S_FIX_SEA_RELEASE FindByID(int _id)
    {
        if (this.m_htData.ContainsKey(_id))
        {
            return this.m_htData[_id] as S_FIX_SEA_RELEASE;
        }
        return null;
    }

    protected override S_FIX_BASE CreateData(string _line, string _line_local)
    {
        return new S_FIX_SEA_RELEASE(_line, _line_local);
    }
}
