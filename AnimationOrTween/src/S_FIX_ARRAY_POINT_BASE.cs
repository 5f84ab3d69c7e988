/// <summary>
/// Stores point records parsed from data lines, keyed by ID; FindByID returns the stored entry cast
/// to S_FIX_POINT_BASE, or null when the ID is absent.
/// </summary>
public class S_FIX_ARRAY_POINT_BASE : S_FIX_ARRAY_BASE
{
	public S_FIX_ARRAY_POINT_BASE() : base()
	{
	}
	
	public S_FIX_POINT_BASE FindByID(int _id)
	{
		if ( m_htData.ContainsKey(_id) )
		{
			return (S_FIX_POINT_BASE)m_htData[_id];
		}
		return null;
	}

	protected override S_FIX_BASE CreateData(string _line, string _line_local)
	{
		return new S_FIX_POINT_BASE(_line, _line_local);
	}
}
