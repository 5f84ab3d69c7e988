/*
 * Holds one limited ship build row: ship ID, required level, type ID and eight integer values from
 * columns 4 to 11. IsContainValue tests whether an ID appears among the non-zero values, and the
 * table class finds rows by ship ID.
 */
using System;

public class S_FIX_SHIP_BUILD_LIMITED : S_FIX_BASE
{
    private const int VALUE_NUM = 8;

    protected ushort m_nShipID;

    protected byte m_nNeedLv;

    protected byte m_nTypeID;

    protected int[] m_arValue;

    public S_FIX_SHIP_BUILD_LIMITED(string _line, string _line_local)
    {
        // The array is allocated before the null check, so VALUE returns an eight-slot array even
        // when _line is null, with every slot 0.
        this.m_arValue = new int[8];
        if (_line != null)
        {
            string[] _spr = _line.Split(',');
            this.m_nID = base.ParseINT(_spr, 0);
            this.m_nShipID = base.ParseUSHORT(_spr, 1);
            this.m_nNeedLv = base.ParseBYTE(_spr, 2);
            this.m_nTypeID = base.ParseBYTE(_spr, 3);
            for (int i = 0; i < 8; i++)
            {
                this.m_arValue[i] = base.ParseINT(_spr, 4 + i);
            }
        }
    }

    public ushort SHIP_ID
    {
        get
        {
            return this.m_nShipID;
        }
    }

    public byte NEED_LV
    {
        get
        {
            return this.m_nNeedLv;
        }
    }

    public byte TYPE_ID
    {
        get
        {
            return this.m_nTypeID;
        }
    }

    public int[] VALUE
    {
        get
        {
            return this.m_arValue;
        }
    }

    /// <summary>
    /// Zero slots are skipped, so IsContainValue(0) returns false even though unused slots hold 0.
    /// </summary>
    public bool IsContainValue(int nID)
    {
        foreach (int temp in this.m_arValue)
        {
            if (temp != 0)
            {
                if (temp == nID)
                {
                    return true;
                }
            }
        }
        return false;
    }
}
