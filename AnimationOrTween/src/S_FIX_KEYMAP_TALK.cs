/*
 * Parses a keymap talk row: the ID and condition come from the main line, the talk text from the
 * localized line.
 */
using UnityEngine;
using System;

public class S_FIX_KEYMAP_TALK : S_FIX_BASE
{
	protected byte m_nConditionID;
	protected string m_strTalk = string.Empty;

	public S_FIX_KEYMAP_TALK( string _line, string _line_local )
	{
		if( null != _line )
		{
			int i = 0;
			string[] split = _line.Split( ',' );

			m_nID = ParseINT( split, i++ );
			m_nConditionID = ParseBYTE( split, i++ );
		}
		if( null != _line_local && _line_local != string.Empty)
		{
			string[] split = _line_local.Split( ',' );
			// The main line is parsed first so m_nID is set before it is passed here with the
			// localized index.
			CheckLocalizeIndex( m_nID, int.Parse(split[0]) );

			// Only the text up to the next comma is kept, since the localized line is split on
			// every comma.
			m_strTalk = split[1];
		}
	}

	//==============================================================

	public byte CONDITION_ID
	{
		get { return m_nConditionID; }
	}

	public string TALK
	{
		get { return m_strTalk; }
	}
}
