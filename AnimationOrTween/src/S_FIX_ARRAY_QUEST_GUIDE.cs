/// <summary>
/// Keeps quest guide records keyed by ID, looked up either by ID or by MIDDLE_ID.
/// </summary>
public class S_FIX_ARRAY_QUEST_GUIDE : S_FIX_ARRAY_BASE
{
	public S_FIX_ARRAY_QUEST_GUIDE()
		: base()
	{
	}

	public S_FIX_QUEST_GUIDE FindByID(int _id)
	{
		if (m_htData.ContainsKey(_id))
		{
			return (S_FIX_QUEST_GUIDE)m_htData[_id];
		}
		return null;
	}

	protected override S_FIX_BASE CreateData(string _line, string _line_local)
	{
		return new S_FIX_QUEST_GUIDE(_line, _line_local);
	}

	/// <summary>
	/// Returns the first guide in enumeration order whose ushort MIDDLE_ID equals the int argument,
	/// or null when none does.
	/// </summary>
	public S_FIX_QUEST_GUIDE FindByMiddleID(int nMiddleID)
	{
		foreach (S_FIX_QUEST_GUIDE quest_data in m_htData.Values)
		{
			if (quest_data.MIDDLE_ID == nMiddleID)
			{
				return quest_data;
			}
		}

		return null;
	}
}
