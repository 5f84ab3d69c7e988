/*
 * Holds one nation row with port, image and culture IDs from the data line and a name from the
 * localized line, and maps nation IDs to icon IDs.
 */
using UnityEngine;

public class S_FIX_NATION : S_FIX_BASE
{
    protected byte      m_nPort			= 0;
    protected byte      m_nImageID      = 0;
    protected byte      m_nCulture      = 0;
    protected byte      m_nReligion     = 0;
    protected string	m_strName		= string.Empty;

    
    public S_FIX_NATION(string _line, string _line_local)
	{
		if (_line != null)
		{
			string[] aryToken		= _line.Split(',');

			m_nID					= ParseINT(aryToken, 0);
            m_nPort					= ParseBYTE(aryToken, 1);
            m_nImageID				= ParseBYTE(aryToken, 2);
            m_nCulture			    = ParseBYTE(aryToken, 3);
            m_nReligion				= ParseBYTE(aryToken, 4);
        }

		// A null or empty localized line leaves NAME empty; otherwise token 0 must parse as an
		// integer and is passed with the row ID to CheckLocalizeIndex.
		if (_line_local != null && _line_local != string.Empty)
		{
			string[] aryToken		= _line_local.Split(',');

			CheckLocalizeIndex(m_nID, int.Parse(aryToken[0]));

			m_strName = aryToken[1];
		}
	}

    public int PORT_ID      { get { return m_nPort; } }
    public int IMAGE_ID     { get { return m_nImageID; } }
    public int CULTURE      { get { return m_nCulture; } }
    public string NAME      { get { return m_strName; } }

    /// <summary>
    /// Static lookup that needs no row: nations 0 to 5 each get their own icon, and any other ID
    /// falls back to the same icon as nation 1.
    /// </summary>
    public static int GetIconID(int nNationID)
    {
        switch ( nNationID )
        {
        case 0: return 124;
        case 1: return 119;
        case 2: return 120;
        case 3: return 121;
        case 4: return 122;
        case 5: return 123;
        }

        return 119;
    }
}
