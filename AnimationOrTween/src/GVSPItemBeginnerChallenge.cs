/*
 	Item初心者達成補助
*/
public class GVSPItemBeginnerChallenge : SelParamItemBase
{
	protected int	m_nID			= (int)0;
	/// <summary>
	/// The completion and start states are kept as raw ints, exactly as passed in; no meaning is
	/// given to their values here.
	/// </summary>
	protected int	m_nCompleteFlag	= (int)0;
	protected int	m_nStartFlag	= (int)0;

	// コンストラクタ
	public GVSPItemBeginnerChallenge( int _id, int _CompleteFlag, int _StratFlag )
	:base(_id)
	{
		// The ID is passed to the base constructor and also kept in m_nID, which ID returns.
		m_nID				= _id;
		m_nCompleteFlag		= _CompleteFlag;
		m_nStartFlag		= _StratFlag;
	}


	public int				ID				{ get{ return m_nID; } }											/* ID情報 */
	public int				COMPLETE_FLAG	{ get{ return m_nCompleteFlag; } }									/* クリア情報 */
	public int				STRAT_FLAG		{ get{ return m_nStartFlag; } }										/* スタート情報 */
	
	
	
}
