/// <summary>
/// Read-only record of one past guild boss event: day count, round, time string, defeat result and
/// points, set through the five-argument constructor and read back through properties.
/// </summary>
public class S_INFO_GUILD_BOSS_HISTORY 
{
	protected byte		m_nDay;			//ギルドボス開催日数
	protected ushort	m_nRound;		//ギルドボス開催期数
	protected string	m_strTime = string.Empty;		//開催時間  マスタデータ
	protected byte		m_bResult;		//討伐結果
	protected int		m_nPoint;		//戦果

	/// <summary>
	/// Leaves the numbers at zero and TIME as an empty string.
	/// </summary>
	public S_INFO_GUILD_BOSS_HISTORY()
	{

	}

	public S_INFO_GUILD_BOSS_HISTORY(byte nDay,ushort nRound,string strTime,byte bResult,int nPoint)
	{
		m_nDay		= nDay;
		m_nRound	= nRound;
		m_strTime	= strTime;
		m_bResult	= bResult;
		m_nPoint	= nPoint;
	}


	public byte		DAY { get{ return m_nDay;}}
	public ushort	ROUND { get{ return m_nRound;}}
	public string	TIME { get{ return m_strTime;}}
	public byte		RESULT { get{ return m_bResult;}}
	public int		POINT { get{ return m_nPoint;}}
	
	
}
