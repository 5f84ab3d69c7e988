using UnityEngine;
using System;

/// <summary>
///   頼む市場詳細   //
/// </summary>
public class GVSPItemMarketDetail : SelParamItemBase 
{
	// 変数 /////////////////////////////////////////////
	private int m_nTradeGoodsID = 0;

	// 関数 ////////////////////////////////////////////
	/// <summary>
	///   交易品一覧用 アイテム情報取得   //
	/// </summary>
	/// <param name="nIndex">ListItem.Index      </param>
	/// <param name="nTradeGoodsID">交易品ID</param>
	public GVSPItemMarketDetail( int nIndex, int nTradeGoodsID )
		: base( nIndex )
	{
		// The list index and the trade goods ID are separate, so the order of rows does not change
		// which goods a row shows.
		m_nTradeGoodsID = nTradeGoodsID;
	}

	/// <summary> 交易品ID取得   </summary>
	public int TRADE_GOODS_ID{
		get{ return m_nTradeGoodsID; }
	}
}
