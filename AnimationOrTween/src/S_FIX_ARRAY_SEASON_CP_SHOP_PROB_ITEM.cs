/// <summary>
/// Typed lookup table of season shop probability rows. FindByID returns the row for an ID, or null
/// when the ID is missing or the entry is another type. CreateData builds each row from its text
/// lines.
/// </summary>
public class S_FIX_ARRAY_SEASON_CP_SHOP_PROB_ITEM : S_FIX_ARRAY_BASE
{
    public S_FIX_SEASON_CP_SHOP_PROB_ITEM FindByID(int _id)
    {
        if (!base.m_htData.ContainsKey(_id))
        {
            return null;
        }
        return (this.m_htData[_id] as S_FIX_SEASON_CP_SHOP_PROB_ITEM);
    }

    protected override S_FIX_BASE CreateData(string _line, string _line_local)
    {
        return new S_FIX_SEASON_CP_SHOP_PROB_ITEM(_line, _line_local);
    }
}
