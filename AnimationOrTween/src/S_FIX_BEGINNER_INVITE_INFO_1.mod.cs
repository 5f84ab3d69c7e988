/*
 * Holds one localized info string per ID: the data row supplies only the ID in column 0, and
 * column 1 of the localized row supplies the text after the ID check. The array class builds rows
 * through CreateData and returns them by ID, or null when the ID is absent.
 */
using UnityEngine;

public class S_FIX_BEGINNER_INVITE_INFO_1 : S_FIX_BASE
{
	protected	string	m_strInfo	= string.Empty;

	public S_FIX_BEGINNER_INVITE_INFO_1(string _line, string _line_local)
	{
		if (_line != null)
		{
			string[]	arLine = _line.Split(',');
			
			m_nID		= ParseINT(arLine,	0);
		}
		
		if (_line_local != null && _line_local != string.Empty)
		{
			string[]	arLineLocal = _line_local.Split(',');
			CheckLocalizeIndex(m_nID, int.Parse(arLineLocal[0]));
			
			// A localized row with no comma throws here on index 1.
			m_strInfo	= arLineLocal[1];
		}
	}
	
	public	string	INFO	{ get { return m_strInfo;	} }
}

public class S_FIX_ARRAY_BEGINNER_INVITE_INFO_1 : S_FIX_ARRAY_BASE
{
	public S_FIX_ARRAY_BEGINNER_INVITE_INFO_1()
	{
	}
	
	//////////////////////////////////////////////////////////////////////////
	// FindByÏ¤ÈÏ¤á
	public S_FIX_BEGINNER_INVITE_INFO_1 FindByID(int _id)
	{
		if (!m_htData.ContainsKey(_id))	return null;
		return m_htData[_id] as S_FIX_BEGINNER_INVITE_INFO_1;
	}
	//////////////////////////////////////////////////////////////////////////
	
	protected override S_FIX_BASE CreateData(string _line, string _line_local)
	{
		return new S_FIX_BEGINNER_INVITE_INFO_1(_line, _line_local);
	}
}
