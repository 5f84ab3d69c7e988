using UnityEngine;

/// <summary>
/// The game's billing on Android, over the Soomla store. Init sets it up once, the shop starts the
/// service while it is open and stops it on leaving; buy asks the market for a product, with the
/// server's transaction ID as payload. The answer comes through Soomla.Store.StoreEvents, which the
/// caller registers before buying (paid: OnMarketPurchase, not paid: OnMarketPurchaseCancelled,
/// error: OnUnexpectedErrorInStore).
/// </summary>
public class GooglePlayBilling
{
	static GooglePlayBilling	s_Inst	= null;
	public static GooglePlayBilling Inst
	{
		get
		{
			if( s_Inst == null )
			{
				s_Inst = new GooglePlayBilling();
			}
			return s_Inst;
		}
	}

	bool	m_bInit		= false;	// 初期化済み
	bool	m_bService	= false;	// 接続中

	public void Init()
	{
		m_bInit = true;
	}

	public void StartService()
	{
		m_bService = m_bInit;
	}

	public void StopService()
	{
		m_bService = false;
	}

	public void buy( string productId, string payload )
	{
		// 接続していなければ購入できない
		if( m_bService == false )
		{
			Soomla.Store.StoreEvents.OnUnexpectedErrorInStore( "billing service not started" );
			return;
		}
		Soomla.Store.SoomlaStore.BuyMarketItem( productId, payload );
	}

	/// <summary>
	/// The market product of a jewel shop row: named by the row's ID; null when the row is missing or
	/// not on sale on Android.
	/// </summary>
	public static string getInAppVcpID( int nShopID )
	{
		S_FIX_ITEM_SHOP_JEWEL rShop = MgrGVFix.FindDataItemShopJewel( nShopID );
		if( rShop == null || rShop.FLAG_ANDROID != 1 )
		{
			return null;
		}
		return nShopID.ToString();
	}
}
