/*
 * Describes one storage cell: the base ID is the cell index, and the trade goods supply its label
 * and child contents. WINDOW_ID becomes the ID of the cell's trade-goods child window and of its
 * command entry, so each item needs its own.
 */
using UnityEngine;

//=========================================================
/*!@class GVSPItemCateStorage
	@brief アイテムリスト項目*/
//=========================================================
public class GVSPItemCateStorage : SelParamItemBase
{
	/*===============================================*/
	//	MEMBER
	S_INFO_TRADE_HAVE		m_rTradeInfo;
	int						m_nWindowID;

	/*===============================================*/
	//	INTERFACE
	public	GVSPItemCateStorage( int nIndex, S_INFO_TRADE_HAVE rInfoTradeGoods, int nWindowID ) : base( nIndex )
	{
		m_rTradeInfo	= rInfoTradeGoods;
		m_nWindowID		= nWindowID;
	}

	public S_INFO_TRADE_HAVE	TRADEGOODS { get { return( m_rTradeInfo ); } }
	public int		WINDOW_ID { get { return( m_nWindowID ); } }

}
