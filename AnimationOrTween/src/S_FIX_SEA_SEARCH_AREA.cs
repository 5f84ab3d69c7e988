/*
 * Holds one search area row: an ID, fifteen sea IDs read as bytes from columns 1 to 15, and a name
 * from the localized line. The table class calls IsContainSeaMapID to find the area that lists a
 * given sea map.
 */
using System;

public class S_FIX_SEA_SEARCH_AREA : S_FIX_BASE
{
    protected byte[] m_nActiveSeaID;

    protected string m_strName = string.Empty;

    public S_FIX_SEA_SEARCH_AREA(string _line, string _line_local)
    {
        if (_line != null)
        {
            string[] _spr = _line.Split(',');
            this.m_nID = base.ParseINT(_spr, 0);
            // The slot count of 15 is repeated in GetActiveSeaID and IsContainSeaMapID, so all
            // three places must agree if it changes.
            this.m_nActiveSeaID = new byte[15];
            for (int i = 0; i < 15; i++)
            {
                this.m_nActiveSeaID[i] = base.ParseBYTE(_spr, 1 + i);
            }
        }
        // The localized line holds an ID in column 0 and the name in column 1. The ID is passed
        // with m_nID to CheckLocalizeIndex. A line with one column throws
        // IndexOutOfRangeException, and a non-numeric ID makes int.Parse throw FormatException.
        if (_line_local != null && !(_line_local == string.Empty))
        {
            string[] _sprLocal = _line_local.Split(',');
            base.CheckLocalizeIndex(this.m_nID, int.Parse(_sprLocal[0]));
            this.m_strName = _sprLocal[1];
        }
    }

    public byte[] ACTIVE_SEA_ID
    {
        get
        {
            return this.m_nActiveSeaID;
        }
    }

    public string NAME
    {
        get
        {
            return this.m_strName;
        }
    }

    /// <summary>
    /// Indexes outside 0 to 14, such as -1 or 15, return 0 instead of throwing.
    /// </summary>
    public int GetActiveSeaID(int nIndex)
    {
        if (nIndex <= -1 || nIndex >= 15)
        {
            return 0;
        }
        return (int)this.m_nActiveSeaID[nIndex];
    }

    public bool IsContainSeaMapID(int nSeaMapID)
    {
        for (int i = 0; i < 15; i++)
        {
            if ((int)this.m_nActiveSeaID[i] == nSeaMapID)
            {
                return true;
            }
        }
        return false;
    }

    public bool IsShowSeaMapID(int nSeaMapID)
    {
        return true;
    }
}
