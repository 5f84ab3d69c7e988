/// <summary>
/// Stores premium service records parsed from data lines, keyed by ID; FindByID returns the entry
/// cast to S_FIX_PREMIUM_SERVICE, or null when absent.
/// </summary>
public class S_FIX_ARRAY_PREMIUM_SERVICE : S_FIX_ARRAY_BASE
{
	public S_FIX_ARRAY_PREMIUM_SERVICE() : base()
	{
	}
	
	public S_FIX_PREMIUM_SERVICE FindByID(int _id)
	{
		if ( m_htData.ContainsKey(_id) )
		{
			return (S_FIX_PREMIUM_SERVICE)m_htData[_id];
		}
		return null;
	}
	
	protected override S_FIX_BASE CreateData(string _line, string _line_local)
	{
		return new S_FIX_PREMIUM_SERVICE(_line, _line_local);
	}
}
