/*
 * List entry for an album trade good; the goods ID is fixed at construction, while the obtained
 * flag starts true and is changed only through SetObtained.
 */
using UnityEngine;

/*
	アルバムトレードアイテム
*/
public class GVSPItemAlbumTrade : SelParamItemBase
{
	private int			m_nTradeGoodsID		= -1;
	private bool		m_bObtained			= true;
	
	// コンストラクタ
	public GVSPItemAlbumTrade(int nIndex, int nTradeGoodsID) : base(nIndex)
	{
		m_nTradeGoodsID		= nTradeGoodsID;
	}

	public int TRADE_GOODS_ID { get {return m_nTradeGoodsID;} }
	public bool OBTAINED { get {return m_bObtained;} }

	public void SetObtained(bool bObtained) { m_bObtained = bObtained; }
}
