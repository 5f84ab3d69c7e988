/*
 * Shows the guild's basic-information page: a summary panel for the player's own guild and a
 * bulletin board, or a notice dialog instead when the guild has a pending notice. Board button
 * presses arrive through FUNC_WND_BBS, which opens a modal comment dialog. That dialog's cancel
 * and submit commands arrive through FUNC_WND_INPUT, which sends the text to the server. Replies
 * come back through CB_BBS_ACTION_S, which stores the new log and rebuilds the board list.
 * CB_GUILD_ORGANIZE_S reloads the shared player, guild and item data held in MgrGVPlayer and then
 * posts an update to this window.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// UI : ギルド基本情報
/// </summary>


public class GVWndGuildInfoMenu : GVWndGuildMenuBase
{
	//---------------------------------------------------------
	private int ID_WND_BBS		= MgrWnd.GetNewWindowID();		// 掲示板ウィンドウ
	/// <summary>
	/// Both IDs are taken from MgrWnd when each instance is built, and they key the command
	/// registrations in OnCreate and every later Find or FindDestroy.
	/// </summary>
	private int ID_WND_INPUT	= MgrWnd.GetNewWindowID();		// 入力ダイアログウィンドウ



	/// <summary>
	/// 初期化
	/// </summary>
	public void Start()
	{
		base.Start();
	}


	/// <summary>
	/// 更新
	/// </summary>
	public void	Update()
	{
		base.Update();
	}
	


	/// <summary>
	/// 生成
	/// </summary>
	public override void	OnCreate()
	{
		SetColTransparent( false );

		//通知ダイアログ
		if( MgrGVPlayer.GUILD.IsNotice() ){
			// When a notice is pending, only the notice dialog is made; the command and protocol
			// registrations below still run in both cases.
			GVWndGuildView.MakeNoticeDialog();
		}
		else{
			MakeDetail();	// 詳細情報
			MakeBBS();		// 掲示板
		}


		// コマンド登録
		RegCommand( ID_WND_BBS,		FUNC_WND_BBS	);
		RegCommand( ID_WND_INPUT,	FUNC_WND_INPUT	);

		// 通信登録
		MgrGVProtcol.RegCallBack( E_PROTO.GUILD_ORGANIZE, CB_GUILD_ORGANIZE_S );
		MgrGVProtcol.RegCallBack( E_PROTO.GUILD_BBS_ACTION, CB_BBS_ACTION_S );

		// スーパー
		base.OnCreate();
	}



	/// <summary>
	/// 詳細を作る
	/// </summary>
	protected void		MakeDetail()
	{
		// Without guild membership there is nothing to summarize, so no summary window is made.
		if( !MgrGVPlayer.GUILD.IsJoin() ){
			return;
		}

		// 前を殺す
		MgrWnd.FindDestroy( (int)E_USER_CTRL.WND_GUILD_COMMON );

		// GVWGCommonInfo情報コンテナ
		GVWGCommonInfo	stInfo	= new GVWGCommonInfo(
			MgrGVPlayer.GUILD.ID,
			MgrGVPlayer.GUILD.NAME,
			MgrGVPlayer.GUILD.LEADER_NAME,
			( byte )MgrGVPlayer.GUILD.LEVEL,
			MgrGVPlayer.GUILD.POLICY,
			( byte )MgrGVPlayer.GUILD.GetMemberNum(),
			MgrGVPlayer.GUILD.DONATION_TOTAL,
			GVWGCommonInfo.E_DISP.MYSELF,
			MgrGVPlayer.GUILD.PROFILE,
			MgrGVPlayer.GUILD.CUR_RANK,
			MgrGVPlayer.GUILD.BEFORE_RANK,
			MgrGVPlayer.GUILD.HOUR_UPDATE_DATE,
			MgrGVPlayer.GUILD.REWARD_FLAG );


		// The summary window is placed at 26,118 and sized by GVWndGuildCommonInfo; it gets the
		// snapshot built above, so it shows the values held when MakeDetail ran.
		int	nW	= GVWndGuildCommonInfo.CalcWidth();
		int	nH	= GVWndGuildCommonInfo.CalcHeight();

		// インフォ
		InfoWnd	stWindow	= new InfoWnd( (int)E_USER_CTRL.WND_GUILD_COMMON, 26, 118, nW, nH, this );

		// パラメータ作成
		stWindow.PARAM		= stInfo;

		// 作る
		MgrWnd.CreateWindow<GVWndGuildCommonInfo>( stWindow );
	}



	/// <summary>
	/// 掲示板
	/// </summary>
	protected void	MakeBBS()
	{
		int	nX	= 500;
		int	nY	= 118;
		int	nW	= GVWndGuildBBS.CalcWidth();
		int	nH	= GVWndGuildBBS.CalcHeight();

		// The board sits to the right of the summary at the same top edge (500,118) and is later
		// looked up by ID_WND_BBS to rebuild its log list.
		InfoWnd	stWindow	= new InfoWnd( ID_WND_BBS, nX, nY, nW, nH, this );
		MgrWnd.CreateWindow<GVWndGuildBBS>( stWindow );
	}



	/// <summary>
	/// メニューボタンを作る・スーパー
	/// </summary>
	/// <param name="htButton">登録 ( キー : ID / 値 : 名前 )</param>
	protected override void		MakeMenuButton( Dictionary<int, string> htButton )
	{
		base.MakeMenuButton( htButton );
	}
	


	/// <summary>
	/// [ギルド基本情報] コールバック
	/// </summary>
	/// <param name="_proto">プロトコル</param>
	/// <param name="_param">本体</param>
	/// <returns></returns>
	protected bool	CB_GUILD_ORGANIZE_S( E_PROTO _proto, object _param )
	{
		// パケット取得
		S_RECV_GUILD_ORGANIZE_DATA	stPacket	= _param as S_RECV_GUILD_ORGANIZE_DATA;

		// 情報コンテナ
		MgrGVPlayer.GUILD.InitSTD( stPacket.GET_GUILD_STD() );
		// Together with InitSTD above, the packet is applied to guild, ranking, player, item and
		// present data before any check, so these values are replaced even when RESULT reports an
		// error.
		MgrGVPlayer.GUILD.InitRanking( stPacket.GET_GUILD_RANKING() );
		MgrGVPlayer.STATUS.Init( stPacket.GET_PLAYER() );
		MgrGVPlayer.ITEM_LIST.Init( stPacket.GET_ITEM() );
		MgrGVPlayer.STATUS.SetPresentNum( stPacket.PRESENT_NUM );

		// プレイヤー表示更新
		GVWndPlayerStatus.NotifyUpdate();


		// 共通情報コールバック
		{
			// The summary window gets the reply first; if its CallbackCommonInfo returns true, the
			// error check and the refresh below are skipped.
			GVWndGuildCommonInfo	rWnd	= MgrWnd.Find( (int)E_USER_CTRL.WND_GUILD_COMMON ) as GVWndGuildCommonInfo;
			if( rWnd != null ){
				if( rWnd.CallbackCommonInfo( _proto, _param ) ){
					return true;
				}
			}
		}

		// エラー確認
		if( stPacket.RESULT != 1 ){
			// Any result other than 1 goes to the shared guild error handler, and no refresh is
			// posted.
			GVWndGuildView.ErrorHandle( ( E_GUILD_RESULT )stPacket.RESULT );
			return true;
		}

		// モーダルのモーダルがいた場合通知されたら落ちるので念のため
		MgrWnd.LockDel();

		//再表示
		PostUpdate();

		return true;
	}



	/// <summary>
	/// [掲示板] 押したとき
	/// </summary>
	protected bool	FUNC_WND_BBS( int nType, object pParam )
	{
		switch( nType ){

			// 書き込み
			case ( int )GVWndGuildBBS.E_COM.COMMENT:{
				// Only the board's COMMENT command is handled here; every other type returns
				// false.
				OpenCommentDialog();	// コメント開く
			}
			return true;

		}

		return false;
	}



	/// <summary>
	/// [掲示板] 書き込みダイアログを開く
	/// </summary>
	protected void		OpenCommentDialog()
	{
		int	nX	= 0;
		int	nY	= 0;
		int	nW	= GVChildGuildBBSComment.CalcWidth();
		int	nH	= GVChildGuildBBSComment.CalcHeight();

		InfoWndC	stWindow	= new InfoWndC( ID_WND_INPUT, nX, nY, nW, nH, this );
		// The sub-UI is given the same 960 by 600 extent that GVWndGuildMenuBase.CalcWidth and
		// CalcHeight return, while the dialog itself takes its own size from
		// GVChildGuildBBSComment.
		stWindow.PARAM_SUBUI	= new WndParamSubUI( 0, 0, 960, 600, this, false );
		stWindow.ANIME_TYPE		= InfoWnd.E_OPEN_ANIME.EXPAND;

		MgrWnd.CreateModal<GVChildGuildBBSComment>( stWindow, null, true );
	}



	/// <summary>
	/// [掲示板] 押したとき入力ウィンドウ
	/// </summary>
	protected bool	FUNC_WND_INPUT( int nType, object pParam )
	{
		switch( nType ){

			// キャンセル
			case ( int )GVChildGuildBBSComment.E_COM.CLOSE:{
				// Cancel closes the modal before destroying the dialog window, the same order
				// every exit path in this file uses.
				MgrWnd.CloseModal();
				MgrWnd.FindDestroy( ID_WND_INPUT );
			}
			return true;

			// 送信
			case ( int )GVChildGuildBBSComment.E_COM.SUBMIT:{
				GVChildGuildBBSComment	stInput		= MgrWnd.Find<GVChildGuildBBSComment>( ID_WND_INPUT );
				if( stInput == null ){
					// If the dialog is already gone there is no text to read, so the command is
					// treated as handled.
					return true;
				}

				string	strMsg	= stInput.GetInputText();
				// An empty message sends nothing and just closes the dialog.
				if( strMsg.Length == 0 ){
					MgrWnd.CloseModal();
					MgrWnd.FindDestroy( ID_WND_INPUT );
					return true;
				}


				// 送信
				S_SEND_GUILD_BBS_ACTION_DATA	stPacket	= new S_SEND_GUILD_BBS_ACTION_DATA();
				stPacket.COMMAND	= 1;
				stPacket.TEXT		= strMsg;

				MgrGVProtcol.Send( E_PROTO.GUILD_BBS_ACTION, stPacket );


				// The dialog is closed as soon as the post is sent, not when CB_BBS_ACTION_S
				// receives the reply.
				MgrWnd.CloseModal();
				MgrWnd.FindDestroy( ID_WND_INPUT );
			}
			return true;

		}

		return false;
	}



	/// <summary>
	/// [掲示板] コールバック
	/// </summary>
	protected bool	CB_BBS_ACTION_S( E_PROTO _eProto , object _object )
	{
		// パケット受け取り
		S_RECV_GUILD_BBS_ACTION_DATA	stPacket	= _object as S_RECV_GUILD_BBS_ACTION_DATA;


		// 座長情報に展開
		MgrGVPlayer.GUILD.InitBBSLog( stPacket.GET_GUILD_BBS() );


		// エラー確認
		if( stPacket.RESULT != 1 ){
			// The log from the packet was stored above before this check, so it is replaced even
			// on an error result; only the on-screen rebuild is skipped.
			GVWndGuildView.ErrorHandle( (E_GUILD_RESULT)stPacket.RESULT );
			return true;
		}


		// リスト取得
		GVWndGuildBBS	pList	= MgrWnd.Find( ID_WND_BBS ) as GVWndGuildBBS;
		if( pList != null ){
			// The list is rebuilt from the log just stored, and only if the board window still
			// exists.
			pList.MakeLogList();
		}


		// ウインドウ全消し
		MgrWnd.CloseModal();
		MgrWnd.FindDestroy( ID_WND_INPUT );

		return true;
	}
}
