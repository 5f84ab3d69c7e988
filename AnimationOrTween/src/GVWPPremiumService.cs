/// <summary>
/// プレミアムサービス情報ウインドウ
/// </summary>
public class GVWPPremiumService {

	/// <summary>
	/// プレミアムサービス情報ウィンドウの起動元
	/// </summary>
	public enum E_MODE {
		/// <summary>
		/// INVALID is 0, so a default-initialised E_MODE reads as INVALID.
		/// </summary>
		INVALID = 0,
		SHOP,				//!< プレミアムサービス購入時に表示する
		PROFILE,			//!< 司令部情報画面のプレミアムサービス情報部分をタップした時に表示する
		LOGIN,				//!< ログインボーナス受け取り時に表示する
	}


	private E_MODE	m_eMode;
	private int		m_nPremiumServiceID;
	private int		m_nShopItemID;

	//! コンストラクタ
	public GVWPPremiumService(	E_MODE			eMode,
								int				nPremiumServiceID,
								int				nShopItemID = 0 )
	{
		m_eMode				= eMode;
		m_nPremiumServiceID	= nPremiumServiceID;
		// nShopItemID is 0 when omitted. There are no setters, so all three values are fixed once
		// constructed and are read back through the properties below.
		m_nShopItemID		= nShopItemID;
	}

	//! 起動元を返す
	public E_MODE MODE {
		get {
			return m_eMode;
		}
	}

	//! プレミアムサービスID
	public int PREMIUM_SERVICE_ID {
		get {
			return m_nPremiumServiceID;
		}
	}

	//! ショップ購入情報ID
	public int SHOP_ITEM_ID {
		get {
			return m_nShopItemID;
		}
	}
}
