/*
 * Turns one comma-separated row into an ID and one integer price per sea area. The array class
 * creates each row through CreateData and finds it by ID, and callers read prices by zero-based
 * index through GetPriceTbl.
 */
using UnityEngine;

public class S_FIX_TRADE_GOODS_AREA_PRICE : S_FIX_BASE
{
    /// <summary>
    /// Enum name count minus one, so an enum with 5 names gives 4 slots.
    /// </summary>
    public static int MAX_SEA_NUM = System.Enum.GetNames(typeof(E_WORLD_SEA_AREA)).Length - 1;
    protected int[] m_PriceTbl = new int[MAX_SEA_NUM];

    public S_FIX_TRADE_GOODS_AREA_PRICE(string _line, string _line_local)
    {
        if (_line != null)
        {
            string[] values = _line.Split(',');

            m_nID = ParseINT(values, 0);

            // Column 0 is the ID, so column i fills slot i-1.
            for (int i = 1; i <= MAX_SEA_NUM; i++)
            {
                m_PriceTbl[i - 1] = ParseINT(values, i);
            }
        }
    }

    public int GetPriceTbl(int _index)
    {
        if (m_PriceTbl.Length <= _index
            || 0 > _index)
        {
            Debug.LogError("Out of Range: " + _index);
            return 0;
        }
        return m_PriceTbl[_index];
    }
}

public class S_FIX_ARRAY_TRADE_GOODS_AREA_PRICE : S_FIX_ARRAY_BASE
{
    public S_FIX_TRADE_GOODS_AREA_PRICE FindByID(int _id)
    {
        if (m_htData.ContainsKey(_id))
        {
            return m_htData[_id] as S_FIX_TRADE_GOODS_AREA_PRICE;
        }
        return null;
    }

    protected override S_FIX_BASE CreateData(string _line, string _line_local)
    {
        return new S_FIX_TRADE_GOODS_AREA_PRICE(_line, _line_local);
    }
}
