/*
 * Builds one exchange row of a season CP shop. MakeContents resolves the row ID to a bonus record,
 * and when that bonus has type 1, to an item whose icon, name, description and price it draws.
 * MakeLayerChild puts an exchange button on the layer-button window. Pressing it runs
 * FUNC_EXCHANGE, which refuses when points are short or the owned count would pass 999, and
 * otherwise asks for confirmation. A yes locks input and sends SEASON_CP_EXCHANGE_BONUS with
 * m_nShopItemID.
 */
using UnityEngine;

public class GVSelItemSeasonCPPurchaseDetail : SelItemBase
{
	/// <summary>
	/// Set at the start of MakeContents, before any lookup can return early;
	/// FUNC_EXCHANGE_BONUS_YES sends it.
	/// </summary>
	int m_nShopItemID = 0 ;

	// 構成要素
	int ICON_X				= 10 ;						// アイコンX
	int ICON_Y				= 10 ;						// アイコンY
	int ICON_SIZE			= 68 ;						// アイコンサイズ

	int STR_NAME_X			= 88 ;					// 名前X
	int STR_NAME_Y			= 10 ;					// 名前Y
	int STR_COMMENT_Y		= 42 ;					// 説明文Y

	int STR_CNT_X			= 287 ;					// 価格値X
	int STR_CNT_Y			= 10 ;					// 価格値Y

	int BTN_EXCHANGE_X		= 400 ;					// 交換ボタンX
	int BTN_EXCHANGE_Y		= 32 ;	 				// 交換ボタンY
	int BTN_SIZE_W			= 97 ;					// 交換ボタンW
	int BTN_SIZE_H			= 56 ;					// 交換ボタンH
	
	int ID_BTN_EXCHANGE		= MgrWnd.GetNewWindowID() ;	// 交換ボタン
	int ID_CHILD_DETAIL		= MgrWnd.GetNewWindowID() ;

	/// 初期化
	public GVSelItemSeasonCPPurchaseDetail()
	{
	}

	// Use this for initialization
	public void Start()
	{
	}

	/// 更新
	public void Update()
	{
		base.Update();
	}

	/// 横幅
	public static int CalcWidth()
	{
		return 510 ;
	}

	/// 高さ
	public static int CalcHeight()
	{
		return 115 ;
	}

	/// 中身
	protected override void MakeContents()
	{
		GVSPItemSeasonCPPurchaseDetail rParam = GetParam<GVSPItemSeasonCPPurchaseDetail>() ;
		if ( rParam == null )
		{
			return ;
		}
		m_nShopItemID = (int)rParam.ID ;
		
		S_FIX_SEASON_CP_BONUS rData = MgrGVFix.FindDataSeasonCPBonus( (int)rParam.ID ) ;
		// Only type 1 bonuses are drawn, with BONUS_ID used as an item ID. Any other type, or a
		// missing record or item, leaves the row blank and the exchange command unregistered.
		if ( rData == null || rData.BONUS_TYPEID != 1 )
		{
			return ;
		}
		
		S_FIX_ITEM rFixItem = MgrGVFix.FindDataItem( rData.BONUS_ID ) ;
		if ( rFixItem == null )
		{
			return ;
		}

		// アイコン
		InfoWnd rInfo = new IWItemSpr( ID_CHILD_DETAIL, rFixItem.IMAGE_ID, ICON_X, ICON_Y, ICON_SIZE, ICON_SIZE, this ){
			PARAM = new GVWPFStill( GVWPFStill.E_FRAME.NONE, true, 0 )
		} ;

		GVWndFStill.CreateFunc( rInfo ) ;

		// アイテム名
		string strName = rFixItem.NAME ;
		MgrWnd.CreateLbl( new InfoWndLbl( strName, DefsCol.UI, STR_NAME_X, STR_NAME_Y, MgrSystem.FS_W16, this ) ) ;
		
		// 説明文
		string strComment = rFixItem.COMMENT ;
		// The description sits in a text area at the name's x, 32 pixels below the name.
		GVWndTextArea.CreateFunc( new InfoWndLbl( strComment, DefsCol.UI, STR_NAME_X, STR_COMMENT_Y, MgrSystem.FS_W16, this ){ PARAM = new GVWPTextArea( 13, -20 ) } ) ;
		
		// 価格値
		string strMesCost = MgrGVFix.GetMes( E_SYS_MES.Sc_Msg_MSG_SEASON_CP_PROB_ITEM_PRICE_LABEL, rData.BONUS_NEED ) ;
		InfoWndLbl rInfoCost = new InfoWndLbl( strMesCost, DefsCol.UI, STR_CNT_X, STR_CNT_Y, MgrSystem.FS_W16, this ) ;
		MgrWnd.CreateLbl( rInfoCost ) ;
		
		// Registered last, so it exists only when every lookup above succeeded.
		RegCommand( ID_BTN_EXCHANGE, new CmdTable(FUNC_EXCHANGE) ) ;
	}

	/// 子供レイヤー生成
	protected override void MakeLayerChild()
	{
		// 交換ボタン
		WndBase pWnd = MgrWnd.Find( ID_LAYER_BUTTON ) ;
		// Parented to the ID_LAYER_BUTTON window, not to this row.
		GVWndIconLblBtn.CreateFunc( new IWBtnBtn( ID_BTN_EXCHANGE, 1, BTN_EXCHANGE_X, BTN_EXCHANGE_Y, BTN_SIZE_W, BTN_SIZE_H, pWnd ){
			TITLE = MgrGVFix.GetMes( E_SYS_MES.Sc_Msg_MSG_SEASON_CP_EXCHANGE_LABEL )
		} ) ;
	}
	
	/// 交換
	protected bool FUNC_EXCHANGE( int _type, object _param )
	{
		if ( _type == (int)E_COMMAND_TYPE.COMMAND )
		{
			GVSPItemSeasonCPPurchaseDetail rPrm = GetParam<GVSPItemSeasonCPPurchaseDetail>() ;
			S_FIX_SEASON_CP_BONUS rData = MgrGVFix.FindDataSeasonCPBonus( (int)rPrm.ID ) ;
			if ( rData == null )
			{
				return true ;
			}
			
			long nNeed = (long)rData.BONUS_NEED ;

			// 所有SP不足
			if ( MgrGVPlayer.SEASON_CP.ITEM_CNT < (ulong)nNeed )
			{
				string strMes = MgrGVFix.GetMes( E_SYS_MES.Sc_Msg_MSG_SEASON_CP_ITEM_WARNING ) ;
				WndParamYesNo cParam = new WndParamYesNo( WndParamYesNo.E_TYPE.CONFIRM_MES, strMes, DefsCol.UI ) ;
				GVWndYesNo.Create( cParam, FUNC_YESNO_CONFIRM ) ;
				return true ;
			}
			
			// 所持品数が999を超える場合アイテム交換不可
			int nOwnNum = MgrGVPlayer.ITEM_LIST.GetItemCount( rData.BONUS_ID ) ;
			// The owned amount plus the bonus count must not pass 999. Owning 995 and getting 5
			// gives 1000 and is refused, while owning 994 gives 999 and is allowed.
			if ( nOwnNum + (int)rData.BONUS_CNT > 999 )
			{
				string strMes = MgrGVFix.GetMes( E_SYS_MES.General_MSG_GENERAL_SHOP_ITEM_FULL ) ;
				WndParamYesNo cParam = new WndParamYesNo( WndParamYesNo.E_TYPE.CONFIRM_MES, strMes, DefsCol.UI ) ;
				GVWndYesNo.Create( cParam, FUNC_YESNO_CONFIRM ) ;
				return true ;
			}
			
			// 交換アイテム名
			string strItem = string.Empty ;
			S_FIX_ITEM rFixItem = MgrGVFix.FindDataItem( (int)rData.BONUS_ID ) ;
			if ( rFixItem != null )
			{
				strItem = rFixItem.NAME ;
			}
			
			// Shows the item name, which is empty if the item has no data, and the count owned
			// before the exchange.
			string strMes2 = MgrGVFix.GetMes( E_SYS_MES.General_MSG_GENERAL_SHOP_FA, strItem, nOwnNum.ToString() ) ;
			WndParamYesNo cParam2 = new WndParamYesNo( WndParamYesNo.E_TYPE.YN_WITH_PAYMENT, strMes2, DefsCol.UI ) ;
			GVWndYesNo.Create( cParam2, FUNC_EXCHANGE_BONUS_YES, null, false, false ) ;

			return true ;
		}
		return false ;
	}
	
	/// 確認
	protected void FUNC_YESNO_CONFIRM( object _param )
	{
	}
	
	/// OK
	protected void FUNC_EXCHANGE_BONUS_YES( object _param )
	{
		// 連打禁止
		MgrWnd.LockAdd() ;
		
		S_SEND_SEASON_CP_EXCHANGE_BONUS_DATA cHead = new S_SEND_SEASON_CP_EXCHANGE_BONUS_DATA() ;
		// Narrowed to ushort, so the ID must lie in 0 to 65535.
		cHead.PRODUCT_ID = (ushort)(m_nShopItemID) ;
		MgrGVProtcol.Send( E_PROTO.SEASON_CP_EXCHANGE_BONUS, cHead ) ;
	}
}
