/*
 * Stores dig-ruin level rows by ID and collects all the rows that belong to one ruin. CreateData
 * has the base class build S_FIX_EVENT_CATE_DIG_RUIN rows.
 */
using System.Collections.Generic;
public class S_FIX_ARRAY_EVENT_CATE_DIG_RUIN : S_FIX_ARRAY_BASE
{
    public S_FIX_ARRAY_EVENT_CATE_DIG_RUIN() { }

    /// <summary>
    /// IDからデータを検索
    /// </summary>
    public S_FIX_EVENT_CATE_DIG_RUIN FindByID(int _id)
    {
        if (m_htData.ContainsKey(_id))
        {
            return m_htData[_id] as S_FIX_EVENT_CATE_DIG_RUIN;
        }
        return null;
    }

    /// <summary>
    /// データの作成
    /// </summary>
    protected override S_FIX_BASE CreateData(string _line, string _line_local)
    {
        return new S_FIX_EVENT_CATE_DIG_RUIN(_line, _line_local);
    }

    /// <summary>
    /// 遺跡のレベルリストを取得
    /// </summary>
    public List<S_FIX_EVENT_CATE_DIG_RUIN> GetRuinLevelList(int _nRuinID)
    {
        List<S_FIX_EVENT_CATE_DIG_RUIN> listRuinLevels = new List<S_FIX_EVENT_CATE_DIG_RUIN>();
        // Scans every row and keeps those whose RUIN_ID equals _nRuinID, in enumeration order. For
        // example, if ruin 2 has three stored levels, GetRuinLevelList(2) returns all three.
        foreach (KeyValuePair<int, S_FIX_BASE> data in m_htData)
        {
            S_FIX_EVENT_CATE_DIG_RUIN cRuinData = data.Value as S_FIX_EVENT_CATE_DIG_RUIN;
            if (_nRuinID == cRuinData.RUIN_ID)
            {
                listRuinLevels.Add(cRuinData);
            }
        }
        // An unknown ruin ID gives an empty list, never null.
        return listRuinLevels;
    }
}
