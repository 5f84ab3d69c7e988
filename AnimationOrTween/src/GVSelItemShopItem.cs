/*
 * Builds one row of the shop list and runs its buy flow. MakeContents reads the GVSPItemShop
 * parameter and branches on SHOP_KIND. Item rows show the item, its price, the owned count and any
 * purchase limit, and then buy through SHOP_BUY_ITEM. Jewel rows run range and spending-limit
 * checks, ask the server for a transaction, open Google Play billing through Soomla, send the
 * receipt for checking and finally call NotifyJewelUpdate. The fields m_param_id and
 * m_strTransactionID carry state between these asynchronous callbacks, and MgrWnd.LockAdd/LockDel
 * calls must stay paired across them.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class GVSelItemShopItem : SelItemBase
{
	/// <summary>
	/// Each instance calls GetNewWindowID in its field initializers, so each row holds its own
	/// window IDs.
	/// </summary>
	private int ID_BTN_BUY = MgrWnd.GetNewWindowID();
	
	/// <summary>
	/// Holds 0 until MakeContents copies the parameter's ID into it.
	/// </summary>
	public ulong SHOPITEM_ID{
		get{
			return this.m_nShopItem_ID;
		}
	}

	
	#region  CONST定数
	
	//アイコンサイズ
	private const int ICON_SIZE = 78;
	//小アイコンサイズ
	private const int ICON_SIZE_S = 62;
	//アイコン座標
	private const int ICON_POS_X = 10;
	private const int ICON_POS_Y = 10;
	//タイトル座標
	private const int NAME_POS_X = 88;
	private const int NAME_POS_Y = 10;
	//説明座標
	private const int EXPLAIN_POS_X = 88;
	private const int EXPLAIN_POS_Y = 38;
	//所持数
	private const int CURRENT_NUM_Y = 85;

	
	//購入時ジュエル座標
	private const int JEWEL_ICON_X = 287;
	private const int JEWEL_NUM_X = 322;
	private const int JEWEL_SIZE = 30;
	
	// 購入ボタン座標
	private const int BTN_POS_X = 360;
	private const int BTN_POS_Y = 32;
	private const int BTN_SIZE_X = 97;
	private const int BTN_SIZE_Y = 56;

	// コンテンツ下寄せ位置
	private const int NUM_POS_BTM_X = 0;
	private const int NUM_POS_BTM_Y = 0;



	// ビギナーパックのIDをハードコードしました。修正箇所注意。
	private const int BEGINNER_PACK_ID = 83;
	
	#endregion

	//| 変数・定数定義
	//|-----------------------------------------
	private int m_nShopKind = -1;
	/// <summary>
	/// Cast to int for data lookups and to ushort for protocol sends. Only IDs from 0 to 65535
	/// reach the server unchanged, because the ushort cast keeps only the low 16 bits.
	/// </summary>
	private  ulong m_nShopItem_ID;
	/// <summary>
	/// Set by FUNC_BTN_BUY_JEWEL before the transaction request, so
	/// CB_CAYENNE_GOOGLE_PLAY_CREATE_TRANSACTION_S can look up the same product when the reply
	/// arrives.
	/// </summary>
	private int m_param_id;//引数ID
	
	//::::::::ジュエル購入開始::::::::
	//Cayenne用
	private string m_strTransactionID;
	private int ID_FIRST_CHARGE = MgrWnd.GetNewWindowID();
	//::::::::ジュエル購入終了::::::::
	
	private int ID_WND_ITEMPACK_DETAIL = MgrWnd.GetNewWindowID();

	
	private int ID_LBL_LIMIT_NUM = MgrWnd.GetNewWindowID();
	
	#region  MonoBehaviour処理
	
	public void Start()
	{
		base.Start();
	}
	
	//アップデート処理
	public void Update()
	{
		//PreUpdateを行う
		base.Update();
	}

	#endregion
	
	
	
	
	/// <summary>
	/// Fixed row width. The buy button ends at 360 + 97 = 457, which fits inside it.
	/// </summary>
	public static int CalcWidth()
	{
		return(461);
	}
	
	public static int CalcHeight()
	{
		return(115);
	}

	
#region  HSetUp SetUpの番号別の処理
	

	
	
	//背景を変更
	protected override void MakeContents()
	{
		
		// The kind is stored first because MakeLayerChild reads m_nShopKind and m_nShopItem_ID, so
		// it relies on this method having set them.
		GVSPItemShop param = GetParam<GVSPItemShop>();
		
		this.m_nShopKind = (int)param.SHOP_KIND;
		
		SetParam(param.ID);
		this.m_nShopItem_ID = param.ID;

		ChangeBack();
		
		// Also registers the buy command and protocol callbacks for the matching kind.
		MakeItemContents(param);
		
	}
	
	//添付ウインドウを作る
	protected override void MakeLayerChild()
	{
		
		WndBase btn_layer = MgrWnd.Find(this.ID_LAYER_BUTTON);
		
		
		//決定ボタン生成
		WndBase btn_buy = MgrWnd.CreateWindow<GVWndIconLblBtn>(new IWBtnBtn(this.ID_BTN_BUY, 1, BTN_POS_X, BTN_POS_Y, BTN_SIZE_X, BTN_SIZE_Y, btn_layer)
		                                                       {
			PARAM = 0,
			TITLE = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_PURCHASE),
		});

		// ジュエルショップの残り購入可能数を表示
		if(m_nShopKind == (int)GVSPItemShop.E_SHOPKIND.E_SHOP_ITEM) {
			// Removing any earlier label keeps this ID from existing twice if the child layer is
			// built again.
			MgrWnd.FindDestroy(this.ID_LBL_LIMIT_NUM);
			
			List<int>		limitID 	= MgrGVPlayer.PAYMENT.LIMIT_ITEM_ID;
			List<int>		limitCount 	= MgrGVPlayer.PAYMENT.LIMIT_ITEM_COUNT;

			int index = 0;
			int nLimitedCount = 0;
			bool bInclude = false;
			// Walks LIMIT_ITEM_ID with a parallel index into LIMIT_ITEM_COUNT, and the first match
			// wins. For example, with IDs [12, 30], counts [3, 0] and item 30, index 1 gives a
			// count of 0, so the label shows 0 and the button is disabled. Items not in the list
			// get no label.
			foreach(int e in MgrGVPlayer.PAYMENT.LIMIT_ITEM_ID){
				if(e == (int)this.m_nShopItem_ID){
					nLimitedCount = limitCount[index];
					bInclude = true;

					break;
				}
				++index;
			}

			if(bInclude){
				string strCount = MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_GUILD_BOSS_JEWELSHOP_LIMIT, nLimitedCount);
				// Placed at y 10, above the buy button, which starts at y 32.
				InfoWndLbl lblLimitInfo = new InfoWndLbl(this.ID_LBL_LIMIT_NUM, strCount, DefsCol.UI_RED, BTN_POS_X, 10, MgrSystem.FS_W18, this);
				WndLbl.CreateFunc(lblLimitInfo);
				
				if(nLimitedCount == 0){
					btn_buy.SetEnable(false);
				}
				
			}

		}

		// ウェルカム特典商品の点滅表示
		S_FIX_ITEM_SHOP_JEWEL JewelShowData = MgrGVFix.FindDataItemShopJewel((int)this.m_nShopItem_ID);
		// Shown only for jewel rows with an ID above 0 whose product has no daily reward, while
		// IsFirstCharge is true.
		if ( this.m_nShopKind == (int)GVSPItemShop.E_SHOPKIND.E_SHOP_JEWEL && 0 < this.m_nShopItem_ID && 
		    (JewelShowData.ID_DAILY_REWARD == 0 && MgrGVPlayer.STATUS.IsFirstCharge() == true ) ){
			
			InfoWndLbl WelcomeLbl = new InfoWndLbl(this.ID_FIRST_CHARGE, MgrGVFix.GetMes(E_SYS_MES.Tc_Msg_MSG_NEW_PLAYER_JEWEL_CP_SHOP_2), DefsCol.UI_RED,
			                                       ICON_POS_X - 3, ICON_POS_X + 80, MgrSystem.FS_W18, this);
			WndLbl.CreateFunc(WelcomeLbl);
		}
		
		
		// Looking the label up by ID means the pulse applies only when the label above was
		// created.
		WndBase wndWelcome = MgrWnd.Find(this.ID_FIRST_CHARGE);
		if(wndWelcome != null){
			wndWelcome.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.SIN_RETURN_LOOP, 0.0f, 2.0f);
		}
	}
	
	
#endregion
	
#region  HInfo 情報処理
	
	
	//アイテム系処理を作る
	protected void MakeItemContents(GVSPItemShop _rData)
	{
		
		// SHOP_KIND values other than E_SHOP_JEWEL all take the item layout.
		switch((GVSPItemShop.E_SHOPKIND)_rData.SHOP_KIND) {
			
		case GVSPItemShop.E_SHOPKIND.E_SHOP_JEWEL:
			this.MakeShopJewelContents(_rData);
			break;
			
		default:
			this.MakeShopItemContents(_rData);
			break;
		}
	}
	
	
	
	//アイテム情報を作る
	protected void MakeShopItemContents(GVSPItemShop _rData)
	{
		
		// ショップアイテムのデータ返す
		S_FIX_ITEM_SHOP_ITEM ShopItem = MgrGVFix.FindDataItemShopItem((int)_rData.ID);
		
		// If either lookup misses, the row is left without contents and no buy command or callback
		// is registered, so the button does nothing.
		if ( ShopItem == null ){
			return;
		}
		
		
		// アイテムのデータ返す
		S_FIX_ITEM ItemData = MgrGVFix.FindDataItem((int)ShopItem.ITEM_ID);
		
		if ( ItemData == null ){
			return;
		}
		
		
		//名称反映
		string strName = ShopItem.NAME;
		InfoWndLbl Title_Name = new InfoWndLbl(strName,
		                                       DefsCol.UI, NAME_POS_X, NAME_POS_Y, MgrSystem.FS_W16, this);
		MgrWnd.CreateLbl(Title_Name);
		
		//説明
		string strExp = ShopItem.EXPLAIN;
		GVWndTextArea.CreateFunc(new InfoWndLbl(strExp, DefsCol.UI, EXPLAIN_POS_X, EXPLAIN_POS_Y, MgrSystem.FS_W16, this){
			PARAM = new GVWPTextArea(13, -20)
		});
		
		
		// ショップアイテムアイコン設定
		{
			//アイコン生成
			
			WndBase iwItem = null;
			// キャラ
			if(ItemData.CATEGORY == (int)E_ITEM_KIND.SKILL_CARD) {
	        	InfoWnd InfoItem = new InfoWnd(ICON_POS_X, ICON_POS_Y, ICON_SIZE_S, ICON_SIZE_S, this);
				// Skill cards are drawn as a face built from IMAGE_ID and POWER. All other items
				// use a still sprite.
				InfoItem.PARAM = new GVWPFFace(ItemData.IMAGE_ID, ItemData.POWER);
				iwItem = MgrWnd.CreateWindow<GVWndFFace>(InfoItem);
			}
			else {
				InfoWnd ii = new IWItemSpr((int)ItemData.IMAGE_ID, ICON_POS_X, ICON_POS_Y, ICON_SIZE_S, ICON_SIZE_S, this);
				ii.PARAM = new GVWPFStill(GVWPFStill.E_FRAME.NONE);
				iwItem = GVWndFStill.CreateFunc(ii);
			}

			// Attached to the icon window as its parent at offset 8,8, showing how many units one
			// purchase contains. It is sized from CONTAIN, so larger numbers get a wider box.
			MgrWnd.CreateWindow<GVChildNumberDisplay>(new InfoWndRB(MgrWnd.GetNewWindowID(), 8, 8, 
				GVChildNumberDisplay.CalcWidth(ShopItem.CONTAIN), GVChildNumberDisplay.CalcHeight(ShopItem.CONTAIN), iwItem){
				CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE,
				PARAM = ShopItem.CONTAIN
			});

		}
		
		
		//ジュエル
		{
			
			//ジュエルアイコン
			IWIconSpr IconSpr = new IWIconSpr(MgrWnd.GetNewWindowID(),
			                                  47, 
			                                  JEWEL_ICON_X, 
			                                  4, 
			                                  JEWEL_SIZE, 
			                                  JEWEL_SIZE, this);
			
			MgrWnd.CreateSpr(IconSpr);
		}
		
		
		
		//価格を反映
		{
			int GetPrice =ShopItem.PRICE_GC;
			// The shown price is PRICE_TW. FUNC_BTN_BUY_ITEM checks the same field against the
			// player's jewels.
			GetPrice =ShopItem.PRICE_TW;
			// 文字列生成　ここから
			InfoWndLbl Title_price = new InfoWndLbl(GetPrice.ToString(),
				DefsCol.UI, JEWEL_NUM_X, NUM_POS_BTM_Y+10, MgrSystem.FS_W16, this);
			MgrWnd.CreateLbl(Title_price);
		}
		
		
		//所持数を反映
		{
			//所持数取得
			int PlayerNum = MgrGVPlayer.ITEM_LIST.GetItemCount(ShopItem.ITEM_ID);

			//ウインドウ生成
			string strMes = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_ITEM_NUM, PlayerNum.ToString());
			
			InfoWndLbl Current_num = new InfoWndLbl(strMes,
				DefsCol.UI_BLUE, NAME_POS_X, CURRENT_NUM_Y, MgrSystem.FS_W16, this);
			
			// 「ビギナーパック」の場合、販売期限を表示する
			if ( ShopItem.ID == BEGINNER_PACK_ID ){
				// The sale deadline is the account's creation time plus seven days. An account
				// created at noon gets a deadline of noon a week later.
				string strLimitDate = Util.DateToBonus(MgrGVPlayer.ACCOUNT.CREATE_DATE.AddDays(7));
				
				strMes = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_ITEM_SALE08, strLimitDate);
				
				Current_num = new InfoWndLbl(strMes,
					DefsCol.UI_BLUE, NAME_POS_X, CURRENT_NUM_Y, MgrSystem.FS_W16, this);

			}
			
			// Only one of the two labels is created: the deadline label for the beginner pack, the
			// owned-count label for everything else.
			MgrWnd.CreateLbl(Current_num);
		}
		
		// ｺﾏﾝﾄﾞ登録
		this.RegCommand(this.ID_BTN_BUY,       this.FUNC_BTN_BUY_ITEM);
		
		//プロトコール登録
		MgrGVProtcol.RegCallBack(E_PROTO.SHOP_BUY_ITEM, this.CB_SHOP_BUY_ITEM_S, this.CB_SHOP_BUY_ITEM_F);
		
	}
	
	
	
	//ジュエル情報を作る
	protected void MakeShopJewelContents(GVSPItemShop _rData)
	{
		S_FIX_ITEM_SHOP_JEWEL ShopData = MgrGVFix.FindDataItemShopJewel((int)_rData.ID);
		
		if ( ShopData == null ){
			return;
		}

		WndBase WndIcon = null;

        IWIconSpr InfoItem = new IWIconSpr(207, this);
        InfoItem.PARAM = new GVWPFStill(GVWPFStill.E_FRAME.NONE);
		InfoItem.X = ICON_POS_X;
		InfoItem.Y = ICON_POS_Y;
		InfoItem.WIDTH = ICON_SIZE_S;
		InfoItem.HEIGHT = ICON_SIZE_S;
		WndIcon = GVWndFStill.CreateFunc(InfoItem);

		// The amount shown on the jewel icon comes from the parameter, not from the fixed data.
		int nCntNinny = _rData.GetNum();
		MgrWnd.CreateWindow<GVChildNumberDisplay>(new InfoWndRB(MgrWnd.GetNewWindowID(), 8, 8, 
			GVChildNumberDisplay.CalcWidth(nCntNinny), GVChildNumberDisplay.CalcHeight(nCntNinny), WndIcon){
			CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE,
			PARAM = nCntNinny
		});
		
		//名称反映
		//ウインドウ生成
		string strName = ShopData.NAME;
		InfoWndLbl Title_Name = new InfoWndLbl(strName,
		                                       DefsCol.UI, ICON_POS_X+78, ICON_POS_Y, MgrSystem.FS_W16, this);
		MgrWnd.CreateLbl(Title_Name);
		
		
		//購入数を反映
		{
			// The price text is right-aligned at x 450, so its right edge stays near the row's
			// 461-pixel width whatever its length.
			string strBuy = MgrGVFix.GetMes(E_SYS_MES.Tc_Msg_MSG_GENERAL_SHOP_CAYENNE, _rData.PRICE);
			
			int nPosX = 450;
			
			InfoWndLbl TitlePrice = new InfoWndLbl(strBuy,
				DefsCol.UI, nPosX, NAME_POS_Y, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.RIGHT);
			
			MgrWnd.CreateLbl(TitlePrice);
		}
		
		
		//説明
		{
			//ウインドウ生成
			string strExp = ShopData.COMMENT;
			
			GVWndTextArea.CreateFunc(new InfoWndLbl(strExp, DefsCol.UI, EXPLAIN_POS_X, EXPLAIN_POS_Y, MgrSystem.FS_W16, this){
		        PARAM = new GVWPTextArea(13, -20)
			});
			// ボーナス期間の表示
			if ( _rData.IsBonus() == true ){
				// Now serves only as the initial value for the ref call. The bonus line appears
				// only when GetEndJewelBonusDate returns true.
				DateTime dtEndBonus = DateTime.Now;
				
				if ( MgrGVPlayer.CAMPAIGN_LIST.GetEndJewelBonusDate(ref dtEndBonus, ShopData.ID) == true ){
					string strEndBonus = Util.DateToBonus(dtEndBonus);
					
					string strBonusMes = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_ITEM_SALE06, strEndBonus, _rData.BONUS);
					
					int nPosX2 = 88;
					InfoWndLbl TitleBonus = new InfoWndLbl(strBonusMes,
						DefsCol.UI_BLUE, nPosX2, 90, MgrSystem.FS_W16, this);
					
					MgrWnd.CreateLbl(TitleBonus);
				}
			}
		}

		// ｺﾏﾝﾄﾞ登録
		this.RegCommand(this.ID_BTN_BUY,       this.FUNC_BTN_BUY_JEWEL);
		
		//プロトコール登録
		MgrGVProtcol.RegCallBack(E_PROTO.SHOP_BUY_JEWEL, this.CB_SHOP_BUY_JEWEL_S, this.CB_SHOP_BUY_JEWEL_F);
	}
	
	
	//ジュエルを購入できる時の処理
	protected void FUNC_BUY_JEWEL_YES(object _param)
	{
		// Called after a successful receipt check, with the row's product ID as a string.
		MgrGVProtcol.Inst.NotifyJewelUpdate(this.m_nShopItem_ID.ToString());
		return;
		
	}

	protected void FUNC_OPEN_URL_HANCOIN_CHARGE_YES(object _param)
	{
		// Application.ExternalCall invokes a JavaScript function in the page hosting the player,
		// and the next scene is set to the shop.
		Application.ExternalCall("OpenHancoinCharge");
		MgrScene.SetNext((int)E_SYS_SCENE.SHOP);
	}
	
	private void AbortShopping()
	{
		//失敗メッセージ
		
		string strMes = MgrGVFix.GetMes(E_SYS_MES.General_MSG_ERROR_000);
		WndParamYesNo paramYesNo = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, strMes, DefsCol.UI);
		
		// FUNC_UNLOCK is the dialog's yes callback, so a lock is released when the player confirms
		// the error message.
		GVWndYesNo.Create(paramYesNo, FUNC_UNLOCK, null, true, true);
	}
	
	//ジュエルを購入時処理
	protected bool FUNC_BTN_BUY_JEWEL(int _type, object _param)
	{
		
		// Returns false only for non-COMMAND types. Every other path returns true, including the
		// refusals below.
		if(_type != (int)E_COMMAND_TYPE.COMMAND )
		{
			//失敗・
			return(false);
		}
		
		// フルスクリーン解除
		if(Screen.fullScreen) {
			Screen.fullScreen = false;
		}
		
		GVSPItemShop param = GetParam<GVSPItemShop>();
		// 引数のデータ（ID,個数）
		
		// 選ばれたジュエルのショップデータ返す
		S_FIX_ITEM_SHOP_JEWEL ShopData = MgrGVFix.FindDataItemShopJewel((int)param.ID);
		
		if ( ShopData == null ){
			// 異常終了
			return(true);
		}
		
		//ジュエル付与情報
		S_INFO_SHOP_JEWEL rData = MgrGVPlayer.PAYMENT.FindJewelInfo((int)param.ID);
		
		if ( rData == null ){
			// 異常終了
			return(true);
		}
		
		// 所持ジュエル確認
		int nJewelTotal = MgrGVPlayer.STATUS.JEWEL_TOTAL;
		
		// 所持ジュエルが最大数を超える場合、購入不能
		if ( 65535 < nJewelTotal + rData.GetTotalNum() ){
			
			// 失敗～　アイテムが満タンの為ジュエルは購入出来ません。アイテム交換を行ってください。
			string strMes = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_SHOP_ITEM_FULL);
			
			WndParamYesNo paramYesNo = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, strMes, DefsCol.UI);
			
			GVWndYesNo.Create(paramYesNo, this.FUNC_YESNO_CONFIRM, null);
			
			//失敗
			return(true);
		}
		
		
        // ジュエル購入制限を確認し、上限を超えた場合はジュエルを購入出来ないように
        if (MgrGVPlayer.PAYMENT.LIMIT_FEE != -1)
        {
        	int price = rData.PRICE;

        	if(MgrGVPlayer.PAYMENT.LIMIT_FEE == 0){
	            //失敗～　ジュエルを購入出来ません。
	            string strMes = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_SHOP_BORNERROR);
	            
	            WndParamYesNo paramYesNo = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, strMes, DefsCol.UI);
	            
	            GVWndYesNo.Create(paramYesNo, this.FUNC_YESNO_CONFIRM, null);
				
				//失敗
				return(true);
			}
			if (MgrGVPlayer.PAYMENT.LIMIT_FEE < MgrGVPlayer.PAYMENT.MONTH_FEE + (int)(price)) 
			{
				//失敗～　ジュエルを購入出来ません。ご利用限度額を超えています。
				string strMes = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_SHOP_ERROR01, MgrGVPlayer.PAYMENT.LIMIT_FEE.ToString());

				WndParamYesNo paramYesNo = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, strMes, DefsCol.UI);
				
				GVWndYesNo.Create(paramYesNo, this.FUNC_YESNO_CONFIRM, null);
				
				//失敗
				return(true);
			}
		}
		
		
		// Stored before the send because the reply handler has no other way to know which product
		// was requested.
		m_param_id =(int)param.ID;
		
		
		S_SEND_DORSALIO_CREATE_TRANSACTION_DATA Send_Data = new S_SEND_DORSALIO_CREATE_TRANSACTION_DATA();
		
		Send_Data.PRODUCT_ID = (ushort)this.m_nShopItem_ID;
		
		// Held until the purchase ends: the transaction callbacks, the cancel and the receipt check release it.
		MgrWnd.LockAdd();
		MgrGVProtcol.Send(E_PROTO.DORSALIO_CREATE_TRANSACTION, Send_Data);
		
		
		
		// The reply handlers are registered right after the send. Both paths release the lock
		// taken above.
		MgrGVProtcol.RegCallBack(E_PROTO.DORSALIO_CREATE_TRANSACTION, new MgrGVProtcol.CallBackProtocol(CB_CAYENNE_GOOGLE_PLAY_CREATE_TRANSACTION_S), 
		                         new MgrGVProtcol.CallBackProtocol(CB_CAYENNE_GOOGLE_PLAY_CREATE_TRANSACTION_F));
		
		
		//通常終了
		return(true);
	}
	
	//購入確認ウィンドウを作成
	protected void CreateConfirmWindow(string strItemName, string strDispMsg, WndYesNo.YesNoCallBack _yes, WndYesNo.YesNoCallBack _no=null)
	{
		//ウインドウの設定
		WndParamYesNo setParam = new WndParamYesNo( WndParamYesNo.E_TYPE.YN_WITH_PAYMENT, strDispMsg, DefsCol.UI  );
		// The yes button is enabled only when a yes callback was supplied.
		setParam.SetBtnState(_yes!=null, true);
		
		GVWndYesNo.Create( setParam, _yes, _no );
	}
	
	//Hangame用確認ウィンドウを作成
	protected void CreateConfirmWindowHangame(string strMessage1,string strMessage2,string strMessage3, string strMessage4,string strMessage5,
	                                          WndYesNo.YesNoCallBack _yes, WndYesNo.YesNoCallBack _no=null)
	{
		//ウインドウの設定
		GVCPHangameJewelShopYesNo setParam = new GVCPHangameJewelShopYesNo( WndParamYesNo.E_TYPE.YN_MES, DefsCol.UI,
		                                                                    strMessage1,strMessage2,strMessage3,strMessage4,strMessage5 );
		setParam.SetBtnState(_yes!=null, true);
		
		GVChildHangameJewelShopYesNo.Create( setParam, _yes, _no );
	}
	
	
	/// <summary>
	/// Static, so it can be passed as a dialog callback without a row instance. It releases one
	/// MgrWnd lock.
	/// </summary>
	protected static void FUNC_UNLOCK(object _param)
	{
		MgrWnd.LockDel();
	}
	
	protected bool CB_SHOP_BUY_JEWEL_S(E_PROTO _proto, object _param)
	{
		
		S_RECV_SHOP_BUY_JEWEL_DATA recv_data = _param as S_RECV_SHOP_BUY_JEWEL_DATA;

		//プレイヤーステータス更新
		MgrGVPlayer.STATUS.Init(recv_data.GET_PLAYER());
		GVWndPlayerStatus.NotifyUpdate();

		//::::::::解析トラッキング::::::::
		MgrGVAdjust.TrackEventJewel(recv_data.PRODUCT_ID);
		//購入成功
		
		string mes = MgrGVFix.GetMes(E_SYS_MES.Presentbox_MSG_PBOX_NAME_009);
		string strMes = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_SHOP_GEM05, mes);
		WndParamYesNo paramYesno = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, strMes, DefsCol.UI);
		
		// Confirming this dialog calls FUNC_YESNO_CONFIRM_MOVE, which sets the shop scene as the
		// next scene.
		GVWndYesNo.Create(paramYesno, this.FUNC_YESNO_CONFIRM_MOVE, null, true, true);
		
		//問答無用でジュエルの情報を更新する。
		//ジュエル情報更新
		MgrGVPlayer.ITEM_LIST.Clear();
		MgrGVPlayer.ITEM_LIST.Init(recv_data.ITEM_ID, recv_data.ITEM_NUM);
		
		//お支払い情報更新
		MgrGVPlayer.PAYMENT.Init(recv_data.LIMIT_FEE, recv_data.MONTH_FEE, recv_data.PORTAL_POINT, null, 0, 0, 0);
		
		return(true);
	}
	
	protected bool CB_SHOP_BUY_JEWEL_F(E_PROTO _proto, object _param)
	{
		
		return(true);
	}
	
	
	
	protected bool CB_CAYENNE_IOS_DELETE_TRANSACTION_S(E_PROTO _proto, object _param)
	{
		
		S_RECV_DORSALIO_DELETE_TRANSACTION_DATA recv_data = _param as S_RECV_DORSALIO_DELETE_TRANSACTION_DATA;
		
		// Returns true only when STATUS_CODE is 1, otherwise false.
		if(recv_data.STATUS_CODE == 1)
		{
			Debug.Log("Delete Transaction Success!");
			return(true);
		}
		
		return(false);
	}
	
	protected bool CB_CAYENNE_IOS_DELETE_TRANSACTION_F(E_PROTO _proto, object _param)
	{
		return(true);
	}
	

	protected bool CB_CAYENNE_GOOGLE_PLAY_CREATE_TRANSACTION_S(E_PROTO _proto, object _param)
	{
		
		S_RECV_DORSALIO_CREATE_TRANSACTION_DATA rData = _param as S_RECV_DORSALIO_CREATE_TRANSACTION_DATA;
		
		// Kept for CB_onCayenneGooglePlayPayDialogCancel, which sends it back to delete the
		// transaction.
		m_strTransactionID = rData.TRANSACTION_ID;
		
		S_FIX_ITEM_SHOP_JEWEL ShopData = MgrGVFix.FindDataItemShopJewel(m_param_id);
		
		if ( ShopData == null ){
			// 異常終了
			MgrWnd.LockDel();
			return(true);
		}

		// A transaction ID of "0" means no billing starts. Only products with a daily reward show
		// a message, with the remaining-days variant when REMAIN_DAYS is above 0. Either way the
		// lock is released and the handler returns.
		if (rData.TRANSACTION_ID == "0") {
			if (ShopData.ID_DAILY_REWARD > 0) {
			string strDisp = string.Empty;
			if (rData.REMAIN_DAYS > 0)
				strDisp = MgrGVFix.GetMes(E_SYS_MES.Kr_Msg_MSG_JEWEL_WARNING_GA_A, rData.REMAIN_DAYS.ToString());
			else
				strDisp = MgrGVFix.GetMes(E_SYS_MES.Kr_Msg_MSG_JEWEL_WARNING_GA_B);
			
			//決済に失敗しました
			WndParamYesNo paramYesNo = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, strDisp, DefsCol.UI);
			GVWndYesNo.Create(paramYesNo, this.FUNC_YESNO_CONFIRM, null, false, true);
			}

			MgrWnd.LockDel();
			return(true);
		}

		//プロダクトID取得
		string strProductID = GooglePlayBilling.getInAppVcpID(m_param_id);
		
		// Without a store product ID the cancel path runs. It deletes the server transaction and
		// releases the lock.
		if ( strProductID == null ){
			Debug.Log("error m_param_id:" + m_param_id + "");
			
			CB_onCayenneGooglePlayPayDialogCancel();
			
			return(true);
		}

		//購入に成功したかどうか、購入に失敗したかどうか、それぞれのcallback関数を登録する。
		Soomla.Store.StoreEvents.OnMarketPurchase  = (PVI, purchaseToken, payload, orderId) => CB_onCayenneGooglePlayPayDialogComplete(PVI, purchaseToken, payload, orderId);
		Soomla.Store.StoreEvents.OnMarketPurchaseCancelled = (item) => CB_onCayenneGooglePlayPayDialogCancel(item);
		
		Soomla.Store.StoreEvents.OnUnexpectedErrorInStore = (message) => CB_ABORT_SHOPPING(message);
		

		// The server's transaction ID is handed to the store together with the product.
		GooglePlayBilling.Inst.buy( strProductID, rData.TRANSACTION_ID );

		return(true);
		
	}

	private void CB_ABORT_SHOPPING(string message)
	{
		Debug.Log (message);
		// Cleared, so a later cancel sends no stale transaction ID. The abort dialog releases the
		// lock when it is confirmed.
		m_strTransactionID = null;
		AbortShopping();
	}
	
	protected bool CB_CAYENNE_GOOGLE_PLAY_CREATE_TRANSACTION_F(E_PROTO _proto, object _param)
	{
		CB_ABORT_SHOPPING("CB_CAYENNE_GOOGLE_PLAY_CREATE_TRANSACTION_F");
		return(true);
	}
	
	
	public void CB_onCayenneGooglePlayPayDialogComplete(Soomla.Store.PurchasableVirtualItem pvi, string purchaseToken, string payload, string orderId)
	{
		Debug.Log ("CB_onCayenneGooglePlayPayDialogComplete");
		if(null != pvi){
			Debug.Log("pvi:" + pvi.toJSONObject().ToString());
		}
		Debug.Log("purchaseToken received:" + !string.IsNullOrEmpty(purchaseToken));
		Debug.Log("payload:" + payload);
		Debug.Log("orderId:" + orderId);
		
		// Receives the store's order ID, purchase token and payload. Its reply handlers release
		// the lock held since FUNC_BTN_BUY_JEWEL.
		S_SEND_CAYENNE_IOS_IN_APP_PURCHASE_RECEIPT_CHECK_DATA rData = new S_SEND_CAYENNE_IOS_IN_APP_PURCHASE_RECEIPT_CHECK_DATA();
		rData.ACCOUNT_ID = orderId;
		rData.RECEIPT = purchaseToken;
		rData.TRANSACTION_ID = payload;
		MgrGVProtcol.Send(E_PROTO.CAYENNE_IOS_IN_APP_PURCHASE_RECEIPT_CHECK, rData);	
		
		MgrGVProtcol.RegCallBack(E_PROTO.CAYENNE_IOS_IN_APP_PURCHASE_RECEIPT_CHECK, new MgrGVProtcol.CallBackProtocol(CB_CAYENNE_GOOGLE_PLAY_RECEIPT_CHECK_S), 
		                         new MgrGVProtcol.CallBackProtocol(CB_CAYENNE_GOOGLE_PLAY_RECEIPT_CHECK_F));
		
	}
	
	/// <summary>
	/// _param is optional because CB_CAYENNE_GOOGLE_PLAY_CREATE_TRANSACTION_S calls this with no
	/// argument when the product ID lookup fails, while the store event passes the cancelled item.
	/// </summary>
	protected void CB_onCayenneGooglePlayPayDialogCancel(object _param = null)
	{
		if(null != _param){
			Soomla.Store.PurchasableVirtualItem pvi = _param as Soomla.Store.PurchasableVirtualItem;
			if(null != pvi){
				Debug.Log("pvi:" + pvi.toJSONObject().ToString());
			}
		}
		
		//トランザクションを削除
		
		S_SEND_DORSALIO_DELETE_TRANSACTION_DATA rData = new S_SEND_DORSALIO_DELETE_TRANSACTION_DATA();
		rData.TRANSACTION_ID = m_strTransactionID;
		
		Debug.Log("Delete Transaction, ID:" + rData.TRANSACTION_ID);
		
		MgrGVProtcol.Send(E_PROTO.DORSALIO_DELETE_TRANSACTION, rData);	
		
		MgrGVProtcol.RegCallBack(E_PROTO.DORSALIO_DELETE_TRANSACTION, new MgrGVProtcol.CallBackProtocol(CB_CAYENNE_IOS_DELETE_TRANSACTION_S), 
		                         new MgrGVProtcol.CallBackProtocol(CB_CAYENNE_IOS_DELETE_TRANSACTION_F));

		// Releases the lock taken in FUNC_BTN_BUY_JEWEL, without waiting for the delete reply.
		MgrWnd.LockDel();

	}
	
	
	
#endregion
	
#region  HAction アクションを起こす時に使う処理

	// アイテムを購入出来る時の処理
	protected void FUNC_BUY_ITEM_YES(object _param)
	{
		// The lock is held until CB_SHOP_BUY_ITEM_S or CB_SHOP_BUY_ITEM_F releases it.
		MgrWnd.LockAdd();
		
		
		S_SEND_SHOP_BUY_ITEM_DATA Send_Data = new S_SEND_SHOP_BUY_ITEM_DATA();
		
		// The cast keeps the low 16 bits, as in the jewel send.
		Send_Data.PRODUCT_ID = (ushort)this.m_nShopItem_ID;
		
		MgrGVProtcol.Send(E_PROTO.SHOP_BUY_ITEM, Send_Data);
	}
	
	//アイテムを購入時処理
	protected bool FUNC_BTN_BUY_ITEM(int _type, object _param)
	{
		
		if(_type != (int)E_COMMAND_TYPE.COMMAND )
		{
			//失敗・
			return(false);
		}
		
		GVSPItemShop param = GetParam<GVSPItemShop>();
		
		//選ばれたアイテム
		S_FIX_ITEM_SHOP_ITEM ShopItem = MgrGVFix.FindDataItemShopItem((int)param.ID);
		
		if ( ShopItem == null ){
			// 異常終了
			return(true);
		}

		
		S_FIX_ITEM ItemData = MgrGVFix.FindDataItem((int)ShopItem.ITEM_ID);
		
		if ( ItemData == null ){
			// 異常終了
			return(true);
		}
		
		int nPriceGC = ShopItem.PRICE_GC;
		nPriceGC = ShopItem.PRICE_TW;
		
		// Category 5 items skip this check, because they go to the pack detail window, whose BUY
		// command checks the price itself.
		if ( MgrGVPlayer.STATUS.JEWEL_TOTAL < nPriceGC && ItemData.CATEGORY != 5 ){
			
			//失敗～　ジュエルが足りません。アイテムを購入するにはジュエルが必要です。新たにジュエルを購入しますか？
			string strMes = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_SHOP_GEM03);
			
			WndParamYesNo paramYesNo = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, strMes, DefsCol.UI);
			
			GVWndYesNo.Create(paramYesNo, this.FUNC_YESNO_CONFIRM, null, false, true);
			
			return(true);
		}
		
		//リストの数
		int nListNum = MgrGVPlayer.ITEM_LIST.GetItemCount(ShopItem.ITEM_ID);
		
		// The owned count plus the units in one purchase may not exceed 999. For example, owning
		// 995 of a 5-unit item gives 1000, which is refused; owning 994 reaches exactly 999, which
		// is allowed.
		if ( nListNum + ShopItem.CONTAIN > 999 ){
			//失敗～　該当種別のカウントがアイテム所持上限数を超えた為交換出来ません。アイテム交換を行ってください。
			string strMes = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_SHOP_ITEM_FULL);
			
			WndParamYesNo paramYesNo = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, strMes, DefsCol.UI);
			
			GVWndYesNo.Create(paramYesNo, this.FUNC_YESNO_CONFIRM, null, false, true);
			
			return(true);
		}
		
		string strItemName = string.Empty;
		if ( ItemData != null ){
			strItemName = ItemData.NAME;
		}
		
		
		if ( ItemData.CATEGORY == 5 )
		{
			// アイテムパック詳細ウィンドウを生成する
			this.MakeItemPackDetailWindow( ShopItem.ID );
		}
		else{
			//購入確認
			string strMes = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_SHOP_FA, strItemName, nListNum);
			
			// This dialog shows payment and calls FUNC_BUY_ITEM_YES on yes, which takes the lock
			// and sends SHOP_BUY_ITEM.
			WndParamYesNo paramYesNo = new WndParamYesNo(WndParamYesNo.E_TYPE.YN_WITH_PAYMENT, strMes, DefsCol.UI);
			
			GVWndYesNo.Create(paramYesNo, this.FUNC_BUY_ITEM_YES, null, false, true);
		}
		
		return(true);
	}

	// アイテムパック詳細ウィンドウを生成する
	protected void MakeItemPackDetailWindow( int nPackItemID )
	{// パックアイテムの情報を返す
		S_FIX_ITEM_SHOP_ITEM ShopItem = MgrGVFix.FindDataItemShopItem( nPackItemID );
		
		if ( ShopItem == null ){
			return;
		}
		
		
		S_FIX_ITEM ItemData = MgrGVFix.FindDataItem((int)ShopItem.ITEM_ID);
		
		if ( ItemData == null ){
			return;
		}
		
		Debug.Log("nPackItemID:" + nPackItemID);
		
		// The lock is released when the window is closed. After BUY it stays held until the
		// SHOP_BUY_ITEM reply handlers release it.
		MgrWnd.LockAdd();
		
		//サイズ
		int nWidth	= GVWndItemPackDetail.CalcWidth();
		int nHeight = GVWndItemPackDetail.CalcHeight();
		// Centers the window on the screen. For example, a 960-pixel-wide screen and a
		// 600-pixel-wide window give x = 480 - 300 = 180.
		int nPosX	= ( MgrSystem.IMAGE_WIDTH / 2 ) - ( nWidth / 2 );
		// 26ピクセル下げる。
		int nPosY	= ( MgrSystem.IMAGE_HEIGHT / 2 ) - ( nHeight / 2 ) + 26;
		
		
		MgrWnd.CreateSubUI<GVWndItemPackDetail>( 
			new InfoWnd(this.ID_WND_ITEMPACK_DETAIL, nPosX, nPosY, GVWndItemPackDetail.CalcWidth(), GVWndItemPackDetail.CalcHeight(), this)
			{
				ANIME_TYPE = InfoWnd.E_OPEN_ANIME.EXPAND,
                PARAM = new GVWPItemPackDetail(nPackItemID),
				PARAM_SUBUI = new WndParamSubUIC(0, 0, MgrSystem.IMAGE_WIDTH, MgrSystem.IMAGE_HEIGHT)
			} , 2);

		// Commands from the detail window arrive in FUNC_WND_ITEMPACK_DETAIL under this window's
		// ID.
		this.RegCommand(this.ID_WND_ITEMPACK_DETAIL, this.FUNC_WND_ITEMPACK_DETAIL);
	}
	
	// パック詳細ウィンドウ（生成）の処理
    protected bool FUNC_WND_ITEMPACK_DETAIL(int _type, object _param)
    {
    	// Closing releases the lock taken when the window opened and removes the window.
    	if ( _type == (int)GVWndItemPackDetail.E_COM.CLOSE )
    	{
			MgrWnd.LockDel();
			MgrWnd.FindDestroy(this.ID_WND_ITEMPACK_DETAIL);
    		
    		
    		return true;
    	}
    	else if ( _type == (int)GVWndItemPackDetail.E_COM.BUY )
    	{
			GVSPItemShop		param		=	GetParam<GVSPItemShop>();
			
			ushort	nProductID		=	(ushort)( param.ID );
			
			Debug.Log("nProductID" + nProductID);
			
			// バックデータをまず搜索する
			S_FIX_ITEM_SHOP_ITEM ShopItem = MgrGVFix.FindDataItemShopItem(nProductID);
			
			if ( ShopItem == null ){
				// 異常終了
				return true;
			}

			int nPrice = ShopItem.PRICE_GC;
			nPrice = ShopItem.PRICE_TW;

			//ジュエルが足りない時の処理
			if ( MgrGVPlayer.STATUS.JEWEL_TOTAL < nPrice )
			{
				//失敗～　ジュエルが足りません。アイテムを購入するにはジュエルが必要です。新たにジュエルを購入しますか？
				string strMes = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_SHOP_GEM03);
				
				WndParamYesNo paramYesNo = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, strMes, DefsCol.UI);
				
				// The detail window stays open, so the lock stays held until the player closes it.
				GVWndYesNo.Create(paramYesNo, this.CB_CONFIRM, null, false, true);
				
				return(true);
			}

			// The window is destroyed, but the lock is not released here. The SHOP_BUY_ITEM reply
			// handlers release it.
			MgrWnd.FindDestroy(this.ID_WND_ITEMPACK_DETAIL);
			
			
			S_SEND_SHOP_BUY_ITEM_DATA Send_Data = new S_SEND_SHOP_BUY_ITEM_DATA();
			
			Send_Data.PRODUCT_ID = nProductID;
			
			MgrGVProtcol.Send(E_PROTO.SHOP_BUY_ITEM, Send_Data);
			
			
			return true;
    	}
    	else 
    	{
    		// Returns false for any command other than CLOSE or BUY.
    		return false;
    	}
    }
    
	
	
	/// <summary>
	/// Yes callback for confirm-only dialogs that need no follow-up action.
	/// </summary>
	protected void FUNC_YESNO_CONFIRM(object _param)
	{

	}
	
	protected void CB_CONFIRM(object rParam)
	{
	}
	
	
	//問答無用で移動するときの処理
	protected void FUNC_YESNO_CONFIRM_MOVE(object _param)
	{
		MgrScene.SetNext((int)E_SYS_SCENE.SHOP);
	}
	
	
#endregion

#region  HProtocol プロトコール系字処理
	
	//アイテムショップ購入処理
	protected bool CB_SHOP_BUY_ITEM_S(E_PROTO _proto, object _param)
	{
		// Releases the lock taken in FUNC_BUY_ITEM_YES or MakeItemPackDetailWindow.
		MgrWnd.LockDel();
		
		
		S_RECV_SHOP_BUY_ITEM_DATA recv_data = _param as S_RECV_SHOP_BUY_ITEM_DATA;
		
		//プレイヤー情報更新
		if ( MgrGVPlayer.STATUS.PRESENT_NUM < recv_data.PLAYER_NOTICE_PRESENT_NUM ){
			// プレゼント付加のお知らせ
			GVWndPresentAdd.Create();
		}
		
		
		MgrGVPlayer.STATUS.Init(recv_data.GET_PLAYER());
		
		//ジュエル情報
		MgrGVPlayer.ITEM_LIST.Clear();
		MgrGVPlayer.ITEM_LIST.Init(recv_data.ITEM_ID, recv_data.ITEM_NUM);
		
		//ジュエルショップ制限情報更新
		MgrGVPlayer.PAYMENT.InitLimitItem(recv_data.LIMIT_ITEM_LIST, recv_data.LIMIT_ITEM_COUNT);
		
		GVWndPlayerStatus.NotifyUpdate();
		
		// 何個購入したかを表示する
		if(PARENT is GVSelGridShop) {
			(PARENT as GVSelGridShop).Refresh();
		}
		
		S_FIX_ITEM_SHOP_ITEM ShopItem = MgrGVFix.FindDataItemShopItem(recv_data.PRODUCT_ID);
		
		if ( ShopItem != null ){
			string strItemName = string.Empty;
			S_FIX_ITEM ItemData = MgrGVFix.FindDataItem((int)ShopItem.ITEM_ID);
			if ( ItemData != null ){
				strItemName = ItemData.NAME;
			}

			string strMes = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_SHOP_GEM04, strItemName, ShopItem.CONTAIN);

			// ｶﾃｺﾞﾘ５のとき詳細よみこむ
			if(ItemData != null && ItemData.CATEGORY == 5) {
				int pid = ItemData.POWER;
				S_FIX_ITEM_PACK ip = MgrGVFix.FindDataItemPack(pid);
				if(ip != null) {
					List<S_INFO_REWARD> rl = MgrGVFix.GetArrayItemPack().GetRewardArrayByPackID(pid);
					foreach(S_INFO_REWARD data in rl){
						strMes += "\n" + UtilPReward.FixToString(data);
					}
					strMes = MgrGVFix.GetMes(E_SYS_MES.Presentbox_MSG_PBOX_SENDMES_001, strMes);
				}
			}
			
			WndParamYesNo paramYesNo = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, strMes, DefsCol.UI);
			
			
			GVWndYesNo.Create(paramYesNo, this.FUNC_YESNO_CONFIRM, null, false, true);
		}

		return(true);
	}
	
	protected bool CB_SHOP_BUY_ITEM_F(E_PROTO _proto, object _param)
	{
		MgrWnd.LockDel();
		
		return(true);
	}

	public bool CB_CAYENNE_GOOGLE_PLAY_RECEIPT_CHECK_S(E_PROTO _proto, object _param)
	{
		Debug.Log("CB_CAYENNE_GOOGLE_PLAY_RECEIPT_CHECK_S");

		S_RECV_CAYENNE_IOS_IN_APP_PURCHASE_RECEIPT_CHECK_DATA recv_data = _param as S_RECV_CAYENNE_IOS_IN_APP_PURCHASE_RECEIPT_CHECK_DATA;
		
		// A RESULT_CODE of 0 means the receipt was accepted. The lock is released first, and then
		// the jewel update is notified.
		if(recv_data.RESULT_CODE == 0)
		{			
			//ジュエル購入開始
			MgrWnd.LockDel();
			this.FUNC_BUY_JEWEL_YES(null);
			
			return(true);
		}
		else
		{			
			Debug.LogError(recv_data.SYS_ERROR);
			
			// The failure dialog is shown, and this lock release is separate from the one its
			// FUNC_UNLOCK callback makes when the dialog is confirmed.
			AbortShopping();
			
			MgrWnd.LockDel();
			
			return(true);
		}
	}

	public bool CB_CAYENNE_GOOGLE_PLAY_RECEIPT_CHECK_F(E_PROTO _proto, object _param)
	{
		Debug.Log("CB_CAYENNE_GOOGLE_PLAY_RECEIPT_CHECK_F");

		S_RECV_CAYENNE_IOS_IN_APP_PURCHASE_RECEIPT_CHECK_DATA recv_data = _param as S_RECV_CAYENNE_IOS_IN_APP_PURCHASE_RECEIPT_CHECK_DATA;
		
		Debug.LogError(recv_data.SYS_ERROR);
		
		// On a failed reply the lock is released and the abort dialog is shown, the same as for a
		// rejected receipt.
		MgrWnd.LockDel();
		
		AbortShopping();
		
		return(true);
	}

#endregion

}
