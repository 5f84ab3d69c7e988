/*
 * Holds one row of a ship enhancement cost table. The constructor splits a comma-separated line
 * and fills each field in column order. Read-only properties then expose every value. No member
 * here changes the fields after construction, so a row's values stay as they were parsed.
 */
using System;

/// <summary>
/// Enhancement cost for one kind, followed by one byte flag per distribution platform.
/// </summary>
public class S_FIX_SHIP_ENHANCE_COST : S_FIX_BASE
{
    protected byte m_nKindID;

    protected ushort m_nNeedJewel;

    protected int m_nNeedSilver;

    protected byte m_nFlagGC;

    protected byte m_nFlagNICO;

    protected byte m_nFlagMOBA;

    protected byte m_nFlagANDROID;

    protected byte m_nFlagIOS;

    protected byte m_nFlagHAN;

    protected byte m_nFlagSC_WEB;

    protected byte m_nFlagSC_ANDROID;

    protected byte m_nFlagSC_IOS;

    protected byte m_nFlagTC_WEB;

    protected byte m_nFlagTC_ANDROID;

    protected byte m_nFlagTC_IOS;

    protected byte m_nFlagKR_WEB;

    protected byte m_nFlagKR_ANDROID;

    protected byte m_nFlagKR_IOS;

    /// <summary>
    /// When _line is null, every field declared in this class keeps its default of 0, so the row
    /// reports zero costs and all flags 0.
    /// </summary>
    public S_FIX_SHIP_ENHANCE_COST(string _line, string _line_local)
    {
        if (_line != null)
        {
            // The columns are read in sequence with nCol++, so declaration order here is the column
            // order. Inserting a field shifts every column after it.
            int nCol = 0;
            string[] _spr = _line.Split(',');
            // Column 0 is the row id, stored in the base class field rather than here.
            this.m_nID = base.ParseINT(_spr, nCol++);
            this.m_nKindID = base.ParseBYTE(_spr, nCol++);
            // The jewel cost is a ushort (0 to 65535), while the silver cost on the next line is
            // read into a signed int.
            this.m_nNeedJewel = base.ParseUSHORT(_spr, nCol++);
            this.m_nNeedSilver = base.ParseINT(_spr, nCol++);
            // The fifteen flags fill columns 4 to 18. For example, GC is column 4, HAN is column
            // 9, SC_WEB is column 10 and KR_IOS is column 18, so a complete line has 19 fields.
            this.m_nFlagGC = base.ParseBYTE(_spr, nCol++);
            this.m_nFlagNICO = base.ParseBYTE(_spr, nCol++);
            this.m_nFlagMOBA = base.ParseBYTE(_spr, nCol++);
            this.m_nFlagANDROID = base.ParseBYTE(_spr, nCol++);
            this.m_nFlagIOS = base.ParseBYTE(_spr, nCol++);
            this.m_nFlagHAN = base.ParseBYTE(_spr, nCol++);
            this.m_nFlagSC_WEB = base.ParseBYTE(_spr, nCol++);
            this.m_nFlagSC_ANDROID = base.ParseBYTE(_spr, nCol++);
            this.m_nFlagSC_IOS = base.ParseBYTE(_spr, nCol++);
            this.m_nFlagTC_WEB = base.ParseBYTE(_spr, nCol++);
            this.m_nFlagTC_ANDROID = base.ParseBYTE(_spr, nCol++);
            this.m_nFlagTC_IOS = base.ParseBYTE(_spr, nCol++);
            this.m_nFlagKR_WEB = base.ParseBYTE(_spr, nCol++);
            this.m_nFlagKR_ANDROID = base.ParseBYTE(_spr, nCol++);
            // This is the last column read; any fields after index 18 in the line are ignored.
            this.m_nFlagKR_IOS = base.ParseBYTE(_spr, nCol++);
        }
    }

    /// <summary>
    /// Each property returns its stored field as is, with no conversion or validation.
    /// </summary>
    public byte KIND_ID
    {
        get
        {
            return this.m_nKindID;
        }
    }

    public ushort NEED_JEWEL
    {
        get
        {
            return this.m_nNeedJewel;
        }
    }

    public int NEED_SILVER
    {
        get
        {
            return this.m_nNeedSilver;
        }
    }

    /// <summary>
    /// A flag is the raw byte from its column, not a bool, so callers must decide what nonzero
    /// means. It also reads 0 for a row built from a null line.
    /// </summary>
    public byte FLAG_GC
    {
        get
        {
            return this.m_nFlagGC;
        }
    }

    public byte FLAG_NICO
    {
        get
        {
            return this.m_nFlagNICO;
        }
    }

    public byte FLAG_MOBA
    {
        get
        {
            return this.m_nFlagMOBA;
        }
    }

    public byte FLAG_ANDROID
    {
        get
        {
            return this.m_nFlagANDROID;
        }
    }

    public byte FLAG_IOS
    {
        get
        {
            return this.m_nFlagIOS;
        }
    }

    public byte FLAG_HAN
    {
        get
        {
            return this.m_nFlagHAN;
        }
    }

    public byte FLAG_SC_WEB
    {
        get
        {
            return this.m_nFlagSC_WEB;
        }
    }

    public byte FLAG_SC_ANDROID
    {
        get
        {
            return this.m_nFlagSC_ANDROID;
        }
    }

    public byte FLAG_SC_IOS
    {
        get
        {
            return this.m_nFlagSC_IOS;
        }
    }

    public byte FLAG_TC_WEB
    {
        get
        {
            return this.m_nFlagTC_WEB;
        }
    }

    public byte FLAG_TC_ANDROID
    {
        get
        {
            return this.m_nFlagTC_ANDROID;
        }
    }

    public byte FLAG_TC_IOS
    {
        get
        {
            return this.m_nFlagTC_IOS;
        }
    }

    public byte FLAG_KR_WEB
    {
        get
        {
            return this.m_nFlagKR_WEB;
        }
    }

    public byte FLAG_KR_ANDROID
    {
        get
        {
            return this.m_nFlagKR_ANDROID;
        }
    }

    /// <summary>
    /// KR_IOS, from column 18, closes the list of per-platform flags.
    /// </summary>
    public byte FLAG_KR_IOS
    {
        get
        {
            return this.m_nFlagKR_IOS;
        }
    }
}
