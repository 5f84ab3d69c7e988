/// <summary>
/// Keeps quest judgement records keyed by ID, found either by ID or by the quest ID they belong to.
/// </summary>
public class S_FIX_ARRAY_QUEST_JUDGEMENT : S_FIX_ARRAY_BASE
{
	public S_FIX_ARRAY_QUEST_JUDGEMENT() : base()
	{
	}
	
	public S_FIX_QUEST_JUDGEMENT FindByID(int _id)
	{
		if ( m_htData.ContainsKey(_id) )
		{
			return (S_FIX_QUEST_JUDGEMENT)m_htData[_id];
		}
		return null;
	}
	
	protected override S_FIX_BASE CreateData(string _line, string _line_local)
	{
		return new S_FIX_QUEST_JUDGEMENT(_line, _line_local);
	}

    /// <summary>
    /// Returns the first record in enumeration order whose QUEST_ID matches, or null.
    /// </summary>
    public S_FIX_QUEST_JUDGEMENT FindByQuestID(int nQuestID)
    {
        foreach (S_FIX_QUEST_JUDGEMENT quest_data in m_htData.Values)
        {
            if (quest_data.QUEST_ID == nQuestID)
            {
                return quest_data;
            }
        }
        return null;
    }
}
