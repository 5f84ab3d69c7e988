/*
 * Shows the result of a voyage and asks the player how to go on. OnCreate reads the logbook and
 * opens one dialog: an arrival notice when nothing is unread, otherwise a dialog for the first
 * unread entry of a known kind (arrival, battle, match event, port or ruin find, wreck, rebellion
 * or fog). The player's answer is sent to the server, and the response callback, registered in
 * OnCreate or just before the send, reloads MgrGVPlayer state and picks the next scene.
 * m_bRecvProto is set by every response callback and blocks further sends from the choice handlers
 * and battle commands. Every path that ends the voyage goes through ReadAll, whose finish response
 * refreshes player data and opens the voyage result window.
 */
using UnityEngine;
using System;

/// <summary>
/// 航海結果ビュー.
/// </summary>
public class GVWndVoyageResultView : GVWndViewBase
{
	// ID.
	private int			ID_WND_VOYAGE_RESULT		= MgrWnd.GetNewWindowID();					// ウィンドウID.
	/// <summary>
	/// IDs come from MgrWnd.GetNewWindowID when the instance is built, so each instance gets its
	/// own. OnCreate binds each ID to a command handler. ID_WND_MATCH_CONFIRM is routed to the
	/// battle handler, and ID_WND_MATCHEVENT_CONFIRM, which JudgeMatchEvent uses, is routed to
	/// FUNC_WND_MATCH_CONFIRM.
	/// </summary>
	private int			ID_WND_BTL_CONFIRM			= MgrWnd.GetNewWindowID();					// ウィンドウID.
	private int			ID_WND_MATCH_CONFIRM		= MgrWnd.GetNewWindowID();					// ウィンドウID.
	private int			ID_WND_MATCHEVENT_CONFIRM	= MgrWnd.GetNewWindowID();					// ウィンドウID.

	// 初期設定用..
	private int			POS_X_BTL_CONFIRM			;											// ウィンドウ位置X.
	/// <summary>
	/// X is left at its default of 0. Both the battle confirm and the match confirm sub UIs use
	/// this position.
	/// </summary>
	private int			POS_Y_BTL_CONFIRM			= 19;										// ウィンドウ位置Y.

	// その他.
	private bool		m_bRecvProto				;											// 処理中.
	/// <summary>
	/// Log index of the pending match event. JudgeMatchEvent sets it, and CommandMatchManual and
	/// CommandMatchAuto send it and then reset it to 0.
	/// </summary>
	private int			m_nMatchIdx					;
	/// <summary>
	/// Holds the result window info while a scenario plays. PlayEventScenario_CB opens the window
	/// from it and clears it.
	/// </summary>
	private InfoWnd		m_Info						;

	/// <summary>
	/// このスクリプトのゲームオブジェクトが有効になった直後に実行.
	/// </summary>
	private void Start()
	{
		base.Start();
	}

	/// <summary>
	/// 更新.
	/// </summary>
	private void Update()
	{
		// スーパーコール.
		base.Update();
	}

	/// <summary>
	/// 作成.
	/// </summary>
	public override void OnCreate()
	{
		// 自分の座標計算.
		int nPosX = 0;
		// Origin at 0,0. The size comes from GVWndViewBase's CalcWidth and CalcHeight, not from
		// this class's own static ones.
		int nPosY = 0;
		int nWidth = GVWndViewBase.CalcWidth();
		int nHeight = GVWndViewBase.CalcHeight();

		// ビューを作成.
		this.MakeView( E_VIEW_TYPE.CHARACTER , new Rect( nPosX , nPosY , nWidth , nHeight ) );

		// コマンド登録.
		this.RegCommand( this.ID_WND_VOYAGE_RESULT , new WndBase.CmdTable( this.FUNC_WND_VOYAGE_RESULT ) );
		// Commands and protocol callbacks are registered before any dialog opens, so a reply to a
		// send made from a dialog always finds its handler.
		this.RegCommand( this.ID_WND_BTL_CONFIRM , new WndBase.CmdTable( this.FUNC_WND_BTL_CONFIRM ) );
		this.RegCommand( this.ID_WND_MATCH_CONFIRM , new WndBase.CmdTable( this.FUNC_WND_BTL_CONFIRM ) );
		// The match-event confirm window sends its commands to FUNC_WND_MATCH_CONFIRM, which
		// offers only manual and auto, with no escape.
		this.RegCommand( this.ID_WND_MATCHEVENT_CONFIRM , new WndBase.CmdTable( this.FUNC_WND_MATCH_CONFIRM ) );

		// プロトコル登録.
		MgrGVProtcol.RegCallBack( E_PROTO.VOYAGE_RESULT_FINDPORT_IN , new MgrGVProtcol.CallBackProtocol( this.CB_VOYAGE_RESULT_FINDPORT_IN_S ) , null ) ;
		// Battle manual and auto start callbacks are not registered here. CommandManualBattle and
		// the other battle commands register their own handler just before each send.
		MgrGVProtcol.RegCallBack( E_PROTO.VOYAGE_RESULT_FINDPORT_THROUGH , new MgrGVProtcol.CallBackProtocol( this.CB_VOYAGE_RESULT_FINDPORT_THROUGH_S ) , null ) ;
		MgrGVProtcol.RegCallBack( E_PROTO.VOYAGE_RESULT_FINDRUIN_IN , new MgrGVProtcol.CallBackProtocol( this.CB_VOYAGE_RESULT_FINDRUIN_IN_S ) , null ) ;
		MgrGVProtcol.RegCallBack( E_PROTO.VOYAGE_RESULT_FINDRUIN_THROUGH , new MgrGVProtcol.CallBackProtocol( this.CB_VOYAGE_RESULT_FINDRUIN_THROUGH_S ) , null ) ;
		MgrGVProtcol.RegCallBack( E_PROTO.BATTLE_ESCAPE , new MgrGVProtcol.CallBackProtocol( this.CB_LOGBOOK_BTL_ESCAPE_S ) , null ) ;
		MgrGVProtcol.RegCallBack( E_PROTO.VOYAGE_RESULT_FINISH , new MgrGVProtcol.CallBackProtocol( this.CB_VOYAGE_RESULT_FINISH_S ), null ) ;

		// Once set, the flag stops the loop below, so at most one dialog opens per OnCreate.
		bool bCheckArrival = false;
		// With no unread log the player has simply stopped at the fleet's current point, so only
		// the arrival notice is shown and the loop breaks on its first pass.
		if(!MgrGVPlayer.LOG.IsUnread() &&
		   !bCheckArrival){
			// 既読のログがない.
			this.ConfirmArrival(MgrGVPlayer.FLEET.POINT_ID);
			bCheckArrival = true;
		}
		
		// ログがある.
		foreach( S_INFO_LOG _log in MgrGVPlayer.LOG.INFO_LOG )
		{
			// Breaks at the top of the next pass after a dialog has been opened, or at once when
			// the arrival notice was already shown above.
			if(bCheckArrival)
			{
				// 到着判定済み.
				break;
			}
						
			// Read entries are skipped without setting the flag, so the first unread entry of a
			// handled kind wins.
			if(_log.STATE == E_LOGBOOK_STATE.READ)
			{
				// 読む済みのログはとばす.
				continue;
			}
			
			// Each handled kind opens exactly one dialog and sets the flag. Kinds not listed fall
			// to default, leave the flag unset and let the loop try the next entry. If no entry
			// matches, no dialog opens at all.
			switch( _log.TYPE )
			{
			case E_LOGBOOK_KIND.ARRIVAL_PORT:	// 港に到着.
			case E_LOGBOOK_KIND.ARRIVAL_RUIN:	// 遺跡に到着.
			case E_LOGBOOK_KIND.ARRIVAL_OCEAN: 	// 海域に到着.
			case E_LOGBOOK_KIND.ARRIVAL_TREASURE_POINT: // 宝島に到着.	
				// TARGET_ID is passed as the point ID, so the message names the port, ruin or
				// treasure island when the point is known.
				this.ConfirmArrival(_log.TARGET_ID);
				bCheckArrival = true;
				break;
			case E_LOGBOOK_KIND.BATTLE_QUEST: 	// クエストで戦闘.
			case E_LOGBOOK_KIND.BATTLE_ENCOUNTER:	// エンカウントで戦闘.
			case E_LOGBOOK_KIND.BATTLE_ENCOUNTER_INEVITABLE:	// エンカウントで戦闘(回避不能).
			case E_LOGBOOK_KIND.BATTLE_CHALLENGE:	// 挑戦.
			case E_LOGBOOK_KIND.BATTLE_TARGET:	// 提督追跡で戦闘.
			case E_LOGBOOK_KIND.BATTLE_EVENT:	// イベント戦闘.
			case E_LOGBOOK_KIND.BATTLE_EVENT_BOSS:	// ボスイベント戦闘.
				// Every battle kind shares one confirm window. The log entry's TYPE travels in the
				// window parameter.
				this.JudgeBattle(_log);
				bCheckArrival = true;
				break;
			case E_LOGBOOK_KIND.MATCH_EVENT:	// マッチイベントで戦闘.
			case E_LOGBOOK_KIND.MATCH_EVENT_BOSS:	// マッチボスイベントで戦闘.
				this.JudgeMatchEvent(_log);
				bCheckArrival = true;
				break;
			case E_LOGBOOK_KIND.FIND_PORT:		// サーチで港発見.
				this.JudgeFindPort(_log);
				bCheckArrival = true;
				break;
			case E_LOGBOOK_KIND.FIND_RUIN:		// サーチで遺跡発見.
				this.JudgeFindRuin(_log);
				bCheckArrival = true;
				break;
			case E_LOGBOOK_KIND.WRECK:			// 艦無しイベント(沈没).
			case E_LOGBOOK_KIND.WRECK_DAMAGE:	// 艦無しイベント(大破).
				// Sinking and heavy damage show the same wreck message.
				this.ConfirmWreck();
				bCheckArrival = true;
				break;
			case E_LOGBOOK_KIND.WRECK_LIGHT:	// 艦無しイベント(軽難破).
				this.ConfirmWreckLight();
				bCheckArrival = true;
				break;
			case E_LOGBOOK_KIND.REBELLION :	// 反乱.
				this.ConfirmRebellion();
				bCheckArrival = true ;
				break ;
			case E_LOGBOOK_KIND.MYSTERY_FOG:	// 濃霧イベント.
				// Fog shows no dialog and goes straight to the finish request.
				this.ReadAll();
				bCheckArrival = true;
				break;
			default:
				break;
			}
		}
		
		// サーバんから情報が来たので再描画依頼.
		MgrGVSailing.GameStop();

		// スーパーコール.
		base.OnCreate();
	}

	/// <summary>
	/// 作成時の幅取得.
	/// </summary>
	/// <returns>幅.</returns>
	public static int CalcWidth()
	{
		// A fixed size. OnCreate does not use it; it calls GVWndViewBase's version instead.
		return (960);
	}

	/// <summary>
	/// 作成時の高さ取得.
	/// </summary>
	/// <returns>高さ.</returns>
	public static int CalcHeight()
	{
		// A fixed size. OnCreate uses GVWndViewBase.CalcHeight instead.
		return (600);
	}

	/// <summary>
	/// 港を発見判定.
	/// </summary>
	protected void JudgeFindPort(S_INFO_LOG _log)
	{
		// TARGET_ID of a find-port log is looked up as a fixed point.
		int nPointID = _log.TARGET_ID;
		S_FIX_POINT fix = MgrGVFix.FindDataPoint(nPointID);
		string strMes = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_FOUND_HARBOR);
		// An unknown point keeps the generic "found a harbor" message. A known one gets the
		// enter-confirm message with the base name, then goes through Util.ReplaceMsg.
		if(fix != null)
		{
			strMes = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_INTO_HARBOR_CONFIRM, fix.GetBaseName());
			strMes = Util.ReplaceMsg(strMes);
		}
		// The log INDEX is passed to the judge window, and the yes or no handler below puts its
		// int argument into LOG_INDEX. The two delegates are the only way the player's choice
		// comes back to this class.
		GVWndVoyageJudge.Create(MgrWnd.GetNewWindowID(), this, _log.INDEX, strMes, true ,
			new GVWPVoyageJudge.OnBtnFunc(this.FUNC_JUDGE_FIND_PORT_YES) ,
			new GVWPVoyageJudge.OnBtnFunc(this.FUNC_JUDGE_FIND_PORT_NO));
	}
	/// <summary>
	/// Yes means enter the port. The reply goes to CB_VOYAGE_RESULT_FINDPORT_IN_S, which then ends
	/// the voyage through ReadAll.
	/// </summary>
	protected void FUNC_JUDGE_FIND_PORT_YES(int _param)
	{
		if(this.m_bRecvProto)
		{
			Debug.LogError("既にプロトコル送信済み");
			return;
		}

		// 港に入るを選ぶ.
		S_SEND_VOYAGE_RESULT_FINDPORT_IN_DATA	send = new S_SEND_VOYAGE_RESULT_FINDPORT_IN_DATA();
		// CHOICE has one byte per logbook entry, holding that entry's PARAM in list order. With 4
		// entries the array has length 4; with an empty log it has length 0.
		send.LOG_INDEX = _param;
		send.CHOICE = new Byte[MgrGVPlayer.LOG.INFO_LOG.Count];
		for(int i = 0; i < MgrGVPlayer.LOG.INFO_LOG.Count; ++i)
		{
			send.CHOICE[i] = MgrGVPlayer.LOG.INFO_LOG[i].PARAM;
		}
		MgrGVProtcol.Send(E_PROTO.VOYAGE_RESULT_FINDPORT_IN, send);
	}
	/// <summary>
	/// No means pass through. The reply reloads the log and returns to the sea scene without a
	/// finish request.
	/// </summary>
	protected void FUNC_JUDGE_FIND_PORT_NO(int _param)
	{
		if(this.m_bRecvProto)
		{
			Debug.LogError("既にプロトコル送信済み");
			return;
		}
		
		// 海域から脱出するを選ぶ.
		S_SEND_VOYAGE_RESULT_FINDPORT_THROUGH_DATA	send = new S_SEND_VOYAGE_RESULT_FINDPORT_THROUGH_DATA();
		send.LOG_INDEX = _param;
		send.CHOICE = new Byte[MgrGVPlayer.LOG.INFO_LOG.Count];
		for(int i = 0; i < MgrGVPlayer.LOG.INFO_LOG.Count; ++i)
		{
			send.CHOICE[i] = MgrGVPlayer.LOG.INFO_LOG[i].PARAM;
		}
		MgrGVProtcol.Send(E_PROTO.VOYAGE_RESULT_FINDPORT_THROUGH, send);
	}

	// プロトコルコールバック.
	protected bool CB_VOYAGE_RESULT_FINDPORT_IN_S(E_PROTO _proto, System.Object _param)
	{
		// Set first, so a second tap on the judge window after the reply cannot send again.
		m_bRecvProto = true;

		// 港に入る返答.
		this.ReadAll();
		
		return true;
	}
	protected bool CB_VOYAGE_RESULT_FINDPORT_THROUGH_S(E_PROTO _proto, System.Object _param)
	{
		m_bRecvProto = true;
		
		// 海域から脱出する返答.
		S_RECV_VOYAGE_RESULT_FINDPORT_THROUGH_DATA	recv = _param as S_RECV_VOYAGE_RESULT_FINDPORT_THROUGH_DATA;
		// The log is replaced with the server's version before the scene changes. The `as` cast
		// gives null for any other payload type, and the GET_LOG call would then throw.
		MgrGVPlayer.LOG.Init(recv.GET_LOG());
		
		// 航海画面へ戻る.
		MgrScene.SetNext((int)E_SYS_SCENE.SEA);

		return true;
	}

	/// <summary>
	/// 遺跡を発見判定.
	/// </summary>
	protected void JudgeFindRuin(S_INFO_LOG _log)
	{
		// Same flow as JudgeFindPort, but with the ruin messages and false instead of true as the
		// fifth argument.
		int nPointID = _log.TARGET_ID;
		S_FIX_POINT fix = MgrGVFix.FindDataPoint(nPointID);
		string strMes = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_FOUND_REMAINS);
		if(fix != null)
		{
			strMes = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_MOVE_TO_REMAINS_CONFIRM, fix.GetBaseName());
			strMes = Util.ReplaceMsg(strMes);
		}
		GVWndVoyageJudge.Create(MgrWnd.GetNewWindowID(), this, _log.INDEX, strMes, false ,
			new GVWPVoyageJudge.OnBtnFunc(this.FUNC_JUDGE_FIND_RUIN_YES) ,
			new GVWPVoyageJudge.OnBtnFunc(this.FUNC_JUDGE_FIND_RUIN_NO));
	}
	/// <summary>
	/// Yes means go into the ruin. The reply ends the voyage through ReadAll.
	/// </summary>
	protected void FUNC_JUDGE_FIND_RUIN_YES(int _param)
	{
		if(this.m_bRecvProto)
		{
			Debug.LogError("既にプロトコル送信済み");
			return;
		}
		
		// 遺跡に入るを選ぶ.
		S_SEND_VOYAGE_RESULT_FINDRUIN_IN_DATA	send = new S_SEND_VOYAGE_RESULT_FINDRUIN_IN_DATA();
		send.LOG_INDEX = _param;
		send.CHOICE = new Byte[MgrGVPlayer.LOG.INFO_LOG.Count];
		for(int i = 0; i < MgrGVPlayer.LOG.INFO_LOG.Count; ++i)
		{
			send.CHOICE[i] = MgrGVPlayer.LOG.INFO_LOG[i].PARAM;
		}
		MgrGVProtcol.Send(E_PROTO.VOYAGE_RESULT_FINDRUIN_IN, send);
	}
	/// <summary>
	/// No means skip the ruin. The reply reloads the log and returns to the sea scene.
	/// </summary>
	protected void FUNC_JUDGE_FIND_RUIN_NO(int _param)
	{
		if(this.m_bRecvProto)
		{
			Debug.LogError("既にプロトコル送信済み");
			return;
		}
		
		// 海域から脱出するを選ぶ.
		S_SEND_VOYAGE_RESULT_FINDRUIN_THROUGH_DATA	send = new S_SEND_VOYAGE_RESULT_FINDRUIN_THROUGH_DATA();
		send.LOG_INDEX = _param;
		send.CHOICE = new Byte[MgrGVPlayer.LOG.INFO_LOG.Count];
		for(int i = 0; i < MgrGVPlayer.LOG.INFO_LOG.Count; ++i)
		{
			send.CHOICE[i] = MgrGVPlayer.LOG.INFO_LOG[i].PARAM;
		}
		MgrGVProtcol.Send(E_PROTO.VOYAGE_RESULT_FINDRUIN_THROUGH, send);
	}
	protected bool CB_VOYAGE_RESULT_FINDRUIN_IN_S(E_PROTO _proto, System.Object _param)
	{
		// The flag is set before ReadAll, and ReadAll has no guard, so the finish request is still
		// sent.
		m_bRecvProto = true;
		
		// 遺跡に入る返答.
		this.ReadAll();
		
		return true;
	}
	protected bool CB_VOYAGE_RESULT_FINDRUIN_THROUGH_S(E_PROTO _proto, System.Object _param)
	{
		m_bRecvProto = true;

		// 遺跡にいかない返答.
		S_RECV_VOYAGE_RESULT_FINDRUIN_THROUGH_DATA	recv = _param as S_RECV_VOYAGE_RESULT_FINDRUIN_THROUGH_DATA;
		// As with skipping a port, the updated log comes from the response before the move to the
		// SEA scene.
		MgrGVPlayer.LOG.Init(recv.GET_LOG());

		// 航海画面へ戻る.
		MgrScene.SetNext((int)E_SYS_SCENE.SEA);

		return true;
	}

	/// <summary>
	/// 戦闘を判定.
	/// </summary>
	protected void JudgeBattle(S_INFO_LOG _log)
	{
		// The window lock taken here is released by the battle response callbacks, or by the
		// already-sent early return in the three battle commands.
		MgrWnd.LockAdd();
		MgrWnd.CreateSubUI<GVWndBtlConfirm>( new InfoWnd( this.ID_WND_BTL_CONFIRM , 0 , 0 ,
														 GVWndBtlConfirm.CalcWidth() , GVWndBtlConfirm.CalcHeight() , this )
											{ PARAM = new GVWPBtlConfirm(_log.INDEX, (int)_log.TARGET_ID, _log.TYPE),
											  PARAM_SUBUI = new WndParamSubUIC( this.POS_X_BTL_CONFIRM , this.POS_Y_BTL_CONFIRM ,
																				GVWndBtlConfirm.CalcWidth() , GVWndBtlConfirm.CalcHeight() ) } ,
											2 ) ;
	}

	/// <summary>
	/// マッチイベントを判定.
	/// </summary>
	protected void JudgeMatchEvent(S_INFO_LOG _log)
	{
		// Takes the lock for the match confirm window. The match commands release it only through
		// their response callbacks.
		MgrWnd.LockAdd();
		MgrWnd.CreateSubUI<GVWndMatchConfirm>( new InfoWnd( this.ID_WND_MATCHEVENT_CONFIRM , 0 , 0 ,
		                                                    GVWndMatchConfirm.CalcWidth() , GVWndMatchConfirm.CalcHeight() , this )
		                                      { ANIME_TYPE	= InfoWnd.E_OPEN_ANIME.EXPAND ,
												PARAM = new GVWPMatchConfirm((int)_log.TARGET_ID, GVWPMatchConfirm.E_MODE.EVENT_EXEC) ,
												PARAM_SUBUI = new WndParamSubUIC( this.POS_X_BTL_CONFIRM , this.POS_Y_BTL_CONFIRM ,
		                                                                                  GVWndMatchConfirm.CalcWidth() , GVWndMatchConfirm.CalcHeight() ) } ,
												2 ) ;
		// Stored after the window is created. The match commands send it and then reset it to 0.
		m_nMatchIdx = _log.INDEX;
	}

	/// <summary>
	/// コマンド実行.
	/// </summary>
	/// <param name="_type">コマンド種類.</param>
	/// <param name="_param">可変引数.</param>
	/// <returns>コマンドを消費したか.</returns>
	protected bool FUNC_WND_BTL_CONFIRM( int _type , System.Object _param )
	{
		// The types are GVWndBtlConfirm commands. Any other type logs an error and returns false,
		// so the command is reported as not consumed.
		switch( _type )
		{
		case (int)GVWndBtlConfirm.E_COM.MANUAL:	// 手動戦闘.
			return( this.CommandManualBattle( _param ) ) ;
		case (int)GVWndBtlConfirm.E_COM.AUTO:		// オート戦闘.
			return( this.CommandAutoBattle( _param ) ) ;
		case (int)GVWndBtlConfirm.E_COM.ESCAPE:	// 逃走.
			return( this.CommandEscape( _param ) ) ;
		default:
			Debug.LogError( "コマンド登録なし" ) ;
			break ;
		}

		return false ;
	}
	/// <summary>
	/// コマンド実行.
	/// </summary>
	/// <param name="_type">コマンド種類.</param>
	/// <param name="_param">可変引数.</param>
	/// <returns>コマンドを消費したか.</returns>
	protected bool FUNC_WND_MATCH_CONFIRM( int _type , System.Object _param )
	{
		// Only manual and auto are handled. Escape and any other type fall to the error path and
		// return false.
		switch( _type )
		{
		case (int)GVWndMatchConfirm.E_COM.MANUAL:	// 手動戦闘.
			return( this.CommandMatchManual( _param ) ) ;
		case (int)GVWndMatchConfirm.E_COM.AUTO:		// オート戦闘.
			return( this.CommandMatchAuto( _param ) ) ;
		default:
			Debug.LogError( "コマンド登録なし" ) ;
			break ;
		}
		
		return false ;
	}
	/// <summary>
	/// 手動戦闘実行.
	/// </summary>
	/// <param name="_param">戦艦情報.</param>
	/// <returns>コマンドを消費したか.</returns>
	protected bool CommandManualBattle( System.Object _param )
	{
		// When a response has already arrived, the lock from JudgeBattle is released here, since
		// no callback will release it now, and the command still counts as consumed.
		if( this.m_bRecvProto )
		{
			Debug.LogError( "既にプロトコル送信済み" ) ;
			MgrWnd.LockDel();
			return true ;
		}

		// データ送信.
		S_SEND_BATTLE_MANUAL_START_DATA	send = new S_SEND_BATTLE_MANUAL_START_DATA() ;
		// 1 is the normal type, and the tutorial check below replaces it with 10.
		send.BATTLE_TYPE = 1;						// (ログから宣戦布告する戦闘)
		if( TBL_TUTORIAL.IsBattleTutorial() )
		{// チュートリアル中はチュートリアル用の戦闘.
			send.BATTLE_TYPE = 10;
		}

		int nLogIndex = 0;
		// The kind of _param depends on the current event. For a battle event it is a
		// GVCPBtlSetting, and a different object would make cpSet null and throw on the next line.
		// For a plain log battle it must be a boxed int, or the unboxing throws.
		if( MgrGVPlayer.EVENT_LIST.IsBattleEvent() == true )
		{// 戦闘イベントだったら.
			GVCPBtlSetting cpSet = _param as GVCPBtlSetting;
			// The byte cast keeps the index within 0 to 255 before it is stored as the log index.
			nLogIndex = ( byte )cpSet.INDEX;
			send.DRIVE_POINT = ( byte )cpSet.USE_POINT;
			send.USE_ITEM	 = cpSet.USE_ITEM ;
			send.GUILD_BONUS = cpSet.GUILD_BONUS ;
		}
		else if( MgrGVPlayer.EVENT_LIST.IsMatchEvent() == true )
		{// マッチイベントだったら.
			// For a match event nLogIndex stays 0, and a request with LOG_INDEX 0 is still sent.
			Debug.LogError( "ここは通らないはず、シーケンスを見直すべし" ) ;
		}
		else
		{
			nLogIndex = ( int )_param;
		}
		send.LOG_INDEX = nLogIndex ;
		send.CHOICE = new Byte[MgrGVPlayer.LOG.INFO_LOG.Count] ;
		for( int i = 0 ; i < MgrGVPlayer.LOG.INFO_LOG.Count ; ++i )
		{
			send.CHOICE[i] = MgrGVPlayer.LOG.INFO_LOG[i].PARAM ;
		}
		
		// Stored before the send so the battle scene can tell which log entry it is playing.
		MgrGVBattle2.Inst.PLAY_LOG_INDEX = nLogIndex ;
		
		// プロトコル登録
		MgrGVProtcol.RegCallBack( E_PROTO.BATTLE_MANUAL_START , new MgrGVProtcol.CallBackProtocol( this.CB_LOGBOOK_BTL_RESULT_MANUAL_S ) , null ) ;
		
		// 送信
		MgrGVProtcol.Send( E_PROTO.BATTLE_MANUAL_START , send ) ;
		
		return true;
	}
	/// <summary>
	/// オート戦闘実行.
	/// </summary>
	/// <param name="_param">戦艦情報.</param>
	/// <returns>コマンドを消費したか.</returns>
	protected bool CommandAutoBattle( System.Object _param )
	{
		// Same guard as the manual command: it releases the JudgeBattle lock when a reply has
		// already been handled.
		if( this.m_bRecvProto )
		{
			Debug.LogError( "既にプロトコル送信済み" ) ;
			MgrWnd.LockDel();
			return true ;
		}
		
		// Cleared before sending, since auto start always leads to the battle result scene.
		MgrGVBattle2.Inst.IS_MANUAL_BATTLE = false ;	// この時点では未確定なので明示的にfalse.
		
		// データ送信.
		S_SEND_BATTLE_AUTO_START_DATA	send = new S_SEND_BATTLE_AUTO_START_DATA() ;
		// Unlike the manual command, no tutorial override to type 10 is applied.
		send.BATTLE_TYPE = 1;						// (ログから宣戦布告する戦闘)
		
		int nLogIndex = 0;
		if( MgrGVPlayer.EVENT_LIST.IsBattleEvent() == true )
		{// 戦闘イベントだったら.
			GVCPBtlSetting cpSet = _param as GVCPBtlSetting;
			// Same branching as the manual command: a GVCPBtlSetting for battle events, a boxed
			// int for plain log battles, and 0 for match events.
			nLogIndex			 = ( byte )cpSet.INDEX;
			send.DRIVE_POINT	 = ( byte )cpSet.USE_POINT ;
			send.USE_ITEM		 = cpSet.USE_ITEM ;
			send.GUILD_BONUS	 = cpSet.GUILD_BONUS ;
		}
		else if( MgrGVPlayer.EVENT_LIST.IsMatchEvent() == true )
		{// マッチイベントだったら.
			Debug.LogError( "ここは通らないはず、シーケンスを見直すべし" ) ;
		}
		else
		{
			nLogIndex = ( int )_param;
		}
		send.LOG_INDEX = nLogIndex ;
		send.CHOICE = new Byte[MgrGVPlayer.LOG.INFO_LOG.Count];
		for(int i = 0; i < MgrGVPlayer.LOG.INFO_LOG.Count; ++i)
		{
			send.CHOICE[i] = MgrGVPlayer.LOG.INFO_LOG[i].PARAM;
		}

		// プロトコル登録
		MgrGVProtcol.RegCallBack( E_PROTO.BATTLE_AUTO_START , new MgrGVProtcol.CallBackProtocol( this.CB_LOGBOOK_BTL_RESULT_AUTO_S ) , null ) ;

		// 送信
		MgrGVProtcol.Send( E_PROTO.BATTLE_AUTO_START , send ) ;

		return true;
	}
	/// <summary>
	/// 逃走実行.
	/// </summary>
	/// <param name="_param">戦艦情報.</param>
	/// <returns>コマンドを消費したか.</returns>
	protected bool CommandEscape( System.Object _param )
	{
		// The guard releases the lock; on a normal send, CB_LOGBOOK_BTL_ESCAPE_S releases it when
		// the reply arrives.
		if( this.m_bRecvProto )
		{
			Debug.LogError( "既にプロトコル送信済み" ) ;
			MgrWnd.LockDel();
			return true ;
		}

		// データ送信.
		S_SEND_BATTLE_ESCAPE_DATA send = new S_SEND_BATTLE_ESCAPE_DATA();
		// _param must be a boxed int here; any other object makes the unboxing throw. No
		// GVCPBtlSetting branch exists for escape.
		send.LOG_INDEX = (int)_param;
		send.CHOICE = new Byte[MgrGVPlayer.LOG.INFO_LOG.Count];
		for(int i = 0; i < MgrGVPlayer.LOG.INFO_LOG.Count; ++i)
		{
			send.CHOICE[i] = MgrGVPlayer.LOG.INFO_LOG[i].PARAM;
		}

		// The reply is handled by CB_LOGBOOK_BTL_ESCAPE_S, registered once in OnCreate.
		MgrGVProtcol.Send(E_PROTO.BATTLE_ESCAPE, send);

		return true;
	}
	/// <summary>
	/// マッチ手動戦闘実行.
	/// </summary>
	/// <param name="_param">戦艦情報.</param>
	/// <returns>コマンドを消費したか.</returns>
	protected bool CommandMatchManual( System.Object _param )
	{
		// Unlike the battle commands, this guard does not call MgrWnd.LockDel.
		if( this.m_bRecvProto )
		{
			Debug.LogError( "既にプロトコル送信済み" ) ;
			return true ;
		}

		// データ送信.
		S_SEND_BATTLE_MANUAL_START_DATA	send = new S_SEND_BATTLE_MANUAL_START_DATA() ;

		// マッチイベントだったら.
		send.BATTLE_TYPE = 3 ;
		// For a match event, _param must be a GVCPBtlSetting. Otherwise only an error is logged,
		// and the request goes out without drive point, item or bonus values.
		if( MgrGVPlayer.EVENT_LIST.IsMatchEvent() == true )
		{
			GVCPBtlSetting cpSet = _param as GVCPBtlSetting;
			send.DRIVE_POINT = ( byte )cpSet.USE_POINT;
			send.USE_ITEM	 = cpSet.USE_ITEM ;
			send.GUILD_BONUS = cpSet.GUILD_BONUS ;
		}
		else
		{
			Debug.LogError( "ここは通らないはず、シーケンスを見直すべし" ) ;
		}
		
		// The index saved by JudgeMatchEvent is sent here. No CHOICE array is filled for match
		// battles.
		MgrGVBattle2.Inst.PLAY_LOG_INDEX = m_nMatchIdx;
		send.LOG_INDEX = m_nMatchIdx ;
		
		// プロトコル登録
		MgrGVProtcol.RegCallBack( E_PROTO.BATTLE_MANUAL_START , new MgrGVProtcol.CallBackProtocol( this.CB_MATCH_RESULT_MANUAL_S ) , null ) ;
		
		// 送信
		MgrGVProtcol.Send( E_PROTO.BATTLE_MANUAL_START , send ) ;

		// Reset after the send, so a later call without a new JudgeMatchEvent sends index 0.
		m_nMatchIdx = 0;

		return true;
	}
	/// <summary>
	/// マッチオート戦闘実行.
	/// </summary>
	/// <param name="_param">戦艦情報.</param>
	/// <returns>コマンドを消費したか.</returns>
	protected bool CommandMatchAuto( System.Object _param )
	{
		// No lock release on this guard path either.
		if( this.m_bRecvProto )
		{
			Debug.LogError( "既にプロトコル送信済み" ) ;
			return true ;
		}
		
		MgrGVBattle2.Inst.IS_MANUAL_BATTLE = false ;	// この時点では未確定なので明示的にfalse.
		
		// データ送信.
		S_SEND_BATTLE_AUTO_START_DATA	send = new S_SEND_BATTLE_AUTO_START_DATA() ;
		
		// マッチイベントだったら.
		send.BATTLE_TYPE = 3 ;
		// Same settings handling as the manual match command.
		if( MgrGVPlayer.EVENT_LIST.IsMatchEvent() == true )
		{
			GVCPBtlSetting cpSet = _param as GVCPBtlSetting;
			send.DRIVE_POINT = ( byte )cpSet.USE_POINT;
			send.USE_ITEM	 = cpSet.USE_ITEM ;
			send.GUILD_BONUS = cpSet.GUILD_BONUS ;
		}
		else
		{
			Debug.LogError( "ここは通らないはず、シーケンスを見直すべし" ) ;
		}
		
		// The index comes from JudgeMatchEvent and is reset to 0 once the request is sent.
		MgrGVBattle2.Inst.PLAY_LOG_INDEX = m_nMatchIdx;
		send.LOG_INDEX					 = m_nMatchIdx;
		// プロトコル登録
		MgrGVProtcol.RegCallBack( E_PROTO.BATTLE_AUTO_START , new MgrGVProtcol.CallBackProtocol( this.CB_MATCH_RESULT_AUTO_S ) , null ) ;
		
		// 送信
		MgrGVProtcol.Send( E_PROTO.BATTLE_AUTO_START , send ) ;
		
		m_nMatchIdx = 0;
		
		return true;
	}

	/// <summary>
	/// 到着判定.
	/// </summary>
	protected void ConfirmArrival(int nPointID)
	{
		// The default "anchored on the sea" message stays for point 0, for unknown points and for
		// any KIND other than 1, 2 or 3.
		string	strMes = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_ANCHORED_ON_THE_SEA);
		// 0 means no point. ConfirmArrival gets this value from FLEET.POINT_ID or from a log's
		// TARGET_ID.
		if(nPointID != 0)
		{
			S_FIX_POINT fix = MgrGVFix.FindDataPoint(nPointID);
			if(fix != null)
			{
				// KIND 1 gets the port-arrival message. KIND 2 and KIND 3 both get the berthing
				// message with the base name.
				if(fix.KIND == 1)
				{
					strMes = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_ARRIVE_PORT, fix.GetBaseName());
					strMes = Util.ReplaceMsg(strMes);
				}
				if(fix.KIND == 2)	// 遺跡.
				{
					strMes = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_BERTHING, fix.GetBaseName());
					strMes = Util.ReplaceMsg(strMes);
				}
				if(fix.KIND == 3)		// 宝島.
				{
					strMes = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_BERTHING, fix.GetBaseName());
					strMes = Util.ReplaceMsg(strMes);
				}
			}
		}

		// Confirming the dialog calls FUNC_CONFIRM_ARRIVAL, which ends the voyage through ReadAll.
		GVWndYesNo.Create(
			new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, strMes, DefsCol.UI),
			this.FUNC_CONFIRM_ARRIVAL, null, true, true ) ;
	}
	/// <summary>
	/// Shared by every plain confirm dialog in this class: arrival, wreck, light wreck and
	/// rebellion.
	/// </summary>
	protected void FUNC_CONFIRM_ARRIVAL(System.Object _param)
	{
		this.ReadAll();
	}

	/// <summary>
	/// 艦無しイベント(沈没).
	/// </summary>
	protected void ConfirmWreck()
	{
		// Only the message differs from the arrival notice; confirming also goes through ReadAll.
		string	strMes = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_WRECKED);

		GVWndYesNo.Create(
			new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, strMes, DefsCol.UI),
			this.FUNC_CONFIRM_ARRIVAL, null, true, true ) ;
	}

	/// <summary>
	/// 艦無しイベント(軽難破).
	/// </summary>
	protected void ConfirmWreckLight()
	{
		// A light wreck reuses the "anchored on the sea" message.
		string	strMes = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_ANCHORED_ON_THE_SEA);

		GVWndYesNo.Create(
			new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, strMes, DefsCol.UI),
			this.FUNC_CONFIRM_ARRIVAL, null, true, true ) ;
	}

	/// <summary>
	/// 反乱.
	/// </summary>
	protected void ConfirmRebellion()
	{
		// Same dialog and callback as the other notices, with the rebellion message.
		string strMes = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_REBELLION);
		
		GVWndYesNo.Create(
			new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, strMes, DefsCol.UI),
			this.FUNC_CONFIRM_ARRIVAL, null, true, true );
	}

	/// <summary>
	/// すべてを読む.
	/// </summary>
	protected void ReadAll()
	{
		// Sends VOYAGE_RESULT_FINISH; the reply goes to CB_VOYAGE_RESULT_FINISH_S. It is the only
		// send here with no m_bRecvProto check, so it still works after a port or ruin "enter"
		// reply has set the flag.
		S_SEND_VOYAGE_RESULT_FINISH_DATA	send = new S_SEND_VOYAGE_RESULT_FINISH_DATA();
		// The byte cast keeps only the low 8 bits of MgrGVSailing.PRESENT.
		send.PRESENT = (Byte)MgrGVSailing.PRESENT;
		send.CHOICE = new Byte[MgrGVPlayer.LOG.INFO_LOG.Count];
		for(int i = 0; i < MgrGVPlayer.LOG.INFO_LOG.Count; ++i)
		{
			send.CHOICE[i] = MgrGVPlayer.LOG.INFO_LOG[i].PARAM;
		}
		MgrGVProtcol.Send(E_PROTO.VOYAGE_RESULT_FINISH, send);
	}

	/// <summary>
	/// 戦闘手動開始プロトコルコールバック.
	/// </summary>
	/// <returns>処理を完了したか.</returns>
	/// <param name="_proto">プロトコル種類.</param>
	/// <param name="_param">可変引数.</param>
	protected bool CB_LOGBOOK_BTL_RESULT_MANUAL_S( E_PROTO _proto , System.Object _param )
	{
		// Releases the lock taken in JudgeBattle or JudgeMatchEvent before any data is read.
		MgrWnd.LockDel();
		m_bRecvProto = true ;

		// データ更新.
		S_RECV_BATTLE_MANUAL_START_DATA	recv = _param as S_RECV_BATTLE_MANUAL_START_DATA ;
		// Fleet, ships, cards, battle report and event enemy are all loaded before the BATTLE
		// scene is requested, so it starts with this response's data.
		MgrGVPlayer.FLEET.Init( recv.GET_FLEET() ) ;
		MgrGVPlayer.SHIP_LIST.Init( recv.GET_SHIP() ) ;
		MgrGVPlayer.CARD_LIST.Init( recv.GET_CARD() ) ;
		S_INFO_BATTLE_REPORT battleReport = new S_INFO_BATTLE_REPORT() ;
		battleReport.SetData( recv.GET_BATTLE_REPORT() ) ;		// 戦闘演出初期化.
		MgrGVPlayer.BATTLEREPORT_LIST.Init( battleReport ) ;	// 戦闘演出のデータ.
		MgrGVPlayer.EVENT_ENEMY.Init( recv.GET_EVENT_ENEMY() ) ;// ボス戦.有無を判定.
		// Drive point is kept only for battle events. For match events just an error is logged.
		if( MgrGVPlayer.EVENT_LIST.IsBattleEvent() == true )
		{
			MgrGVBattle2.Inst.DRIVE_POINT = recv.USE_DRIVE_POINT ;
		}
		else if( MgrGVPlayer.EVENT_LIST.IsMatchEvent() == true )
		{
			Debug.LogError( "ドライブポイントの対応が必要です、共通処理でもいいかもしれません" ) ;
		}
		MgrGVBattle2.Inst.GUILD_BONUS = recv.GUILD_BONUS ;

		// 出航中のレンタル船の耐久値を設定.
		if( MgrGVPlayer.RENTAL.IsACTIVE == true )
		{
			// The rental ship's battle resistance is set only while a rental is active.
			MgrGVPlayer.RENTAL.SetWaveResistBtlValue(recv.RENTAL_WAVE_RESIST) ;
		}
		// 画面遷移.
		MgrScene.SetNext( (int)E_SYS_SCENE.BATTLE) ;
		
		return true;
	}
	/// <summary>
	/// 戦闘自動開始プロトコルコールバック.
	/// </summary>
	/// <returns>処理を完了したか.</returns>
	/// <param name="_proto">プロトコル種類.</param>
	/// <param name="_param">可変引数.</param>
	protected bool CB_LOGBOOK_BTL_RESULT_AUTO_S( E_PROTO _proto , System.Object _param )
	{
		MgrWnd.LockDel();
		m_bRecvProto = true ;

		// データ更新.
		S_RECV_BATTLE_AUTO_START_DATA	recv = _param as S_RECV_BATTLE_AUTO_START_DATA;
		// The auto path gets the full outcome at once: system data, a new log, the battle result
		// and the fleet's point ID.
		MgrGVPlayer.SYSTEM.Init(recv.GET_SYSTEM());
		MgrGVPlayer.LOG.Init(recv.GET_LOG());
		MgrGVPlayer.BATTLE_RESULT.Init(recv.GET_BATTLE_RESULT());
		MgrGVPlayer.FLEET.SetPointID(recv.POINT_ID);
		// Reward, losing streak, total points and limited item count are stored only for battle
		// events.
		if( MgrGVPlayer.EVENT_LIST.IsBattleEvent() == true )
		{
			MgrGVPlayer.EVENT_REWARD.Init(recv.GET_EVENT_REWARD());
			MgrGVPlayer.EVENT_LIST.SetConsecutiveLose(recv.EVENT_BATTLE_RESULT_CONSECUTIVE_LOSE);
			MgrGVPlayer.EVENT_LIST.SetPointDefeat(recv.EVENT_BATTLE_RESULT_TOTAL_POINT);
			MgrGVPlayer.EVENT_LIST.SetLimitedItemNum(recv.GET_EVENT_REWARD().LIMITED_ITEM);
		}
		else if( MgrGVPlayer.EVENT_LIST.IsMatchEvent() == true )
		{
			Debug.LogError( "報酬に対するデータ記録が必要です、共通処理でもいいかもしれません" ) ;
		}

		// 勝っていたら、記録しておく、カード獲得処理で参照したい.
		MgrGVApp.StoreRecv( recv ) ;
		
		// ニーナフラグを更新.
		MgrGVPlayer.STATUS.SetBeginnerChallengeNinaFlag( recv.BEGINNER_CHALLENGE_NINA_FLAG ) ;
		
		// 画面遷移.
		MgrScene.SetNext( (int)E_SYS_SCENE.BATTLE_RESULT);
		
		return true;
	}
	protected bool CB_MATCH_RESULT_MANUAL_S( E_PROTO _proto , System.Object _param )
	{
		// Same data load as CB_LOGBOOK_BTL_RESULT_MANUAL_S, but without the rental step. The drive
		// point is taken from the report kind instead of the event type.
		MgrWnd.LockDel();
		m_bRecvProto = true ;
		
		// データ更新.
		S_RECV_BATTLE_MANUAL_START_DATA	recv = _param as S_RECV_BATTLE_MANUAL_START_DATA ;
		MgrGVPlayer.FLEET.Init( recv.GET_FLEET() ) ;
		MgrGVPlayer.SHIP_LIST.Init( recv.GET_SHIP() ) ;
		MgrGVPlayer.CARD_LIST.Init( recv.GET_CARD() ) ;
		S_INFO_BATTLE_REPORT battleReport = new S_INFO_BATTLE_REPORT() ;
		battleReport.SetData( recv.GET_BATTLE_REPORT() ) ;		// 戦闘演出初期化.
		MgrGVPlayer.BATTLEREPORT_LIST.Init( battleReport ) ;	// 戦闘演出のデータ.
		MgrGVPlayer.EVENT_ENEMY.Init( recv.GET_EVENT_ENEMY() ) ;// ボス戦.有無を判定.
		// DRIVE_POINT is set only when BATTLE_REPORT_KIND is 3. The guild bonus below is always
		// set.
		if( recv.BATTLE_REPORT_KIND == 3 )
		{
			MgrGVBattle2.Inst.DRIVE_POINT = recv.USE_DRIVE_POINT ;
		}
		MgrGVBattle2.Inst.GUILD_BONUS = recv.GUILD_BONUS ;
		
		// 画面遷移.
		MgrScene.SetNext( (int)E_SYS_SCENE.BATTLE) ;
		
		return true;
	}
	
	protected bool CB_MATCH_RESULT_AUTO_S( E_PROTO _proto , System.Object _param )
	{
		MgrWnd.LockDel();
		m_bRecvProto = true ;
		
		// データ更新.
		S_RECV_BATTLE_AUTO_START_DATA	recv = _param as S_RECV_BATTLE_AUTO_START_DATA;
		// Here the response is stored before the event data is updated. The auto battle callback
		// does it the other way round.
		MgrGVPlayer.SYSTEM.Init(recv.GET_SYSTEM());
		MgrGVPlayer.BATTLE_RESULT.Init(recv.GET_BATTLE_RESULT());
		MgrGVPlayer.LOG.Init(recv.GET_LOG());
		
		// 勝っていたら、記録しておく、カード獲得処理で参照したい.
		MgrGVApp.StoreRecv( recv ) ;
		// Reward, points and limited items are updated only during a match event; there is no
		// losing-streak update.
		if( MgrGVPlayer.EVENT_LIST.IsMatchEvent() == true )
		{
			MgrGVPlayer.EVENT_REWARD.Init(recv.GET_EVENT_REWARD());
			MgrGVPlayer.EVENT_LIST.SetPointDefeat(recv.EVENT_BATTLE_RESULT_TOTAL_POINT);
			MgrGVPlayer.EVENT_LIST.SetLimitedItemNum(recv.GET_EVENT_REWARD().LIMITED_ITEM);
		}
		
		// 画面遷移.
		MgrScene.SetNext( (int)E_SYS_SCENE.BATTLE_RESULT);
		
		return true;
	}

	/// <summary>
	/// 戦闘逃走返答プロトコルコールバック.
	/// </summary>
	/// <returns>処理を完了したか.</returns>
	/// <param name="_proto">プロトコル種類.</param>
	/// <param name="_param">可変引数.</param>
	protected bool CB_LOGBOOK_BTL_ESCAPE_S(E_PROTO _proto, System.Object _param)
	{
		// Releases the lock taken by JudgeBattle for the escape.
		MgrWnd.LockDel();
		m_bRecvProto = true ;

		S_RECV_BATTLE_ESCAPE_DATA	recv = _param as S_RECV_BATTLE_ESCAPE_DATA;
		// Escaping reloads the log from the server and returns to sea without a finish request.
		MgrGVPlayer.LOG.Init(recv.GET_LOG());
		
		// 航海画面に戻る.
		MgrScene.SetNext((int)E_SYS_SCENE.SEA);
		
		return true;
	}

	/// <summary>
	/// 航海画面を通常表示に戻す処理プロトコルコールバック.
	/// </summary>
	/// <returns>処理を完了したか.</returns>
	/// <param name="_proto">プロトコル種類.</param>
	/// <param name="_param">可変引数.</param>
	protected bool CB_VOYAGE_RESULT_FINISH_S(E_PROTO _proto, System.Object _param)
	{
		// The finish reply is the last step of every voyage-ending path. It refreshes most of
		// MgrGVPlayer, then opens the result window directly or after a scenario.
		m_bRecvProto = true;
		
		S_RECV_VOYAGE_RESULT_FINISH_DATA	recv = _param as S_RECV_VOYAGE_RESULT_FINISH_DATA;

		// ログインボーナス.
		MgrGVPlayer.InitLoginBonus(recv.GET_LOGIN_BONUS());

		// プレミアムサービス.
		MgrGVPlayer.PREMIUM_SERVICE.InitPremiumService(recv.GET_PREMIUM_SERVICE());

		// 艦隊情報.
		MgrGVPlayer.FLEET.Init(recv.GET_FLEET());
		
		// 港情報.
		MgrGVPlayer.KINGDOM.Init(recv.GET_PL_KINGDOM());
		
		// レベルアップ情報.
		MgrGVSailing.GameEnd();
		
		// EXP変化をGVWndExpを利用し通知.
		int	nLv	 = recv.LOG_RESULT_LEVEL[0];
		// Index 0 of the LOG_RESULT arrays is the value before the voyage and index 1 the value
		// after. For example, EXP 1200 to 1350 gives nExp 150, notified with the starting level
		// and the start value 1200.
		int	nExp = recv.LOG_RESULT_EXP[1] - recv.LOG_RESULT_EXP[0];
		GVWndExp.Notify(nLv, nExp, recv.LOG_RESULT_EXP[0]);

		// The present window opens only when the server's count is above the local one, and the
		// local count is then raised to match.
		if(MgrGVPlayer.STATUS.PRESENT_NUM < recv.PLAYER_NOTICE_PRESENT_NUM)
		{
			GVWndPresentAdd.Create(true);
			MgrGVPlayer.STATUS.SetPresentNum(recv.PLAYER_NOTICE_PRESENT_NUM);
			GVWndPlayerStatus.NotifyUpdate();
		}

		// プレイヤーの幸運、LV、戦績値を保存.
		MgrGVPlayer.STATUS.SetLevel(recv.LOG_RESULT_LEVEL[1],
									recv.LOG_RESULT_EXP[1],
									0);
		MgrGVPlayer.STATUS.SetLottery(recv.LOG_RESULT_LOT_POINT[1]);
		MgrGVPlayer.STATUS.SetMaterialShip(recv.LOG_RESULT_MATERIAL[1]);

		// レベルアップ通知.
		if(recv.LV_UP_LEVEL > 0)
		{
			// Water, food and dig point come only when LV_UP_LEVEL is above 0.
			MgrGVPlayer.STATUS.SetVital(recv.LV_UP_WATER_NOW,
			                            recv.LV_UP_WATER_MAX,
			                            recv.LV_UP_WATER_TO_RECOVER);
			MgrGVPlayer.STATUS.SetFood(recv.LV_UP_FOOD_NOW,
			                           recv.LV_UP_FOOD_MAX);
			MgrGVPlayer.STATUS.SetDigPoint(recv.LV_UP_DIG_POINT);
		}

		// アイテム.
		MgrGVPlayer.ITEM_LIST.Init(recv.GET_ITEM());

		// マッチ.
		MgrGVPlayer.MATCH.InitBasic(recv.GET_MATCH_BASIC());
		
		// PVP.
		MgrGVPlayer.PVP.InitBasic(recv.GET_PVP_BASIC_INFO());
		
		// ログブックを空にする.
		MgrGVPlayer.LOG.Clear();
		
		// プレイヤーの現在地更新.
		MgrGVPlayer.STATUS.Init(recv.GET_PLAYER());

		// Any positive rental return notice clears the rental ship.
		if(recv.PLAYER_NOTICE_RENTAL_RETURN > 0)
		{
			// レンタルシップの時間切れ.
			MgrGVPlayer.ClearRentalShip();
		}

		// 所持カードを更新.
		MgrGVPlayer.CARD_LIST.Init(recv.GET_CARD());

		// アルバムに新発見を通知.
		MgrGVPlayer.ALBUM_LIST.InitDiscover(recv.GET_ALBUM_DISCOVER());

		// 所持遺跡を更新.
		MgrGVPlayer.RUIN_LIST.Init(recv.GET_RUIN());

		// 港情報を更新.
		MgrGVPlayer.PORTINFO.Init(recv.GET_PORTINFO(), recv.TOW_FINISHED_MAP > 0 ? new S_INFO_PORT.S_COMPLETED_TOW(recv.TOW_FINISHED_MAP, recv.SALVAGE_PT, true, recv.SKILL_OFFICER_UID_TOW, recv.SKILL_ID_TOW) : null);

		// 港のイベント情報を更新.
		MgrGVPlayer.POINT_BASE_LIST.Add(recv.GET_POINT_BASE(), recv.FLEET_POINT_ID);
		
		// 遭遇した船情報を更新.
		MgrGVPlayer.SHIP_LIST.Init(recv.GET_SHIP()); 
		
		// 待機中一覧を更新.
		MgrGVPlayer.IDLE.Init(recv.GET_IDLE());
		
		// キャンペーン状態を更新.
		MgrGVPlayer.CAMPAIGN_LIST.Init(recv.GET_TOOLCAMPAIGN());

		// ゲキマブ一覧を更新.
		MgrGVTweet.Inst.SetComment(recv.TWEET_TARGET_ID, recv.TWEET_CONTENT,
		                           recv.NOTICE_TWEET_CONTENT, recv.NOTICE_TWEET_END_DATE);
		
		// カード獲得を最後に保存.
		MgrGVPlayer.CARD_LIST.SetRewardCardID(recv.LOG_RESULT_REWARD_CARD);

		// クエストリストを更新.
		MgrGVPlayer.QUEST_LIST.Init(recv.GET_QUEST(), false);

		// クリア済みクエストIDを登録していく.
		// クエストクリア通知.
		MgrGVPlayer.CLEARED_QUEST_LIST.AddClearQuest(recv.QUEST_CLEAR_ID, recv.CLEAR_TIME);
		// The same clear ID goes to the cleared list with CLEAR_TIME and to the quest manager for
		// its notice.
		MgrGVQuest.Inst.SetClearQuestID(recv.QUEST_CLEAR_ID);
		
		// 他クエスト中止.
		MgrGVQuest.Inst.SetCancelQuestID(recv.CANCEL_ID);
		
		// クエストチャット.
		MgrGVQuest.Inst.AddQuestChatOther(false);

		// 出現率.
		MgrGVPlayer.IDLE.APPEAR = 1;	// 1固定.

		// PVP basic info was already loaded above. During a match event it is loaded once more
		// from the same response.
		if(MgrGVPlayer.EVENT_LIST.CURRENT_TYPE == E_EVENT_TYPE.MATCH)
		{
			//　PVPデータ更新
			MgrGVPlayer.PVP.InitBasic(recv.GET_PVP_BASIC_INFO());
		}
		
		// ニーナフラグを所持.
		MgrGVPlayer.STATUS.SetBeginnerChallengeNinaFlag( recv.BEGINNER_CHALLENGE_NINA_FLAG ) ;
		
		// 初心者招待サポート.
		MgrGVPlayer.STATUS.SetBeginnerInviteSupportRecvFlag(recv.BEGINNER_INVITE_SUPPORT_RECV_FLAG);
		MgrGVPlayer.STATUS.SetBeginnerInviteSupportRecvName(recv.BEGINNER_INVITE_SUPPORT_RECV_NAME);
		
		// 探索情報を更新.
		MgrGVPlayer.SEA_SEARCH.Init(recv.GET_SEA_SEARCH());
	
		// チャットメッセージ数を取得.
		MgrGVChatSystem.Inst.NEW_CHAT_PRIVATE_NUM = recv.CHAT_PRIVATE_NUM;

		// 発見した港を記録.
		if(recv.LOG_RESULT_FIND_POINT.Length > 0)
		{
			S_UT_POINT log = new S_UT_POINT();
			// The arrays match the number of reported points, but only nCount slots get filled.
			// Skipped entries leave zeros at the end. For example, 3 points with one already
			// discovered give arrays of length 3 with two filled slots and a zeroed last slot.
			log.INDEX = new UInt16[recv.LOG_RESULT_FIND_POINT.Length];
			log.DISCOVER = new Byte[recv.LOG_RESULT_FIND_POINT.Length];
			log.ALLIANCE = new Byte[recv.LOG_RESULT_FIND_POINT.Length];
			int	nCount = 0;
			// A point is skipped if it is already discovered, has no fixed data or no base data,
			// or is not a port.
			foreach(int pointID in recv.LOG_RESULT_FIND_POINT)
			{
				// 同じIDで既に発見しているか.
				if(MgrGVPlayer.POINT.IsDiscover((ushort)pointID))
				{
					// continueに入っているのは発見済みという意味合いなのでログに記録しない.
					continue;
				}
				
				// 位置情報取得.
				S_FIX_POINT sFixPoint = MgrGVFix.FindDataPoint(pointID);
				if(sFixPoint == null)
				{
					continue;
				}

				// 位置インデックスから基点を取得.
				S_FIX_POINT_BASE sFixPointBase = MgrGVFix.FindDataPointBase(sFixPoint.POINT_BASE_ID);
				if(sFixPointBase == null)
				{
					continue;
				}

				// 港なら.
				if(sFixPoint.IsPort())
				{
					log.INDEX[nCount] = (ushort)sFixPoint.POINT_BASE_ID;
					log.DISCOVER[nCount] = 1;	// 発見したぞ.
					// The index recorded is the base ID, not the point ID, together with its
					// ALLIANCE_PORT value.
					log.ALLIANCE[nCount] = sFixPointBase.ALLIANCE_PORT;	// 海域識別子を記録する.港7は通常海域1も含むので記録しておく 2014/10/24 追加.
					nCount++;	// 記録に追加.
				}
			}
			
			// 発見した港を記録.
			MgrGVPlayer.POINT.SetDiscover(log);
		}
		
		// ウィンドウ情報作成.
		int nWindowPosX = 16;
		// The sub UI is 40 pixels taller than the window itself, at offset 16,34.
		int nWindowPosY = 34;
		int nWidth = GVWndVoyageResult.CalcWidth();
		int nHeight = GVWndVoyageResult.CalcHeight();
		InfoWnd wnd = new InfoWnd(ID_WND_VOYAGE_RESULT, 0, 0, nWidth, nHeight, this);
		wnd.PARAM_SUBUI = new WndParamSubUI(nWindowPosX, nWindowPosY, nWidth, nHeight + 40, null, false);
		// The whole finish response is the window parameter, so GVWndVoyageResult reads its own
		// data from it.
		wnd.PARAM = _param;

		// シナリオ演出付随.
		if(recv.SUBEVENT.Length > 0)
		{
			// Kept until the scenario callback, which opens the window and clears this field.
			this.m_Info = wnd;
			this.PlayEventScenario(recv.SUBEVENT, this.PlayEventScenario_CB);
		}
		else
		{
			// 航海結果ウィンドウ作成.
			MgrWnd.CreateModal<GVWndVoyageResult>(wnd, null, true);
		}

		return true;
	}

	/// <summary>
	/// Shows this view, fades the scene in, then opens the stored result window. Clearing m_Info
	/// means a second call opens nothing.
	/// </summary>
	private void PlayEventScenario_CB()
	{
		// 航海シーン再表示.
		this.Show();
		MgrScene.Inst.FADE.In();

		// 航海結果出す.
		if(this.m_Info != null)
		{
			MgrWnd.CreateModal<GVWndVoyageResult>(this.m_Info, null, true);
			this.m_Info = null;
		}
	}

	/// <summary>
	/// コマンド実行.
	/// </summary>
	/// <param name="_type">コマンド種類.</param>
	/// <param name="_param">可変引数.</param>
	/// <returns>コマンドを消費したか.</returns>
	protected bool FUNC_WND_VOYAGE_RESULT(int _type, System.Object _param)
	{
		switch(_type)
		{
		// Confirming the voyage result window moves to the PORT scene. Any other command returns
		// false as not consumed.
		case (int)GVWndVoyageResult.E_COM.CONFIRM:
			MgrScene.SetNext((int)E_SYS_SCENE.PORT);
			return true;
		}

		return false;
	}
}
