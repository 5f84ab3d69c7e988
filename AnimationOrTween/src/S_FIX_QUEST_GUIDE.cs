/*
 * Holds one quest guide row: ID, middle ID, then start, end and special quest IDs read in that
 * column order. S_FIX_ARRAY_QUEST_GUIDE.FindByMiddleID looks rows up by MIDDLE_ID.
 */
using System;

public class S_FIX_QUEST_GUIDE : S_FIX_BASE
{
	protected ushort	m_nMiddleID;
	protected int		m_nQuestStartID;
	protected int		m_nQuestEndID;
	protected int		m_nQuestSpecialID;

	public S_FIX_QUEST_GUIDE(string _line, string _line_local)
	{
		if (_line != null)
		{
			int				nIndex = 0;
			string[]	words = _line.Split(",".ToCharArray());

			m_nID = ParseINT(words, nIndex++);
			// MIDDLE_ID is parsed as ushort, unlike the int quest IDs beside it.
			m_nMiddleID = ParseUSHORT(words, nIndex++);
			m_nQuestStartID = ParseINT(words, nIndex++);
			m_nQuestEndID = ParseINT(words, nIndex++);
			m_nQuestSpecialID = ParseINT(words, nIndex++);
		}
	}

	public ushort MIDDLE_ID
	{
		get
		{
			return m_nMiddleID;
		}
	}

	public int START_ID
	{
		get
		{
			return m_nQuestStartID;
		}
	}

	public int END_ID
	{
		get
		{
			return m_nQuestEndID;
		}
	}

	public int SPECIAL_ID
	{
		get
		{
			return m_nQuestSpecialID;
		}
	}

}
