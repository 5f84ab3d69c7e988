/*
 * Builds a competition-rule row: the master line supplies only the ID, and the localized line,
 * checked against that ID, supplies the rule text.
 */
using System;

public class S_FIX_COMPETITION_RULE : S_FIX_BASE
{
	private string 	m_strRule 	= string.Empty;

	// ===========================================================
	// Constructors
	// ===========================================================

	public S_FIX_COMPETITION_RULE(string _line, string _line_local)
	{
		if(_line != null)
		{
			string[] tokens = _line.Split(","[0]);

			m_nID		= ParseINT(tokens, 0);
		}
		
		// Needs m_nID from the master parse above; without a localized line RULE stays empty.
		if(_line_local != null && _line_local != string.Empty)
		{
			string[] tokens_local = _line_local.Split(","[0]);
			
			CheckLocalizeIndex(m_nID, int.Parse(tokens_local[0]));
			m_strRule	= tokens_local[1];
		}

	}

	// ===========================================================
	// Getter / Setter
	// ===========================================================

	public string RULE			{ get{ return m_strRule; } }
}
