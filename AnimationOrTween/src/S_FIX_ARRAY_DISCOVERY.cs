// =================================
// link: MgrMasterFix.DataKind
// =================================

public class S_FIX_ARRAY_DISCOVERY : S_FIX_ARRAY_BASE
{
	// ===========================================================
	// Constructors
	// ===========================================================

	public S_FIX_ARRAY_DISCOVERY()
	{
		
	}
	
	public S_FIX_DISCOVERY FindByID(int _id)
	{
		// Returns null for an unknown key; the as-cast below also yields null if the stored row is
		// not an S_FIX_DISCOVERY.
		if(!m_htData.ContainsKey(_id)){ return null; }
		
		return m_htData [_id] as S_FIX_DISCOVERY;
	}

	/// <summary>
	/// Builds each row as an S_FIX_DISCOVERY from both input lines.
	/// </summary>
	protected override S_FIX_BASE CreateData(string _line, string _line_local)
	{
		return new S_FIX_DISCOVERY(_line, _line_local);
	}
}
