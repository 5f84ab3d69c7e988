/// <summary>
/// Holds logbook rows built by CreateData and returns one by key, or null if absent.
/// </summary>
public class S_FIX_ARRAY_LOGBOOK : S_FIX_ARRAY_BASE
{
	public S_FIX_LOGBOOK FindByID( int _id )
	{
		if( m_htData.ContainsKey( _id ) == false ) return null;
		return m_htData[_id] as S_FIX_LOGBOOK;
	}

	protected override S_FIX_BASE CreateData( string _line, string _line_local )
	{
		return new S_FIX_LOGBOOK( _line, _line_local );
	}
}
