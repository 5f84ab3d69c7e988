/// <summary>
/// Keeps competition-force rows in the inherited m_htData table, creating each through CreateData,
/// and offers keyed lookup plus a full scan that gathers FORCE_NAME strings by ID.
/// </summary>
public class S_FIX_ARRAY_COMPETITION_FORCE : S_FIX_ARRAY_BASE
{
	// ===========================================================
	// Constructors
	// ===========================================================

	public S_FIX_ARRAY_COMPETITION_FORCE()
	{
		
	}

	public S_FIX_COMPETITION_FORCE FindByID(int _id)
	{
		if(!m_htData.ContainsKey(_id))
		{
			return null;
		}
		
		return m_htData[_id] as S_FIX_COMPETITION_FORCE;
	}
	
	protected override S_FIX_BASE CreateData(string _line, string _line_local)
	{
		return new S_FIX_COMPETITION_FORCE(_line, _line_local);
	}

	public System.Collections.Generic.List<string> GetMsgArrayFromID(byte nID)
	{
		System.Collections.Generic.List<string> listMsg = new System.Collections.Generic.List<string>();

		// Gives an empty list when no row's ID equals nID; the order of names follows m_htData's
		// enumeration.
		foreach(System.Collections.Generic.KeyValuePair<int, S_FIX_BASE> kvp in m_htData)
		{
			S_FIX_COMPETITION_FORCE ptr = kvp.Value as S_FIX_COMPETITION_FORCE;
			if(ptr.ID != nID){ continue; }

			listMsg.Add(ptr.FORCE_NAME);
		}

		return listMsg;
	}

}
