/*
 * Parses and looks up rows exactly as the area price table does, as a separate table: an ID, then
 * one integer per sea area in columns 1 onward. Rows are built through CreateData, fetched by ID,
 * and read by zero-based slot through GetPriceTbl.
 */
using UnityEngine;

public class S_FIX_TRADE_GOODS_AREA_SELL : S_FIX_BASE
{
    public static int MAX_SEA_NUM = System.Enum.GetNames(typeof(E_WORLD_SEA_AREA)).Length - 1;
    protected int[] m_PriceTbl = new int[MAX_SEA_NUM];

    public S_FIX_TRADE_GOODS_AREA_SELL(string _line, string _line_local)
    {
        if (_line != null)
        {
            string[] values = _line.Split(',');

            m_nID = ParseINT(values, 0);

            for (int i = 1; i <= MAX_SEA_NUM; i++)
            {
                m_PriceTbl[i - 1] = ParseINT(values, i);
            }
        }
    }

    public int GetPriceTbl(int _index)
    {
        // An index below 0, or at or past the slot count, logs an error and yields 0, which
        // callers cannot tell apart from a stored 0.
        if (m_PriceTbl.Length <= _index
            || 0 > _index)
        {
            Debug.LogError("Out of Range: " + _index);
            return 0;
        }
        return m_PriceTbl[_index];
    }
}

public class S_FIX_ARRAY_TRADE_GOODS_AREA_SELL : S_FIX_ARRAY_BASE
{
    public S_FIX_TRADE_GOODS_AREA_SELL FindByID(int _id)
    {
        if (m_htData.ContainsKey(_id))
        {
            return m_htData[_id] as S_FIX_TRADE_GOODS_AREA_SELL;
        }
        return null;
    }

    protected override S_FIX_BASE CreateData(string _line, string _line_local)
    {
        return new S_FIX_TRADE_GOODS_AREA_SELL(_line, _line_local);
    }
}
