/*
 * Parses a ruin map row: an ID, a block count and seven per-column byte values read from columns 2
 * to 8, looked up by ID through the array class.
 */
using System;

public class S_FIX_RUIN_MAP : S_FIX_BASE
{
	public static int MAX_MAP_COLS = 7;
	protected byte		m_nBlockNum;
    /// <summary>
    /// MAX_MAP_COLS is a mutable static, so each array gets whatever length that field holds when
    /// its record is created.
    /// </summary>
    protected byte[]	m_nCols = new byte[MAX_MAP_COLS];

	/**
	 * constructor
	 */
    public S_FIX_RUIN_MAP(string _line, string _line_local)
    {
        if (_line != null)
        {
            string[] tmpString = _line.Split(',');

            m_nID = ParseINT(tmpString, 0);
            m_nBlockNum = ParseBYTE(tmpString, 1);
			for(int i = 0; i < MAX_MAP_COLS; ++i)
			{
				m_nCols[i]	= ParseBYTE(tmpString, 2 + i);
			}
        }
    }

	public int BLOCK_NUM
	{
		get { return m_nBlockNum; }
	}

	/// <summary>
	/// Out-of-range indices return 0 without logging.
	/// </summary>
	public byte GetCols(int nIndex)
	{
		if (nIndex < 0 || nIndex >= MAX_MAP_COLS)
		{
			return 0;
		}
		return m_nCols[nIndex];
	}
}

public class S_FIX_ARRAY_RUIN_MAP : S_FIX_ARRAY_BASE
{
    public S_FIX_ARRAY_RUIN_MAP() { }

    public S_FIX_RUIN_MAP FindByID(int _id)
    {
        if (m_htData.ContainsKey(_id) == true)
        {
            return m_htData[_id] as S_FIX_RUIN_MAP;
        }

        return null;
    }

    protected override S_FIX_BASE CreateData(string _line, string _line_local)
    {
        return new S_FIX_RUIN_MAP(_line, _line_local);
    }
}
