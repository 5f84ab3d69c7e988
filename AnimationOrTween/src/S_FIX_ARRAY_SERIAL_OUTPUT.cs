/// <summary>
/// Typed lookup table of serial task rows. FindByID returns the row for an ID or null, and
/// CreateData builds rows from text lines.
/// </summary>
public class S_FIX_ARRAY_SERIAL_OUTPUT : S_FIX_ARRAY_BASE
{
    public S_FIX_SERIAL_OUTPUT FindByID(int _id)
    {
        if (this.m_htData.ContainsKey(_id))
        {
            return this.m_htData[_id] as S_FIX_SERIAL_OUTPUT;
        }
        return null;
    }

    protected override S_FIX_BASE CreateData(string _line, string _line_local)
    {
        return new S_FIX_SERIAL_OUTPUT(_line, _line_local);
    }
}
