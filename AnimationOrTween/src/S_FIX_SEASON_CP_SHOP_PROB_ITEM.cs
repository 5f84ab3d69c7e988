/*
 * Holds one row of season shop probability data read from comma-separated fields by position: ID,
 * season ID, effect level, effect and price. Each value is exposed read-only.
 */
using System;
public class S_FIX_SEASON_CP_SHOP_PROB_ITEM : S_FIX_BASE
{
    protected int m_nSeason_CPID;

    protected int m_nEffect_level;

    protected int m_nEffect;

    protected int m_nPrice;

    /// <summary>
    /// Ignores _line_local. When _line is null, every field keeps its default of 0. Columns 0 to 4
    /// are read by fixed index, so the data layout must keep that order.
    /// </summary>
    public S_FIX_SEASON_CP_SHOP_PROB_ITEM(string _line, string _line_local)
    {
        if (_line != null)
        {
            string[] _spr = _line.Split(',');
            this.m_nID = base.ParseINT(_spr, 0);
            this.m_nSeason_CPID = base.ParseINT(_spr, 1);
            this.m_nEffect_level = base.ParseINT(_spr, 2);
            this.m_nEffect = base.ParseINT(_spr, 3);
            this.m_nPrice = base.ParseINT(_spr, 4);
        }
    }

    public int SEASON_CPID
    {
        get
        {
            return this.m_nSeason_CPID;
        }
    }

    public int EFFECT_LEVEL
    {
        get
        {
            return this.m_nEffect_level;
        }
    }

    public int EFFECT
    {
        get
        {
            return this.m_nEffect;
        }
    }

    public int PRICE
    {
        get
        {
            return this.m_nPrice;
        }
    }
}
