/*
 * Holds one experience row per level, with officer and player columns, and turns consecutive rows
 * into experience ranges. GetMinMaxEXP and GetMinMaxPlayerEXP read row nLV-1 and row nLV as lower
 * and upper bound, and GetProperLv scans the officer ranges from level 1 upward to find the level
 * that contains an experience total.
 */
using UnityEngine;

public class S_FIX_LV_UP_TABLE : S_FIX_BASE
{
    protected int m_nOfficerExp = 0;            // 전술
    protected int m_nPlayerExp  = 0;            // 지휘

    public S_FIX_LV_UP_TABLE(string _line, string _line_local)
    {
        if ( _line != null )
        {
            string[] aryToken	= _line.Split(',');

            m_nID				= ParseINT(aryToken, 0);
            m_nOfficerExp		= ParseINT(aryToken, 1);
            m_nPlayerExp		= ParseINT(aryToken, 2);
        }
    }

    public int OFFICER_EXP  { get { return m_nOfficerExp; } }
    public int PLAYER_EXP   { get { return m_nPlayerExp; } }
}

public class S_FIX_ARRAY_LV_UP_TABLE : S_FIX_ARRAY_BASE
{
    public S_FIX_ARRAY_LV_UP_TABLE()				: base() { }

    public S_FIX_LV_UP_TABLE FindByID(int _id)
    {
        if ( m_htData.ContainsKey(_id) )
        {
            return m_htData[_id] as S_FIX_LV_UP_TABLE;
        }

        return null;
    }
        
    /// <summary>
    /// 전술 경험치의 최소, 최대를 구하는 함수
    /// </summary>
    public Vector2 GetMinMaxEXP(int nLV)
    {
        // Level 1 spans 0 to row 1; level n spans row n-1 to row n. With rows 100 and 250, level 2
        // gives (100, 250). A missing row yields Vector2.one, a range of 1 to 1.
        if ( nLV == 1 )
        {
            if ( !m_htData.ContainsKey(1) )
                return Vector2.one;

            S_FIX_LV_UP_TABLE rLvUpTable    = m_htData[1] as S_FIX_LV_UP_TABLE;
            return new Vector2(0.0f, rLvUpTable.OFFICER_EXP);
        }
        else
        {
            if ( !m_htData.ContainsKey(nLV-1) )
                return Vector2.one;
            if ( !m_htData.ContainsKey(nLV) )
                return Vector2.one;

            S_FIX_LV_UP_TABLE rLvUpTable1   = m_htData[nLV-1] as S_FIX_LV_UP_TABLE;
            S_FIX_LV_UP_TABLE rLvUpTable2   = m_htData[nLV] as S_FIX_LV_UP_TABLE;
            return new Vector2(rLvUpTable1.OFFICER_EXP, rLvUpTable2.OFFICER_EXP);
        }
    }

    public int GetProperLv(int nExp)
    {
        int nProper = 0;
        // Stops at the first missing level key, so only levels numbered from 1 without gaps are
        // scanned.
        for (int nLv = 1; m_htData.ContainsKey(nLv); ++nLv)
        {
            Vector2 rMinMax = GetMinMaxEXP( nLv );
            // Bounds are inclusive and later levels overwrite earlier ones, so a value on a shared
            // boundary picks the higher level: with rows 100 and 250, 100 gives level 2. A value
            // outside every range, such as a negative one, leaves 0.
            if ( Mathf.Clamp(nExp, rMinMax.x, rMinMax.y) == nExp)
            {
                nProper = nLv;
            }
        }

        return nProper;
    }

    /// <summary>
    /// Same range rule as GetMinMaxEXP, read from the player column; GetProperLv does not use it.
    /// </summary>
    public Vector2 GetMinMaxPlayerEXP(int nLV)
    {
        if ( nLV == 1 )
        {
            if ( !m_htData.ContainsKey(1) )
                return Vector2.one;

            S_FIX_LV_UP_TABLE rLvUpTable    = m_htData[1] as S_FIX_LV_UP_TABLE;
            return new Vector2(0.0f, rLvUpTable.PLAYER_EXP);
        }
        else
        {
            if ( !m_htData.ContainsKey(nLV-1) )
                return Vector2.one;
            if ( !m_htData.ContainsKey(nLV) )
                return Vector2.one;

            S_FIX_LV_UP_TABLE rLvUpTable1   = m_htData[nLV-1] as S_FIX_LV_UP_TABLE;
            S_FIX_LV_UP_TABLE rLvUpTable2   = m_htData[nLV] as S_FIX_LV_UP_TABLE;
            return new Vector2(rLvUpTable1.PLAYER_EXP, rLvUpTable2.PLAYER_EXP);
        }
    }

    protected override S_FIX_BASE CreateData(string _line, string _line_local)
    {
        return new S_FIX_LV_UP_TABLE(_line, _line_local);
    }
}
