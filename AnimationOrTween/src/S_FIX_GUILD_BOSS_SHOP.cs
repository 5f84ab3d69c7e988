/*
 * One guild boss shop row parsed from a comma-separated line. Columns 0 to 5 give the ID, event
 * ID, item type, item ID, item count and cost.
 */
using UnityEngine;

// ==================================================================================================================
//!
// ==================================================================================================================
public class S_FIX_GUILD_BOSS_SHOP : S_FIX_BASE
{
	protected int m_nEventID;
	protected int m_nItemType;
	protected int m_nItemID;
	protected int m_nItemNum;
	protected int m_nCost;

	public S_FIX_GUILD_BOSS_SHOP(string _line, string _line_local)
	{
		// With a null raw line every field stays zero, so such a row has event ID 0. The localized
		// line is ignored.
		if (_line != null) {
			string[] str = _line.Split(new char[] { ',' });
			this.m_nID			= this.ParseINT(str, 0);
			this.m_nEventID		= this.ParseINT(str, 1);
			this.m_nItemType	= this.ParseINT(str, 2);
			this.m_nItemID		= this.ParseINT(str, 3);
			this.m_nItemNum		= this.ParseINT(str, 4);
			this.m_nCost		= this.ParseINT(str, 5);
		}
	}

	public int EVENT_ID		{ get { return m_nEventID; } }
	public int ITEM_TYPE	{ get { return m_nItemType; } }	// 報酬種類
	public int ITEM_ID		{ get { return m_nItemID; } }	// 報酬ID
	public int ITEM_NUM		{ get { return m_nItemNum; } }	// 報酬数
	public int COST			{ get { return m_nCost; } }
}
