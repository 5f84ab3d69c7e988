/// <summary>
/// Keeps quest records keyed by ID and walks quest chains through NEXT: FindByNext finds the quest
/// pointing to a given ID, and FindEnd follows NEXT forward to the chain's last quest.
/// </summary>
public class S_FIX_ARRAY_QUEST : S_FIX_ARRAY_BASE
{
	public S_FIX_ARRAY_QUEST() : base()
	{
	}
	
	public S_FIX_QUEST FindByID(int _id)
	{
		if ( m_htData.ContainsKey(_id) )
		{
			return (S_FIX_QUEST)m_htData[_id];
		}
		return null;
	}
	
	protected override S_FIX_BASE CreateData(string _line, string _line_local)
	{
		return new S_FIX_QUEST(_line, _line_local);
	}

	public S_FIX_QUEST FindByNext(int nQuestID)
	{
		foreach (S_FIX_QUEST quest_data in m_htData.Values)
		{
			if (quest_data.NEXT == nQuestID)
			{
				return quest_data;
			}
		}

		return null;
	}

	/// <summary>
	/// Recurses until a quest's NEXT is zero or less; a missing ID anywhere along the chain logs
	/// and returns null.
	/// </summary>
	public S_FIX_QUEST FindEnd(int nQuestID)
	{
		S_FIX_QUEST first = FindByID(nQuestID);
        if (first == null) 
        { 
            UnityEngine.Debug.Log("Quest Data Error!");
            return null;
        }
		if (first.NEXT <= 0)
		{
			return first;
		}
		return FindEnd(first.NEXT);
	}
}
