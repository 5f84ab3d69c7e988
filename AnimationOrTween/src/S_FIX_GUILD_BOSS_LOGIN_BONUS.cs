/*
 * One guild boss login bonus row parsed from a comma-separated line: an ID, an event ID, then ten
 * rewards held in three parallel arrays indexed alike.
 */
using UnityEngine;

// ==================================================================================================================
//!
// ==================================================================================================================
public class S_FIX_GUILD_BOSS_LOGIN_BONUS : S_FIX_BASE
{
	public const int REWARD_NUM = 10;

	protected int m_nEventID;
	protected int[] m_nItemType = new int[REWARD_NUM];
	protected int[] m_nItemID = new int[REWARD_NUM];
	protected int[] m_nItemNum = new int[REWARD_NUM];


	public S_FIX_GUILD_BOSS_LOGIN_BONUS(string _line, string _line_local)
	{
		if (_line != null) {
			int nCol = 0;
			string[] str = _line.Split(new char[] { ',' });
			this.m_nID		 = ParseINT(str, nCol++);
			this.m_nEventID	 = ParseINT(str, nCol++);
			// After the first two columns, each reward is a type, ID and count triple, so reward i
			// reads columns 2+3i to 4+3i. For i = 9 that is columns 29 to 31.
			for(int i = 0; i < REWARD_NUM; i++) {
				this.m_nItemType[i] = ParseINT(str, nCol++);
				this.m_nItemID[i] = ParseINT(str, nCol++);
				this.m_nItemNum[i] = ParseINT(str, nCol++);
			}
		}
	}

	public int			EVENT_ID			{ get { return m_nEventID; } }
	public int[]		ITEM_TYPE			{ get { return m_nItemType; } }	// 報酬種類
	public int[]		ITEM_ID				{ get { return m_nItemID; } }	// 報酬ID
	public int[]		ITEM_NUM			{ get { return m_nItemNum; } }	// 報酬数
}
