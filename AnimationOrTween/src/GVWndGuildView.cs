/*
 * Runs the guild screen: a full-size view with a hidden footer of three tabs (BBS, organize,
 * donate), only one of whose sub-windows is open at a time, chosen by m_eTransit. OnCreate picks
 * the first tab from guild membership and any reserved app command, registers the button and
 * window handlers, and opens that tab's window. A tab press goes through ChangeTransit, which
 * locks the tabs, stores the new tab and slide direction, and sets the inherited m_bInvalidate
 * flag; Rebuild destroys all three sub-windows, with or without the hide animation depending on
 * m_bDestroyForce, and then re-creates the footer and the current tab's window. Static helpers
 * turn a guild notice type or a guild error result into a dialog whose buttons either send an
 * acknowledgement to the server or return to the port scene.
 */
using UnityEngine;

/// <summary>
/// Holds the tab state (m_eTransit, m_bDestroyForce) and the per-instance window IDs that link
/// footer buttons and sub-windows to their handlers.
/// </summary>
public class GVWndGuildView : GVWndViewBase {

	// ========================================================
	// public 宣言
	// ========================================================

	// 遷移タイプ
	public enum E_TRANSIT {
		/// <summary>
		/// Declaration order matters: ChangeTransit compares these values with "&gt;" to choose the
		/// slide direction, so BBS &lt; ORGANIZE &lt; DONATE must match the left-to-right tab order
		/// built in MakeFooter.
		/// </summary>
		BBS,
		ORGANIZE,
		DONATE,
	}

	/// <summary>
	/// Read-only view of the current tab; it changes only through ChangeTransit or during OnCreate.
	/// </summary>
	public E_TRANSIT TRANSIT {
		get {
			return m_eTransit;
		}
	}

	// ========================================================
	// public
	// ========================================================

	// ---------------------------------------

	public void Start() {
		// Start and Update add nothing and only forward to the base class.
		base.Start();
	}
	public void Update() {
		base.Update();
	}

	// ---------------------------------------

	public override void OnCreate() {
		// ビュー作成
		{
			// UI作成
			int x = 0;
			int y = 0;
			// The calls are qualified with GVWndViewBase, so they reach the base class's sizes and
			// not the 960 x 600 statics this class declares below.
			int width = GVWndViewBase.CalcWidth();
			int height = GVWndViewBase.CalcHeight();

			// アニメ終了後のサイズを設定
			MakeView( E_VIEW_TYPE.GUILD, new Rect( x, y, width, height ));
		}
		
		// Without this, the field initializer leaves a new view on ORGANIZE; a player who has
		// already joined a guild starts on BBS instead.
		if( MgrGVPlayer.GUILD.IsJoin() ){	// 加入済
			m_eTransit = E_TRANSIT.BBS;
		}

		// A reserved GUILD command overrides membership, and the reserve is cleared so it applies
		// to one opening only. Example: a member with RESERVE_COM == GUILD gets BBS from the
		// previous step and then ORGANIZE here.
		if(MgrGVApp.RESERVE_COM == E_COM_RESERVE.GUILD){
			m_eTransit = E_TRANSIT.ORGANIZE;
			MgrGVApp.ClearReserve();
		}

		// ビュー作成
		MakeFooter();						// フッター
		MakeCommonFooter();					// フッター
		// The tabs are built but the footer is hidden straight away, both here and in Rebuild.
		GVWndFooter.Visible(false);			// フッターを消しておく

		// 各ボタン
		RegCommand( ID_BTN_ORGANIZE,	new CmdTable( FUNC_BTN_ORGANIZE ));
		RegCommand( ID_BTN_BBS,			new CmdTable( FUNC_BTN_BBS ));
		RegCommand( ID_BTN_DONATE,		new CmdTable( FUNC_BTN_DONATE ));

		// 各ウィンドウ
		RegCommand( ID_WND_ORGANIZE,	new CmdTable( FUNC_WND_ORGANIZE ));
		// The window handlers are registered before OpenTransit creates the first sub-window, so
		// that window's UPDATE command already has a handler.
		RegCommand( ID_WND_BBS,			new CmdTable( FUNC_WND_BBS ));
		RegCommand( ID_WND_DONATE,		new CmdTable( FUNC_WND_DONATE ));

		// トランジット切り替え
		OpenTransit( m_eTransit );

		// 他のプレイヤーのプロフィールモーダル
		RegCommand( ID_WND_PROFILE,		new CmdTable( FUNC_WND_PROFILE ));
		
		// 親呼び出し
		base.OnCreate();
	}

	public override void Rebuild() {
		// Tears down the sub-windows and builds the tab UI again for the tab now held in
		// m_eTransit.
		base.Rebuild();

		// ウィンドウを消す
		if( m_bDestroyForce ){
			// A forced rebuild, requested by a sub-window's UPDATE command, removes the windows at
			// once with no hide animation. All three IDs are targeted because the view does not
			// record which one is open.
			MgrWnd.FindDestroy( ID_WND_ORGANIZE );
			MgrWnd.FindDestroy( ID_WND_BBS );
			MgrWnd.FindDestroy( ID_WND_DONATE );
		}
		else{
			MgrWnd.FindDestroyWithAnime( ID_WND_ORGANIZE, GetHideAnime() );
			MgrWnd.FindDestroyWithAnime( ID_WND_BBS, GetHideAnime() );
			MgrWnd.FindDestroyWithAnime( ID_WND_DONATE, GetHideAnime() );
		}
		// Reset after each use, so the next plain tab switch uses the animated path again.
		m_bDestroyForce = false;
		
		// ビュー作成
		MakeFooter();						// フッター
		MakeCommonFooter();					// フッター
		GVWndFooter.Visible(false);			// フッターを消しておく
		// Reopens whatever ChangeTransit or an UPDATE left in m_eTransit, and the new tab states
		// are computed from that same value.
		OpenTransit( m_eTransit );			// トランジット切り替え
	}

	/// <summary>
	/// Fixed 960 x 600 size for this view. These static methods hide the base class's statics of
	/// the same name, and the profile sub-UI below uses the same literal numbers.
	/// </summary>
	static public int CalcWidth() {
		return 960;
	}
	static public int CalcHeight() {
		return 600;
	}

	/// <summary>
	/// Opens another player's profile as a modal. It first hides the organize window and closes its
	/// member list; FUNC_WND_PROFILE reopens them both when the modal closes.
	/// </summary>
	public void ShowProfileWnd( S_RECV_OTHER_PROFILE_READY_DATA rData )
	{
		var guildOrg = MgrWnd.Find(ID_WND_ORGANIZE) as GVWndGuildOrgMenu;
		if( guildOrg != null ){
			guildOrg.CloseGuildMemberList();
			guildOrg.Hide();
		}
		
		// The caller's data is changed in place: its GUILD_SEARCH_ID is replaced with an empty
		// array before the data is handed to the profile window.
		rData.GUILD_SEARCH_ID = new int[0];
		// The profile window uses the fixed ID_WND_PROFILE constant, not an ID from
		// GetNewWindowID, and FUNC_WND_PROFILE destroys it by that same constant.
		var info = new InfoWnd( 
			(int)ID_WND_PROFILE, VIEW_SUB_CONTENTS, 114,
			GVWndProfileOther.CalcWidth(),
			GVWndProfileOther.CalcHeight(),
			this
		);
		info.ANIME_TYPE = InfoWnd.E_OPEN_ANIME.EXPAND;
		info.PARAM = new GVWPProfileOther( rData, GVWPProfileOther.E_COM.OTHER );
		// The profile's sub-UI area starts at the origin and covers the same 960 x 600 as this
		// view.
		info.PARAM_SUBUI = new WndParamSubUI( 0, 0, 960, 600, this );
		MgrWnd.CreateModal<GVWndProfileOther>( info );
	}


	/// <summary>
	/// Shows one dialog for the player's pending guild notice. Only ABDICATE offers a yes/no
	/// choice; every other listed type shows a confirm message whose button sends CONFIRM_NOTICE.
	/// For an unlisted type only an error is logged, no dialog appears and nothing is sent to the
	/// server.
	/// </summary>
	static public void MakeNoticeDialog()
	{
		string strMes = string.Empty;
		switch( MgrGVPlayer.GUILD.NOTICE_TYPE )
		{
		case E_GUILD_NOTICE_TYPE.ABDICATE:		// ギルド長が引退した
			// This message is filled with the current leader's name, and the yes and no answers go
			// to separate callbacks that accept or refuse the leader change.
			strMes = MgrGVFix.GetMes( E_SYS_MES.Guild_MSG_GUILD_ENTER_ABDICATED_YN, MgrGVPlayer.GUILD.LEADER_NAME );
			GVWndYesNo.Create(
				new WndParamYesNo( WndParamYesNo.E_TYPE.YN_MES, strMes, DefsCol.UI ),
				CB_NOTICE_CHANGE_LEADER_Y,
				CB_NOTICE_CHANGE_LEADER_N
			);
			break;
		case E_GUILD_NOTICE_TYPE.ABDICATE_DENY:	// ギルド長引退を拒否された
			strMes = MgrGVFix.GetMes( E_SYS_MES.Guild_MSG_GUILD_ENTER_ABDICATE_REJECTED );
			GVWndYesNo.Create(
				new WndParamYesNo( WndParamYesNo.E_TYPE.CONFIRM_MES, strMes, DefsCol.UI ),
				CB_NOTICE_CONFIRM, null, true
			);
			break;
		case E_GUILD_NOTICE_TYPE.DISSOLVE:		// ギルドを解散
			strMes = MgrGVFix.GetMes( E_SYS_MES.Guild_MSG_GUILD_ENTER_DISSOLVED );
			GVWndYesNo.Create(
				new WndParamYesNo( WndParamYesNo.E_TYPE.CONFIRM_MES, strMes, DefsCol.UI ),
				CB_NOTICE_CONFIRM, null, true
			);
			break;
		case E_GUILD_NOTICE_TYPE.EXPULSION:		// ギルドを追放された
			strMes = MgrGVFix.GetMes( E_SYS_MES.Guild_MSG_GUILD_ENTER_STRUCK );
			GVWndYesNo.Create(
				new WndParamYesNo( WndParamYesNo.E_TYPE.CONFIRM_MES, strMes, DefsCol.UI ),
				CB_NOTICE_CONFIRM, null, true
			);
			break;
		case E_GUILD_NOTICE_TYPE.APPROVAL_REQUEST:	// 申請が承認されてギルドに加入
			strMes = MgrGVFix.GetMes( E_SYS_MES.Guild_MSG_GUILD_ENTER_ENTERED );
			GVWndYesNo.Create(
				new WndParamYesNo( WndParamYesNo.E_TYPE.CONFIRM_MES, strMes, DefsCol.UI ),
				CB_NOTICE_CONFIRM, null, true
			);
			break;
		case E_GUILD_NOTICE_TYPE.DENY_REQUEST:	// 申請が承認されなかった
			strMes = MgrGVFix.GetMes( E_SYS_MES.Guild_MSG_GUILD_ENTER_NOT_ENTERED );
			GVWndYesNo.Create(
				new WndParamYesNo( WndParamYesNo.E_TYPE.CONFIRM_MES, strMes, DefsCol.UI ),
				CB_NOTICE_CONFIRM, null, true
			);
			break;
		case E_GUILD_NOTICE_TYPE.REWARD_RECEIVE:	// ランクボックスを受け取った
			strMes = MgrGVFix.GetMes( E_SYS_MES.Guild_MSG_GUILD_RANK_REWARD_PBOX );
			GVWndYesNo.Create(
				new WndParamYesNo( WndParamYesNo.E_TYPE.CONFIRM_MES, strMes, DefsCol.UI ),
				CB_NOTICE_CONFIRM, null, true
			);
			break;
		case E_GUILD_NOTICE_TYPE.ABDICATE_SUCCEED:	// ギルド長に就任した
			strMes = MgrGVFix.GetMes( E_SYS_MES.Guild_MSG_GUILD_ENTER_ABDICATE_FINISH );
			GVWndYesNo.Create(
				new WndParamYesNo( WndParamYesNo.E_TYPE.CONFIRM_MES, strMes, DefsCol.UI ),
				CB_NOTICE_CONFIRM, null, true
			);
			break;
		case E_GUILD_NOTICE_TYPE.SUBLEADER_ASSIGN:	// 副長に就任した
			strMes = MgrGVFix.GetMes( E_SYS_MES.Guild_MSG_GUILD_APOINT );
			GVWndYesNo.Create(
				new WndParamYesNo( WndParamYesNo.E_TYPE.CONFIRM_MES, strMes, DefsCol.UI ),
				CB_NOTICE_CONFIRM, null, true
			);
			break;
		case E_GUILD_NOTICE_TYPE.SUBLEADER_REMOVE:		// 副長から解任された
			strMes = MgrGVFix.GetMes( E_SYS_MES.Guild_MSG_GUILD_REMOVAL );
			GVWndYesNo.Create(
				new WndParamYesNo( WndParamYesNo.E_TYPE.CONFIRM_MES, strMes, DefsCol.UI ),
				CB_NOTICE_CONFIRM, null, true
			);
			break;
		case E_GUILD_NOTICE_TYPE.AUTO_DELEGATE_LEADER:	// 非アクティブ状態の為自動でギルド長に引退する
			strMes = MgrGVFix.GetMes( E_SYS_MES.Guild_MSG_GUILD_AUTO_ABDICATE );
			GVWndYesNo.Create(
				new WndParamYesNo( WndParamYesNo.E_TYPE.CONFIRM_MES, strMes, DefsCol.UI ),
				CB_NOTICE_CONFIRM, null, true
			);
			break;
		case E_GUILD_NOTICE_TYPE.AUTO_DELEGATED:	// 非アクティブ状態との為引退を受け取れなかった
			strMes = MgrGVFix.GetMes( E_SYS_MES.Guild_MSG_GUILD_AUTO_ABDICATE_LEADER );
			GVWndYesNo.Create(
				new WndParamYesNo( WndParamYesNo.E_TYPE.CONFIRM_MES, strMes, DefsCol.UI ),
				CB_NOTICE_CONFIRM, null, true
			);
			break;
		default:
			// Reached when a new notice type is added to the enum without a case here.
			Debug.LogError( "Add case " + MgrGVPlayer.GUILD.NOTICE_TYPE );
			break;
		}
	}

	/// <summary>
	/// Each of the two answers sends GUILD_ORGANIZE with the stored LEADER_ID as PARAM and differs
	/// only in COMMAND (approve or deny).
	/// </summary>
	static protected void CB_NOTICE_CHANGE_LEADER_Y( object _param )
	{
		var sData = new S_SEND_GUILD_ORGANIZE_DATA();
		sData.COMMAND = (int)E_GUILD_ORGANIZE_COM.APPROVAL_CHANGE_LEADER;
		sData.PARAM = MgrGVPlayer.GUILD.LEADER_ID;
		MgrGVProtcol.Send( E_PROTO.GUILD_ORGANIZE,sData );
	}
	static protected void CB_NOTICE_CHANGE_LEADER_N( object _param )
	{
		var sData = new S_SEND_GUILD_ORGANIZE_DATA();
		sData.COMMAND = (int)E_GUILD_ORGANIZE_COM.DENY_CHANGE_LEADER;
		sData.PARAM = MgrGVPlayer.GUILD.LEADER_ID;
		MgrGVProtcol.Send( E_PROTO.GUILD_ORGANIZE,sData );
	}
	/// <summary>
	/// The acknowledgement sets COMMAND only and leaves PARAM unset, because no specific player is
	/// involved.
	/// </summary>
	static protected void CB_NOTICE_CONFIRM( object _param )
	{
		var sData = new S_SEND_GUILD_ORGANIZE_DATA();
		sData.COMMAND = (int)E_GUILD_ORGANIZE_COM.CONFIRM_NOTICE;
		MgrGVProtcol.Send( E_PROTO.GUILD_ORGANIZE,sData );
	}

	/// <summary>
	/// Maps a failed guild result to a confirm dialog. Both buttons get the same callback, so any
	/// way of closing the dialog has the same effect: FUNC_EMPTY_CONFIRM keeps the player on this
	/// screen, while FUNC_RETURN_PORT_CONFIRM sends them to the port scene. The second is used for
	/// membership, existence, timing, member-limit and general errors.
	/// </summary>
	static public void ErrorHandle( E_GUILD_RESULT eResult )
	{
		switch( eResult )
		{
		case E_GUILD_RESULT.FAILED_INVALID_NAME:		// 名前禁則文字
			var strMes = MgrGVFix.GetMes( E_SYS_MES.Guild_MSG_GUILD_ORG_INPUT_ERROR );
			GVWndYesNo.Create(
				new WndParamYesNo( WndParamYesNo.E_TYPE.CONFIRM_MES, strMes, DefsCol.UI ),
				FUNC_EMPTY_CONFIRM,
				FUNC_EMPTY_CONFIRM
			);
			break;
		case E_GUILD_RESULT.FAILED_OFFERED:				// すでに献上済み
			// FAILED_OFFERED and FAILD_LIMIT_OFFER both show the same message ID.
			var strMes1 = MgrGVFix.GetMes( E_SYS_MES.General_MSG_GENERAL_PRIFILE_26 );
			GVWndYesNo.Create(
				new WndParamYesNo( WndParamYesNo.E_TYPE.CONFIRM_MES, strMes1, DefsCol.UI ),
				FUNC_EMPTY_CONFIRM,
				FUNC_EMPTY_CONFIRM
			);
			break;
		case E_GUILD_RESULT.FAILD_LIMIT_OFFER:			// 献上制限
			var strMes2 = MgrGVFix.GetMes( E_SYS_MES.General_MSG_GENERAL_PRIFILE_26 );
			GVWndYesNo.Create(
				new WndParamYesNo( WndParamYesNo.E_TYPE.CONFIRM_MES, strMes2, DefsCol.UI ),
				FUNC_EMPTY_CONFIRM,
				FUNC_EMPTY_CONFIRM
			);
			break;
		// From here on, each case leaves the guild screen when its dialog is closed, because the
		// callback changes the scene to the port.
		case E_GUILD_RESULT.FAILED_GUILD_NOT_EXIST:		// 存在しないギルド
			var strMes3 = MgrGVFix.GetMes( E_SYS_MES.Guild_MSG_GUILD_ERROR_NO_INFO );
			GVWndYesNo.Create(
				new WndParamYesNo( WndParamYesNo.E_TYPE.CONFIRM_MES, strMes3, DefsCol.UI ),
				FUNC_RETURN_PORT_CONFIRM,
				FUNC_RETURN_PORT_CONFIRM
			);
			break;
		case E_GUILD_RESULT.FAILED_SELF_NOT_JOIN:		// リクエストしたユーザーがギルド未加入
			var strMes5 = MgrGVFix.GetMes( E_SYS_MES.Guild_MSG_GUILD_ERROR_NO_BELONG );
			GVWndYesNo.Create(
				new WndParamYesNo( WndParamYesNo.E_TYPE.CONFIRM_MES, strMes5, DefsCol.UI ),
				FUNC_RETURN_PORT_CONFIRM,
				FUNC_RETURN_PORT_CONFIRM
			);
			break;
		case E_GUILD_RESULT.FAILED_SELF_JOIN:			// リクエストしたユーザーがギルド加入済み
			var strMes6 = MgrGVFix.GetMes( E_SYS_MES.Guild_MSG_GUILD_ERROR_ALREADY_BELONG );
			GVWndYesNo.Create(
				new WndParamYesNo( WndParamYesNo.E_TYPE.CONFIRM_MES, strMes6, DefsCol.UI ),
				FUNC_RETURN_PORT_CONFIRM,
				FUNC_RETURN_PORT_CONFIRM
			);
			break;
		case E_GUILD_RESULT.FAILED_TARGET_NOT_JOIN:		// 対象ユーザーがギルド未加入
			var strMes7 = MgrGVFix.GetMes( E_SYS_MES.Guild_MSG_GUILD_ERROR_NO_BELONG );
			GVWndYesNo.Create(
				new WndParamYesNo( WndParamYesNo.E_TYPE.CONFIRM_MES, strMes7, DefsCol.UI ),
				FUNC_RETURN_PORT_CONFIRM,
				FUNC_RETURN_PORT_CONFIRM
			);
			break;
		case E_GUILD_RESULT.FAILED_TARGET_JOIN:			// 対象ユーザーがギルド加入済み
			var strMes8 = MgrGVFix.GetMes( E_SYS_MES.Guild_MSG_GUILD_ERROR_ALREADY_BELONG );
			GVWndYesNo.Create(
				new WndParamYesNo( WndParamYesNo.E_TYPE.CONFIRM_MES, strMes8, DefsCol.UI ),
				FUNC_RETURN_PORT_CONFIRM,
				FUNC_RETURN_PORT_CONFIRM
			);
			break;
		case E_GUILD_RESULT.FAILED_GUILD_NEW:			// ギルド作成直後
			var strMes9 = MgrGVFix.GetMes( E_SYS_MES.Guild_MSG_GUILD_ERROR_MORATORIUM );
			GVWndYesNo.Create(
				new WndParamYesNo( WndParamYesNo.E_TYPE.CONFIRM_MES, strMes9, DefsCol.UI ),
				FUNC_RETURN_PORT_CONFIRM,
				FUNC_RETURN_PORT_CONFIRM
			);
			break;
		case E_GUILD_RESULT.FAILED_LIMIT_MEMBER:		// ギルド人数制限
			var strMes10 = MgrGVFix.GetMes( E_SYS_MES.Guild_MSG_GUILD_INVITE_ERROR_NG );
			GVWndYesNo.Create(
				new WndParamYesNo( WndParamYesNo.E_TYPE.CONFIRM_MES, strMes10, DefsCol.UI ),
				FUNC_RETURN_PORT_CONFIRM,
				FUNC_RETURN_PORT_CONFIRM
			);
			break;
		case E_GUILD_RESULT.FAILED_LIMIT_REMOVE:		// 一定期間の排除制限
			var strMes11 = MgrGVFix.GetMes( E_SYS_MES.Guild_MSG_GUILD_CREATE_ERROR_FAST );
			GVWndYesNo.Create(
				new WndParamYesNo( WndParamYesNo.E_TYPE.CONFIRM_MES, strMes11, DefsCol.UI ),
				FUNC_RETURN_PORT_CONFIRM,
				FUNC_RETURN_PORT_CONFIRM
			);
			break;
		case E_GUILD_RESULT.FAILED_GUILD_LV_MAX:		// ギルドレベルMAX
			var strMes12 = MgrGVFix.GetMes( E_SYS_MES.Guild_MSG_GUILD_CONTRIBUTE_MAX );
			GVWndYesNo.Create(
				new WndParamYesNo( WndParamYesNo.E_TYPE.CONFIRM_MES, strMes12, DefsCol.UI ),
				FUNC_EMPTY_CONFIRM,
				FUNC_EMPTY_CONFIRM
			);
			break;
		case E_GUILD_RESULT.FAILED_GUILD_LV_MAX_REACH:	// ギルドレベルMAX（1ポイント足りず）
			var strMes13 = MgrGVFix.GetMes( E_SYS_MES.Guild_MSG_GUILD_CONTRIBUTE_MAX_BACK );
			GVWndYesNo.Create(
				new WndParamYesNo( WndParamYesNo.E_TYPE.CONFIRM_MES, strMes13, DefsCol.UI ),
				FUNC_EMPTY_CONFIRM,
				FUNC_EMPTY_CONFIRM
			);
			break;
		case E_GUILD_RESULT.FAILED_INVALID_REQUEST:		// 引退のリクエストは受理できない
			var strMes14 = MgrGVFix.GetMes( E_SYS_MES.Guild_MSG_GUILD_ENTER_ABDICATED_ERROR_CANCEL );
			GVWndYesNo.Create(
				new WndParamYesNo( WndParamYesNo.E_TYPE.CONFIRM_MES, strMes14, DefsCol.UI ),
				FUNC_EMPTY_CONFIRM,
				FUNC_EMPTY_CONFIRM
			);
			break;
		case E_GUILD_RESULT.FAILED_NO_GUILD_PLAYER_DATA:// ギルドへの加入の招待の送信先、プレイヤーデータがみつからず
			var strMes15 = MgrGVFix.GetMes( E_SYS_MES.Guild_MSG_GUILD_INVITE_NODATA );
			GVWndYesNo.Create(
				new WndParamYesNo( WndParamYesNo.E_TYPE.CONFIRM_MES, strMes15, DefsCol.UI ),
				FUNC_EMPTY_CONFIRM,
				FUNC_EMPTY_CONFIRM
			);
			      break;
		case E_GUILD_RESULT.FAILED_GENERAL_ERROR:		// その他・原因不明
			var strMes16 = MgrGVFix.GetMes( E_SYS_MES.Guild_MSG_GUILD_ERROR_GENERA );
			GVWndYesNo.Create(
				new WndParamYesNo( WndParamYesNo.E_TYPE.CONFIRM_MES, strMes16, DefsCol.UI ),
				FUNC_RETURN_PORT_CONFIRM,
				FUNC_RETURN_PORT_CONFIRM
			);
			break;
		case E_GUILD_RESULT.FAILED_LIMIT_INVITE:  // ギルドの招待制限
			var strMes17 = MgrGVFix.GetMes( E_SYS_MES.Guild_MSG_GUILD_CANNOT_INVITE_OVER );
			GVWndYesNo.Create(
				new WndParamYesNo( WndParamYesNo.E_TYPE.CONFIRM_MES, strMes17, DefsCol.UI ),
				FUNC_EMPTY_CONFIRM,
				FUNC_EMPTY_CONFIRM
				);
			break;
		case E_GUILD_RESULT.FAILED_FORBIDDEN_NAME:
			var strMes18 = MgrGVFix.GetMes(E_SYS_MES.Guild_MSG_GUILD_NAMED_ERROR);
			GVWndYesNo.Create(
				new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, strMes18, DefsCol.UI),
				FUNC_EMPTY_CONFIRM,
				FUNC_EMPTY_CONFIRM
			);
			break;
		case E_GUILD_RESULT.FAILED_FORBIDDEN_SENTENCE:
			var strMes19 = MgrGVFix.GetMes(E_SYS_MES.Guild_MSG_GUILD_SENTENCE_ERROR);
			GVWndYesNo.Create(
				new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, strMes19, DefsCol.UI),
				FUNC_EMPTY_CONFIRM,
				FUNC_EMPTY_CONFIRM
			);
			break;
		case E_GUILD_RESULT.FAILED_DUPLICATED_NAME:	// 重複ギルド名
			var strMes20 = MgrGVFix.GetMes( E_SYS_MES.Sc_Msg_MSG_GUILD_DUPLICATED_NAME );
			GVWndYesNo.Create(
				new WndParamYesNo( WndParamYesNo.E_TYPE.CONFIRM_MES, strMes20, DefsCol.UI ),
				FUNC_EMPTY_CONFIRM,
				FUNC_EMPTY_CONFIRM
				);
			break;
		case E_GUILD_RESULT.FAILED_MAX_NUM:			// ギルド寄付上限
			var strMes21 = MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_GUILD_BOSS_GUILD_LEAF_DONATE_LIMIT);
			GVWndYesNo.Create(
				new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, strMes21, DefsCol.UI),
				FUNC_EMPTY_CONFIRM,
				FUNC_EMPTY_CONFIRM
				);
			break;

		// Codes with no case here only log an error; no dialog is shown.
		default:
			Debug.LogError( "Add case " + eResult );
			break;
		}
	}

	/// <summary>
	/// Used as a callback when closing a dialog needs no follow-up.
	/// </summary>
	static protected void FUNC_EMPTY_CONFIRM( object _param ){}
	static protected void FUNC_RETURN_PORT_CONFIRM( object _param )
	{
		// Only asks for the port scene next; the change itself happens later through MgrScene.
		MgrScene.SetNext( (int)E_SYS_SCENE.PORT );
	}

	// ========================================================
	// protected / private
	// ========================================================

	// 他のプレイヤーのプロフィールモーダル
	private const int ID_WND_PROFILE		= 27;
	/// <summary>
	/// Fixed IDs for the profile modal and its parent view; unlike the fields below, these are the
	/// same for every instance.
	/// </summary>
	private const int VIEW_SUB_CONTENTS		= 6;

	/// <summary>
	/// Set by a sub-window's UPDATE command and read once by Rebuild to skip the hide animation.
	/// </summary>
	private bool m_bDestroyForce;

	/// <summary>
	/// Each instance gets fresh IDs when its fields are initialized, so they stay constant for this
	/// view's whole life and Rebuild can find the same windows again.
	/// </summary>
	private int ID_BTN_ORGANIZE	= MgrWnd.GetNewWindowID();
	private int ID_BTN_BBS		= MgrWnd.GetNewWindowID();
	private int ID_BTN_DONATE	= MgrWnd.GetNewWindowID();
	private int ID_WND_ORGANIZE	= MgrWnd.GetNewWindowID();
	private int ID_WND_BBS		= MgrWnd.GetNewWindowID();
	private int ID_WND_DONATE	= MgrWnd.GetNewWindowID();

	/// <summary>
	/// Default tab when OnCreate finds neither membership nor a reserve.
	/// </summary>
	private E_TRANSIT m_eTransit = E_TRANSIT.ORGANIZE;

	protected void MakeFooter() {
		// arID, arType and arText are parallel arrays indexed by the same ii, so they must stay
		// the same length and in the same BBS, ORGANIZE, DONATE order.
		int[] arID = new int[]{
			ID_BTN_BBS,
			ID_BTN_ORGANIZE,
			ID_BTN_DONATE,
		};
		E_TRANSIT[] arType = new E_TRANSIT[]{
			E_TRANSIT.BBS,
			E_TRANSIT.ORGANIZE,
			E_TRANSIT.DONATE,
		};
		string[] arText = new string[]{
			MgrGVFix.GetMes( E_SYS_MES.Guild_MSG_GUILD_TAB_BBS ),
			MgrGVFix.GetMes( E_SYS_MES.Guild_MSG_GUILD_TAB_ORGANIC ),
			MgrGVFix.GetMes( E_SYS_MES.Guild_MSG_GUILD_TAB_DONATE ),
		};

		for( int ii = 0; ii < arID.Length; ++ii ){
			// CreateTab comes from the base class and returns the button whose state is then set.
			var wnd = CreateTab( arID, arText, ii );

			// タブの状態を変更
			ChangeTabState( wnd, arType, ii );
		}
	}

	// タブの状態を変更
	protected void ChangeTabState(
		GVWndComBtn wndBtn, E_TRANSIT[] arTransit, int nIndex
	) {
		// 選択の方が綺麗なので、
		// 選択を優先する
		if( m_eTransit == arTransit[ nIndex ] ){
			// The checks run in order: selected, then enabled, then disabled. Example: a
			// non-member on ORGANIZE gets ORGANIZE selected, while BBS and DONATE both fail
			// IsEnableBtn and are drawn disabled.
			wndBtn.SetSelected();
		}
		// Enable
		else if( IsEnableBtn( arTransit[ nIndex ] )){
			// 通常
			wndBtn.SetNormal();
		}
		// Disable
		else{
			wndBtn.SetEnable( false, true );
		}
	}

	// トランジット切り替え
	protected void ChangeTransit( E_TRANSIT eTransit ) {
		// A locked tab bar or a press on the current tab is ignored. Otherwise the tabs are locked
		// before the state changes.
		if( IsTabLock() ){
			return;
		}
		if( m_eTransit == eTransit ){
			return;
		}
		LockTab();
		// The direction comes from enum order. Example: BBS to DONATE gives DONATE > BBS, so
		// RIGHT; DONATE to ORGANIZE gives LEFT.
		m_eNext = ( eTransit > m_eTransit ) ? E_NEXT.RIGHT : E_NEXT.LEFT;
		m_eTransit = eTransit;
		// Only flags the view; the windows themselves are swapped in Rebuild.
		m_bInvalidate = true;
	}

	// ---------------------------------------

	// トランジット切り替え
	protected void OpenTransit( E_TRANSIT eTransit ) {
		// There is no default case, so a value outside the three members opens no window.
		switch( eTransit ){
		case E_TRANSIT.ORGANIZE:
			OpenOrganize();
			break;
		case E_TRANSIT.BBS:
			OpenBBS();
			break;
		case E_TRANSIT.DONATE:
			OpenDonate();
			break;
		}
	}
	protected void OpenOrganize() {
		int width	= GVWndGuildMenuBase.CalcWidth();
		int height	= GVWndGuildMenuBase.CalcHeight();
		// All three tab windows share the GVWndGuildMenuBase size and origin and differ only in
		// window class and ID. Their show animation comes from GetShowAnime.
		MgrWnd.CreateWindow<GVWndGuildOrgMenu>(
			new InfoWnd(
				(int)ID_WND_ORGANIZE,
				0,
				0,
				width,
				height,
				this
			){
				ANIME_TYPE					= GetShowAnime(),	// 別ビューに遷移する時のアニメ指定
			}
		);
	}
	protected void OpenBBS() {
		int width	= GVWndGuildMenuBase.CalcWidth();
		int height	= GVWndGuildMenuBase.CalcHeight();
		MgrWnd.CreateWindow<GVWndGuildInfoMenu>(
			new InfoWnd(
				(int)ID_WND_BBS,
				0,
				0,
				width,
				height,
				this
			){
				ANIME_TYPE					= GetShowAnime(),	// 別ビューに遷移する時のアニメ指定
			}
		);
	}
	protected void OpenDonate() {
		int width	= GVWndGuildMenuBase.CalcWidth();
		int height	= GVWndGuildMenuBase.CalcHeight();
		MgrWnd.CreateWindow<GVWndGuildDonateMenu>(
			new InfoWnd(
				(int)ID_WND_DONATE,
				0,
				0,
				width,
				height,
				this
			){
				ANIME_TYPE					= GetShowAnime(),	// 別ビューに遷移する時のアニメ指定
			}
		);
	}

	// ボタン押下可能か
	protected bool IsEnableBtn( E_TRANSIT eTransit ) {
		// ORGANIZE is available to everyone unless it is already the current tab. BBS and DONATE
		// also require guild membership.
		switch( eTransit ){
		case E_TRANSIT.ORGANIZE:
			return !( m_eTransit == E_TRANSIT.ORGANIZE );
		case E_TRANSIT.BBS:
			// ギルド未加入では遷移しない
			if( !MgrGVPlayer.GUILD.IsJoin() ){
				return false;
			}
			return !( m_eTransit == E_TRANSIT.BBS );
		case E_TRANSIT.DONATE:
			// ギルド未加入では遷移しない
			if( !MgrGVPlayer.GUILD.IsJoin() ){
				return false;
			}
			return !( m_eTransit == E_TRANSIT.DONATE );
		}
		return false;
	}

	// ========================================================
	// callback
	// ========================================================

	// 編成ボタン
	protected bool FUNC_BTN_ORGANIZE( int _type, object _param )
	{
		// Returns true only for COMMAND, to mark the event as handled; any other type is left to
		// other handlers.
		if( _type == (int)E_COMMAND_TYPE.COMMAND ){
			ChangeTransit( E_TRANSIT.ORGANIZE );
			return true;
		}
		return false;
	}
	/// <summary>
	/// A sub-window's UPDATE command makes the next rebuild destroy and re-create windows at once,
	/// with no animation. Returning false leaves the event unconsumed.
	/// </summary>
	protected bool FUNC_WND_ORGANIZE( int _type, object _param )
	{
		switch( _type ){
		case (int)GVWndGuildMenuBase.E_COM.UPDATE:
			m_bInvalidate = true;
			m_bDestroyForce = true;
			break;
		}
		return false;
	}
	// ログボタン
	protected bool FUNC_BTN_BBS( int _type, object _param )
	{
		// Pressing BBS does not switch tabs right away: it first asks the server for the board
		// data, and CB_GUILD_BBS_READY switches tabs once the reply arrives. The tab lock is not
		// checked before the request is sent.
		if( _type == (int)E_COMMAND_TYPE.COMMAND ){

			MgrGVProtcol.RegCallBack( E_PROTO.GUILD_BBS_READY, CB_GUILD_BBS_READY );
			MgrGVProtcol.Send( E_PROTO.GUILD_BBS_READY, new JSONPack() );
			return true;
		}
		return false;
	}
	
	protected bool FUNC_WND_BBS( int _type, object _param )
	{
		switch( _type ){
		case (int)GVWndGuildMenuBase.E_COM.UPDATE:
			m_bInvalidate = true;
			m_bDestroyForce = true;
			break;
		}
		return false;
	}
	// 寄付ボタン
	protected bool FUNC_BTN_DONATE( int _type, object _param )
	{
		if( _type == (int)E_COMMAND_TYPE.COMMAND ){
			ChangeTransit( E_TRANSIT.DONATE );
			return true;
		}
		return false;
	}
	protected bool FUNC_WND_DONATE( int _type, object _param )
	{
		switch( _type ){
		case (int)GVWndGuildMenuBase.E_COM.UPDATE:
			m_bInvalidate = true;
			m_bDestroyForce = true;
			break;
		}
		return false;
	}

	protected bool FUNC_WND_PROFILE( int _type, object _param )
	{
		switch( _type ){
		// Closing the profile removes the modal and its lock, then undoes ShowProfileWnd by
		// showing the organize window again and reopening its member list in the mode it was in.
		case (int)GVWndProfile.E_COM.CLOSE:
			MgrWnd.FindDestroy((int)ID_WND_PROFILE);
			MgrWnd.CloseModal();
			MgrWnd.LockDel();

			var guild = MgrWnd.Find(ID_WND_ORGANIZE) as GVWndGuildOrgMenu;
			if( guild != null ){
				guild.Show();
				guild.OpenGuildMemberList(guild.LIST_MODE);
			}
			return true;
		}
		return false;
	}

	protected bool CB_GUILD_BBS_READY( E_PROTO _eProto, object _param )
	{
		// The log is stored before ChangeTransit runs. If the tabs are locked or BBS is already
		// open, the switch is ignored but the log data is still replaced.
		var recvData = _param as S_RECV_GUILD_BBS_READY_DATA;
		MgrGVPlayer.GUILD.InitBBSLog( recvData.GET_GUILD_BBS() );
		ChangeTransit( E_TRANSIT.BBS );
		return true;
	}
}
