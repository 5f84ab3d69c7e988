//=====================================================
/*!
	@file
	@brief	素材一覧画面用パラメータ
	@data 	2012/07/28
*/
//=====================================================

public class GVCPMarketTradeGoods {
	//--------------------------------------------
	// モード種類
	public enum E_KIND {
		/// <summary>
		/// MARKET is 0, the value an unset E_KIND takes.
		/// </summary>
		MARKET = 0, //  市場
		HAVE,  //  所持アイテム
	}
	//--------------------------------------------
	// メンバ変数

	private E_KIND m_eKIND;//  画面の出し分け
	private bool m_bShipActive;// 船に商品を積む可能かフラグ
	/// <summary>
	/// Untyped payload, so the reader casts it according to KIND. It may be null if the caller
	/// passed null.
	/// </summary>
	private object m_rParam;
	/// <summary>
	/// Stays true unless the caller passes false as the optional last argument.
	/// </summary>
	private bool m_bDisplayFlag = true;
	//--------------------------------------------
	/*!
		@brief	コンストラクタ
	*/
	public GVCPMarketTradeGoods( E_KIND eKind, bool bActive, object rParam, bool bDisplayFlag  = true){
		// Values are stored unchecked and can only be read afterwards.
		m_eKIND = eKind;
		m_bShipActive = bActive;
		m_rParam = rParam;
		m_bDisplayFlag = bDisplayFlag;
	}

	//--------------------------------------------
	// getter/setterまとめ
	public E_KIND		KIND	{get{return m_eKIND;}}
	public bool		       SHIP_ACTIVE	{get{return m_bShipActive;}}
	public object		PARAM	{get{return m_rParam;}}
	public bool		           DISPLAY_FLAG{get{return m_bDisplayFlag;}}
}
