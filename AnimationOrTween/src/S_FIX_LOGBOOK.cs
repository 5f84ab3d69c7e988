/*
 * Parses a logbook row from six comma-separated columns: ID, place, kind, fin, skill ID and item
 * ID, in that order. The localized line is ignored, and with a null line every field stays 0.
 */
using System;

public class S_FIX_LOGBOOK : S_FIX_BASE
{
	protected byte m_nPlace;
	protected byte m_nKind;
	protected byte m_nFin;
	protected int m_nSkillID;
	protected int m_nItemID;

	public S_FIX_LOGBOOK( string _line, string _line_local )
	{
		if( null != _line )
		{
			string[] split = _line.Split( ',' );
			m_nID = ParseINT( split, 0 );
			m_nPlace = ParseBYTE( split, 1 );
			m_nKind = ParseBYTE( split, 2 );
			m_nFin = ParseBYTE( split, 3 );
			m_nSkillID = ParseINT( split, 4 );
			m_nItemID = ParseINT( split, 5 );
		}
	}

	//==============================================================

	public byte PLACE
	{
		get { return m_nPlace; }
	}
	public byte KIND
	{
		get { return m_nKind; }
	}
	public byte FIN
	{
		get { return m_nFin; }
	}
	public int SKILL_ID
	{
		get { return m_nSkillID; }
	}
	public int ITEM_ID
	{
		get { return m_nItemID; }
	}
}
