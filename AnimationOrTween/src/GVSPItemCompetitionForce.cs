/// <summary>
/// Holds one force's competition row as set by the constructor: force ID, joined count, total
/// points, rank and join mode, with the list index passed to the base. The values are read only
/// through getter properties.
/// </summary>
public class GVSPItemCompetitionForce :SelParamItemBase
{
	protected int m_nForceID;
	protected uint m_nJoinedNum;
	protected ulong m_nPoint = 0;
	protected int m_nRank = 0;
	/// <summary>
	/// SELECT is only a default, since the constructor always overwrites it.
	/// </summary>
	protected E_COMPETITION_JOIN_TYPE m_eMode = E_COMPETITION_JOIN_TYPE.SELECT;
	
	public GVSPItemCompetitionForce( 
		int _nIndex, 
		int _nForceID, 
		uint _nJoinedNum,
		ulong _nPoint,
		int _nRank,
		E_COMPETITION_JOIN_TYPE _eMode)
			:base(_nIndex)
	{
		m_nForceID			= _nForceID;
		m_nJoinedNum		= _nJoinedNum;
		m_nPoint			= _nPoint;
		m_nRank				= _nRank;
		m_eMode				= _eMode;
	}

	public int FORCE_ID
	{
		get{ return m_nForceID; }
	}
	
	public uint JOINED_NUM
	{
		get{ return m_nJoinedNum; }
	}
	
	public ulong TOTAL_POINT
	{
		get{ return m_nPoint; }
	}
	
	public int RANK
	{
		get{ return m_nRank; }
	}
	
	public E_COMPETITION_JOIN_TYPE MODE
	{
		get{ return m_eMode; }
	}
}
