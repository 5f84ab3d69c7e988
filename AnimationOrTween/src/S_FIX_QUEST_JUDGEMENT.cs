/*
 * Holds the judgement conditions for one quest: quest ID, skip, event and city flags,
 * CONDITION_MAX condition and value pairs, and a final FLAG_SHIPBLUE byte. GetCondition and
 * GetValue read one slot with a bounds check, and GetConditionData groups the pairs into a map
 * from condition to its distinct values. S_FIX_ARRAY_QUEST_JUDGEMENT.FindByQuestID finds a row by
 * QUEST_ID.
 */
using System;
using System.Collections.Generic;

public class S_FIX_QUEST_JUDGEMENT : S_FIX_BASE
{
    public const int CONDITION_MAX = 6;

    protected int    m_nQuestID;
    protected byte   m_byFlagSkip;
    protected byte   m_byFlagEvent;
    protected byte   m_byFlagCity;
	protected byte	 m_byFlagShipblue;
    /// <summary>
    /// Allocated at field initialization, so slots hold zeros when _line is null.
    /// </summary>
    protected byte[] m_arrCondition = new byte[CONDITION_MAX];
    protected int[]  m_arrValue     = new int[CONDITION_MAX];

	public S_FIX_QUEST_JUDGEMENT(string _line, string _line_local)
	{
		if (_line != null)
		{
			int   nIndex = 0;
			string[] words = _line.Split(",".ToCharArray());

			m_nID			   = ParseINT(words, nIndex++);
			m_nQuestID		   = ParseINT(words, nIndex++);
			m_byFlagSkip	   = ParseBYTE(words, nIndex++);
			m_byFlagEvent	   = ParseBYTE(words, nIndex++);
            m_byFlagCity       = ParseBYTE(words, nIndex++);

            // Condition and value alternate, so slot i reads columns 5 + 2i and 6 + 2i; the slots
            // end at column 16.
            for (int i = 0; i < CONDITION_MAX; ++i)
            {
                m_arrCondition[i] = ParseBYTE(words, nIndex++);
                m_arrValue[i]     = ParseINT(words, nIndex++);
            }

			// Read after all condition slots, at column 17.
			m_byFlagShipblue = ParseBYTE(words, nIndex++);
		}
	}

    public int QUEST_ID
    {
        get
        {
            return m_nQuestID;
        }
    }

	public byte FLAG_SKIP
	{
		get
		{
			return m_byFlagSkip;
		}
	}
	
	public byte FLAG_EVENT
	{
		get
		{
			return m_byFlagEvent;
		}
	}

	public byte FLAG_CITY
	{
		get
		{
			return m_byFlagCity;
		}
	}

    public byte[] CONDITION
    {
        get
        {
            return m_arrCondition;
        }
    }

    public int[] VALUE
    {
        get
        {
            return m_arrValue;
        }
    }

	public byte FLAG_SHIPBLUE
	{
		get
		{
			return m_byFlagShipblue;
		}
	}

    /// <summary>
    /// An out-of-range index returns 0 instead of throwing; GetValue follows the same rule.
    /// </summary>
    public byte GetCondition(int nIndex)
    {
        if (nIndex < 0 || nIndex >= CONDITION_MAX)
        {
            return 0;
        }

        return m_arrCondition[nIndex];
    }

    public int GetValue(int nIndex)
    {
        if (nIndex < 0 || nIndex >= CONDITION_MAX)
        {
            return 0;
        }

        return m_arrValue[nIndex];
    }
    
    /// <summary>
    /// Builds a new map on each call from condition code to its distinct values in slot order. E.g.
    /// slots (1,100), (1,100), (2,5), (0,0), (0,0), (0,0) give {1:[100], 2:[5], 0:[0]}, so
    /// zero-filled slots appear under key 0.
    /// </summary>
    public Dictionary<int, System.Collections.Generic.List<int> > GetConditionData()
    {
        Dictionary<int, System.Collections.Generic.List<int> > Datas = new Dictionary<int, System.Collections.Generic.List<int> >();

        for (int index = 0; index < CONDITION_MAX; ++index)
        {
            int Key = GetCondition(index);
            if (!Datas.ContainsKey(Key))
            {
                Datas.Add(GetCondition(index), new System.Collections.Generic.List<int>());
            }

            int Value = GetValue(index);
            // The same value listed twice under one condition is stored once.
            if (!Datas[Key].Contains(Value))
            {
                Datas[Key].Add(GetValue(index));
            }
        }
        return Datas;
    }
}
