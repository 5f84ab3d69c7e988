/*
 * Parses a logbook choice row holding three logbook IDs it answers correctly plus a localized
 * name, and tests a logbook ID against those three.
 */
using System;

public class S_FIX_LOGBOOK_CHOICE : S_FIX_BASE
{
	private static int	DEF_MAX_CORRECT = 3;
	protected ushort[] m_nLogBookID = new ushort[DEF_MAX_CORRECT];
	protected string m_strName = string.Empty;

	public S_FIX_LOGBOOK_CHOICE( string _line, string _line_local )
	{
		if( null != _line )
		{
			string[] split = _line.Split( ',' );
			m_nID = ParseINT( split, 0 );
			// The three slots are filled by hand from columns 1 to 3, whatever value
			// DEF_MAX_CORRECT holds.
			m_nLogBookID[0] = ParseUSHORT( split, 1 );
			m_nLogBookID[1] = ParseUSHORT( split, 2 );
			m_nLogBookID[2] = ParseUSHORT( split, 3 );
		}
		if( null != _line_local && _line_local != string.Empty)
		{
			string[] split = _line_local.Split( ',' );
			CheckLocalizeIndex( m_nID, int.Parse(split[0]) );

			m_strName = split[1];
		}
	}

	public string NAME
	{
		get { return m_strName; }
	}

	public ushort[] LOGBOOK_ID
	{
		get { return m_nLogBookID; }
	}

	public bool IsCorrect( ushort _nID )
	{
		// Returns true at the first slot equal to the ID, so a slot holding 0 matches a query for
		// 0.
		for( int i=0; i<DEF_MAX_CORRECT; ++i )
		{
			if( m_nLogBookID[i] == _nID )
			{
				return true;
			}
		}
		return false;
	}
}
