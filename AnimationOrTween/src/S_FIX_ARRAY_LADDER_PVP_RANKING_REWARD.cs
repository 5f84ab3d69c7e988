/// <summary>
/// Holds ladder PvP ranking reward rows, created one per table line by CreateData, and returns a
/// row by key, or null when the key is absent or the stored entry is another type.
/// </summary>
public class S_FIX_ARRAY_LADDER_PVP_RANKING_REWARD : S_FIX_ARRAY_BASE
{
	//==============================================================
	//	Function
	//==============================================================
	//--------------------------------------------------------------

	public S_FIX_LADDER_PVP_RANKING_REWARD FindByID( int _id )
	{
		if( m_htData.ContainsKey( _id ) )
		{
			return m_htData[_id] as S_FIX_LADDER_PVP_RANKING_REWARD;
		}
		return null;
	}
	//--------------------------------------------------------------

	protected override S_FIX_BASE CreateData( string _line, string _line_local )
	{
		return new S_FIX_LADDER_PVP_RANKING_REWARD( _line, _line_local );
	}
}
