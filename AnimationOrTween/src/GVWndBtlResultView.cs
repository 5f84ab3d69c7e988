/*
 * Shows the result screen after a battle. OnCreate first registers handlers for three
 * end-of-battle responses, then checks the battle state in order: raid boss, competition PvP,
 * manual battle, and otherwise an auto battle. The first three send an end request, and their
 * result window appears only when the response arrives. The auto branch builds its window at once
 * from the last stored received data. Each response handler copies response data into the player
 * state managers, stores the response, calls MgrWnd.LockAdd and creates a result sub-UI at WND_X,
 * WND_Y. That sub-UI is taller than the window by a button height plus 5.
 */
using Ionic.Zlib;
using UnityEngine;

public class GVWndBtlResultView : GVWndViewBase
{
	/// <summary>
	/// Position of every result sub-UI, passed through WndParamSubUI.
	/// </summary>
	const int WND_X	= 6;
	const int WND_Y	= 14;
	
	/// <summary>
	/// Only the auto match-result window uses the second ID; every response handler, including
	/// those that open match-result windows, creates its window under ID_WND_BTL_RESULT_MAIN.
	/// </summary>
	int ID_WND_BTL_RESULT_MAIN = MgrWnd.GetNewWindowID();
	int ID_WND_MATCH_RESULT_MAIN = MgrWnd.GetNewWindowID();
	
	public GVWndBtlResultView(){}
	public void Start()
	{
		base.Start();
	}
	
	public void Update()
	{
		base.Update();
	}
	
	public override void OnCreate()
	{
		int nX = 0;
		int nY = 0;
		int nWidth = GVWndViewBase.CalcWidth();
		int nHeight = GVWndViewBase.CalcHeight();
		
		MakeView( E_VIEW_TYPE.BATTLE, new Rect( nX, nY, nWidth, nHeight ) );
		
		// Handlers are registered before any Send below, so they are in place when the response to
		// this view's request is processed.
		MgrGVProtcol.RegCallBack(E_PROTO.BATTLE_MANUAL_END,			CB_LOGBOOK_BTL_RESULT_MANUAL_END_S,	null);
		MgrGVProtcol.RegCallBack(E_PROTO.EVENT_RAID_BOSS_END,		CB_EVENT_RAID_BOSS_END_S,			null);
		MgrGVProtcol.RegCallBack(E_PROTO.COMPETITION_PVP_END,		CB_COMPETITION_PVP_END_S,			null);
		
		// The battle flags are checked in priority order, and each flag is cleared before sending,
		// so a later OnCreate does not send the same end request again.
		if(MgrGVBattle2.Inst.RAID_BOSS_BATTLE)
		{
			MgrGVBattle2.Inst.RAID_BOSS_BATTLE = false;
			
			S_SEND_EVENT_RAID_BOSS_END_DATA cSend = MgrGVBattle2.GetRaidBossResult();
			MgrGVProtcol.Send(E_PROTO.EVENT_RAID_BOSS_END, cSend);
			
			base.OnCreate();
			return;
		}
		
		if(MgrGVBattle2.Inst.BATTLE_KIND == E_BATTLE_KIND.COMPETITION_PVP)
		{
			MgrGVBattle2.Inst.BATTLE_KIND = E_BATTLE_KIND.INVALID;
			
			S_SEND_COMPETITION_PVP_END_DATA cSend = MgrGVBattle2.GetCompetitionResult();
			MgrGVProtcol.Send(E_PROTO.COMPETITION_PVP_END, cSend);
			
			base.OnCreate();
			return;
		}
		
		if(MgrGVBattle2.Inst.IS_MANUAL_BATTLE)
		{
			MgrGVBattle2.Inst.IS_MANUAL_BATTLE = false;
			S_SEND_BATTLE_MANUAL_END_DATA  cData = MgrGVBattle2.GetResult();
			
			// When there is no result, no request is sent and this path creates no result window.
			if(cData == null)
			{
				base.OnCreate();
				return;
			}
			// The first matching condition sets the type. For example, with no dig event and
			// matching active, BATTLE_TYPE becomes 3 and PVP_FLAG 0, while ladder gives 7 and
			// PVP_FLAG 1. The response handler switches on the response's BATTLE_TYPE using the
			// same codes: 3, 6 and 7, with anything else treated as an NPC battle.
			cData.BATTLE_TYPE = 1;
			if (MgrGVPlayer.EVENT_LIST.IsDigEvent())
			{
				cData.BATTLE_TYPE = 6;
			} 
			else if (MgrGVPlayer.MATCH.IsActive()) 
			{											   // イベント種別が「マッチング」
				cData.BATTLE_TYPE = 3;
				cData.PVP_FLAG = 0;
			}
			else if (MgrGVPlayer.PVP.IsActive())
			{											   // マルチ
				cData.BATTLE_TYPE = 3;
				cData.PVP_FLAG = 1;   
			}
			// ラダか
			else if (MgrGVPlayer.LADDER_PVP.IsActive())
			{											   // ラダー
				cData.BATTLE_TYPE = 7;
				cData.PVP_FLAG = 1;   
			}
			// チュートリアルか？
			else if (TBL_TUTORIAL.IsBattleTutorial()) {
				cData.BATTLE_TYPE = 10;
			}
			else
			{											   // ゲーム
				cData.BATTLE_TYPE = 1;
			}
		
			// The guild bonus is sent only during match or battle events, and the byte cast keeps
			// only its low 8 bits.
			if(MgrGVPlayer.EVENT_LIST.IsMatchEvent() || MgrGVPlayer.EVENT_LIST.IsBattleEvent())
			{
				cData.GUILD_BONUS = (byte)MgrGVBattle2.Inst.GUILD_BONUS;
			}
			
			MgrGVProtcol.Send(E_PROTO.BATTLE_MANUAL_END, cData);
		}
		else
		{
			// For an auto battle, the result comes from the data MgrGVApp stored earlier. Type 3
			// shows a match result in EVENT_AUTO mode, and any other type shows the ordinary
			// battle result in AUTO mode.
			S_RECV_BATTLE_AUTO_START_DATA cRecv = MgrGVApp.RefRecv() as S_RECV_BATTLE_AUTO_START_DATA;
			MgrWnd.LockAdd();
			
			switch(cRecv.BATTLE_TYPE)
			{
			case 3:			// マッチング
				{
					nWidth = GVWndMatchResultMain.CalcWidth();
					nHeight = GVWndMatchResultMain.CalcHeight();
					// The sub-UI height adds room for a tab row. For example, if HeightBtn(7)
					// returns 40, the sub-UI is nHeight + 45 tall while the window itself stays at
					// nHeight.
					int nOffsetTab = MgrGVAtlas.HeightBtn(7)+5;
					
					MgrWnd.CreateSubUI<GVWndMatchResultMain>(
						new InfoWnd(ID_WND_MATCH_RESULT_MAIN, 0,0, nWidth,nHeight, this){
							CHILD_TYPE=InfoWnd.E_CHILD_TYPE.SLAVE,
							PARAM=new GVWPMatchResultMain(GVWPMatchResultMain.E_MODE.EVENT_AUTO),
							PARAM_SUBUI = new WndParamSubUI(WND_X,WND_Y, nWidth, nHeight+nOffsetTab, this, false),
					
						}, 2);
				}
				break;
			
			default:
				{
					nWidth = GVWndBtlResultMain.CalcWidth();
					nHeight = GVWndBtlResultMain.CalcHeight();
					int nOffsetTab = MgrGVAtlas.HeightBtn(7)+5;
					
					MgrWnd.CreateSubUI<GVWndBtlResultMain>(
						new InfoWnd(ID_WND_BTL_RESULT_MAIN, 0,0, nWidth,nHeight, this){
							CHILD_TYPE=InfoWnd.E_CHILD_TYPE.SLAVE,
							PARAM=new GVWPBtlResultMain(GVWPBtlResultMain.E_MODE.AUTO),
							PARAM_SUBUI = new WndParamSubUI(WND_X,WND_Y, nWidth, nHeight+nOffsetTab, this, false),
					
						}, 2);
				}
				break;
			}
		}
		
		// Every path, including each early return above, ends in base.OnCreate.
		base.OnCreate();
	}
	
	public static int CalcWidth()
	{
		return 960;
	}
	
	public static int CalcHeight()
	{
		return 600;
	}
	
	protected bool CB_LOGBOOK_BTL_RESULT_MANUAL_END_S(E_PROTO _proto, object _param)
	{
		// System data is refreshed for every manual battle type before the handler dispatches on
		// BATTLE_TYPE.
		S_RECV_BATTLE_MANUAL_END_DATA cRecv = _param as S_RECV_BATTLE_MANUAL_END_DATA;
		
		//システムデータ
		MgrGVPlayer.SYSTEM.Init(cRecv.GET_SYSTEM());

		switch(cRecv.BATTLE_TYPE)
		{
		case 3:
			return FinishPVPBattle(_param);					// 対人戦終了
		case 6:
			return FinishPlunderBattle(_param);				// 略奪戦終了
		case 7:
			return FinishLadderPVPBattle(_param);			// ラダー対人戦終了
		default:
			return FinishNPCBattle(_param);					// 対NPC戦終了
		}
	}
	
	/// <summary>
	/// Handles manual-end responses whose BATTLE_TYPE is not 3, 6 or 7. It records the log, result,
	/// point ID and beginner flag before showing the battle result in MANUAL mode.
	/// </summary>
	protected bool FinishNPCBattle(object _param)
	{
		S_RECV_BATTLE_MANUAL_END_DATA cRecv = _param as S_RECV_BATTLE_MANUAL_END_DATA;
		
		//戦闘ログ
		MgrGVPlayer.LOG.Init(cRecv.GET_LOG());
		
		//戦闘リザルト
		MgrGVPlayer.BATTLE_RESULT.Init(cRecv.GET_BATTLE_RESULT());
		
		//戦闘終了戻り値を記録
		MgrGVApp.StoreRecv(cRecv);
		
		//現在の戦闘ポイントIDを記録
		MgrGVPlayer.FLEET.SetPointID(cRecv.POINT_ID);
		MgrGVPlayer.STATUS.SetBeginnerChallengeNinaFlag(cRecv.BEGINNER_CHALLENGE_NINA_FLAG);
		
		// A battle event also updates rewards, the losing streak, total points and limited item
		// count; a match event only logs an error.
		if(MgrGVPlayer.EVENT_LIST.IsBattleEvent())
		{
			MgrGVPlayer.EVENT_REWARD.Init(cRecv.GET_EVENT_REWARD());
			MgrGVPlayer.EVENT_LIST.SetConsecutiveLose(cRecv.EVENT_BATTLE_RESULT_CONSECUTIVE_LOSE);
			MgrGVPlayer.EVENT_LIST.SetPointDefeat(cRecv.EVENT_BATTLE_RESULT_TOTAL_POINT);
			MgrGVPlayer.EVENT_LIST.SetLimitedItemNum(cRecv.GET_EVENT_REWARD().LIMITED_ITEM);
		}
		else if(MgrGVPlayer.EVENT_LIST.IsMatchEvent())
		{
			Debug.LogError("ポイントの記録？が必要、共通処理でも良いかもしれません");
		}

		//リザルト通知
		MgrWnd.LockAdd();
		
		{
			// The braces scope these locals to the window creation, matching the layout used by
			// the other handlers.
			int nWidth = GVWndBtlResultMain.CalcWidth();
			int nHeight = GVWndBtlResultMain.CalcHeight();
			int nOffsetTab = MgrGVAtlas.HeightBtn(7)+5;
			
			MgrWnd.CreateSubUI<GVWndBtlResultMain>(
				new InfoWnd(ID_WND_BTL_RESULT_MAIN, 0,0, nWidth,nHeight, this){
					CHILD_TYPE=InfoWnd.E_CHILD_TYPE.SLAVE,
					PARAM=new GVWPBtlResultMain(GVWPBtlResultMain.E_MODE.MANUAL),
					PARAM_SUBUI = new WndParamSubUI(WND_X,WND_Y, nWidth, nHeight+nOffsetTab, this, false),
			
				}, 2);
		}
		
		return true;
	}
	
	// 対人戦終了
	protected bool FinishPVPBattle(object _param)
	{
		S_RECV_BATTLE_MANUAL_END_DATA cRecv = _param as S_RECV_BATTLE_MANUAL_END_DATA;
		
		// Event rewards, points, limited items and the log are recorded only during a match event.
		// Rank and rating below are always written to the PvP state.
		if (MgrGVPlayer.EVENT_LIST.IsMatchEvent())
		{
			MgrGVPlayer.EVENT_REWARD.Init(cRecv.GET_EVENT_REWARD());
			MgrGVPlayer.EVENT_LIST.SetPointDefeat(cRecv.EVENT_BATTLE_RESULT_TOTAL_POINT);
			MgrGVPlayer.EVENT_LIST.SetLimitedItemNum(cRecv.GET_EVENT_REWARD().LIMITED_ITEM);
			MgrGVPlayer.LOG.Init(cRecv.GET_LOG());
		}
		
		//現在の戦闘ポイントIDを記録
		MgrGVPlayer.FLEET.SetPointID(cRecv.POINT_ID);
		
		//戦闘リザルト
		MgrGVPlayer.BATTLE_RESULT.Init(cRecv.GET_BATTLE_RESULT());
		
		//クエスト受け取り(クリアのお知らせ)
		MgrGVPlayer.QUEST_LIST.Init(cRecv.GET_QUEST(),false);
		// Besides the shared result fields, this handler also refreshes the quest list and sets
		// the cleared quest ID.
		MgrGVQuest.Inst.SetClearQuestID( cRecv.QUEST_CLEAR_ID );
		
		//戦闘終了データを記録
		MgrGVApp.StoreRecv(cRecv);
		
		//対人戦ランク記録
		MgrGVPlayer.PVP.SetRankFlag((E_BATTLE_PVP_RANK)cRecv.GET_PVP_BTL_RESULT().RANK_FLAG);
		MgrGVPlayer.PVP.SetDiffRating(cRecv.PVP_BTL_RESULT_DIFF_RATING);

		//リザルト通知
		MgrWnd.LockAdd();
		
		// A match event shows the match result in EVENT_MANUAL mode, and otherwise the PvP result
		// window opens with no PARAM.
		if (MgrGVPlayer.EVENT_LIST.IsMatchEvent())
		{
			int nWidth = GVWndMatchResultMain.CalcWidth();
			int nHeight = GVWndMatchResultMain.CalcHeight();
			int nOffsetTab = MgrGVAtlas.HeightBtn(7)+5;
			
			MgrWnd.CreateSubUI<GVWndMatchResultMain>(
				new InfoWnd(ID_WND_BTL_RESULT_MAIN, 0,0, nWidth,nHeight, this){
					CHILD_TYPE=InfoWnd.E_CHILD_TYPE.SLAVE,
					PARAM=new GVWPMatchResultMain(GVWPMatchResultMain.E_MODE.EVENT_MANUAL),
					PARAM_SUBUI = new WndParamSubUI(WND_X,WND_Y, nWidth, nHeight+nOffsetTab, this, false),
			
				}, 2);
		}
		else
		{
			int nWidth = GVWndPVPResultMain.CalcWidth();
			int nHeight = GVWndPVPResultMain.CalcHeight();
			int nOffsetTab = MgrGVAtlas.HeightBtn(7)+5;
			
			MgrWnd.CreateSubUI<GVWndPVPResultMain>(
				new InfoWnd(ID_WND_BTL_RESULT_MAIN, 0,0, nWidth,nHeight, this){
					CHILD_TYPE=InfoWnd.E_CHILD_TYPE.SLAVE,
					PARAM_SUBUI = new WndParamSubUI(WND_X,WND_Y, nWidth, nHeight+nOffsetTab, this, false),
			
				}, 2);
		}
		
		return true;
	}
	
	// ラダー対人戦終了
	protected bool FinishLadderPVPBattle(object _param)
	{
		// Follows FinishPVPBattle step for step, except that rank and rating go to LADDER_PVP,
		// there is no quest update, and the non-event window is the ladder result.
		S_RECV_BATTLE_MANUAL_END_DATA cRecv = _param as S_RECV_BATTLE_MANUAL_END_DATA;
		
		if (MgrGVPlayer.EVENT_LIST.IsMatchEvent())
		{
			MgrGVPlayer.EVENT_REWARD.Init(cRecv.GET_EVENT_REWARD());
			MgrGVPlayer.EVENT_LIST.SetPointDefeat(cRecv.EVENT_BATTLE_RESULT_TOTAL_POINT);
			MgrGVPlayer.EVENT_LIST.SetLimitedItemNum(cRecv.GET_EVENT_REWARD().LIMITED_ITEM);
			MgrGVPlayer.LOG.Init(cRecv.GET_LOG());
		}
		
		//現在の戦闘ポイントIDを記録
		MgrGVPlayer.FLEET.SetPointID(cRecv.POINT_ID);
		
		//戦闘リザルト
		MgrGVPlayer.BATTLE_RESULT.Init(cRecv.GET_BATTLE_RESULT());
		
		//戦闘終了データを記録
		MgrGVApp.StoreRecv(cRecv);
		
		//対人戦ランク記録
		MgrGVPlayer.LADDER_PVP.SetRankFlag((E_BATTLE_PVP_RANK)cRecv.GET_PVP_BTL_RESULT().RANK_FLAG);
		MgrGVPlayer.LADDER_PVP.SetDiffRating(cRecv.PVP_BTL_RESULT_DIFF_RATING);

		//リザルト通知
		MgrWnd.LockAdd();
		
		if (MgrGVPlayer.EVENT_LIST.IsMatchEvent())
		{
			int nWidth = GVWndMatchResultMain.CalcWidth();
			int nHeight = GVWndMatchResultMain.CalcHeight();
			int nOffsetTab = MgrGVAtlas.HeightBtn(7)+5;
			
			MgrWnd.CreateSubUI<GVWndMatchResultMain>(
				new InfoWnd(ID_WND_BTL_RESULT_MAIN, 0,0, nWidth,nHeight, this){
					CHILD_TYPE=InfoWnd.E_CHILD_TYPE.SLAVE,
					PARAM=new GVWPMatchResultMain(GVWPMatchResultMain.E_MODE.EVENT_MANUAL),
					PARAM_SUBUI = new WndParamSubUI(WND_X,WND_Y, nWidth, nHeight+nOffsetTab, this, false),
			
				}, 2);
		}
		else
		{
			int nWidth = GVWndLadderPVPResultMain.CalcWidth();
			int nHeight = GVWndLadderPVPResultMain.CalcHeight();
			int nOffsetTab = MgrGVAtlas.HeightBtn(7)+5;
			
			MgrWnd.CreateSubUI<GVWndLadderPVPResultMain>(
				new InfoWnd(ID_WND_BTL_RESULT_MAIN, 0,0, nWidth,nHeight, this){
					CHILD_TYPE=InfoWnd.E_CHILD_TYPE.SLAVE,
					PARAM_SUBUI = new WndParamSubUI(WND_X,WND_Y, nWidth, nHeight+nOffsetTab, this, false),
			
				}, 2);
		}
		
		return true;
	}
	
	
	// 略奪戦終了
	protected bool FinishPlunderBattle(object _param)
	{
		S_RECV_BATTLE_MANUAL_END_DATA cRecv = _param as S_RECV_BATTLE_MANUAL_END_DATA;
		
		// 略奪戦終了時のデータ
		MgrGVPlayer.EVENT_DIG.Init(cRecv.GET_EVENT_DIG_STD());
		
		//戦闘リザルト
		MgrGVPlayer.BATTLE_RESULT.Init(cRecv.GET_BATTLE_RESULT());
		
		//戦闘終了データを記録
		MgrGVApp.StoreRecv(cRecv);

		//リザルト通知
		MgrWnd.LockAdd();
		
		{
			int nWidth = GVWndMatchResultMain.CalcWidth();
			int nHeight = GVWndMatchResultMain.CalcHeight();
			int nOffsetTab = MgrGVAtlas.HeightBtn(7)+5;
			
			// The InfoWnd is built step by step so SetTreasureInfo can put the response's treasure
			// ID and count into the parameter before it is attached.
			InfoWnd cWndInfo = new InfoWnd(ID_WND_BTL_RESULT_MAIN, 0,0, nWidth,nHeight, this);
			cWndInfo.CHILD_TYPE=InfoWnd.E_CHILD_TYPE.SLAVE;
			GVWPMatchResultMain gvwp = new GVWPMatchResultMain(GVWPMatchResultMain.E_MODE.PLUNDER);
			gvwp.SetTreasureInfo(cRecv.TREASURE_ID, cRecv.TREASURE_NUM);
			cWndInfo.PARAM = gvwp;
			cWndInfo.PARAM_SUBUI = new WndParamSubUI(WND_X,WND_Y, nWidth, nHeight+nOffsetTab, this, false);
			
			MgrWnd.CreateSubUI<GVWndMatchResultMain>(cWndInfo, 2);
		}
		
		return true;
	}

	// レイドバトル終了
	protected bool CB_EVENT_RAID_BOSS_END_S( E_PROTO _proto, object _param )
																{ return FinishRaidBossBattle(_param); }
	/// <summary>
	/// Refreshes player status, drive point, system data, items, limited items, rewards and event
	/// points. It then passes the whole response as PARAM to the raid-boss result window.
	/// </summary>
	protected bool FinishRaidBossBattle(object _param)
	{
		S_RECV_EVENT_RAID_BOSS_END_DATA cRecv = _param as S_RECV_EVENT_RAID_BOSS_END_DATA;
		
		// リザルト
		MgrGVPlayer.BATTLE_RESULT.Init(cRecv.GET_RAIDBOSS_BTL_RESULT());
		MgrGVPlayer.STATUS.Init(cRecv.GET_PLAYER());
		MgrGVPlayer.STATUS.SetDrivePoint(cRecv.GET_SYNC_DP());
		
		MgrGVPlayer.SYSTEM.Init(cRecv.GET_SYSTEM());
		MgrGVPlayer.ITEM_LIST.Init(cRecv.GET_ITEM());

		// イベント
		MgrGVPlayer.EVENT_LIST.SetLimitedItemNum(cRecv.GET_EVENT_BATTLE_RESULT().LIMITED_ITEM_NUM);
		
		// イベント報酬
		MgrGVPlayer.EVENT_REWARD.Init(cRecv.GET_EVENT_REWARD());
		
		// イベントポイント
		MgrGVPlayer.EVENT_LIST.SetPointDefeat(cRecv.EVENT_BATTLE_RESULT_TOTAL_POINT);
		
		//リザルト通知
		MgrWnd.LockAdd();
		
		int nWidth = GVWndRaidBossResultMain.CalcWidth();
		int nHeight = GVWndRaidBossResultMain.CalcHeight();
		int nOffsetTab = MgrGVAtlas.HeightBtn(7)+5;
		
		MgrWnd.CreateSubUI<GVWndRaidBossResultMain>(
		new InfoWnd(ID_WND_BTL_RESULT_MAIN, 0,0, nWidth,nHeight, this){
			CHILD_TYPE=InfoWnd.E_CHILD_TYPE.SLAVE,
			PARAM=cRecv,
			PARAM_SUBUI = new WndParamSubUI(WND_X,WND_Y, nWidth, nHeight+nOffsetTab, this, false),
	
		}, 2);
		
		return true;
	}
	
	// 種目バトル終了
	protected bool CB_COMPETITION_PVP_END_S( E_PROTO _proto, object _param )
	{
		S_RECV_COMPETITION_PVP_END_DATA cRecv = _param as S_RECV_COMPETITION_PVP_END_DATA;
		
		// This is the only handler that checks the cast: a response of another type returns false
		// before any state is changed or window created.
		if(cRecv == null) return false;
		
		// システムデータ
		MgrGVPlayer.SYSTEM.Init(cRecv.GET_SYSTEM());
		
		// 大会情報
		MgrGVPlayer.COMPETITION.Init(cRecv.GET_COMPETITION());
		
		// 大会プレイヤー情報
		MgrGVPlayer.COMPETITION_PLAYER.Init(cRecv.GET_COMPETITION_PLAYER());

		// 戦闘ポイント
		MgrGVPlayer.PVP.InitBtlPoint(cRecv.BTL_PT, cRecv.BTL_PT_RECOVER);
		
		// アイテム
		MgrGVPlayer.ITEM_LIST.Init(cRecv.GET_ITEM());
		
		// Unlike the raid-boss handler, this one stores the response, and its result window gets
		// no PARAM.
		MgrGVApp.StoreRecv(cRecv);
		
		//リザルト通知
		MgrWnd.LockAdd();
		
		int nWidth = GVWndCompetitionPVPResult.CalcWidth();
		int nHeight = GVWndCompetitionPVPResult.CalcHeight();
		int nOffsetTab = MgrGVAtlas.HeightBtn(7)+5;
		
		MgrWnd.CreateSubUI<GVWndCompetitionPVPResult>(
		new InfoWnd(ID_WND_BTL_RESULT_MAIN, 0,0, nWidth,nHeight, this){
			CHILD_TYPE=InfoWnd.E_CHILD_TYPE.SLAVE,
			PARAM_SUBUI = new WndParamSubUI(WND_X,WND_Y, nWidth, nHeight+nOffsetTab, this, false),
	
		}, 2);
		
		return true;
	}
}
