/*
 * Builds the campaign screen and coordinates its child windows. It draws a header of two icons and
 * a label, opens a general-info child fed this window's own ready data and a purchase child fed
 * the bonus array from fixed data, then adds a return button and registers commands and the
 * buy-item callback. A successful buy reloads player and campaign data, shows a confirmation
 * (special text when PROB_ITEM_FLAG > 0) and rebuilds both children. FUNC_WND_CHILD swaps this
 * window with a detail window: DETAIL hides this one and opens the detail window with the same
 * bonus array, and REFRESH destroys it, shows this window again and rebuilds both children.
 */
using UnityEngine;

//#####################################################
/// <summary>
/// キャンペーン子ウィンドウ(全般)
/// </summary>
//#####################################################
public class GVWndSeasonCP : WndBase
{
	// 定数定義
	private const int X_DISREPUTE_TABLE = 450;
	
	// 各ウィンドウID
	private int ID_BTN_CLOSE = MgrWnd.GetNewWindowID();
	/// <summary>
	/// Window IDs are field initializers, so they are taken from MgrWnd each time an instance is
	/// constructed, before OnCreate uses them.
	/// </summary>
	private int ID_CHILD = MgrWnd.GetNewWindowID();
	private int ID_CHILD_WND_GENERAL= MgrWnd.GetNewWindowID();
	private int ID_CHILD_WND_PURCHASE = MgrWnd.GetNewWindowID();
	/// <summary>
	/// Used for the detail window opened on DETAIL and destroyed on REFRESH; its commands are
	/// routed to FUNC_WND_CHILD.
	/// </summary>
	private int ID_CHILD_WND_BUY_REWARD = MgrWnd.GetNewWindowID();
	
	// 交換景品管理
	private S_FIX_ARRAY_SEASON_CP_BONUS m_arrFixSeasonCPBonus = new S_FIX_ARRAY_SEASON_CP_BONUS();
	
	/// <summary>
	/// Values start at 22, so INVALID is 22, REFRESH 23, DETAIL 24 and CLOSE 25; FUNC_WND_CHILD
	/// casts incoming command types to this enum, so a child posting 23 or 24 selects its case.
	/// </summary>
	public enum E_COM {
		INVALID = 22,
		REFRESH,
		DETAIL,
		CLOSE,
	}

	public GVWndSeasonCP() {}
	
	public void Start ()
	{
		base.Start();
	}
	
	public void Update ()
	{
		base.Update();
	}
	
	// 生成
	public override void OnCreate ()
	{
		// スプライト(アイコン)
		S_RECV_SEASON_CP_READY_DATA data = GetParam<S_RECV_SEASON_CP_READY_DATA>();
		// Header layout: icons centred on x 260 and 543, label at x 385, all on y 23; the label is
		// drawn 2 px higher, at y 21.
		int nX1 = 260;
		int nX2 = 543;
		int nXText = 385;
		int nButtonHalfWidth = 95;
		int nButtonHeight = 23;
		int nButtonY = 23;

		IWIconSpr spr1 = new IWIconSpr(	58, nX1, nButtonY , nButtonHalfWidth, nButtonHeight, this); 
		IWIconSpr spr2 = new IWIconSpr(	59, nX2, nButtonY , nButtonHalfWidth, nButtonHeight, this); 
		MgrWnd.CreateSpr(spr1);
		MgrWnd.CreateSpr(spr2);
		
		// ラベル
		string text = MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_SEASON_CP_MAIN_LABEL);
		InfoWndLbl label = new InfoWndLbl(text, DefsCol.UI, nXText, nButtonY - 2, MgrSystem.FS_W20, this);
		MgrWnd.CreateLbl(label);
		
		// 交換情報を取得する
		m_arrFixSeasonCPBonus = MgrGVFix.GetArraySeasonCPBonus();
		
		// 子ウィンドウ(交換情報)生成
		InfoWnd infoGeneral = new InfoWnd(ID_CHILD_WND_GENERAL, 35, 55, 410, 355, this);
		// The general child gets the ready data that was passed into this window as its parameter.
		infoGeneral.PARAM = data;
		MgrWnd.CreateWindow<GVChildSeasonCPGeneral>(infoGeneral);
		
		// 子ウィンドウ(交換商品)生成
		InfoWnd infoPurchase = new InfoWnd(ID_CHILD_WND_PURCHASE, X_DISREPUTE_TABLE, 55, 410, 355, this);
		infoPurchase.PARAM = m_arrFixSeasonCPBonus;
		MgrWnd.CreateWindow<GVChildSeasonCPPurchase>(infoPurchase);

		// 戻るボタン
		int nX = 779;
		// A negative y places the return button above this window's origin.
		int nY = -50;
		string name = MgrGVFix.GetMes( E_SYS_MES.General_MSG_GENERAL_COMMAND_RETURN );
        InfoWnd info = new InfoWnd(ID_BTN_CLOSE, nX, nY, 0, 0, this);
		info.PARAM = new GVWPComBtn(E_SYS_BTN.GENERIC_CIR, name);
        GVWndComBtn.CreateFunc(info);
        
        // コマンド登録
		RegCommand(ID_BTN_CLOSE, FUNC_BTN_CLOSE);
		// Commands from the purchase child and from the detail window share one handler, which
		// tells them apart by command type, not by sender ID.
		RegCommand(ID_CHILD_WND_PURCHASE, FUNC_WND_CHILD);
		RegCommand(ID_CHILD_WND_BUY_REWARD, FUNC_WND_CHILD);
		
		// プロトコル登録
		MgrGVProtcol.RegCallBack(E_PROTO.SEASON_CP_BUY_ITEM, CB_SEASON_CP_BUY_ITEM_S, CB_SEASON_CP_BUY_ITEM_F);
		
		// Base creation runs last, after every child, button and callback is in place.
		base.OnCreate();
	}
	
	// 幅計算
    public static int CalcWidth()
    {
        return 911;
    }
    
	// 高さ計算
	public static int CalcHeight()
	{
	    // Returns the same 450 constant that sets the purchase child's x position.
	    return X_DISREPUTE_TABLE;
	}

	//------------------------------------------------------
	//UI処理
	//------------------------------------------------------
	protected bool FUNC_BTN_CLOSE(int _type, object _param) {
		// Only type 0 acts: it posts CLOSE (25) to this window's own ID; any other type returns
		// false.
		if( _type == 0 ) {
			PostCommand( ID, (int)E_COM.CLOSE, null );
			return true;
		}
		return false;
	}
	
	//====================================
	// プロトコル処理
	//====================================

	// 交換アイテム購入(成功)
	protected bool CB_SEASON_CP_BUY_ITEM_S(E_PROTO _proto, object _param)
	{
        // Both the success and failure handlers start by releasing one window lock through
        // MgrWnd.LockDel.
        MgrWnd.LockDel();
        S_RECV_SEASON_CP_BUY_ITEM_DATA data = _param as S_RECV_SEASON_CP_BUY_ITEM_DATA;
        
		// プレイヤーステータスを更新する
		MgrGVPlayer.STATUS.Init(data.GET_PLAYER());
		
		// プロ交換アイテム情報を更新する
		MgrGVPlayer.SEASON_CP.Init(data.GET_SEASON_CP());
		
		// ステータスを更新する
		GVWndPlayerStatus.NotifyUpdate();
		
		// 再表示
		m_bInvalidate = true;
		
		// A positive PROB_ITEM_FLAG selects the jackpot message; zero or below gives the normal
		// item message. Both dialogs use FUNC_YESNO_CONFIRM, which does nothing.
		if(data.PROB_ITEM_FLAG > 0)
		{
			// 大当たり獲得時は専用の文言を表示する
			WndParamYesNo param = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_SEASON_CP_PROB_ITEM_CONFIRMED), DefsCol.UI);
			GVWndYesNo.Create(param, FUNC_YESNO_CONFIRM, null);
		}
		else
		{
			// アイテム獲得報告
			WndParamYesNo param = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_SEASON_CP_ITEM_CONFIRMED), DefsCol.UI);
			GVWndYesNo.Create(param, FUNC_YESNO_CONFIRM, null);
		}
		
		// 交換子ウィンドウを更新する
		WndBase seasonCPPurchase = MgrWnd.Find(ID_CHILD_WND_PURCHASE);
		// The children are rebuilt after SEASON_CP and STATUS were re-initialised above, so they
		// read the updated data.
		seasonCPPurchase.Rebuild();
		
		// キャンペーンPと更新日時の表示を更新する
		WndBase seasonCPGeneral = MgrWnd.Find(ID_CHILD_WND_GENERAL);
		seasonCPGeneral.Rebuild();

		return true;
	}

	// 交換アイテム購入(失敗)
	protected bool CB_SEASON_CP_BUY_ITEM_F(E_PROTO _proto, object _param)
	{
		// On failure, only the window lock is released; nothing is shown or refreshed.
		MgrWnd.LockDel();
		return true;
	}
	
	// 確認ウィンドウコールバック
	protected void FUNC_YESNO_CONFIRM(object _param)
	{
	}
	
	//=========================================
	// 子ウィンドウ位置調整用ファンクション
	//=========================================
	protected bool FUNC_WND_CHILD(int _type, object _param)
	{
		// Any type other than REFRESH (23) or DETAIL (24) falls to default and is ignored, but the
		// method still returns true.
		switch( (GVWndSeasonCP.E_COM)_type )
		{
			// 景品ウィンドウが表示されている場合は外して、交換ウィンドウを表示する
			case GVWndSeasonCP.E_COM.REFRESH:
			{
				// 景品ウィンドウを外して交換ウィンドウを再表示
				MgrWnd.FindDestroy(ID_CHILD_WND_BUY_REWARD);
				// Shows this window again after DETAIL hid it.
				Show();
				
				// 更新
				WndBase seasonCPGeneral = MgrWnd.Find(ID_CHILD_WND_GENERAL);
				seasonCPGeneral.Rebuild();
				WndBase seasonCPPurchase = MgrWnd.Find(ID_CHILD_WND_PURCHASE);
				seasonCPPurchase.Rebuild();
				
				break;
			}
			// 景品ウィンドウを表示して交換ウィンドウを外す
			case GVWndSeasonCP.E_COM.DETAIL:
			{
				// 隠して
				Hide();
				
				// 交換済み景品一覧を外して景品ウィンドウを表示
				int w = GVWndSeasonCPPurchaseDetail.CalcWidth();
				int h = GVWndSeasonCPPurchaseDetail.CalcHeight();

				InfoWnd infoPurchaseDetail = new InfoWnd(ID_CHILD_WND_BUY_REWARD, 0, 0, w, h, this);
				infoPurchaseDetail.PARAM = m_arrFixSeasonCPBonus;
				MgrWnd.CreateWindow<GVWndSeasonCPPurchaseDetail>(infoPurchaseDetail);
				
				break;
			}
			default:
			{
				break;
			}
		}

		return true;
	}
}
