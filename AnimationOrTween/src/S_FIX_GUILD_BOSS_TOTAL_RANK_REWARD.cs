/*
 * One guild boss total rank reward row parsed from a comma-separated line: an ID, an event ID, a
 * rank bound, then three rewards stored as type, ID and count triples in parallel arrays.
 */
using UnityEngine;

// ==================================================================================================================
//! 
// ==================================================================================================================
public class S_FIX_GUILD_BOSS_TOTAL_RANK_REWARD : S_FIX_BASE
{
	public const int REWARD_NUM = 3;

	protected int m_nEventID;
	protected int m_nRankMin;
	protected int[] m_nItemType = new int[REWARD_NUM];
	protected int[] m_nItemID = new int[REWARD_NUM];
	protected int[] m_nItemNum = new int[REWARD_NUM];

	public S_FIX_GUILD_BOSS_TOTAL_RANK_REWARD(string _line, string _line_local)
	{
		if(_line != null)
		{
			int num = 0;
			string[] str = _line.Split(new char[]{','});

			this.m_nID			= this.ParseINT(str, num++);
			this.m_nEventID		= this.ParseINT(str, num++);
			// The rank bound is read with ParseUSHORT and widened into an int field, so it is
			// limited to the ushort range.
			this.m_nRankMin		= this.ParseUSHORT(str, num++);
			// Reward i reads columns 3+3i to 5+3i, so the third reward ends at column 11.
			for(int i = 0; i < REWARD_NUM; ++i) {
				this.m_nItemType[i]	= this.ParseINT(str, num++);
				this.m_nItemID[i]	= this.ParseINT(str, num++);
				this.m_nItemNum[i]  = this.ParseINT(str, num++);
			}
		}
	}

	public int		EVENT_ID		{ get { return m_nEventID; } }
	public int		RANK_MIN		{ get { return m_nRankMin; } }
	public int[]	ITEM_TYPE		{ get { return m_nItemType; } }	// 報酬種類
	public int[]	ITEM_ID			{ get { return m_nItemID; } }	// 報酬ID
	public int[]	ITEM_NUM		{ get { return m_nItemNum; } }	// 報酬数

	/// <summary>
	/// The rewards are formatted by passing this whole row to UtilPReward.FixToString.
	/// </summary>
	public string GetRewardStr()
	{
		return UtilPReward.FixToString(this);
	}
}
