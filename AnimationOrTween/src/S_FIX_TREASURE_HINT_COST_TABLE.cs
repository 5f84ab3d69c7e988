/*
 * Reads rows of ID, grade and price, and lets callers find a row by ID or by grade. Both lookups
 * use the same keyed store that CreateData fills, and both return null when nothing matches.
 */
using UnityEngine;
using System.Collections.Generic;

#region S_FIX
public class S_FIX_TREASURE_HINT_COST_TABLE : S_FIX_BASE
{
    private int m_nGrade;
    private int m_nPrice;

    public S_FIX_TREASURE_HINT_COST_TABLE(string _line, string _line_local)
    {
        if (_line != null)
        {
            int cnt = 0;
            string[] values = _line.Split(','); // コンマ区切りで分割

            // Column order is fixed: 0 ID, 1 grade, 2 price.
            m_nID = ParseINT(values, cnt++);
            m_nGrade = ParseINT(values, cnt++);
            m_nPrice = ParseINT(values, cnt++);
        }
    }

    public int GRADE { get { return m_nGrade; } }
    public int PRICE { get { return m_nPrice; } }
}
#endregion

#region S_FIX_ARRAY
public class S_FIX_ARRAY_TREASURE_HINT_COST_TABLE : S_FIX_ARRAY_BASE
{
    public S_FIX_TREASURE_HINT_COST_TABLE FindByID(int _id)
    {
        if (!m_htData.ContainsKey(_id))
        {
            return null;
        }
        return m_htData[_id] as S_FIX_TREASURE_HINT_COST_TABLE;
    }

    public S_FIX_TREASURE_HINT_COST_TABLE FindByGrade(int _nGrade)
    {
        // Returns the first row the enumeration yields with that grade, so when several rows share
        // a grade, which one is returned depends on the store's order.
        foreach (KeyValuePair<int, S_FIX_BASE> data_pair in m_htData)
        {
            S_FIX_TREASURE_HINT_COST_TABLE rFixTreasureHintCostTable = data_pair.Value as S_FIX_TREASURE_HINT_COST_TABLE;
            // Entries of another type are skipped rather than ending the search.
            if (rFixTreasureHintCostTable == null) continue;

            if (rFixTreasureHintCostTable.GRADE != _nGrade) continue;

            return rFixTreasureHintCostTable;
        }

        return null;
    }

    protected override S_FIX_BASE CreateData(string _line, string _line_local)
    {
        return new S_FIX_TREASURE_HINT_COST_TABLE(_line, _line_local);
    }
}
#endregion
