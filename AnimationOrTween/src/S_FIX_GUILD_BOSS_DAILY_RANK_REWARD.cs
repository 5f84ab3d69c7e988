/// <summary>
/// One daily rank reward row: ID, event ID, boss ID and minimum rank in columns 0 to 3, then
/// REWARD_NUM triples of item type, ID and count in columns 4 to 12. GetRewardStr passes the whole
/// row to UtilPReward.FixToString to build its text.
/// </summary>
public class S_FIX_GUILD_BOSS_DAILY_RANK_REWARD : S_FIX_BASE
{
	public const int REWARD_NUM = 3;

	protected int m_nEventID;
	protected ushort m_nBossID;
	protected int m_nRankMin;
	protected int[] m_nItemType = new int[REWARD_NUM];
	protected int[] m_nItemID = new int[REWARD_NUM];
	protected int[] m_nItemNum = new int[REWARD_NUM];
	
	public S_FIX_GUILD_BOSS_DAILY_RANK_REWARD(string _line, string _line_local)
	{
		if(_line != null)
		{
			int					nCol	= 0;

			string[]			line	= _line.Split(SPLIT_CHAR);

			m_nID = ParseINT(line, nCol++);
			m_nEventID = ParseINT(line, nCol++);
			m_nBossID = ParseUSHORT(line, nCol++);
			// Read as an unsigned short, so the value is never negative.
			m_nRankMin = ParseUSHORT(line, nCol++);

			for(int i = 0; i < REWARD_NUM; ++i)
			{
				m_nItemType[i]		= ParseINT(line, nCol++);
				m_nItemID[i]		= ParseINT(line, nCol++);
				m_nItemNum[i]		= ParseINT(line, nCol++);
			}
		}
	}

	public int EVENT_ID					{ get{ return m_nEventID; } }
	public ushort BOSS_ID				{ get{ return m_nBossID; } }
	public int RANK_MIN					{ get{ return m_nRankMin; } }
	public int[] ITEM_TYPE				{ get{ return m_nItemType; } }
	public int[] ITEM_ID				{ get{ return m_nItemID; } }
	public int[] ITEM_NUM				{ get{ return m_nItemNum; } }

	public string GetRewardStr()
	{
		return UtilPReward.FixToString(this);
	}
}
