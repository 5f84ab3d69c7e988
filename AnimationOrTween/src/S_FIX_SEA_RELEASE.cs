/*
 * Holds one sea release row: column 0 is the ID and column 1 the open flag. The localized line is
 * ignored, and a null line leaves both values at 0.
 */
using System;

public class S_FIX_SEA_RELEASE : S_FIX_BASE
{
    protected int m_nOpenFlag;

    public S_FIX_SEA_RELEASE(string _line, string _line_local)
    {
        if (_line != null)
        {
            string[] _spr = _line.Split(',');
            this.m_nID = base.ParseINT(_spr, 0);
            this.m_nOpenFlag = base.ParseINT(_spr, 1);
        }
    }

    public int OPEN_FLAG
    {
        get
        {
            return this.m_nOpenFlag;
        }
    }
}
