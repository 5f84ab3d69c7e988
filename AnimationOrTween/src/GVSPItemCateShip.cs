/*
 * Carries the data for one ship row that GVSelItemCateShip reads: list order, ship UID, trade
 * goods, rental flag and a level limit. SetInfo fills the first four together, while SetLimitLv
 * sets the limit on its own. A row with no SHIP is drawn as a placeholder, showing the limit
 * message only if LIMIT_LV is not zero.
 */
using UnityEngine;

//=========================================================
/*!@class GVSPItemCateShip
	@brief 所持船情報アイテム*/
//=========================================================
public class GVSPItemCateShip : SelParamItemBase
{
	/*===============================================*/
	//	MEMBER
	S_INFO_UID m_rShip;
	int m_nOrder;
	/// <summary>
	/// Starts as a new object, so TRADE is not null until SetInfo or the setter puts in another
	/// value.
	/// </summary>
	S_INFO_TRADE_HAVE m_rInfo = new S_INFO_TRADE_HAVE();

	//制限レベル
	int		m_nLimitLv;

	//傭兵のフラグ
	bool	m_bRentalFlag;

	/*===============================================*/
	//	INTERFACE
	public GVSPItemCateShip( int nID ) : base( nID ) {}

	public int ORDER
	{
		get { return( m_nOrder ); }
		set { m_nOrder = value; }
	}
	public S_INFO_UID SHIP
	{
		get { return( m_rShip ); }
		set { m_rShip = value; }
	}
	public S_INFO_TRADE_HAVE	TRADE
	{
		get { return( m_rInfo ); }
		set { m_rInfo = value; }
	}
	public bool	RENTAL_FLAG
	{
		get { return( m_bRentalFlag ); }
		set { m_bRentalFlag = value; }
	}

	// まだ受け取りに影響ないので、サーバから取得した説明や、パラメータから取得した説明とは違うメソッドを使用。
	public int LIMIT_LV
	{
		get { return( m_nLimitLv ); }
	}

	public void	SetInfo( int nOrder, S_INFO_UID rShipUID, S_INFO_TRADE_HAVE rInfo, bool bRentalflag )
	{
		m_nOrder				= nOrder;		// リスト順序
		m_rShip					= rShipUID;		// 船情報
		m_rInfo					= rInfo;		// 取引物資情報
		m_bRentalFlag			= bRentalflag;	// 傭兵かどうか
	}
	/// <summary>
	/// The only writer of the limit; it stays 0 unless this is called, and 0 means no message row.
	/// </summary>
	public void	SetLimitLv( int nLimit )
	{
		m_nLimitLv	= nLimit;
	}
}
