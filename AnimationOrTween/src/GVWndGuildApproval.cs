/*
 * Shows pending guild join entries in one of two modes taken from the window's init parameter:
 * offers received from guilds, or join requests together with sent invitations, all read from the
 * player's guild data. OnCreate builds the header labels and a padded row list, hands the list to
 * a scrolling child window, and registers the command handlers and the GUILD_ORGANIZE response
 * callback. A row action from the child opens a yes/no dialog, and its confirm callback sends a
 * GUILD_ORGANIZE command carrying the ID held in m_nSendID. The response refreshes guild data,
 * then either rebuilds the list or posts UPDATE to the owner once nothing is left. Offer details
 * and a guild member list open as modal windows while this window is hidden.
 */
using UnityEngine;
using System.Collections.Generic;


public class GVWndGuildApproval : WndBase
{
	/// <summary>
	/// Chooses which data set the window lists; OnCreate reads it from the init PARAM.
	/// </summary>
	public enum E_APPROVAL
	{
		INVALID = 0,
		REQUEST,		// 加入申請
		OFFER,			// 加入依頼
	}

	/// <summary>
	/// Commands exchanged with the child list and posted to the owner. Values start at 22, so CLOSE
	/// is 23 and the rest follow in order up to UPDATE at 30.
	/// </summary>
	public enum E_COM
	{
		INVALID = 22,
		CLOSE = 23,
		APPROVAL_REQUEST,
		DENY_REQUEST,
		APPROVAL_OFFER,
		DENY_OFFER,
		DETAIL,
		CANCEL,
		UPDATE				// リストの更新
	}

	/// <summary>
	/// Rows the child list shows at once; shorter lists are padded with disabled rows up to this
	/// count.
	/// </summary>
	private const int MAX_VIEW_COUNT = 5;		// 大体5個ぶんで分ける

	// 画像の大きさとか
	private const int X_LIST = 46;
	/// <summary>
	/// Offset of the child list inside this window; OpenGuildMemberList also uses Y_LIST as the
	/// member list's X.
	/// </summary>
	private const int Y_LIST = 52;

	// 変数
	private E_APPROVAL	m_eApproval;
	/// <summary>
	/// Guild data for the member list, taken from the detail window's MEMBER command;
	/// OpenGuildMemberList returns early while it is null.
	/// </summary>
	private S_UT_GUILD_INFO m_sGuildInfo;

	/// <summary>
	/// Rows handed to the child list, refilled by MakeOfferList or MakeRequestList.
	/// </summary>
	private List<GVSPItemGuildApproval> m_arList;

    /// <summary>
    /// Key of the entry whose confirmation dialog is open; the yes callbacks send it, and every
    /// server response resets it to 0.
    /// </summary>
    private int m_nSendID;

    /// <summary>
    /// Set only when an offer approval is sent, so CB_APPROVAL_S can tell that case apart; reset to
    /// INVALID once it has been handled.
    /// </summary>
    private E_GUILD_ORGANIZE_COM	m_eCom;

	// メニューID
	private int ID_WND_CHILD				= MgrWnd.GetNewWindowID();
	private int ID_BTN_CLOSE				= MgrWnd.GetNewWindowID();
	private int ID_WND_GUILD_MEMBER_LIST	= MgrWnd.GetNewWindowID();

	//---------------------------------------------------------------
	//	開始
	//---------------------------------------------------------------
	public void Start()
	{
		base.Start();
	}
	public void Update()
	{
		base.Update();
	}

	//---------------------------------------------------------------
	//	画面初期化
	//---------------------------------------------------------------
	public override void OnCreate()
	{
		// パラメータ
		m_eApproval = (E_APPROVAL)(int)m_infoInit.PARAM;
		m_arList = new List<GVSPItemGuildApproval>();

		// Header labels and rows depend on the mode; an unknown mode only logs an error and leaves
		// m_arList empty, so the child list is still created with no rows.
		switch (m_eApproval)
		{
		case E_APPROVAL.OFFER:
			// 加入依頼
			MakePartsOffer();
			MakeOfferList();
			break;

		case E_APPROVAL.REQUEST:
			// 加入申請
			MakePartsRequest();
			MakeRequestList();
			break;

		default:
			Debug.LogError("Add case " + m_eApproval);
			break;
		}
		// Must run after the list is filled, because MakeChildList copies m_arList's current count
		// into the list info.
		MakeChildList();

		// ボタン
		int BTN_X = 21;
		int BTN_W = 57;
		int BTN_H = 60;
		// Offsets are minus half the width and minus half the height: W 57 gives 28.5, truncated
		// to 28, so BTN_Y is -28, and H 60 gives BTN_DIS_Y -30.
		int BTN_Y = 0 - (int)(BTN_W/2f);
		int BTN_DIS_Y = 0 - (int)(BTN_H/2f);
		IWBtnBtnR ibtnClose = new IWBtnBtnR(ID_BTN_CLOSE, BTN_X, BTN_Y, BTN_DIS_Y, BTN_W, BTN_H, this);
		MgrWnd.CreateBtn(ibtnClose);

		// ボタンのコマンド登録
		RegCommand(ID_BTN_CLOSE,	new CmdTable(FUNC_BTN_CLOSE));

		// The child list sends its row commands under its window ID, and they are routed here to
		// FUNC_WND_CHILD.
		RegCommand(ID_WND_CHILD,	new CmdTable(FUNC_WND_CHILD));

		// 54 is the window ID given to the detail window in OpenDetailWindow; registering it
		// routes that window's commands to FUNC_WND_DETAIL.
		RegCommand(54,	new CmdTable(FUNC_WND_DETAIL));

		// Each GUILD_ORGANIZE response is delivered to CB_APPROVAL_S.
		MgrGVProtcol.RegCallBack( E_PROTO.GUILD_ORGANIZE, CB_APPROVAL_S, null );

		base.OnCreate();
	}

	//---------------------------------------------------------------
	// ウィンドウの大きさを算出する
	//---------------------------------------------------------------
	public static int CalcWidth()
	{
		// Fixed size that does not depend on the mode or on the list length.
		return 813;
	}
	public static int CalcHeight()
	{
		return 461;
	}

	//---------------------------------------------------------------
	//	リストを作成する
	//---------------------------------------------------------------
	protected void MakeChildList()
	{
		// Destroys any existing child first, so a rebuild after a server response replaces the
		// list instead of adding a second window with the same ID.
		MgrWnd.FindDestroy(ID_WND_CHILD);

		// リストの情報を作成する
		GVSPListGuildApproval infoList = new GVSPListGuildApproval(
					MAX_VIEW_COUNT,
					m_arList.Count,
					m_arList);

		int X = X_LIST;
		int Y = Y_LIST;
		int W = GVChildListGuildApproval.CalcWidth();
		// The height always fits MAX_VIEW_COUNT rows; the list info gets both the view count and
		// the total count for longer lists.
		int H = GVChildListGuildApproval.CalcHeight(MAX_VIEW_COUNT);
		InfoWnd infoWndChild = new InfoWnd(ID_WND_CHILD, X, Y, W, H, this);
		infoWndChild.PARAM = infoList;

		// 作成する
		MgrWnd.CreateWindow<GVChildListGuildApproval>(infoWndChild);
	}

	//---------------------------------------------------------------
	//	加入依頼のリスト情報を作成する
	//---------------------------------------------------------------
	protected void MakeOfferList()
	{
		// Cleared first because CB_APPROVAL_S calls this again after a response.
		m_arList.Clear();

		int nCardCount = 0;
		// Row numbers start at 1 and follow the dictionary's enumeration order.
		foreach (var i in MgrGVPlayer.GUILD.OFFER)
		{
			S_INFO_GUILD_OFFER rOffer = i.Value;

			// ここでリスト情報を作る
			GVSPItemGuildApproval item = new GVSPItemGuildApproval(nCardCount+1);
			item.SetOfferData(rOffer.GUILD_ID, rOffer.GUILD_NAME, rOffer.GUILD_LEVEL);

			// リストに追加
			m_arList.Add(item);

			nCardCount++;
		}

		// 空き部分を推し進める
		for (int i = m_arList.Count; i < MAX_VIEW_COUNT; i++)
		{
			// ここでリスト情報を作る
            GVSPItemGuildApproval item = new GVSPItemGuildApproval(i + 1);
			// Padding keeps the numbering continuous: with 2 offers, rows 3, 4 and 5 are added
			// disabled for 5 rows in all; with 5 or more offers the loop adds nothing.
			item.SetEnable(false);

			// リストに追加
			m_arList.Add(item);
		}
	}

	//---------------------------------------------------------------
	//	加入依頼の部品を作成する
	//---------------------------------------------------------------
	protected void MakePartsOffer()
	{
		// Same heading positions as MakePartsRequest; only the message for the name heading
		// differs.
		int MARGIN_X1 = 157;
		int MARGIN_Y1 = 18;
		int MARGIN_X2 = 327;
		int MARGIN_Y2 = 18;

		// ギルド名
		int FONT_SIZE = MgrSystem.FS_W22;
		string LBL_NAME = MgrGVFix.GetMes(E_SYS_MES.Guild_MSG_GUILD_SEARCH_DIALOG_NAME);
		InfoWndLbl infoLbl1 = new InfoWndLbl(	LBL_NAME,
												DefsCol.UI,
												MARGIN_X1,
												MARGIN_Y1,
												FONT_SIZE,
												this,
												MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL);
		MgrWnd.CreateLbl(infoLbl1);

		// レベル
		string LBL_LEVEL = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_LEVEL);
		InfoWndLbl infoLbl2 = new InfoWndLbl(	LBL_LEVEL,
												DefsCol.UI,
												MARGIN_X2,
												MARGIN_Y2,
												FONT_SIZE,
												this,
												MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL);
		MgrWnd.CreateLbl(infoLbl2);
	}

	//---------------------------------------------------------------
	//	加入申請のリスト情報を作成する
	//---------------------------------------------------------------
	protected void MakeRequestList()
	{
		m_arList.Clear();

		int nCardCount = 0;
		// Received requests come first, then invitations, and numbering runs across both: 2
		// requests and 1 invite give rows 1 to 3, and padding adds 4 and 5.
		foreach (var i in MgrGVPlayer.GUILD.REQUEST)
		{
            S_INFO_GUILD_REQUEST rRequest = i.Value;

			// ここでリスト情報を作る
			GVSPItemGuildApproval item = new GVSPItemGuildApproval(nCardCount+1);
			item.SetRequestData(rRequest.PLAYER_ID, rRequest.PLAYER_NAME, rRequest.PLAYER_LEVEL);

			// リストに追加
			m_arList.Add(item);

			nCardCount++;
		}

		// Invitations use the same record type as requests; FUNC_WND_CHILD looks up CANCEL
		// commands for these rows in INVITE.
		foreach (var i in MgrGVPlayer.GUILD.INVITE)
		{
			S_INFO_GUILD_REQUEST rInvite = i.Value;

			// ここでリスト情報を作る
			GVSPItemGuildApproval item = new GVSPItemGuildApproval(nCardCount + 1);
			item.SetInviteData(rInvite.PLAYER_ID, rInvite.PLAYER_NAME, rInvite.PLAYER_LEVEL);

			// リストに追加
			m_arList.Add(item);

			nCardCount++;
		}

		// 空き部分を推し進める
		for (int i = m_arList.Count; i < MAX_VIEW_COUNT; i++)
		{
			// ここでリスト情報を作る
            GVSPItemGuildApproval item = new GVSPItemGuildApproval(i + 1);
			item.SetEnable(false);

			// リストに追加
			m_arList.Add(item);
		}
	}

	//---------------------------------------------------------------
	//	加入申請の部品を作成する
	//---------------------------------------------------------------
	protected void MakePartsRequest()
	{
		int MARGIN_X1 = 157;
		int MARGIN_Y1 = 18;
		int MARGIN_X2 = 327;
		int MARGIN_Y2 = 18;

		// 名前
		int FONT_SIZE = MgrSystem.FS_W22;
		string LBL_NAME = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_PRIFILE_05);
		InfoWndLbl infoLbl1 = new InfoWndLbl(	LBL_NAME,
												DefsCol.UI,
												MARGIN_X1,
												MARGIN_Y1,
												FONT_SIZE,
												this,
												MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL);
		MgrWnd.CreateLbl(infoLbl1);

		// レベル
		string LBL_LEVEL = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_LEVEL);
		InfoWndLbl infoLbl2 = new InfoWndLbl(	LBL_LEVEL,
												DefsCol.UI,
												MARGIN_X2,
												MARGIN_Y2,
												FONT_SIZE,
												this,
												MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL);
		MgrWnd.CreateLbl(infoLbl2);
	}

	//---------------------------------------------------------------
	//	詳細を開く
	//---------------------------------------------------------------
	protected void OpenDetailWindow( S_INFO_GUILD_OFFER rOffer )
	{
		// Hidden while the detail modal is open; FUNC_WND_DETAIL shows it again on CLOSE or
		// UPDATE.
		Hide();

		// 作成する（子ウィンドウで作る）
		int W = GVWndGuildCommonInfo.CalcWidth();
		int H = GVWndGuildCommonInfo.CalcHeight();

		// 画面の中心から作る
		int baseX = INIT_INFO.X + (int)(INIT_SIZE.x / 2f);
		int baseY = INIT_INFO.Y + (int)(INIT_SIZE.y / 2f);

		int X = baseX - (int)(W / 2f);
		int Y = baseY - (int)(H / 2f);


		// 情報を設定する
		InfoWnd infoWnd = new InfoWnd(54,
				X, Y, W, H, this);
		GVWGCommonInfo info = new GVWGCommonInfo(
				rOffer.GUILD_ID,
				rOffer.GUILD_NAME,
				rOffer.LEADER_NAME,
				rOffer.GUILD_LEVEL,
				(E_GUILD_POLICY)rOffer.GUILD_POLICY,
				rOffer.MEMBER_NUM,
				rOffer.DONATION_TOTAL,
				GVWGCommonInfo.E_DISP.APPROVAL,
                rOffer.PROFILE
				);
		infoWnd.PARAM = info;
		infoWnd.ANIME_TYPE = InfoWnd.E_OPEN_ANIME.EXPAND;
		infoWnd.PARAM_SUBUI = new WndParamSubUIC(
				0, 0, 960, 600, this);

		// モーダルとして作成する
		MgrWnd.CreateModal<GVWndGuildCommonInfo>(infoWnd);
	}

	//---------------------------------------------------------------
	//	メンバーリストを開く
	//---------------------------------------------------------------
	protected void OpenGuildMemberList()
	{
		// While MgrWnd reports a pending sub-UI refresh, Unity's Invoke retries this method by
		// name every 0.2 seconds until the flag clears.
		if (MgrWnd.Inst.NEED_REFRESH_SUBUI)
		{
			// ちょっと待つ
			Invoke("OpenGuildMemberList", 0.2f);
			return;
		}

		if(null == m_sGuildInfo)	return;

		S_UT_GUILD_INFO rGuildInfo = m_sGuildInfo;

		int W		= GVWndGuildMemberList.CalcWidth();
		int H		= GVWndGuildMemberList.CalcHeight();
		int X		= Y_LIST;
		int Y		= 112;
		int SUB_X	= -56;
		int SUB_Y	= -114;

		// Removes any earlier member list, so only one window exists under this ID.
		MgrWnd.FindDestroy(ID_WND_GUILD_MEMBER_LIST);

		InfoWnd infoWnd = new InfoWnd(ID_WND_GUILD_MEMBER_LIST, X, Y, W, H, this);

		var mode = GVCPGuildMemberList.E_MODE.OTHER_MEMBER_LIST;

		infoWnd.PARAM = new GVCPGuildMemberList(mode, rGuildInfo);
		infoWnd.PARAM_SUBUI = new WndParamSubUI(SUB_X, SUB_Y, 960, 600, this, false);
		infoWnd.ANIME_TYPE = InfoWnd.E_OPEN_ANIME.EXPAND;

		// ダイアログとして作成する
		MgrWnd.CreateModal<GVWndGuildMemberList>(infoWnd);

		// ダイアログを閉じる
		RegCommand(ID_WND_GUILD_MEMBER_LIST, new CmdTable(FUNC_MEMBER_LIST_CLOSE));
	}

	//---------------------------------------------------------------
	//	メンバーリストを閉じる
	//---------------------------------------------------------------
	protected bool FUNC_MEMBER_LIST_CLOSE( int _type, object _param )
	{
		// メンバーリストを閉じる
		MgrWnd.FindDestroy(ID_WND_GUILD_MEMBER_LIST);
		// Closing runs in a set order: destroy the list, close the modal, call LockDel, then show
		// the detail window that was hidden when MEMBER arrived.
		MgrWnd.CloseModal(true);
		MgrWnd.LockDel();

		// 詳細ウィンドウを表示する
		MgrWnd.Find(54).Show();

		return true;
	}

	//---------------------------------------------------------------
	//	ウィンドウを消して前の画面に戻る
	//---------------------------------------------------------------
	protected bool FUNC_BTN_CLOSE( int _type, object _param )
	{
		// Type 0 is the only button event handled; it forwards the close to the owner as CLOSE
		// with the same parameter.
		if(_type == 0)
		{
			// 依頼・申請を終了する
			PostCommand(ID, (int)E_COM.CLOSE, _param);

			return true;
		}

		return false;
	}

	//---------------------------------------------------------------
	//	子ウィンドウからのコマンド
	//---------------------------------------------------------------
	protected bool FUNC_WND_CHILD(int _type, object _param)
	{
		// _type carries an E_COM value from the child list, and _param carries the dictionary key
		// of the chosen entry.
		E_COM eCom = (E_COM)_type;

		switch(eCom)
		{
		case E_COM.APPROVAL_OFFER:
			// 加入依頼を承諾(ギルドに参加)する
			m_nSendID = (int)_param;

            // The key is stored before the lookup; if no entry matches, no dialog opens and
            // nothing is sent, but the command still counts as handled.
            S_INFO_GUILD_OFFER rOffer = new S_INFO_GUILD_OFFER();
            if (MgrGVPlayer.GUILD.OFFER.TryGetValue(m_nSendID, out rOffer))
            {
                string strMes = MgrGVFix.GetMes(E_SYS_MES.Guild_MSG_GUILD_BUTTON_INVITATION_YES, rOffer.PLAYER_NAME);
                GVWndYesNo.Create(
                    new WndParamYesNo(WndParamYesNo.E_TYPE.YN_MES, strMes, DefsCol.UI),
                    CB_APPROVAL_OFFER_YN_S);
            }
			return true;

		case E_COM.DENY_OFFER:
			// 加入依頼を拒否する
			m_nSendID = (int)_param;

			S_INFO_GUILD_OFFER rOffer2 = new S_INFO_GUILD_OFFER();
			if (MgrGVPlayer.GUILD.OFFER.TryGetValue(m_nSendID, out rOffer2))
			{
				string strMes = MgrGVFix.GetMes(E_SYS_MES.Guild_MSG_GUILD_BUTTON_INVITATION_NO, rOffer2.PLAYER_NAME);
				GVWndYesNo.Create(
					new WndParamYesNo( WndParamYesNo.E_TYPE.YN_MES, strMes, DefsCol.UI),
					CB_DENY_OFFER_YN_S );
			}
			return true;

		case E_COM.APPROVAL_REQUEST:
			// 加入申請を承諾(ギルドに参加)する
			m_nSendID = (int)_param;

			S_INFO_GUILD_REQUEST rReq = new S_INFO_GUILD_REQUEST();
			if (MgrGVPlayer.GUILD.REQUEST.TryGetValue(m_nSendID, out rReq))
			{
				string strMes = MgrGVFix.GetMes(E_SYS_MES.Guild_MSG_GUILD_BUTTON_ENTRY_OK, rReq.PLAYER_NAME);
				GVWndYesNo.Create(
					new WndParamYesNo(WndParamYesNo.E_TYPE.YN_MES, strMes, DefsCol.UI),
					CB_APPROVAL_REQUEST_YN_S);
			}
			return true;

		case E_COM.DENY_REQUEST:
			// 加入申請を拒否する
			m_nSendID = (int)_param;

			S_INFO_GUILD_REQUEST rReq2 = new S_INFO_GUILD_REQUEST();
			if (MgrGVPlayer.GUILD.REQUEST.TryGetValue(m_nSendID, out rReq2))
			{
				string strMes = MgrGVFix.GetMes(E_SYS_MES.Guild_MSG_GUILD_BUTTON_ENTRY_NO, rReq2.PLAYER_NAME);
				GVWndYesNo.Create(
					new WndParamYesNo( WndParamYesNo.E_TYPE.YN_MES, strMes, DefsCol.UI),
					CB_DENY_REQUEST_YN_S );
			}
			return true;

		// DETAIL leaves m_nSendID unchanged; only offers have a detail view here.
		case E_COM.DETAIL:
			// 加入依頼の詳細を伝える
			int gid = (int)_param;

			S_INFO_GUILD_OFFER rOffer3;
			if (MgrGVPlayer.GUILD.OFFER.TryGetValue(gid, out rOffer3))
			{
				OpenDetailWindow(rOffer3);
			}
			return true;

		case E_COM.CANCEL:
			// CANCEL looks the key up in INVITE instead of REQUEST.
			m_nSendID = (int)_param;

			S_INFO_GUILD_REQUEST rReq3 = new S_INFO_GUILD_REQUEST();
			if (MgrGVPlayer.GUILD.INVITE.TryGetValue(m_nSendID, out rReq3))
			{
				string strMes = MgrGVFix.GetMes(E_SYS_MES.Guild_MSG_GUILD_BUTTON_INVITE_CANCEL, rReq3.PLAYER_NAME);
				GVWndYesNo.Create(
					new WndParamYesNo(WndParamYesNo.E_TYPE.YN_MES, strMes, DefsCol.UI),
					CB_OFFER_CANCEL_YN_S);
			}
			return true;

			default:
			break;
		}

		return false;
	}

	//---------------------------------------------------------------
	//	依頼YESコマンド
	//---------------------------------------------------------------
	protected void CB_APPROVAL_OFFER_YN_S(object _param)
	{
		S_SEND_GUILD_ORGANIZE_DATA sSend = new S_SEND_GUILD_ORGANIZE_DATA();
		// Only this callback records m_eCom, which tells CB_APPROVAL_S that the response follows
		// an offer approval.
		sSend.COMMAND = (int)E_GUILD_ORGANIZE_COM.APPROVAL_OFFER;
        m_eCom = E_GUILD_ORGANIZE_COM.APPROVAL_OFFER;
		sSend.PARAM = m_nSendID;
		MgrGVProtcol.Send(E_PROTO.GUILD_ORGANIZE, sSend);
	}

	//---------------------------------------------------------------
	//	依頼NOコマンド
	//---------------------------------------------------------------
	protected void CB_DENY_OFFER_YN_S(object _param)
	{
		// Same message shape as the other callbacks: COMMAND selects the action and PARAM carries
		// m_nSendID.
		S_SEND_GUILD_ORGANIZE_DATA sSend = new S_SEND_GUILD_ORGANIZE_DATA();
		sSend.COMMAND = (int)E_GUILD_ORGANIZE_COM.DENY_OFFER;
		sSend.PARAM = m_nSendID;
		MgrGVProtcol.Send(E_PROTO.GUILD_ORGANIZE, sSend);
	}

	//---------------------------------------------------------------
	//	申請YESコマンド
	//---------------------------------------------------------------
	protected void CB_APPROVAL_REQUEST_YN_S(object _param)
	{
		S_SEND_GUILD_ORGANIZE_DATA sSend = new S_SEND_GUILD_ORGANIZE_DATA();
		sSend.COMMAND = (int)E_GUILD_ORGANIZE_COM.APPROVAL_REQUEST;
		sSend.PARAM = m_nSendID;
		MgrGVProtcol.Send(E_PROTO.GUILD_ORGANIZE, sSend);
	}

	//---------------------------------------------------------------
	//	申請NOコマンド
	//---------------------------------------------------------------
	protected void CB_DENY_REQUEST_YN_S(object _param)
	{
		S_SEND_GUILD_ORGANIZE_DATA sSend = new S_SEND_GUILD_ORGANIZE_DATA();
		sSend.COMMAND = (int)E_GUILD_ORGANIZE_COM.DENY_REQUEST;
		sSend.PARAM = m_nSendID;
		MgrGVProtcol.Send(E_PROTO.GUILD_ORGANIZE, sSend);
	}

	//---------------------------------------------------------------
	//	加入依頼取り消しYESコマンド
	//---------------------------------------------------------------
	protected void CB_OFFER_CANCEL_YN_S(object _param)
	{
		S_SEND_GUILD_ORGANIZE_DATA sSend = new S_SEND_GUILD_ORGANIZE_DATA();
		sSend.COMMAND = (int)E_GUILD_ORGANIZE_COM.OFFER_CANCEL;
		sSend.PARAM = m_nSendID;
		MgrGVProtcol.Send(E_PROTO.GUILD_ORGANIZE, sSend);
	}

	//---------------------------------------------------------------
	//	受け取り処理
	//---------------------------------------------------------------
	protected bool CB_APPROVAL_S( E_PROTO _proto, object _param )
	{
		S_RECV_GUILD_ORGANIZE_DATA sRecvData = _param as S_RECV_GUILD_ORGANIZE_DATA;

		// Guild data is refreshed from the response before the result is checked, so the rebuilt
		// lists below read the server's current state.
		MgrGVPlayer.GUILD.InitSTD(sRecvData.GET_GUILD_STD());

		// エラー処理
		m_nSendID = 0;
		// On failure the shared guild error handler reports it and the list stays as it is.
		if( sRecvData.RESULT != (int)E_GUILD_RESULT.SUCCESS)
		{
			GVWndGuildView.ErrorHandle((E_GUILD_RESULT)sRecvData.RESULT);
			return true;
		}

		// 加入処理をしたらそのまま抜ける
        if ( m_eCom == E_GUILD_ORGANIZE_COM.APPROVAL_OFFER) 
        {
            // After an offer is approved the list is not rebuilt: UPDATE goes to the owner, and
            // m_eCom is reset so later responses take the normal path.
            PostCommand( ID, (int)E_COM.UPDATE, _param );
            m_eCom = E_GUILD_ORGANIZE_COM.INVALID;
            return true;
        }

		switch(m_eApproval)
		{
		case E_APPROVAL.OFFER:
			// A list that still has entries is rebuilt in place; an empty one posts UPDATE to the
			// owner instead of showing only padding rows.
			if( MgrGVPlayer.GUILD.OFFER.Count > 0 )
			{
				MakeOfferList();
				MakeChildList();
			}
			else
			{
				PostCommand( ID, (int)E_COM.UPDATE, _param );
			}
			break;

		case E_APPROVAL.REQUEST:
			// Request mode counts requests and invitations together, so 0 requests and 1 invite
			// still lead to a rebuild.
			int nReqCount = MgrGVPlayer.GUILD.REQUEST.Count + MgrGVPlayer.GUILD.INVITE.Count;
			if(nReqCount > 0)
			{
				MakeRequestList();
				MakeChildList();
			}
			else
			{
				PostCommand( ID, (int)E_COM.UPDATE, _param );
			}
			break;

		default:
			Debug.LogError("Add case " + m_eApproval);
			break;
		}

		return true;
	}

	//---------------------------------------------------------------
	//	詳細画面からのコマンド
	//---------------------------------------------------------------
	protected bool FUNC_WND_DETAIL(int _type, object _param)
	{
		// _type carries GVWndGuildCommonInfo.E_COM values from the detail window registered under
		// 54.
		switch(_type)
		{
		case (int)GVWndGuildCommonInfo.E_COM.CLOSE:
			// 詳細ウィンドウを閉じる
			MgrWnd.FindDestroy(54);
			MgrWnd.CloseModal(true);
			MgrWnd.LockDel();

			// 自分を表示する
			Show();
			return true;

		// Closes the detail window the same way as CLOSE, then asks the owner to close this window
		// with CLOSE.
		case (int)GVWndGuildCommonInfo.E_COM.UPDATE:
			// 一度詳細ウィンドウを閉じる
			MgrWnd.FindDestroy(54);
			MgrWnd.CloseModal(true);
			MgrWnd.LockDel();

			// 自分を表示する
			Show();

			// こっちでコマンドを発行する
			PostCommand(ID, (int)E_COM.CLOSE, _param);
			return true;

		case (int)GVWndGuildCommonInfo.E_COM.MEMBER:
			// メンバーリストを開くよ
			MgrWnd.Find(54).Hide();

			// ギルドの情報を取る
			S_RECV_GUILD_INFO_DATA recvData2 = _param as S_RECV_GUILD_INFO_DATA;

			// _param must be an S_RECV_GUILD_INFO_DATA here; its guild info is kept in a field so
			// OpenGuildMemberList, including its delayed retries, can read it.
			m_sGuildInfo = recvData2.GET_GUILD_INFO();
			this.OpenGuildMemberList();
			return true;

		default:
			break;
		}

		return false;
	}
}
