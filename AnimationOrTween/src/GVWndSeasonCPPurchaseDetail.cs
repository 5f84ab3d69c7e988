/*
 * Shows the campaign bonuses in a grid and handles exchanging them. MakeParts reads the bonus
 * array passed as this window's parameter, then builds a close button, a title, a notice and a
 * label with the player's current item count. It also builds a grid child with one item per bonus,
 * padded with disabled dummy items to at least three rows. It then registers the close command and
 * the exchange protocol callback. A successful exchange reloads player status, the item list and
 * campaign data, replaces the count label, and, when the product is found in fixed data, shows the
 * item name and count it granted.
 */
using UnityEngine;
using System.Collections.Generic;

//#####################################################
/// <summary>
/// キャンペーン子ウィンドウ(景品交換済み一覧)
/// </summary>
//#####################################################
public class GVWndSeasonCPPurchaseDetail : WndBase
{
	//====================================
	// 定数定義
	//====================================
	// グリッドデータ行数
	private const int DESP_ROW_NUM = 3;

	// グリッドデータ列数
	private const int DESP_COL_NUM = 1;

	/// <summary>
	/// Layout offsets: the title and the count label share y 25, the notice sits at y 55, and the
	/// grid child's top-left corner is at (180, 90).
	/// </summary>
	private int TITLE_LABEL_X = 75;
	private int TITLE_CNT_LABEL_X = 625;
	private int TITLE_LABEL_Y = 25;
	private int NOTICE_LABEL_Y = 55;
	private int GRID_X = 180;
	private int GRID_Y = 90;

	//====================================
	// ウィンドウID
	//====================================
	private int ID_BTN_CLOSE = MgrWnd.GetNewWindowID(); // クローズボタン

	// ラベル
	private int ID_CHILD_CNT_LABEL = MgrWnd.GetNewWindowID(); // ラベル
	
	// グリッド
	private int ID_CHILD_GRID = MgrWnd.GetNewWindowID(); // グリッド

	// 詳細
	private int ID_CHILD_DETAIL = MgrWnd.GetNewWindowID();
	
	/// <summary>
	/// Values start at 22, so CLOSE is 23; FUNC_BTN_CLOSE posts this value to the window's own ID.
	/// </summary>
	public enum E_COM
	{
		INVALID = 22,
		CLOSE,
	}

	public GVWndSeasonCPPurchaseDetail() {}

	//====================================
	//初期化
	//====================================
	public override void OnCreate ()
	{
		// Parts are built before base creation runs.
		MakeParts();
		
		base.OnCreate();
	}
	

    //====================================
    //メインパーツ生成
    //====================================
    protected void MakeParts()
    {	
        S_FIX_ARRAY_SEASON_CP_BONUS arrFixSeasonCPBonus = GetParam<S_FIX_ARRAY_SEASON_CP_BONUS>();
        // Without a bonus array, nothing is built and neither the close command nor the exchange
        // callback is registered.
        if (arrFixSeasonCPBonus == null)
        {
            return;
        }

		//----------------------------
		// ウィンドウ破棄ボタン
		//----------------------------
		IWBtnBtnR itemBtnSelectR = new IWBtnBtnR(ID_BTN_CLOSE, 21, -24, -27, 57, 60, this);
		// This creates the close button that sends ID_BTN_CLOSE commands to FUNC_BTN_CLOSE.
		MgrWnd.CreateBtn(itemBtnSelectR);
		
		//----------------------------
		// ラベル生成
		//----------------------------
        // タイトルのラベル生成
		string text01 = MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_SEASON_CP_GENERAL_TITLE_6);
		InfoWndLbl label01 = new InfoWndLbl(text01, DefsCol.UI, TITLE_LABEL_X, TITLE_LABEL_Y, MgrSystem.FS_W16, this);
		MgrWnd.CreateLbl(label01);
		
		// 注意事項
		string notice = MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_SEASON_CP_EXCHANGE_NOTICE);
		InfoWndLbl textNotice = new InfoWndLbl(notice, DefsCol.UI, TITLE_LABEL_X, NOTICE_LABEL_Y, MgrSystem.FS_W16, this);
		MgrWnd.CreateLbl(textNotice);

		// 現在持っている交換アイテム数
		string text = MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_SEASON_CP_ITEM_CNT_LABEL, MgrGVPlayer.SEASON_CP.ITEM_CNT);
		// The count label gets a fixed ID so the exchange handler can find it, destroy it and
		// recreate it with a new count.
		InfoWndLbl label02 = new InfoWndLbl(ID_CHILD_CNT_LABEL, text, DefsCol.UI, TITLE_CNT_LABEL_X, TITLE_LABEL_Y, MgrSystem.FS_W16, this);
		MgrWnd.CreateLbl(label02);
		
		//--------------------------------
		// グリッド用データAryにデータ入力
		//--------------------------------
		List<GVSPItemSeasonCPPurchaseDetail> arrGrid = new List<GVSPItemSeasonCPPurchaseDetail>();
        // Each bonus entry becomes one grid item built from its ID and BONUS_ID, in array order.
        foreach (S_FIX_SEASON_CP_BONUS data in arrFixSeasonCPBonus)
        {
            GVSPItemSeasonCPPurchaseDetail spr = new GVSPItemSeasonCPPurchaseDetail(data.ID, data.BONUS_ID);
            arrGrid.Add(spr);
        }

        // 使わないデータはダミーで埋める
        for (int i = arrGrid.Count; i < DESP_ROW_NUM; ++i)
        {
            // Dummy items are disabled and only pad the list. For example, one bonus gets two
            // dummies to reach 3 items, while three or more bonuses get none.
            GVSPItemSeasonCPPurchaseDetail spr = new GVSPItemSeasonCPPurchaseDetail(0, 0);
			spr.SetEnable(false);
            arrGrid.Add(spr);
        }

		// ページ数
		int nPage = (int)Mathf.CeilToInt((float)arrGrid.Count / (float)DESP_COL_NUM);

        // サイズ取得するためのグリッド
        GVSPGridSeasonCPPurchaseDetail spGrid = new GVSPGridSeasonCPPurchaseDetail(1, 1, DESP_ROW_NUM, nPage, arrGrid);

        // With one column, nPage equals the item count (for example, 5 items give 5). The grid's
        // size comes from the grid child's static helpers, using 3 rows and nPage.
        int rows = DESP_ROW_NUM;
        int cols = 1;
        int cntx = nPage;
        int w = GVChildGridSeasonCPPurchaseDetail.CalcWidth(cols, rows, cntx);
        int h = GVChildGridSeasonCPPurchaseDetail.CalcHeight(rows, cols, 1);
        
        // The grid child receives the prepared grid object as its parameter.
        InfoWnd info = new InfoWnd(ID_CHILD_GRID, GRID_X, GRID_Y, w, h, this);
		info.PARAM = spGrid;
        MgrWnd.CreateWindow<GVChildGridSeasonCPPurchaseDetail>(info);

		//コマンド登録
		RegCommand(ID_BTN_CLOSE, FUNC_BTN_CLOSE);
		
		// プロトコル登録
		MgrGVProtcol.RegCallBack(E_PROTO.SEASON_CP_EXCHANGE_BONUS, CB_SEASON_CP_EXCHANGE_BONUS_S, CB_SEASON_CP_EXCHANGE_BONUS_F);
	}
	
	//====================================
	// サイズ計算
	//====================================
	public static int CalcWidth()
	{
	    // GVWndSeasonCP reads these fixed sizes when it creates this window.
	    return 903;
	}
	
	public static int CalcHeight()
	{
	    return 480;
	}
	
	//====================================
	//UI処理
	//====================================
	protected bool FUNC_BTN_CLOSE(int _type, object _param) {
		// Only type 0 acts: it posts CLOSE (23) with the button's parameter; other types return
		// false.
		if( _type == 0 ) {
			PostCommand( ID, (int)E_COM.CLOSE, _param );
			return true;
		}		
		return false;
	}
	
	//=================================
	// プロトコル処理
	//=================================
	
	// 交換アイテム交換結果(成功)
	protected bool CB_SEASON_CP_EXCHANGE_BONUS_S(E_PROTO _proto, object _param)
	{
        // Releases one window lock before handling the response.
        MgrWnd.LockDel();
        S_RECV_SEASON_CP_EXCHANGE_BONUS_DATA data = _param as S_RECV_SEASON_CP_EXCHANGE_BONUS_DATA;
		
		// プレイヤーステータスを更新する
		MgrGVPlayer.STATUS.Init(data.GET_PLAYER());
		// The list is cleared first, so afterwards it holds only the entries from this response.
		MgrGVPlayer.ITEM_LIST.Clear();
		MgrGVPlayer.ITEM_LIST.Init(data.ITEM_ID, data.ITEM_NUM);
		
		// プロ交換アイテム情報を更新する
		MgrGVPlayer.SEASON_CP.Init(data.GET_SEASON_CP());
		
		// ステータスを更新する
		GVWndPlayerStatus.NotifyUpdate();
		
		// アイテム所有数を更新する
		// 現在持っている交換アイテム数
		MgrWnd.FindDestroy(ID_CHILD_CNT_LABEL);
		// The old label was destroyed just before, so only one label carries ID_CHILD_CNT_LABEL,
		// and it shows the ITEM_CNT value reloaded above.
		string text = MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_SEASON_CP_ITEM_CNT_LABEL, MgrGVPlayer.SEASON_CP.ITEM_CNT);
		InfoWndLbl label02 = new InfoWndLbl(ID_CHILD_CNT_LABEL, text, DefsCol.UI, TITLE_CNT_LABEL_X, TITLE_LABEL_Y, MgrSystem.FS_W16, this);
		MgrWnd.CreateLbl(label02);

		// 精査しているボーナスIDの取得
		S_FIX_SEASON_CP_BONUS SeasonCPBonus = MgrGVFix.FindDataSeasonCPBonus( data.PRODUCT_ID );
		
		// If the product ID is not in fixed data, no dialog appears, but the handler still returns
		// true.
		if (SeasonCPBonus != null)
		{
			// 交換アイテムの名前取得
			string name = "";
	        // If no item matches BONUS_ID, the name keeps its initial value and the dialog is
	        // still shown.
	        S_FIX_ITEM item = MgrGVFix.FindDataItem(SeasonCPBonus.BONUS_ID);
	        if (item != null)
	        {
	            name = item.NAME;
	        }
	        
	        // アイテム情報を表示する
	        string strMessage = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_SHOP_GEM04, name, SeasonCPBonus.BONUS_CNT.ToString());
	        // The confirmation callback is empty, so closing the dialog has no further effect.
	        WndParamYesNo param = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, strMessage, DefsCol.UI);
			GVWndYesNo.Create(param, FUNC_YESNO_CONFIRM, null);
		}

		return true;
	}

	// 交換アイテム交換結果(失敗)
	protected bool CB_SEASON_CP_EXCHANGE_BONUS_F(E_PROTO _proto, object _param)
	{
		// On failure, only the window lock is released.
		MgrWnd.LockDel();
		return true;
	}
	
	// 確認ウィンドウコールバック
	protected void FUNC_YESNO_CONFIRM(object _param)
	{
	}
}
//#####################################################
// EOF
//#####################################################
