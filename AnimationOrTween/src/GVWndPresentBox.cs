/*
 * Shows the player's presents as a paged, filterable two-column grid and lets the player check
 * entries and receive or discard them through server requests. OnCreate builds the filter combo,
 * buttons, grid and page buttons, then registers commands and protocol callbacks. Later rebuilds
 * go through InitListAndPageBtns: it resets to page 0, refills m_arList via GetFilteredList, then
 * recreates the page buttons from the match count that call leaves in m_nCategoryCount. The
 * success callbacks refresh player data from the response and rebuild the list. The bundle-reward
 * button locks the screen, requests data and, on success, hides this window behind a bundle-reward
 * window until that window reports back.
 */
using System;
using System.Collections.Generic;
using UnityEngine;


/// <summary>
/// プレゼントボックス.
/// </summary>
public class GVWndPresentBox : WndBase {

	/// <summary>
	/// CLOSE is the command the close button posts to this window's own ID.
	/// </summary>
	public enum E_COM {
		INVALID = 22,
		CLOSE = 23,
	}

	// 1ページに表示できる最大数.
	private const int MAX_PAGE_VIEW_NUM = 20;

	// 画面構築に必要な定数.
	private const int PAGE_X = 209;
	/// <summary>
	/// Top-left of the page-button child, used when MakePageButton recreates it.
	/// </summary>
	private const int PAGE_Y = 343;

	/// <summary>
	/// Top-left of the present grid; LIST_Y is also reused as the height of the select-all button
	/// in MakeParts.
	/// </summary>
	private const int LIST_X = 28;
	private const int LIST_Y = 48;

	/// <summary>
	/// Position passed to the filter combo created in OnCreate.
	/// </summary>
	private const int FILTER_X = 28;
	private const int FILTER_Y = 6;

	private const int BUNDLE_X = 0;		// 一括報酬受け取りウィンドウ位置.
	private const int BUNDLE_Y = 0;


	// ウィンドウID;
	private int ID_GRID_PRESENT_LIST			= MgrWnd.GetNewWindowID();
	/// <summary>
	/// Field initializers run per instance, so each window of this class takes its own set of IDs
	/// from MgrWnd at construction; they key the child windows and the RegCommand handlers.
	/// </summary>
	private int ID_COMBO_PRESENT_KIND			= MgrWnd.GetNewWindowID();
	private int ID_BTN_ALL_SELECT				= MgrWnd.GetNewWindowID();
	private int ID_BTN_RECEIVE					= MgrWnd.GetNewWindowID();
	private int ID_BTN_DELETE					= MgrWnd.GetNewWindowID();
	private int ID_WND_POPUP					= MgrWnd.GetNewWindowID();
	private int ID_BTN_CLOSE					= MgrWnd.GetNewWindowID();
	private int ID_CHILD_PAGE_BTNS				= MgrWnd.GetNewWindowID();

	private int ID_BTN_BUNDLE_REWARD			= MgrWnd.GetNewWindowID();	// 一括報酬受け取りボタン.
	private int ID_WND_BUNDLE_REWARD			= MgrWnd.GetNewWindowID();	// ウィンドウID.

	// 画面の呼び出し元状態.
	private E_MAKE_FROM m_eMakeFrom = E_MAKE_FROM.MAX;
	/// <summary>
	/// OnCreate overwrites the backing field from the creation parameter, so a value set before
	/// OnCreate does not survive it.
	/// </summary>
	public	E_MAKE_FROM	MAKEFROM {
		set {
			m_eMakeFrom = value;
		}
		get {
			return m_eMakeFrom;
		}
	}

	// 絞込みの種類.
	public enum E_TAB_KIND {
		ALL,		// 全て.
		OFFICER,	// 乗員.
		NAVIGATION_POINT,	// 航路勅許ポイント.
		SHIP_PARTS,			// 船装備.
		SILVER,				// シルバー.
		MATERIAL,			// 素材.
		ITEM,				// アイテム.
		LAPIS,				// ラピス特別枠.
		OTHER,				// その他.
		MAX,
	}

	// リストに表示するプレゼントリスト.
	private List<GVSPItemPresent> m_arList;

	// 現在選択されているタブ.
	private E_TAB_KIND m_eSelectTab;

	// 現在選択されているプレゼント数.
	private int m_nSelectPresentCnt;

	// 全件数.
	private int m_nCategoryCount = 0;

	// グリッドの列数を定義する.
	static private int DEF_COLS = 2;
	/// <summary>
	/// DEF_ROWS is the minimum grid row count, and DEF_COLS * DEF_ROWS (4) is the entry count
	/// GetFilteredList pads every page up to.
	/// </summary>
	static private int DEF_ROWS = 2;

	// 起動時呼び出し.
	public void Start () {
		base.Start();
	}
	
	// 毎フレーム呼び出し.
	public void Update () {
		base.Update();
	}

	// ウィンドウ初期化.
	public override void OnCreate() {

		// 起動直後のタブを指定する.
		GVWPPresentBox param = GetParam<GVWPPresentBox>();

		// プレゼントボックス呼び出し元状態.
		m_eMakeFrom = param.MAKE_FROM;

		// プレゼント絞込み機能を作る.
		GVWndUtilCombo.CreatePresentBoxFilter(ID_COMBO_PRESENT_KIND, FILTER_X, FILTER_Y, this);

		// The filter combo must exist before MakePresentList, which finds it and calls CloseCombo
		// without a null check. MakeParts also runs before it, so the receive, delete and
		// select-all buttons exist when their enabled state is set.
		S_LIST_PRESENT.GetSortedList(MgrGVPlayer.PRESENT_LIST.PRESENT_ARRAY);

		// 画面のパーツ構築.
		MakeParts();
		// フッターの案内メッセージを表示する
		GVWndFooter wndFooter = MgrWnd.Find<GVWndFooter>(16);
		// The footer is looked up by a fixed ID and may be absent, hence the null check.
		if (null != wndFooter) { wndFooter.ChangeGuideMsg(MgrGVFix.GetMes(E_SYS_MES.Presentbox_MSG_PBOX_MES_002)); }// 「プレゼントボックス」に変更


		// プレゼントリストを作製する.
		MakePresentList();

		// ページボタンのリスト作製.
		MakePageButton();

		// コマンド受信.
		RegCommand(ID_GRID_PRESENT_LIST, FUNC_CHILD_GRID);
		RegCommand(ID_BTN_ALL_SELECT, FUNC_BTN_ALL_SELECT);
		RegCommand(ID_BTN_RECEIVE, FUNC_BTN_RECEIVE);
		RegCommand(ID_BTN_DELETE, FUNC_BTN_DELETE);
		RegCommand(ID_WND_POPUP ,FUNC_WND_POPUP);
		RegCommand(ID_BTN_CLOSE, FUNC_BTN_CLOSE);
		RegCommand(ID_COMBO_PRESENT_KIND, FUNC_COMBO_KIND_FILTER);
		RegCommand(ID_CHILD_PAGE_BTNS, FUNC_CHILD_PAGEBTNS);
		RegCommand(ID_BTN_BUNDLE_REWARD, FUNC_BTN_BUNDLE_REWARD);
		RegCommand(ID_WND_BUNDLE_REWARD, FUNC_WND_BUNDLE_REWARD);

		//プロトコルコールバックの登録
		MgrGVProtcol.RegCallBack(E_PROTO.PRESENT_RECEIVE, CALLBACK_PRESENT_RECEIVE_SUCCESS, CALLBACK_PRESENT_RECEIVE_FAILED);
		// The receive success handler compares the returned IDs with m_nSelectPresentCnt, which
		// the send methods store just before sending.
		MgrGVProtcol.RegCallBack(E_PROTO.PRESENT_DELETE, CALLBACK_PRESENT_DELETE_SUCCESS, CALLBACK_PRESENT_DELETE_FAILED);
		MgrGVProtcol.RegCallBack(E_PROTO.BUNDLE_REWARD_READY, CB_BUNDLE_REWARD_READY_S, CB_BUNDLE_REWARD_READY_F);	// 未受け取り一括報酬のデータからプレゼントボックス表示.


		// もしも削除リストからメニューに戻った場合.
		if ( param.DELETE_FLAG ) {
			// OKだけの確認用のポップアップ.
			WndParamYesNo yesno = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, MgrGVFix.GetMes(E_SYS_MES.Presentbox_MSG_PBOX_WARNING_002), DefsCol.UI);

			// FUNC_BTN_CONFIRM is empty, so this popup only shows the message.
			GVWndYesNo.Create(yesno, FUNC_BTN_CONFIRM);
			// The player status window is notified only outside the login scene; the same guard
			// follows each server-driven data refresh.
			if ( MgrScene.Inst.NOW != (int)E_SYS_SCENE.LOGIN ) {
				GVWndPlayerStatus.NotifyUpdate();
			}
		}

		base.OnCreate();
	}

	// 再描画.
	public override void Rebuild() {
		// ウィンドウを再構築する.
		InitListAndPageBtns();

		// ベースの再描画呼び出し.
		base.Rebuild();
	}

	// 画面の横幅.
	public static int CalcWidth() {
		// Fixed window size; MakeParts derives the receive button position from it and passes the
		// width minus 180 for the delete button.
		return 911;
	}
	
	// 画面の縦幅.
	public static int CalcHeight() {
		return 430;
	}



	// プロトコル通信結果(受け取り成功).
	protected bool CALLBACK_PRESENT_RECEIVE_SUCCESS(E_PROTO _proto, object _param) {

		S_RECV_PRESENT_RECEIVE_DATA recvData = _param as S_RECV_PRESENT_RECEIVE_DATA;

		// nRecvNum is checked against the count sent. Zero returned IDs selects the none-selected
		// text. A different count selects a reduce-selection text: one variant when a single
		// present was sent, another otherwise. One sent and one returned gives the detailed text.
		// Several matching gives the generic text.
		int nRecvNum = recvData.RECV_ID.Length;
		string strMsg = string.Empty;
	 
		// それぞれに応じて表記を変える.
		if ( recvData.RECV_ID.Length == 0 ) {
			// 一つもプレゼントが選択されない場合.
			strMsg = MgrGVFix.GetMes(E_SYS_MES.Presentbox_MSG_PBOX_NGMES_001);	// 「プレゼントが選択されませんでした」

		} else if ( m_nSelectPresentCnt != nRecvNum ) {
			// 所持数をオーバーしている場合.
			if ( 1 == m_nSelectPresentCnt || 0 == nRecvNum ) {
				strMsg = MgrGVFix.GetMes(E_SYS_MES.Presentbox_MSG_PBOX_NGMES_002);	// 「受け取るプレゼントを減らしてください。」
			} else {
				strMsg = MgrGVFix.GetMes(E_SYS_MES.Presentbox_MSG_PBOX_NGMES_003);	// 「受け取るプレゼントを減らして下さい」
			}

		} else if ( 1 == m_nSelectPresentCnt ) {
			// プレゼント1つであればその内容を表示する.
			S_INFO_PRESENT info = null;
			// Looks up the received ID in the present array before it is replaced from the
			// response below, so the present's type, detail ID and amount are still readable; if
			// nothing matches, strMsg stays empty.
			foreach ( S_INFO_PRESENT temp in MgrGVPlayer.PRESENT_LIST.PRESENT_ARRAY ) {
				if ( temp.ID != recvData.RECV_ID[ 0 ] ) {
					continue;
				}
				// 探している詳細IDのデータが存在する場合.
				info = temp;
				break;
			}

			// 受け取ったプレゼント日本語名を取得する.
			if ( null != info ) {
				string prize_name = DefsReward.GetRewardName((int)info.TYPE, info.DETAIL_ID);


				// Counted rewards show before and after totals. For example, 1000 silver held and
				// a present NUM of 500 give the values 1000 and 1500. The totals are read before
				// the status is re-initialised from the response.
				switch ( info.TYPE ) {
				case E_REWARD_TYPE.SILVER:	// シルバー.
					// 受け取り前.
					int s_num = MgrGVPlayer.STATUS.SILVER;
					// 受け取り後.
					int s_num_after = s_num + info.NUM;

					strMsg =
					MgrGVFix.GetMes(E_SYS_MES.Presentbox_MSG_PBOX_GETMES_001, prize_name, s_num.ToString(), s_num_after.ToString());
					break;

				case E_REWARD_TYPE.LOT_POINT:	// 航路勅許ポイント.
					// 受け取り前.
					int lp_num = MgrGVPlayer.STATUS.LOTTERY_POINT;
					// 受け取り後.
					int lp_num_after = lp_num + info.NUM;
					strMsg =
					MgrGVFix.GetMes(E_SYS_MES.Presentbox_MSG_PBOX_GETMES_001, prize_name, lp_num.ToString(), lp_num_after.ToString()); 
					break;

				case E_REWARD_TYPE.MATERIAL:	// 素材.
					// 受け取り前.
					int m_num = MgrGVPlayer.STATUS.MATERIAL_SHIP;
					// 受け取り後.
					int m_num_after = m_num + info.NUM;
					strMsg =
					MgrGVFix.GetMes(E_SYS_MES.Presentbox_MSG_PBOX_GETMES_001 , prize_name , m_num.ToString() , m_num_after.ToString());
					break;

				case E_REWARD_TYPE.JEWEL:	// ジュエル.
					// 受け取り前.
					int j_num = MgrGVPlayer.STATUS.JEWEL_TOTAL;
					// 受け取り後.
					int j_num_after = j_num + info.NUM;
					strMsg =
					MgrGVFix.GetMes(E_SYS_MES.Presentbox_MSG_PBOX_GETMES_001 , prize_name , j_num.ToString() , j_num_after.ToString());
					break;

				case E_REWARD_TYPE.ITEM:	// アイテム.
					// 受け取り前.
					int it_num = MgrGVPlayer.ITEM_LIST.GetItemCount(info.DETAIL_ID);
					// 受け取り後.
					int it_num_after = it_num + info.NUM;
					strMsg = 
					MgrGVFix.GetMes(E_SYS_MES.Presentbox_MSG_PBOX_GETMES_001 , prize_name , it_num.ToString() , it_num_after.ToString());
					break;

				default:
					strMsg = MgrGVFix.GetMes(E_SYS_MES.Presentbox_MSG_PBOX_GETMES_003, prize_name);	// 「{0}を受け取りました。」
					break;
				}
			}
		} else {
			strMsg = MgrGVFix.GetMes(E_SYS_MES.Presentbox_MSG_PBOX_GETMES_002);	// 「選択したプレゼントを受け取りました。」
		}


		// 所持情報を更新する.
		MgrGVPlayer.STATUS.Init(recvData.GET_PLAYER());
		// Along with the status, the card, item and present lists are replaced from the response
		// before the grid is rebuilt, so the grid shows the server's post-receive data.
		MgrGVPlayer.CARD_LIST.Init(recvData.GET_CARD());
		MgrGVPlayer.ITEM_LIST.Init(recvData.GET_ITEM());
		MgrGVPlayer.PRESENT_LIST.Init(recvData.GET_PRESENT());

		if(MgrScene.Inst.NOW != (int)E_SYS_SCENE.LOGIN) {
			GVWndPlayerStatus.NotifyUpdate();
		}

		// 受取日が最も古いもの順に並び変える。
		S_LIST_PRESENT.GetSortedList(MgrGVPlayer.PRESENT_LIST.PRESENT_ARRAY);

		// 再構築.
		InitListAndPageBtns();


		// 依頼品情報を更新する.
		MgrGVPlayer.QUEST_LIST.Init(recvData.GET_QUEST(), false);


		// 依頼品の提出クリア報告を受ける
		if(0 < recvData.QUEST_CLEAR_ID.Length) {
			// Clear IDs are stored even in the login scene; only the chat call is skipped there.
			MgrGVQuest.Inst.SetClearQuestID(recvData.QUEST_CLEAR_ID);
			if(MgrScene.Inst.NOW != (int)E_SYS_SCENE.LOGIN) {
				MgrGVChat.Inst.CallQuestClearChat();
		  
		  }
		}

		// OKだけの確認用のポップアップ.
		WndParamYesNo yesnoRecv = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, strMsg, DefsCol.UI);

		GVWndYesNo.Create(yesnoRecv, FUNC_BTN_CONFIRM);
		return true;
	}

	// 確認ウィンドウが閉じられたとき.
	protected void FUNC_BTN_CONFIRM( object _param ){
	}

	// プロトコル通信結果(受け取り失敗).
	protected bool CALLBACK_PRESENT_RECEIVE_FAILED(E_PROTO _proto, object _param) {

		// OKだけの確認用のポップアップ.
		WndParamYesNo yesnoRecv = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, MgrGVFix.GetMes(E_SYS_MES.General_MSG_ERROR_000), DefsCol.UI);

		GVWndYesNo.Create(yesnoRecv, FUNC_BTN_CONFIRM);

		// On failure the list and the current checks are left untouched; only a generic error
		// message is shown.
		return false;
	}


	// プロトコル通信結果(破棄成功).
	protected bool CALLBACK_PRESENT_DELETE_SUCCESS(E_PROTO _proto, object _param) {

		// m_nSelectPresentCnt is not read here: an empty returned ID array gives the none-selected
		// text and any other gives the discarded text. Only status and the present list are
		// refreshed.
		S_RECV_PRESENT_DELETE_DATA recvData = _param as S_RECV_PRESENT_DELETE_DATA;
		
		string strMsg = string.Empty;
		// それぞれに応じて表記を変える.
		if ( recvData.PRESENT_ID.Length == 0 ) {
			// 一つもプレゼントが選択されない場合.
			strMsg = MgrGVFix.GetMes(E_SYS_MES.Presentbox_MSG_PBOX_NGMES_001);	// 「プレゼントが選択されませんでした」

		} else {
			// それ以外は削除を行う.
			strMsg = MgrGVFix.GetMes(E_SYS_MES.Presentbox_MSG_PBOX_DUMP_001);	// 「選択したプレゼントを破棄しました」
		}

		// 所持情報を更新する.
		MgrGVPlayer.STATUS.Init(recvData.GET_PLAYER());
		MgrGVPlayer.PRESENT_LIST.Init(recvData.GET_PRESENT());

		if(MgrScene.Inst.NOW != (int)E_SYS_SCENE.LOGIN) {
			GVWndPlayerStatus.NotifyUpdate();
		}

		// 受取日が最も古いもの順に並び変える。
		S_LIST_PRESENT.GetSortedList(MgrGVPlayer.PRESENT_LIST.PRESENT_ARRAY);

		// 再構築.
		InitListAndPageBtns();

		// OKだけの確認用のポップアップ.
		WndParamYesNo yesnoRecv = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, strMsg , DefsCol.UI);

		GVWndYesNo.Create(yesnoRecv, FUNC_BTN_CONFIRM);

		return true;

	}

	// プロトコル通信結果(破棄失敗).
	protected bool CALLBACK_PRESENT_DELETE_FAILED(E_PROTO _proto, object _param) {

		// OKだけの確認用のポップアップ.
		WndParamYesNo yesnoRecv = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES,MgrGVFix.GetMes(E_SYS_MES.General_MSG_ERROR_000) , DefsCol.UI);
		GVWndYesNo.Create(yesnoRecv, FUNC_BTN_CONFIRM);

		return false;

	}


    // グリッド操作時.
    protected bool FUNC_CHILD_GRID(int _type, object _param) {
		
		// Reacts only to grid event 11. m_arList holds just the current page plus blank rows, so
		// selection never spans pages. A page change builds new row objects, and their checks are
		// not carried over.
		if ( 11 == _type ) {

			// 選択されているプレゼントのIDをとって来て配列に入れる.
			List<int> arrID = new List<int>();

			foreach ( GVSPItemPresent temp in m_arList ) {
				if ( temp.CHECK == true ) {
					arrID.Add(( int )temp.ID);
				}
			}

			// 選択状態に応じて
			// 受け取るボタンと破棄ボタンの状態を変更する.
			WndBase widget_receive = MgrWnd.Find(ID_BTN_RECEIVE);
			GVWndComBtn widget_delete = MgrWnd.Find(ID_BTN_DELETE) as GVWndComBtn;

			int selectGridNum = arrID.Count;

			// チェックが付いたプレゼントがあるか確認する.
			if ( selectGridNum > 0 ) {
				widget_receive.SetEnable(true);
				widget_delete.SetEnable(true);
				// The delete button keeps its red background in both states; only the enabled flag
				// changes.
				widget_delete.SetBackColor(DefsCol.BTN_RED);

			} else {
				widget_receive.SetEnable(false);
				widget_delete.SetEnable(false);
				widget_delete.SetBackColor(DefsCol.BTN_RED);
			}

            return true;
        }
		return false;
	}

	// すべて選択ボタン.
	protected bool FUNC_BTN_ALL_SELECT(int _type, object _param) {
		// クリック時.
		if ( 0 == _type ) {
			// 有効なプレゼントを全て選択する.
			int selectGridNum = 0;
			foreach ( GVSPItemPresent temp in m_arList ) {
				// ID 0 marks the blank padding rows from GetFilteredList, so they are never
				// checked; e.g. 3 real presents on a page give selectGridNum 3 with one blank row
				// left unchecked.
				if ( temp.ID == 0 ) {
					continue;
				}
				temp.CHECK = true;
				selectGridNum++;
			}

			// 選択状態に応じて
			// 受け取るボタンと破棄ボタンの状態を変更する.
			WndBase widget_receive = MgrWnd.Find(ID_BTN_RECEIVE);
			GVWndComBtn widget_delete = MgrWnd.Find(ID_BTN_DELETE) as GVWndComBtn;

			if ( selectGridNum > 0 ) {
				widget_receive.SetEnable(true);
				widget_delete.SetEnable(true);
				widget_delete.SetBackColor(DefsCol.BTN_RED);

			} else {
				widget_receive.SetEnable(false);
				widget_delete.SetEnable(false);
				widget_delete.SetBackColor(DefsCol.BTN_RED);
			}

			// グリッドの表示を更新する.
			GVChildGridPresent obj_grid = MgrWnd.Find(ID_GRID_PRESENT_LIST) as GVChildGridPresent;
			// Only the row data is pushed to the existing grid, so the new checks appear without
			// recreating it.
			obj_grid.RefreshOnlyData(m_arList);

			return true;
		}
		return false;
	}



	// 受け取るボタン.
	protected bool FUNC_BTN_RECEIVE(int _type, object _param) {

		// クリック時.
		if ( 0 == _type ) {

			// 間違えて押してしまってもキャンセルできるよう確認する.
			string strMsg = MgrGVFix.GetMes(E_SYS_MES.Presentbox_MSG_PBOX_CONFIRM_001);	// 「選択したプレゼントを受け取りますか？」
			// YesNo用パラメータ.
			WndParamYesNo wpYN = new WndParamYesNo(WndParamYesNo.E_TYPE.YN_MES, strMsg, DefsCol.UI);

			// Sending is deferred to FUNC_ALL_RECEIVE_YES, which the popup calls only when the
			// player confirms.
			GVWndYesNo.Create(wpYN, FUNC_ALL_RECEIVE_YES);

			return true;
		}
		return false;
	}
	 
	/// <summary>
	/// Collects the IDs of checked rows on the current page and records their count for the success
	/// callback. It then sends them; if nothing is checked, an empty array is sent.
	/// </summary>
	protected void FUNC_ALL_RECEIVE_YES( object _param ) {
		// プロトコル送信(受け取り)を作製する.
		S_SEND_PRESENT_RECEIVE_DATA sendData = new S_SEND_PRESENT_RECEIVE_DATA();

		// 選択されているプレゼントのIDをとって来て配列に入れる.
        List<ulong> arrID = new List<ulong>();
		foreach ( GVSPItemPresent temp in m_arList ) {
			if ( temp.CHECK == true ) {
				arrID.Add(temp.ID);
			}
		}
		// プロトコル戻り値の確認用に保管する.
		m_nSelectPresentCnt = arrID.Count;


        sendData.SELECT_ID = arrID.ToArray();
		// 受け取る.
		MgrGVProtcol.Send(E_PROTO.PRESENT_RECEIVE, sendData);
	}



	// 破棄ボタン.
	protected bool FUNC_BTN_DELETE(int _type, object _param) {
		// クリック時.
		if ( 0 == _type ) {
			// 絞込みの表示を消す
			MgrWnd.ComboCloseAll();

			// The filter combo is closed first; the confirmation is a modal child popup at a fixed
			// offset inside this window, and its result comes back through FUNC_WND_POPUP.
			int pos_x = 241;
			int pos_y = 169;
			GVCPPresentBoxPopup popup_param = CreatePresentBoxPopupParam();
			InfoWnd info = new InfoWnd(ID_WND_POPUP, GVChildPresentBoxPopup.CalcWidth(), GVChildPresentBoxPopup.CalcHeight(), this);
			info.PARAM = popup_param;
			info.PARAM_SUBUI = new WndParamSubUI(pos_x, pos_y, GVChildPresentBoxPopup.CalcWidth(), GVChildPresentBoxPopup.CalcHeight());

			MgrWnd.CreateModal<GVChildPresentBoxPopup>(info);
			return true;
		}
		return false;
	}

	protected GVCPPresentBoxPopup CreatePresentBoxPopupParam() {
		return new GVCPPresentBoxPopup(true, MgrGVFix.GetMes(E_SYS_MES.Presentbox_MSG_PBOX_CONFIRM_002), true, MgrGVFix.GetMes(E_SYS_MES.Presentbox_MSG_PBOX_CONFIRM_003));
	}


	// 破棄ポップアップ.
	protected bool FUNC_WND_POPUP(int _type, object _param) {
		// クリック時.
		if ( 16 == _type ) {
			// プロトコル送信(破棄)を作製する.
			SendDeleteRequest();
			// Popup result 16 sends the delete request, answered by
			// CALLBACK_PRESENT_DELETE_SUCCESS or CALLBACK_PRESENT_DELETE_FAILED.
			return true;
	  
		} else if ( 17 == _type ) {
			// Result 17 is consumed without sending anything, leaving the checks as they were.
			return true;
		}
		return false;
	}



	// 破棄を選択した時.
	protected void SendDeleteRequest() {
		// Gathers the checked rows of the current page the same way as FUNC_ALL_RECEIVE_YES before
		// sending the delete request.
		S_SEND_PRESENT_DELETE_DATA sendData = new S_SEND_PRESENT_DELETE_DATA();
		// 選択されているプレゼントのIDをとって来て配列に入れる.
		List<ulong> arrID = new List<ulong>();
		foreach ( GVSPItemPresent temp in m_arList ) {
			if ( temp.CHECK == true ) {
				arrID.Add(temp.ID);
			}
		}

		// プロトコル戻り値の確認用に保管する.
		m_nSelectPresentCnt = arrID.Count;

		sendData.SELECT_ID = arrID.ToArray();
		// 破棄する.
		MgrGVProtcol.Send(E_PROTO.PRESENT_DELETE, sendData);
	}

	/// <summary>
	/// Read by MakeParts, which offers the bundle-reward button only for MENU and PLAYER_STATUS,
	/// and by FUNC_BTN_CLOSE; MAX is the field's value before OnCreate sets it.
	/// </summary>
	public enum E_MAKE_FROM {
		LOGINBONUS_STAND,		// ログインボーナスのスタンダード.
		LOGINBONUS_INCEN,		// 〃 　　　　 インセンティブ.
		LOGINBONUS_COMEBACK,	// 〃 　     　カムバック.
		LOGINBONUS_BEGINNER,	// 〃 　　　　 ビギナー.
		PLAYER_STATUS,			// プレイヤーステータスから.
		MENU,					// メニューのボタンから起動.
		MAX,
	}

	// 閉じるボタン.
	protected bool FUNC_BTN_CLOSE(int _type, object _param) {
		// クリック時.
		if ( 0 == _type ) {
			// The quest clear chat is skipped when the screen was opened from the menu or from the
			// incentive login bonus, and while in the login scene.
			if ( m_eMakeFrom != E_MAKE_FROM.MENU &&
				 m_eMakeFrom != E_MAKE_FROM.LOGINBONUS_INCEN &&
				 MgrScene.Inst.NOW != (int)E_SYS_SCENE.LOGIN) {
				MgrGVQuest.Inst.AddQuestChatOther(true);
				MgrGVChat.Inst.CallQuestClearChat();
			}

			// The close command is posted after the quest chat calls above, so they run before
			// this window is told to close.
			PostCommand(ID, ( int )E_COM.CLOSE, _param);

			return true;
		}
		return false;
	}


	// プレゼント絞込み.
    protected bool FUNC_COMBO_KIND_FILTER(int _type, object _param) {

		if ( _type == 15 ) {
			// The combo sends the tab index as _param; int.Parse throws FormatException on
			// non-numeric text. A number with no matching case in IsFiltered filters out every
			// present, leaving only blank rows.
			int kind = int.Parse(_param.ToString());

			// 選択された種類のタブに変更する.
			ChangeTab((E_TAB_KIND)kind);
			return true;
		}
		return false;
	}



	// ページボタン操作時.
	protected bool FUNC_CHILD_PAGEBTNS(int _type, object _param) {
		// Page changes rebuild only the grid: the page buttons are kept, so GetFilteredList can
		// read their new CUR_PAGE.
		if ( _type == 23 ) {
			// リストを更新する.
			MakePresentList();

			return true;
		}
		return false;
	}


	// 画面のパーツを作製する.
	protected void MakeParts() {

		// Builds the select-all, receive, delete and close buttons at fixed positions. It also
		// builds the bundle-reward button when the screen was opened from the menu or player
		// status.
		string str = MgrGVFix.GetMes(E_SYS_MES.Presentbox_MSG_PBOX_BUTTON_002);	// 「選択してすべて破棄」

		int px = 699;
		int py = 298;
		// 全て選択するボタン.
		InfoWnd obj_info = new InfoWnd(ID_BTN_ALL_SELECT, px , py , 0 ,0 , this);
		GVWPComBtn wp = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, str);
		wp.SetSize(165, LIST_Y);
		obj_info.PARAM = wp;
		GVWndComBtn.CreateFunc(obj_info);


		str = MgrGVFix.GetMes(E_SYS_MES.Presentbox_MSG_PBOX_BUTTON_001);			// 「アイテムもらう」
		// 受け取るボタン.
		int bx = GVWndComBtn.ComX(CalcWidth(), 7, 0);
		int by = GVWndComBtn.ComY(CalcHeight());
		InfoWnd obj_info2 = new InfoWnd(ID_BTN_RECEIVE, bx, by, 0, 0, this);
		GVWPComBtn wp2 = new GVWPComBtn(E_SYS_BTN.GENERIC_DECO, str);
		wp2.SetSize(188, 55);

		obj_info2.PARAM = wp2;
		GVWndComBtn.CreateFunc(obj_info2);
		
		str = MgrGVFix.GetMes(E_SYS_MES.Presentbox_MSG_PBOX_BUTTON_003);			// 「破棄」
		// 破棄ボタン.
		bx = GVWndComBtn.ComX(CalcWidth() - 180, 7, 0);
		by = GVWndComBtn.ComY(CalcHeight());
		InfoWnd obj_info3 = new InfoWnd(ID_BTN_DELETE, bx, by, 0, 0, this);
		GVWPComBtn wp3 = new GVWPComBtn(E_SYS_BTN.GENERIC_DECO, str);
		wp3.SetSize(188, 55);
		wp3.SetFontColor(DefsCol.EMERGENCY_SP);
		obj_info3.PARAM = wp3;

		// 破棄ボタンは背景色を赤にする.
		GVWndComBtn wndComBtn3 = GVWndComBtn.CreateFunc(obj_info3);
		// The red background is applied to the created button; every later enable toggle reapplies
		// BTN_RED.
		wndComBtn3.SetBackColor(DefsCol.BTN_RED);


		// 閉じるボタン.
		int cx = 788;
		int cy = -49;
		int c_width = 142;
		int c_hight = 50;
		str = MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_RETURN_HOME);
		InfoWnd obj_info4 = new InfoWnd(ID_BTN_CLOSE, cx, cy , 0, 0, this);
		GVWPComBtn wp4 = new GVWPComBtn(E_SYS_BTN.GENERIC_CIR, str);
		wp4.SetSize(c_width, c_hight);
		obj_info4.PARAM = wp4;
		GVWndComBtn.CreateFunc(obj_info4);


		// プレイヤーステータスとメニューから入ったときだけ「未受け取り一括報酬一括受け取り」ボタン作成.
		if(m_eMakeFrom == E_MAKE_FROM.MENU || m_eMakeFrom == E_MAKE_FROM.PLAYER_STATUS) {
			// Placed directly left of the close button: 788 - 142 = 646, with the same y and size.
			int bx_bunrew = (788 - c_width);
			string strBunRew = MgrGVFix.GetMes(E_SYS_MES.Presentbox_MSG_UNRECEIVED_PRIZE);	// 「未受け取り一括報酬」.
			InfoWnd obj_info4_bunrew = new InfoWnd(ID_BTN_BUNDLE_REWARD, bx_bunrew, cy, 0, 0, this);
			GVWPComBtn wp4_bunrew = new GVWPComBtn(E_SYS_BTN.GENERIC_CIR, strBunRew);
			wp4_bunrew.SetSize(c_width, c_hight);
			obj_info4_bunrew.PARAM = wp4_bunrew;
			WndBase wnd_bunrew = GVWndComBtn.CreateFunc(obj_info4_bunrew);
			// 未受け取り一括報酬が無ければ、ボタンを無効にする。
			wnd_bunrew.SetEnable((MgrGVPlayer.PRESENT_LIST.BUNDLE_REWARD_CNT > 0), true);
		}
	}


	// タブを変更する.
	protected void ChangeTab(E_TAB_KIND _eTab) {

		// Reselecting the current tab returns early, so the page is not reset to the first one.
		if ( m_eSelectTab == _eTab ) {
			return;
		}

		// 指定されたタブのページに変更する.
		m_eSelectTab = _eTab;

		// ページを最初に戻して再構築する.
		InitListAndPageBtns();
	}


	// ページを最初に戻してリストとボタンを再構築する.
	protected void InitListAndPageBtns() {

		// 表示ページをリセットする.
		GVChildPageButtons obj = MgrWnd.Find(ID_CHILD_PAGE_BTNS) as GVChildPageButtons;
		// Page 0 must be set before MakePresentList because GetFilteredList derives its skip count
		// from CUR_PAGE. The page buttons are recreated after the list because they read the
		// m_nCategoryCount it produces.
		if ( obj != null ) {
			obj.SetCurPage(0);
		}

		// リストを更新する.
		MakePresentList();

		// ページボタンのリスト作製.
		MakePageButton();
	}


	// プレゼントリストを作製する.
	protected void MakePresentList() {

		// 選択状態をリセットする.
        GVComboBtnText combo = MgrWnd.Find(ID_COMBO_PRESENT_KIND) as GVComboBtnText;
        // The combo is dereferenced without a null check, so it must already exist.
        combo.CloseCombo();

        // The old grid is destroyed first; the later Find decides between refreshing a grid that
        // is still found and creating a new one.
        MgrWnd.FindDestroy(ID_GRID_PRESENT_LIST);

		// 受け取るボタンと破棄ボタンを無効にする.
		WndBase widget_receive = MgrWnd.Find(ID_BTN_RECEIVE);
		// The receive and delete buttons start disabled because the rows are rebuilt; the grid and
		// select-all handlers enable them again.
		if ( widget_receive != null ) {

			widget_receive.SetEnable(false);
		}
		GVWndComBtn widget_delete = MgrWnd.Find(ID_BTN_DELETE) as GVWndComBtn;
		if ( widget_delete != null ) {
			widget_delete.SetEnable(false);
			widget_delete.SetBackColor(DefsCol.BTN_RED);

		}


		// プレゼントリストを絞込み条件で作製する.
		m_arList = GetFilteredList();

		WndBase widget_all = MgrWnd.Find(ID_BTN_ALL_SELECT);
		if ( widget_all != null ) {
			// 行が存在しない場合は、非アクティブにする.
			widget_all.SetEnable(false);
			if ( MgrGVPlayer.PRESENT_LIST.PRESENT_ARRAY.Count > 0 || m_arList.Count > 0 ) {
				widget_all.SetEnable(true);
			}
		}

		// 行作製.
		int nRows = Mathf.CeilToInt(( float )m_arList.Count / ( float )DEF_COLS);

		// 最低行数を確保する.
		if ( nRows < DEF_ROWS ) {
			// Rows are ceil(count / 2) with a floor of 2: 5 entries give ceil(2.5) = 3 rows, and
			// the padded minimum of 4 entries gives 2.
			nRows = DEF_ROWS;
		}

		// グリッドリストのパラメータを作製する.
		GVSPGridPresent add_param = new GVSPGridPresent(DEF_COLS, DEF_COLS, DEF_ROWS, nRows, m_arList);
		add_param.SetSliderBar(false);

		// 既存のウィンドウがあれば更新する.
		GVChildGridPresent obj = MgrWnd.Find(ID_GRID_PRESENT_LIST) as GVChildGridPresent;
		if ( obj != null ) {
			// An existing grid only receives the new rows; add_param is used only when a new grid
			// is created.
			obj.Refresh(m_arList);

		} else {
			// 新規に作製する.
			InfoWnd info = new InfoWnd(ID_GRID_PRESENT_LIST, LIST_X, LIST_Y
				, GVChildGridPresent.CalcWidth(DEF_COLS, DEF_ROWS, DEF_ROWS), GVChildGridPresent.CalcHeight(DEF_ROWS, DEF_COLS, DEF_COLS), this);

			// パラメータ登録.
			info.PARAM = add_param;
			MgrWnd.CreateWindow<GVChildGridPresent>(info);
		}
	}


	// 新しくページボタンも作製.
	protected void MakePageButton() {
		// 破棄する.
		MgrWnd.FindDestroy(ID_CHILD_PAGE_BTNS);

		// ページボタンを作製する.
		InfoWnd info_page = new InfoWnd(ID_CHILD_PAGE_BTNS, PAGE_X, PAGE_Y,
		GVChildPageButtons.CalcWidth(), GVChildPageButtons.CalcHeight(), this);

		// m_nCategoryCount must already hold the total match count from the latest
		// GetFilteredList; e.g. 45 matches are passed with 20 per page.
		info_page.PARAM = new GVCPPageButtons(m_nCategoryCount, MAX_PAGE_VIEW_NUM);
		MgrWnd.CreateWindow<GVChildPageButtons>(info_page);
	}



	/// 絞込み条件に合う現在ページ分(最大20件)のリストを作製する.
	/// 
	protected List<GVSPItemPresent> GetFilteredList() {

		// 表示できるリストを作製する.
		List<GVSPItemPresent> arr = new List<GVSPItemPresent>();


		// 表示できるリストの件数.
		int view_count = 0;

		// 前のページまでの件数.
		int scroll_count = 0;

		// 毎回取ってくることで何ページ目でも対応できるようにする.
		// ページ数を取ってくる.
		int page_num = 0;
		// page_num is the number of matches to skip: 20 * CUR_PAGE, or 0 while no page buttons
		// exist.
		GVChildPageButtons page_btn = MgrWnd.Find(ID_CHILD_PAGE_BTNS) as GVChildPageButtons;
		if ( null != page_btn ) {
			page_num = MAX_PAGE_VIEW_NUM * page_btn.CUR_PAGE;
		}

		// 抽出した総件数を初期化する.
		m_nCategoryCount = 0;
		// リスト取り出す.
		foreach ( S_INFO_PRESENT temp in MgrGVPlayer.PRESENT_LIST.PRESENT_ARRAY ) {

			if ( !IsFiltered(temp.TYPE, temp.DETAIL_ID) ) {
				// Filterが要件に当てはまっていなければ次の要素へ.
				continue;
			}

			// On page 1 with 45 matches, page_num is 20. The first 20 matches only raise the
			// counters, and the next 20 become rows. The last 5 are only counted, leaving
			// m_nCategoryCount at 45 and 20 rows.
			if ( page_num > scroll_count ) {
				// 前のページの分は件数だけ加える.
				scroll_count++;

				// 抽出した総件数を増加する.
				m_nCategoryCount++;
				continue;
			}


			// 20件を超えた場合にはそれ以上追加しない.
			if ( view_count >= MAX_PAGE_VIEW_NUM ) {
				// 抽出した総件数を増加する.
				m_nCategoryCount++;
				continue;
			}


			// Filterに当てはまるものだけ追加する.
			GVSPItemPresent add_info = new GVSPItemPresent(temp);
			arr.Add(add_info);

			// 抽出した総件数を増加する.
			m_nCategoryCount++;

			// 増加したからカウントする.
			view_count++;
		}
		
		
		// 表示した行の件数が「DEF_COLS * DEF_ROWS」未満だったら空行を追加する
		int maxGridNum = DEF_COLS * DEF_ROWS;

		// Padding adds disabled ID-0 entries up to 4 cells: 1 match yields 3 blanks, and an empty
		// filter yields 4.
		if ( arr.Count < maxGridNum ) {
			for ( int i = arr.Count; i < maxGridNum; i++ ) {
				GVSPItemPresent add_info = new GVSPItemPresent(0);
				add_info.SetEnable(false);
				arr.Add(add_info);
			}
		}

		return arr;
	}


	// プレゼント絞込み.
	protected bool IsFiltered(E_REWARD_TYPE _eType, int _detail_id) {

		// True when the present belongs to the selected tab. Detail ID 22 items move from ITEM to
		// LAPIS. OTHER rejects every type the named tabs cover and also rejects detail ID 22. A
		// tab value without a case, such as MAX, leaves the result false.
		bool isFiltered = false;

		switch ( m_eSelectTab ) {
		case E_TAB_KIND.ALL:	// 全て.
			isFiltered = true;
			break;
			
		case E_TAB_KIND.OFFICER: // 乗員.
			isFiltered = _eType == E_REWARD_TYPE.OFFICER;
			break;

		case E_TAB_KIND.NAVIGATION_POINT: // 航路勅許ポイント.
			isFiltered = _eType == E_REWARD_TYPE.LOT_POINT;
			break;

		case E_TAB_KIND.SHIP_PARTS: // 船装備.
			isFiltered = ( _eType == E_REWARD_TYPE.BLUEPRINT || _eType == E_REWARD_TYPE.PARTS );
			break;
      		
		case E_TAB_KIND.SILVER: // シルバー.
			isFiltered = _eType == E_REWARD_TYPE.SILVER;
			break;

		case E_TAB_KIND.MATERIAL: // 素材.
			isFiltered = _eType == E_REWARD_TYPE.MATERIAL;
			break;

		case E_TAB_KIND.ITEM: // アイテム.
			isFiltered = (	_eType == E_REWARD_TYPE.ITEM &&	(22 != _detail_id) );
			break;

		case E_TAB_KIND.LAPIS: // ラピス.
			isFiltered = ( _eType == E_REWARD_TYPE.ITEM &&	( 22 == _detail_id ) );
			break;

		case E_TAB_KIND.OTHER: // その他.

			isFiltered = (	_eType != E_REWARD_TYPE.OFFICER && 
							_eType != E_REWARD_TYPE.LOT_POINT && 
							_eType != E_REWARD_TYPE.MATERIAL && 
							_eType != E_REWARD_TYPE.BLUEPRINT && 
							_eType != E_REWARD_TYPE.PARTS && 
							_eType != E_REWARD_TYPE.SILVER && 
							_eType != E_REWARD_TYPE.ITEM && 
							(22 != _detail_id) );
			break;
			
		}
		return isFiltered;
	}

	// 一括報酬受け取りウィンドウ開く.
	protected void OpenBundleRewardWnd() {
		// Hidden rather than destroyed, so FUNC_WND_BUNDLE_REWARD can Show it again when the
		// bundle window reports back.
		Hide();	// 本画面は隠しておく.

		int width = GVWndBundleReward.CalcWidth();
		int height = GVWndBundleReward.CalcHeight();
		// The bundle window is created at (0, 0) with the EXPAND animation and this window passed
		// in; its commands arrive at FUNC_WND_BUNDLE_REWARD.
		MgrWnd.CreateWindow<GVWndBundleReward>(
			  new InfoWndC(
				 ID_WND_BUNDLE_REWARD,
				 BUNDLE_X, BUNDLE_Y,
				 width, height,
				 this
			  )
			  { ANIME_TYPE = InfoWnd.E_OPEN_ANIME.EXPAND }
		  );
	}

	// ボタンが押下された時.
	protected bool FUNC_BTN_BUNDLE_REWARD( int _type, object _param ) {
		if(_type != 0) { return false; }

		// The lock is released in both BUNDLE_REWARD_READY callbacks, so input resumes only once
		// one of them runs.
		MgrWnd.LockAdd();	// 画面ロック
		MgrGVProtcol.Send(E_PROTO.BUNDLE_REWARD_READY, new JSONPack());
		return true;
	}

	// 一括報酬受け取りウィンドウ閉じられた.
	protected bool FUNC_WND_BUNDLE_REWARD( int _type, object _param ) {
		// Any command from the bundle window closes it and shows this window again. The bundle
		// button is then re-evaluated from BUNDLE_REWARD_CNT, and the list is re-sorted and
		// rebuilt from page 0.
		MgrWnd.FindDestroy( ID_WND_BUNDLE_REWARD );
		Show();

		// ボタン有効無効.
		GVWndComBtn wnd_bunrew = MgrWnd.Find<GVWndComBtn>(ID_BTN_BUNDLE_REWARD);
		if(wnd_bunrew != null) {
			// 未受け取り一括報酬が無ければ、ボタンを無効にする。
			wnd_bunrew.SetEnable((MgrGVPlayer.PRESENT_LIST.BUNDLE_REWARD_CNT > 0), true);
		}

		// 再初期化.
		S_LIST_PRESENT.GetSortedList(MgrGVPlayer.PRESENT_LIST.PRESENT_ARRAY);
		InitListAndPageBtns();	// 再構築.

		// フッターの案内メッセージを表示する
		GVWndFooter wndFooter = MgrWnd.Find<GVWndFooter>(16);
		if (null != wndFooter) { wndFooter.ChangeGuideMsg(MgrGVFix.GetMes(E_SYS_MES.Presentbox_MSG_PBOX_MES_002)); }// 「プレゼントボックス」に変更
		
		// Returns false for every command type, unlike the button handlers, which return true when
		// they act.
		return false;
	}

	// プロトコル通信 : 未受け取り一括報酬.
	protected bool CB_BUNDLE_REWARD_READY_S(E_PROTO _eProto, object _obj) {
		MgrWnd.LockDel();	// 画面ロック解除.

		MgrGVRecv.SetData(_eProto, _obj);	// データセットして一括報酬画面展開.

		OpenBundleRewardWnd();	// 展開する.

		return false;
	}

	// プロトコル通信 : 未受け取り一括報酬.（失敗）
	protected bool CB_BUNDLE_REWARD_READY_F(E_PROTO _eProto, object _obj) {
		// Failure only releases the lock taken in FUNC_BTN_BUNDLE_REWARD; no message is shown and
		// this window stays visible.
		MgrWnd.LockDel();	// 画面ロック解除.
		return false;
	}

}
