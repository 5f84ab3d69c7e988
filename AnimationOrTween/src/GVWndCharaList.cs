/*
 * Shows a paged officer card list that can be filtered and sorted, and handles the actions started
 * from it: opening a card's detail, firing, moving to standby, and locking or unlocking. OnCreate
 * builds the two combos, the list child and its page buttons, then registers command handlers by
 * child ID and protocol callbacks by request type. Picking an entry opens a detail modal, and its
 * buttons lead to yes/no dialogs whose yes callbacks send a protocol request. Success callbacks
 * update MgrGVPlayer's card data and set m_bInvalidateList, so the next Update rebuilds the list
 * and page buttons. m_eFilter and m_eSorting hold the user's choice across those rebuilds.
 */
using System.Collections.Generic;
using System;
using UnityEngine;

//-----------------------------------------------------------------------------
// @brief  将校一覧ウィンドウ
//-----------------------------------------------------------------------------
public class GVWndCharaList : WndBase
{
	// [ゲームオーバー修正]
	private const float CUTIN_TIME = 0.5f;


	//-------------------------------------------------------------------------
	// 定数定義
	//-------------------------------------------------------------------------
	private const int FILTER_X = 60;
	/// <summary>
	/// The sort combo sits at x 226, and FILTER_X is also the list's left edge in MakeList, so
	/// moving the filter combo moves the list with it.
	/// </summary>
	private const int SORT_X = 226;

	/// <summary>
	/// Position handed to GVChildPageButtons.MakePageButton each time the page buttons are rebuilt.
	/// </summary>
	private const int	PAGE_X		= 209;
	private const int	PAGE_Y		= 295;


	//-------------------------------------------------------------------------
	// 変数定義
	//-------------------------------------------------------------------------
	
	// [ゲームオーバー修正] 一覧とページボタンの再生成要求フラグ
	bool m_bInvalidateList = false;

	/// <summary>
	/// Read by MakeList and overwritten by the combo handlers, so a list rebuilt after a server
	/// reply keeps the chosen filter and sort.
	/// </summary>
	S_LIST_CARD.E_FILTER			m_eFilter = S_LIST_CARD.E_FILTER.ALL;
	S_LIST_CARD.E_SORTING			m_eSorting = S_LIST_CARD.E_SORTING.CAPTAIN;
	/// <summary>
	/// IDs are taken from MgrWnd per instance; each RegCommand in OnCreate matches a child's
	/// commands to its handler through the same ID used to create that child.
	/// </summary>
	int ID_CHILD_COMMISSION     	= MgrWnd.GetNewWindowID();
	int ID_CHILD_DETAIL         	= MgrWnd.GetNewWindowID();
	int ID_COMBO_SORT           	= MgrWnd.GetNewWindowID();
	int ID_COMBO_TYPE_FILTER		= MgrWnd.GetNewWindowID();
	int ID_CHILD_PAGE_BTNS		= MgrWnd.GetNewWindowID();
	/// <summary>
	/// Options for the filter combo, in display order, filled once by the static constructor.
	/// </summary>
	static readonly List<S_LIST_CARD.E_FILTER>	LIST_FILTER;


	//-------------------------------------------------------------------------
	// 初期化
	//-------------------------------------------------------------------------
	static GVWndCharaList()
	{
		LIST_FILTER = new List<S_LIST_CARD.E_FILTER>();
		LIST_FILTER.Add( S_LIST_CARD.E_FILTER.ALL );
		LIST_FILTER.Add( S_LIST_CARD.E_FILTER.AP );
		LIST_FILTER.Add( S_LIST_CARD.E_FILTER.BP );
		LIST_FILTER.Add( S_LIST_CARD.E_FILTER.CP );
		LIST_FILTER.Add( S_LIST_CARD.E_FILTER.EV );
	}
	
	//---------------------------------------------------------------------
	// 開始()
	//---------------------------------------------------------------------
	// public:
	//---------------------------------------------------------------------
	private void Start()
	{
		base.Start();
	}


	//---------------------------------------------------------------------
	// 毎フレーム()
	//---------------------------------------------------------------------
	private void Update()
	{
		base.Update();

		// The flag is cleared before rebuilding, so several replies that arrive before one frame
		// still cause a single rebuild.
		if( m_bInvalidateList) {
			m_bInvalidateList = false;
			// MakeList destroys and recreates the child under ID_CHILD_COMMISSION, so the page
			// buttons bound to that ID are made again after it.
			MakeList();
			MakePageButton();	// ページ数変更のため
		}
	}


	//---------------------------------------------------------------------
	// ウィンドウ生成時に呼ばれる処理
	//---------------------------------------------------------------------
	public override void OnCreate() 
	{
		// 兵科絞り込みコンボボックス
		GVWndUtilCombo.CreateLinage( ID_COMBO_TYPE_FILTER,
                                     LIST_FILTER,
                                     FILTER_X,
                                     0, 
                                     this,
                                     0, 
                                     162, 
                                     42 );

		// 並び替えコンボボックス
		GVWndUtilCombo.CreateSort( ID_COMBO_SORT, SORT_X, 0, this, (int)m_eSorting, 162, 42 );

		// The list has to exist before MakePageButton, which is given ID_CHILD_COMMISSION as the
		// list it pages.
		MakeList();
		MakePageButton();

		RegCommand( ID_CHILD_COMMISSION, new CmdTable( FUNC_CHILD_COMMISSION ) );
		RegCommand( ID_CHILD_DETAIL,     new CmdTable( FUNC_CHILD_DETAIL ) );
		RegCommand( ID_COMBO_TYPE_FILTER, new CmdTable( FUNC_COMBO_TYPE_FILTER ) );
		RegCommand( ID_COMBO_SORT,       new CmdTable( FUNC_COMBO_SORTING ) );
		RegCommand( ID_CHILD_PAGE_BTNS, new CmdTable( FUNC_CHILD_PAGEBTNS ) );

		// Each request this window sends gets a success and a failure callback; the three success
		// callbacks end by requesting a list rebuild.
		MgrGVProtcol.RegCallBack( E_PROTO.FIRING_COMMISSION,		new MgrGVProtcol.CallBackProtocol( CB_FIRING_COMMISSION_S ),		new MgrGVProtcol.CallBackProtocol( CB_FIRING_COMMISSION_F ) );
		MgrGVProtcol.RegCallBack( E_PROTO.OFFICER_MOVE,				new MgrGVProtcol.CallBackProtocol( CB_STOCK_S ),			new MgrGVProtcol.CallBackProtocol( CB_STOCK_F ) );
		MgrGVProtcol.RegCallBack( E_PROTO.OFFICER_CHANGE_LOCK_FLAG,		new MgrGVProtcol.CallBackProtocol( CB_CHANGE_LOCK_S ),		new MgrGVProtcol.CallBackProtocol( CB_CHANGE_LOCK_F ) );

		// フッター
		GVWndFooter footer = MgrWnd.Find( 16 ) as GVWndFooter;
		footer.ChangeGuideMsg( MgrGVFix.GetMes( E_SYS_MES.Info_MSG_OFRINFO_MES_003 ) );

		base.OnCreate();
	}


	//---------------------------------------------------------------------
	// 幅を算出
	//---------------------------------------------------------------------
	public static int CalcWidth()
	{
		// Fixed size, used by GVWndCharaListView when it places this window under its tab header.
		return 862;
	}


	//---------------------------------------------------------------------
	// 高さを算出
	//---------------------------------------------------------------------
	public static int CalcHeight()
	{
		return 430;
	}

	//-----------------------------------------------------------------------------
	// @brief  詳細を開く
	//-----------------------------------------------------------------------------
	protected void OpenDetail( E_FLAG_PARAM_OD _flag, UInt64 nID )
	{
		// IDがなければ何もしない
		if( nID == 0 ) {
			// A zero ID means no card, so no modal is closed or opened.
			return; 
		}

		// 一旦すべて閉じる
		MgrWnd.CloseModal(false);
		// 表示
		int nFlag = ((int)_flag|0x10000000);
		
		// 生成ウィンドウ位置計算
		int nX = 130;
		// The detail modal is placed at 130,69 with this window as parent and the detail class's
		// own size.
		int nY = 69;
		int nW = GVChildOfficerDetail.CalcWidth();
		int nH = GVChildOfficerDetail.CalcHeight();
		InfoWnd info = new InfoWnd( ID_CHILD_DETAIL, nX, nY, nW, nH, this);

		GVCPOfficerDetail param = new GVCPOfficerDetail(nFlag);
		int nLoadID = 0;
		// FindAll looks up the card by UID; nLoadID stays 0 if no card is found.
		S_INFO_CARD card = MgrGVPlayer.CARD_LIST.FindAll(nID);
		if( card != null ) {
			nLoadID = card.ID;
		}
		param.SetCommissionData( new S_INFO_UID( nID ), card.LV, nLoadID );
		// 編成中でないなら
		if(!(MgrGVPlayer.FLEET.IsCaptain(card.UID) || card.STATE == 2 || card.PRESET_FLAG != 0))
			param.FLAG |= 64;	// フラグオン

		// レベルが上限に達していなければ
		if( card.LV < card.GetMaxLevel() ) {
			// Bit 16 is set while LV is below GetMaxLevel, e.g. LV 49 under a cap of 50 sets it
			// and LV 50 does not.
			param.FLAG |= 16;
		}

		// Awake is checked first, so bit 32 and bit 2048 are never both set: 2048 only when awake
		// is unavailable and break is available.
		if( card.IsEnableAwake() ) {
			param.FLAG |= 32;
		}else if( card.IsEnableBreak() ) {
			param.FLAG |= 2048;
		}
		// Bit 4096 is set for every card opened from this list.
		param.FLAG |= 4096;

		param.SetLockFlag( card.IS_LOCK );// [武将ロック機能追加] ロックフラグも情報に渡す
		param.FLAG |= 2097152;// [武将ロック機能追加] 引数の武将に対して解雇ができるかできないか情報を渡す

		info.PARAM = param;
		info.PARAM_SUBUI = new WndParamSubUI( 0, 0, 960, 600, null, true );
		// Earlier modals were closed at the start by CloseModal(false); this modal's commands come
		// back to FUNC_CHILD_DETAIL through ID_CHILD_DETAIL.
		MgrWnd.CreateModal<GVChildOfficerDetail>(info, null, false);
	}


	//-------------------------------------------------------------------------
	// 一覧生成
	//-------------------------------------------------------------------------
	protected void MakeList()
	{
		// Removing the old child first means a second call replaces the list instead of adding
		// another window with the same ID.
		MgrWnd.FindDestroy( ID_CHILD_COMMISSION );
		
		//--------------------------------------------
		// 生成ウィンドウ位置計算
		//--------------------------------------------
		int nX = FILTER_X;
		// y 42 puts the list below the combo row created at y 0 in OnCreate.
		int nY = 40+2;
		
		
		//--------------------------------------------
		// 一覧
		//--------------------------------------------
		int nW = GVChildCharaList.CalcWidth();
		int nH = GVChildCharaList.CalcHeight();
		InfoWnd info = new InfoWnd( ID_CHILD_COMMISSION, nX, nY, nW, nH, this);
		// Filter and sort go in the create parameter and are applied again with SetSorting below,
		// so both paths carry the same values.
		info.PARAM = new GVCPCharaList( GVCPCharaList.E_MODE.COMMISSION, m_eFilter, m_eSorting );
        GVChildCharaList charaL = MgrWnd.CreateWindow<GVChildCharaList>( info );
		if( charaL != null ) {
			// フィルタとソーティングを決め直す
			charaL.SetSorting( m_eFilter, m_eSorting );
			charaL.Refresh();
		}
	}

	//-------------------------------------------------------------------------
	// ページングボタンを作る
	//-------------------------------------------------------------------------
	protected void MakePageButton()
	{
		// The buttons are bound to ID_CHILD_COMMISSION and must be remade whenever that list is
		// recreated or its page count changes.
		GVChildPageButtons.MakePageButton( ID_CHILD_PAGE_BTNS, ID_CHILD_COMMISSION, PAGE_X, PAGE_Y, this );
	}



	//-------------------------------------------------------------------------
	// 解雇用武将を選択
	//-------------------------------------------------------------------------
	protected bool FUNC_CHILD_COMMISSION( int _type, object _param )
	{
		// 詳細を開く
		if( _type == 11 ) {
			// Both combos are closed before the detail opens, so no dropdown stays open under the
			// modal.
			GVComboBtnText info = MgrWnd.Find( ID_COMBO_SORT ) as GVComboBtnText;
			info.CloseCombo();
			GVComboBtnText info2 = MgrWnd.Find( ID_COMBO_TYPE_FILTER ) as GVComboBtnText;
            info2.CloseCombo();
            
			// 武将詳細を開く
			OpenDetail(E_FLAG_PARAM_OD.COMMISSION, (UInt64)_param);
		}
		return false;
	}


	/// <summary>
	/// Handles the detail modal's buttons; for types 26, 28 and 29 _param is the card UID as
	/// UInt64, and it is handed on to the dialog callbacks.
	/// </summary>
	protected bool FUNC_CHILD_DETAIL( int _type, object _param )
	{
		switch( _type ) {
		case 26: // FLAG_BTN_FIRING ******************  武将を解雇する  **********************
			{
				S_INFO_UID uid = new S_INFO_UID((UInt64)_param);
				S_INFO_CARD card = MgrGVPlayer.CARD_LIST.Find( uid );
				S_FIX_CARD fix = MgrGVFix.FindDataCard( card.ID );
				S_FIX_OFFICER officer = MgrGVFix.FindDataOfficer( fix.OFFICER_ID );
				string mes = "";
				// Rarity below 4 gets a plain yes/no; rarity 4 or higher gets a dialog with a
				// check box, and its message also names the rarity.
				if( card.GetRarity() < 4 ) {
					mes = MgrGVFix.GetMes(E_SYS_MES.Info_MSG_OFRINFO_LAYOFF_N, officer.NAME_FULL, card.FIRE_NP.ToString());
					GVWndYesNo.Create( new WndParamYesNo( WndParamYesNo.E_TYPE.YN_MES, mes, DefsCol.UI, _param ), CB_FIRING_YES, CB_FIRING_NO );
				}else {
					// The rarity word is found by offset: rarity r uses PromotionConf_Rarity_S +
					// (r - 1), so rarity 4 uses PromotionConf_Rarity_S + 3.
					mes = MgrGVFix.GetMes(E_SYS_MES.Info_MSG_OFRINFO_LAYOFF_R, officer.NAME_FULL, card.FIRE_NP.ToString(), MgrGVFix.GetMes((E_SYS_MES)(E_SYS_MES.PromotionConf_Rarity_S + (card.GetRarity()-1))) );
					string chkboxmes = MgrGVFix.GetMes(E_SYS_MES.Info_MSG_OFRINFO_CHKBOX);
					GVWndYesNo.Create( new WndParamYesNo( WndParamYesNo.E_TYPE.YN_WITH_CHECK_BOX, mes, chkboxmes, DefsCol.UI, _param ), CB_FIRING_YES, CB_FIRING_NO );
				}
				
			}
			break;
		case 23: // COMMISSION_ガーン
		case 24: // COMMISSION_ばーん
		case 25: // COMMISSION_ごーん
			{
				// WndChild.TRAN_BACK_COMMISSION 再生のためPostCommandに変える
				PostCommand(ID, _type,  _param);
				// Posted under this window's ID, where GVWndCharaListView's FUNC_WND_LIST receives
				// types 23 to 25 and posts them on again.
				break;
			}
		case 28:	// 退役ボタン
			{
				string mes = MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_OFFICERSTANDBY_12);	//退役させますか？
				// Yes leads to CB_STOCK_YES, which sends OFFICER_MOVE with this UID.
				GVWndYesNo.Create( new WndParamYesNo( WndParamYesNo.E_TYPE.YN_MES, mes, DefsCol.UI, _param ), CB_STOCK_YES, CB_STOCK_NO );
			}
			break;
		// [武将ロック機能追加] ロック状態の時はロック解除確認/通常状態の時はロック確認を表示
		case 29:
			{
				S_INFO_UID uid = new S_INFO_UID((UInt64)_param);
				S_INFO_CARD card = MgrGVPlayer.CARD_LIST.Find( uid );
				// 解雇対象がロック状態なら
				if( card.IS_LOCK ) {
					// ロック解除確認
					string mes = MgrGVFix.GetMes( E_SYS_MES.Dispenser_MSG_OFFICERLOCK_MSG, MgrGVFix.GetMes( E_SYS_MES.Dispenser_MSG_OFFICERLOCK_OFF ) );// @brief メッセージ
					// Both branches fill one template with the off or on word; which yes callback
					// is given decides the LOCK_FLAG that is sent.
					GVWndYesNo.Create( new WndParamYesNo( WndParamYesNo.E_TYPE.YN_MES, mes, null, DefsCol.UI, _param ), CB_UNLOCK_CONFIRM_YES, CB_UNLOCK_CONFIRM_NO );
				}
				else {
					// ロック確認
					string mes = MgrGVFix.GetMes( E_SYS_MES.Dispenser_MSG_OFFICERLOCK_MSG, MgrGVFix.GetMes( E_SYS_MES.Dispenser_MSG_OFFICERLOCK_ON ) );// @brief メッセージ
					GVWndYesNo.Create( new WndParamYesNo( WndParamYesNo.E_TYPE.YN_MES, mes, null, DefsCol.UI, _param ), CB_LOCK_CONFIRM_YES, CB_LOCK_CONFIRM_NO );
				}
			}
			break;
		}
		return false;
	}

    protected bool FUNC_COMBO_SORTING( int _type, object _param )
    {
    	if( _type == 15 ) { // コンボ選択
    		// Type 15 is a combo choice whose _param text is parsed as the enum value, so it must
    		// read as an integer or int.Parse throws.
    		int nID = int.Parse(_param.ToString());
    		m_eSorting = (S_LIST_CARD.E_SORTING)nID;
    		GVChildCharaList chara = MgrWnd.Find( ID_CHILD_COMMISSION ) as GVChildCharaList;
    		chara.SetSorting( m_eFilter, m_eSorting );
			// Going back to page 0 keeps the current page from pointing past the end of the newly
			// sorted list.
			chara.CUR_PAGE_NUM = 0; // 並び替えなおしたら先頭ページに行く
    		chara.Refresh();
    		MakePageButton();
    	}
       	// Returns true for every type, while the child handlers above return false.
       	return true;
    }

    protected bool FUNC_COMBO_TYPE_FILTER( int _type, object _param )
    {
    	if( _type == 15 ) { // コンボ選択
    		int nID = int.Parse(_param.ToString());
    		// Same flow as sorting; a new filter can change the entry count, which is why the page
    		// buttons are rebuilt.
    		m_eFilter = (S_LIST_CARD.E_FILTER)nID;
    		GVChildCharaList chara = MgrWnd.Find( ID_CHILD_COMMISSION ) as GVChildCharaList;
    		chara.SetSorting( m_eFilter, m_eSorting );
			chara.CUR_PAGE_NUM = 0; // 並び替えなおしたら先頭ページに行く
    		chara.Refresh();
			MakePageButton();	// ページ数変更のため
    	}
    	return true;
    }

	//-------------------------------------------------------------------------
	// 解雇のコールバック
	//-------------------------------------------------------------------------
	protected void CB_FIRING_YES( object _param )
	{
		S_SEND_FIRING_COMMISSION_DATA data = new S_SEND_FIRING_COMMISSION_DATA();
		// The request takes an array of UIDs, though only the single confirmed UID is sent from
		// here.
		data.UID = new UInt64[] { (UInt64)_param };
		MgrGVProtcol.Send( E_PROTO.FIRING_COMMISSION, data );
	}
	
	protected void CB_FIRING_NO( object _param )
	{
	}
	
	protected bool CB_FIRING_COMMISSION_S( E_PROTO _proto, object _param ) 
	{
		S_RECV_FIRING_COMMISSION_DATA param = _param as S_RECV_FIRING_COMMISSION_DATA;
		// The UIDs are taken from the server's reply, not from the request, and each is passed to
		// FiringCommision on the local list.
		foreach( UInt64 uid in param.UID ) {
			MgrGVPlayer.CARD_LIST.FiringCommision( new S_INFO_UID( uid ) );
		}
		// The NP value from the reply goes to SetLottery, then the status window is told to
		// refresh.
		MgrGVPlayer.STATUS.SetLottery(param.NP);
		GVWndPlayerStatus.NotifyUpdate();
		
		// The rebuild is left to the next Update instead of being done inside the protocol
		// callback.
		m_bInvalidateList = true;
		MgrGVProtcol.Send( E_PROTO.CHARA_BRING_READY, new JSONPack() );

		return true;
	}

	protected bool CB_FIRING_COMMISSION_F( E_PROTO _proto, object _param ) 
	{
		// Failure leaves the list and the local data unchanged.
		return true;
	}
	
	protected void CB_STOCK_YES( object _param )
	{
		S_SEND_OFFICER_MOVE_DATA data = new S_SEND_OFFICER_MOVE_DATA();
		data.STATE = 1;	//退役待機
		data.UID = new UInt64[] { (UInt64)_param };
		// The reply is handled by CB_STOCK_S or CB_STOCK_F, registered in OnCreate.
		MgrGVProtcol.Send( E_PROTO.OFFICER_MOVE, data );
	}
	
	protected void CB_STOCK_NO( object _param )
	{
	}
	
	protected bool CB_STOCK_S( E_PROTO _proto, object _param )
	{
		S_RECV_OFFICER_MOVE_DATA param = _param as S_RECV_OFFICER_MOVE_DATA;
		//武将リスト受け取り
		MgrGVPlayer.CARD_LIST.Init(param.GET_CARD());
		//スキルカード受け取り処理
		for(int i = 0; i<param.SKILL_CARD_ID.Length; ++i)
		{
			// The skill card ID and count arrays are paired by index, and any pair with a zero ID
			// or a zero count is skipped.
			if(param.SKILL_CARD_ID[i]!=0 && param.SKILL_CARD_NUM[i]!=0)
			{
				Debug.Log("SkillCard["+i+"]:"+param.SKILL_CARD_ID[i]+","+param.SKILL_CARD_NUM[i]);
				MgrGVPlayer.CARD_LIST.AddSkillCard(param.SKILL_CARD_ID[i], param.SKILL_CARD_NUM[i]);
			}
		}
		// 退役させた分ポイントが増える
		MgrGVPlayer.CARD_LIST.AddNPCard( 1348, MgrGVPlayer.STATUS.LOTTERY_POINT/100 );
		// By this point the card list has been reset from the reply, so the status refresh and the
		// rebuild flag reflect the server state.
		GVWndPlayerStatus.NotifyUpdate();

		m_bInvalidateList = true;
		return true;
	}

	protected bool CB_STOCK_F( E_PROTO _proto, object _param )
	{
		return true;
	}

	//[武将ロック機能追加] ロック/アンロックのメッセージボックスに対するコールバック

	// ロックする メッセージボックス yesが押された時
	protected void CB_LOCK_CONFIRM_YES( object _param )
	{
		// 武将ロック状態の変更命令送信
		S_SEND_OFFICER_CHANGE_LOCK_FLAG_DATA data = new S_SEND_OFFICER_CHANGE_LOCK_FLAG_DATA();
		data.UID = (UInt64)_param;
		data.LOCK_FLAG = 1; // 0:指定した武将をアンロック、1:指定した武将をロック
		// The reply goes to CB_CHANGE_LOCK_S, which applies the flag locally.
		MgrGVProtcol.Send( E_PROTO.OFFICER_CHANGE_LOCK_FLAG, data );
	}

	// ロックする メッセージボックス noが押された時
	protected void CB_LOCK_CONFIRM_NO( object _param )
	{
		// 何もしない
	}

	// ロック解除する メッセージボックス yesが押された時
	protected void CB_UNLOCK_CONFIRM_YES( object _param )
	{
		// 武将ロック状態の変更命令送信
		S_SEND_OFFICER_CHANGE_LOCK_FLAG_DATA data = new S_SEND_OFFICER_CHANGE_LOCK_FLAG_DATA();
		data.UID = (UInt64)_param;
		data.LOCK_FLAG = 0; // 0:指定した武将をアンロック、1:指定した武将をロック
		MgrGVProtcol.Send( E_PROTO.OFFICER_CHANGE_LOCK_FLAG, data );
	}

	// ロック解除する メッセージボックス noが押された時
	protected void CB_UNLOCK_CONFIRM_NO( object _param )
	{
		// 何もしない
	}

	// [武将ロック機能追加] 武将ロック状態を更新する処理が成功した時
	protected bool CB_CHANGE_LOCK_S( E_PROTO _proto, object _param )
	{
		// Modals are closed before the result message is shown.
		MgrWnd.CloseModal(true);

		// サーバからもらった情報を格納
		S_RECV_OFFICER_CHANGE_LOCK_FLAG_DATA param = _param as S_RECV_OFFICER_CHANGE_LOCK_FLAG_DATA;
		// クライアントの武将情報をサーバ情報に合わせて修正
		S_INFO_CARD card = MgrGVPlayer.CARD_LIST.Find( param.UID );
		// A UID missing locally is skipped, but the result message still appears.
		if( card != null ) {
			// LOCK_FLAG 1 sets locked, and any other value sets unlocked.
			card.SetIsLock( param.LOCK_FLAG == 1 );
		}
		// messageboxを出す
		GVWndYesNo.Create( new WndParamYesNo( WndParamYesNo.E_TYPE.CONFIRM_MES, MgrGVFix.GetMes( E_SYS_MES.Dispenser_MSG_OFFICERLOCK_MSG_02 ), null, DefsCol.UI, _param ), CB_LOCK_RESULT_CONFIRM, CB_LOCK_RESULT_CONFIRM );
		
		return true;
	}
	// [武将ロック機能追加] 武将ロック状態を更新する処理が失敗した時
	protected bool CB_CHANGE_LOCK_F( E_PROTO _proto, object _param )
	{
		// super_modalは消さない
		return true;
	}

	// [武将ロック機能追加] ロック処理の結果表示 yesだったか、noだったかに依存しない 押されたら次へ
	protected void CB_LOCK_RESULT_CONFIRM( object _param )
	{
		// 画面更新
		m_bInvalidateList = true;
	}

	//-------------------------------------------------------------------------
	// ページ送りボタンのコールバック
	//-------------------------------------------------------------------------
	//ページング処理
	protected bool FUNC_CHILD_PAGEBTNS( int _type, object _param )
	{
		// Type 23 from the page buttons carries the target page number as an int in _param.
		if( _type == 23 ) { // ページ送りボタン
			GVChildCharaList charaL = MgrWnd.Find( ID_CHILD_COMMISSION ) as GVChildCharaList;
			// If the list child is gone, the page command is dropped.
			if( charaL == null ) { return true; }
			int nPageNum = (int)_param;
			charaL.CUR_PAGE_NUM = nPageNum;
			charaL.Refresh();
		}
		return false;
	}
}
