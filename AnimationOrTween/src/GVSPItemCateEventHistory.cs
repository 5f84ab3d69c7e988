/*
 * Wraps one event-crafting history record as a selectable item, using the record's HISTORY_ID as
 * the item ID. The parameterless constructor gives ID 0 and no record, which
 * GVSelItemCateEventHistory draws as an empty row.
 */
using UnityEngine;


//=========================================================
/*!@class GVSPItemCateEventHistory
	@brief アイテム図鑑イベント合成履歴アイテム情報 */
//=========================================================
public class GVSPItemCateEventHistory : SelParamItemBase
{
	/*===============================================*/
	//	MEMBER
	protected S_INFO_EVENT_CATE_HISTORY m_rEventCateHistory;

	/*===============================================*/
	//	INTERFACE
	public	GVSPItemCateEventHistory() : base(0)
	{}	

	public	GVSPItemCateEventHistory( S_INFO_EVENT_CATE_HISTORY rEventCateHistory ) : base( rEventCateHistory.HISTORY_ID )
	{
		m_rEventCateHistory	= rEventCateHistory;
	}

	public S_INFO_EVENT_CATE_HISTORY	EVENT_CATE_HOSTORY	{ get { return( m_rEventCateHistory);		} }
}
