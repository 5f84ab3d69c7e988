/*
 * Parses a scenario playback row: a start and an end quest ID, then four check quest IDs and four
 * forced next quest IDs kept in parallel arrays with matching indices. The array class stores the
 * rows by ID.
 */
using System;

public class S_FIX_SCENARIO_PLAY_BACK : S_FIX_BASE
{
	protected int			m_nStartQuestID;
	protected int			m_nEndQuestID;

	public static int		QUEST_NUM				= 4;
	protected int[]			m_nCheckQuestID			= new int[QUEST_NUM];
	protected int[]			m_nForceNextQuestID		= new int[QUEST_NUM];

	/**
	 * constructor
	 */
	public S_FIX_SCENARIO_PLAY_BACK(string _line, string _line_local)
	{
		if(_line != null)
		{
			string[] tmpString		= _line.Split(',');
			// nParam walks the columns: ID 0, start 1, end 2, check quests 3 to 6 and forced next
			// quests 7 to 10.
			int nParam = 0;

			m_nID					= ParseINT(tmpString, nParam++);
			m_nStartQuestID			= ParseINT(tmpString, nParam++);
			m_nEndQuestID			= ParseINT(tmpString, nParam++);
			for(int i = 0; i < QUEST_NUM; ++i)
			{
				m_nCheckQuestID[i]	= ParseINT(tmpString, nParam++);
			}
			for(int i = 0; i < QUEST_NUM; ++i)
			{
				m_nForceNextQuestID[i]	= ParseINT(tmpString, nParam++);
			}
		}
	}

	public int START_QUEST_ID
	{
		get
		{
			return m_nStartQuestID;
		}
	}
	public int END_QUEST_ID
	{
		get
		{
			return m_nEndQuestID;
		}
	}
	/// <summary>
	/// The arrays are returned as stored, so callers share them and can change them.
	/// </summary>
	public int[] CHECK_QUEST_ID
	{
		get
		{
			return m_nCheckQuestID;
		}
	}
	public int[] FORCE_NEXT_QUEST_ID
	{
		get
		{
			return m_nForceNextQuestID;
		}
	}
}

public class S_FIX_ARRAY_SCENARIO_PLAY_BACK : S_FIX_ARRAY_BASE
{
	public S_FIX_ARRAY_SCENARIO_PLAY_BACK() { }

	public S_FIX_SCENARIO_PLAY_BACK FindByID(int _id)
	{
		if (m_htData.ContainsKey(_id) == true)
		{
			return m_htData[_id] as S_FIX_SCENARIO_PLAY_BACK;
		}

		return null;
	}

	protected override S_FIX_BASE CreateData(string _line, string _line_local)
	{
		return new S_FIX_SCENARIO_PLAY_BACK(_line, _line_local);
	}
}
