/*
 * Shows the guild boss battle result screen from the received battle data: a title with wings, a
 * rank emblem, the single and round scores, the boss fleet name and ship card, a four-row skill
 * grid, a divider and a reward grid. OnCreate copies the data into fields, builds the content
 * through MakeEnemyInfoForEvent and registers the close and detail handlers. Rebuild destroys
 * every window ID recorded in ID_LIST and runs the same builder again. The close button posts
 * CLOSE to this window's own ID, and the detail command opens the skill list as a modal over the
 * same data. The product-event handlers chain a confirm dialog into DispNextEmit, which clears
 * leftover windows, waits for the sub UI refresh and balances the window lock.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class GVChildGuildBossBattleResultMain : WndBase
{
	public enum E_COM : int
	{
		INVALID = 0,

		CLOSE,
	}
	
	/// <summary>
	/// Each instance takes fresh window IDs when it is constructed, so these stay fixed for the
	/// window's life and Rebuild reuses them.
	/// </summary>
	int ID_BTN_BTL_RESULT_CLOSE = MgrWnd.GetNewWindowID();
	int ID_GRID_REWARD = MgrWnd.GetNewWindowID();
	int ID_PRODUCT_V_CHANCE = MgrWnd.GetNewWindowID();
	int ID_WND_REWARD = MgrWnd.GetNewWindowID();

	int ID_BTN_DETAIL = MgrWnd.GetNewWindowID();

	int ID_WND_DETAIL = MgrWnd.GetNewWindowID();
	int ID_CHILD_GRID = MgrWnd.GetNewWindowID();

	/// <summary>
	/// Holds the ID of each window the builder tracks so Rebuild can destroy them before drawing
	/// again; it must exist before the first build, since the builder adds to it.
	/// </summary>
	List<int> ID_LIST;
	
	string m_strTargetName = string.Empty;

	// 座標
	#region POSITION_DEF
	int WING_L_X				= 278;
	int TITLE_X					= 399;
	int WING_R_X				= 542;
	int WING_Y					= 39;
	
	int FAME_X					= 154;
	int FAME_Y					= 76;
	
	int POINT_Y					= 136;
	
	// 戦果単体評価
	int SUM_LBL_X = 311;
	int SUM_POINT_XR = 415;
	
	// 戦果総合評価
	int TOTAL_LBL_X = 596;
	int TOTAL_POINT_X = 761;

	int FLEET_NAME_X = 161;
	int FLEET_NAME_Y = 214;

	int ICON_SHIP_X				= 140;
	int ICON_SHIP_Y				= 267;
	
	int LINE2_X					= 82;
	int LINE2_Y					= 394;
	int LINE2_W					= 780;

	int GAIN_X					= 58;
	int GAIN_Y					= 407;
	int GAIN_W					= 101;
	int GAIN_H					= 45;
	#endregion POSITION_DEF
	
	/// <summary>
	/// Score shown as the single result, copied from SELF_GET_POINT in OnCreate; m_nPointTotal
	/// below holds the round total from SELF_ROUND_POINT.
	/// </summary>
	int m_nPoint;
	
	int m_nPointTotal;

	/// <summary>
	/// Set by FUNC_CONFIRM_PRODUCT so the next DispNextEmit skips its LockAdd and only releases the
	/// lock.
	/// </summary>
	bool m_bNeedDelLock = false;

	S_RECV_GUILD_BOSS_BATTLE_DATA m_rParam;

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
		// Every later build step reads this field, so the window must be created with
		// S_RECV_GUILD_BOSS_BATTLE_DATA as its parameter.
		m_rParam = INIT_INFO.PARAM as S_RECV_GUILD_BOSS_BATTLE_DATA;

		ID_LIST = new List<int>();

		m_nPoint = m_rParam.SELF_GET_POINT;
		m_nPointTotal = m_rParam.SELF_ROUND_POINT;

		string effect = string.Empty;
		byte atomic = 0;

		// Runs after ID_LIST and both point fields are set, because the builder fills the list and
		// reads those values.
		MakeEnemyInfoForEvent();

		INIT_INFO.COMMON_TYPE = InfoWnd.E_COMMON_WND_TYPE.COMMON_WINDOW;

		// The close button is placed from this window's fixed 951 by 530 size through the shared
		// button layout helpers.
		int close_x = GVWndComBtn.ComX(CalcWidth(), (int)E_SYS_BTN.GENERIC_DECO);
		int close_y = GVWndComBtn.ComY(CalcHeight());

		GVWndComBtn.CreateFunc(new IWBtnBtn(ID_BTN_BTL_RESULT_CLOSE, (int)E_SYS_BTN.GENERIC_DECO, close_x, close_y, this) { PARAM = new GVWPComBtn(E_SYS_BTN.GENERIC_DECO, MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_DB_CLOSE)) });
		RegCommand(ID_BTN_BTL_RESULT_CLOSE, FUNC_BTN_CONFIRM);

		RegCommand(ID_BTN_DETAIL, FUNC_BTN_DETAIL);

        base.OnCreate();
    }

	public override void Rebuild()
	{
		// Destroys every tracked child and empties the list, so rebuilding does not stack
		// duplicate labels, sprites or grids.
		foreach (int id in ID_LIST) MgrWnd.FindDestroy(id);
		ID_LIST.Clear();

		MakeEnemyInfoForEvent();

		base.Rebuild();
	}

	public static int CalcWidth()
	{
		return 951;
	}
	
	public static int CalcHeight()
	{
		return 530;
	}

	protected void MakeEnemyInfoForEvent()
	{
		// Two wing sprites flank the title label, all three sharing WING_Y.
		IWIconSpr spr = new IWIconSpr(58, WING_L_X, WING_Y, this);
		ID_LIST.Add(MgrWnd.CreateSpr(spr).ID);

		spr = new IWIconSpr(59, WING_R_X, WING_Y, this);
		ID_LIST.Add(MgrWnd.CreateSpr(spr).ID);

		string mes = MgrGVFix.GetMes(E_SYS_MES.Info_INFO_BATTLE_RESULT);
		int size = MgrSystem.FS_W26;
		InfoWndLbl info = new InfoWndLbl(mes, DefsCol.UI, TITLE_X, WING_Y, size, this);
		ID_LIST.Add(MgrWnd.CreateLbl(info).ID);
			
		// 額縁
		MakeTextCG(m_rParam.GUILD_DMG_RANK);

		// scMult is 1, so scPoint equals the point: 1234 stays 1234 before NumToFormatedString
		// formats it.
		int point = m_nPoint;
		float scMult = 1;
		int scPoint = Mathf.CeilToInt(point * scMult);

		int pointTotal = m_nPointTotal;

		string pointMess = MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_GUILD_BOSS_RESULT_SINGLE);
		string pointMessTotal = MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_GUILD_BOSS_RESULT_SINGLE_TOTAL);
		
		info = new InfoWndLbl(pointMess, 
			                        DefsCol.UI, SUM_LBL_X, POINT_Y, MgrSystem.FS_W16, 
			                        this);
		// The single score uses a right-aligned label anchored at SUM_POINT_XR, so its digits end
		// at a fixed edge beside the label at SUM_LBL_X, while the total uses a plain label at
		// TOTAL_POINT_X.
		InfoWndLblR infoR = new InfoWndLblR(Util.NumToFormatedString(scPoint), 
			                        DefsCol.UI, SUM_POINT_XR, POINT_Y, 
			                        MgrSystem.FS_W16, this);

		//総合評価
		InfoWndLbl infoTotal = new InfoWndLbl(pointMessTotal, 
		                                   DefsCol.UI, TOTAL_LBL_X, POINT_Y, 
		                                   MgrSystem.FS_W16, this);
		InfoWndLbl infoTotalP = new InfoWndLbl(Util.NumToFormatedString(pointTotal),
		                                   DefsCol.UI, TOTAL_POINT_X, POINT_Y,
		                                   MgrSystem.FS_W16, this);

		                                      
		ID_LIST.Add(MgrWnd.CreateLbl(info).ID);
		ID_LIST.Add(MgrWnd.CreateLbl(infoR).ID);
		ID_LIST.Add(MgrWnd.CreateLbl(infoTotal).ID);
		ID_LIST.Add(MgrWnd.CreateLbl(infoTotalP).ID);

		{

			int CELL_W = 55;
			int CELL_H = 45;

			int base_x = 84;
			int base_y = 161;

			bool exists = false;

			int deck_power = 0;
			S_FIX_NPC_DECK deck = null;

			// exists is set true unconditionally, so the boss lookups below always run.
			exists = true;

			string mess = string.Empty;

			if(exists)
			{
				// The boss comes from the player's current event and boss day: the event info
				// gives the round boss ID, and that boss record gives the fleet name.
				int _eventID = MgrGVPlayer.GUILD_BOSS.EVENT_ID;
				S_FIX_GUILD_BOSS_EVENT_INFO eventInfo = MgrGVFix.FindDataGuildBossEventInfo(_eventID);
				int day = MgrGVPlayer.GUILD_BOSS.GUILD_BOSS_DAY;
				int bossID = eventInfo.GetRoundBossID(day);
				S_FIX_GUILD_BOSS_BOSS boss = MgrGVFix.FindDataGuildBossBoss(bossID);

				mess = boss.BOSS_FLEET_NAME;
			}

			InfoWndLbl fleetInfo = new InfoWndLbl(mess, DefsCol.UI, FLEET_NAME_X, FLEET_NAME_Y, MgrSystem.FS_W16, this);
			
			ID_LIST.Add(MgrWnd.CreateLbl(fleetInfo).ID);

			// The loop runs once, for i = 0, building one ship card for the boss; a missing ship
			// entry or ship base skips the card.
			for(int i=0 ; i<1; ++i)
			{
				int shipID = 0;
				int hp = 0;
				int statusNum = 0;
				
				if(exists)
				{
					int bossID = MgrGVFix.FindDataGuildBossEventInfo(MgrGVPlayer.GUILD_BOSS.EVENT_ID).GetRoundBossID(MgrGVPlayer.GUILD_BOSS.GUILD_BOSS_DAY);
					S_FIX_GUILD_BOSS_BOSS boss = MgrGVFix.FindDataGuildBossBoss(bossID);
					S_FIX_GUILD_BOSS_SHIP s = MgrGVFix.FindDataGuildBossShip(boss.SHIP_ID);
					if( s == null ) continue;
					shipID = s.SHIP_KIND;
					hp = s.MAX_DURABILITY;
					statusNum = s.MAX_CREW;
				}

				S_FIX_SHIP_BASE shipb = MgrGVFix.FindDataShipBase(shipID);
				if( shipb == null ) continue;

				int infoW = GVChildBtlResultShip.CalcWidth();
				int infoH = GVChildBtlResultShip.CalcHeight();
				
				// HP gauge percentage in integer math, clamped to 0..100: BOSS_HP 300 against
				// MAX_DURABILITY 1200 gives 30000 / 1200 = 25.
				byte hpgraph = (byte)Mathf.Clamp(m_rParam.BOSS_HP * 100 / hp, 0, 100);
				InfoWnd winfo2 = new InfoWnd(MgrWnd.GetNewWindowID(),
				                             base_y + (i * ICON_SHIP_X), ICON_SHIP_Y,
				                             infoW, infoH, this);
				GVCPBtlResultShip shipCP = new GVCPBtlResultShip(i+1,
				                                                 shipb, hpgraph, (ushort)hp, (ushort)statusNum,
				                                                 (ushort)statusNum, E_BATTLE_SIDE.GUILD_BOSS,
				                                                 0);
				// The raw remaining boss HP is passed on alongside the percentage.
				shipCP.SetRaidHP(m_rParam.BOSS_HP);
				winfo2.PARAM = shipCP;
				ID_LIST.Add(MgrWnd.CreateWindow<GVChildBtlResultShip>(winfo2).ID);
			}


		}
		

			// 現在のスキルを取得
			MgrWnd.FindDestroy(ID_CHILD_GRID);
			{
				// The skill grid uses a fixed ID that is not kept in ID_LIST, so the FindDestroy
				// above is what removes the previous grid when Rebuild runs this builder again.
				List<GVSPItemGuildBossBattleSkillDetail> itemList = new List<GVSPItemGuildBossBattleSkillDetail>();

				int c = 1;
				int r = 1;
				int _nNum = 4;
				{
					// One entry per received skill, with side, ID and level read at the same
					// index, so SKILL_SIDE and SKILL_LV must be at least as long as SKILL_ID.
					if(m_rParam.SKILL_ID.Length > 0)
					{
						for(int i = 0; i < m_rParam.SKILL_ID.Length; i++)
						{
							GVSPItemGuildBossBattleSkillDetail item = new GVSPItemGuildBossBattleSkillDetail(i, (int)m_rParam.SKILL_SIDE[i], m_rParam.SKILL_ID[i], (int)m_rParam.SKILL_LV[i]);
							itemList.Add(item);
						}
					}

					// Blank entries pad the list to four rows: two skills get two blanks, while
					// six skills get none and r becomes 6.
					while(itemList.Count < _nNum)
					{
						GVSPItemGuildBossBattleSkillDetail item = new GVSPItemGuildBossBattleSkillDetail();
						itemList.Add(item);
					}

					r = itemList.Count;
				}

				int detail_x = 400;
				int detail_y = 176;

				int detail_w = GVChildListGuildBossBattleSkillDetail.CalcWidth(c, _nNum, r);
				int detail_h = GVChildListGuildBossBattleSkillDetail.CalcHeight(_nNum, c, c);

				// Created as a SLAVE child at 400,176 and sized from one column, four visible rows
				// and r total rows.
				MgrWnd.CreateWindow<GVChildListGuildBossBattleSkillDetail>(new InfoWnd(ID_CHILD_GRID, detail_x, detail_y, detail_w, detail_h, this) { CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE, PARAM = new GVSPGridGuildBossBattileSkillDetail(c, c, _nNum, r, itemList) });
			}


		{
		int _x = LINE2_X;
		int _y = LINE2_Y;
		int _w = LINE2_W;
			
		// A horizontal rule 10 high separates the result area from the rewards section.
		InfoWnd winfo = new InfoWnd(_x, _y, _w, 10, this);
		ID_LIST.Add(GVWndHLine.CreateFunc(winfo).ID);
		}
		{
			int _x = GAIN_X;
			int _y = GAIN_Y;
			int _w = GAIN_W;
			int _h = GAIN_H;
			IWTextCGSpr cg = new IWTextCGSpr((int)E_SYS_TEXTCG.SEA_GET, _x, _y, _w, _h, this);
			ID_LIST.Add(MgrWnd.CreateSpr(cg).ID);
		}




		// 獲得物 *****
		List<GVSPItemReward> rewardList = new List<GVSPItemReward>();

		int i1 = 0;
		float delay = 0.5f;
		
		// A boss piece reward is added only when PIECE_NUM is positive, in slot 0 with a 0.5
		// second delay.
		if(m_rParam.PIECE_NUM > 0)
		{
			GVSPItemReward item = new GVSPItemReward((int)E_FLAG_GR.BOSS_PIECE, m_rParam.PIECE_NUM);
			item.SetShift(i1);
			item.SetDelay(delay);
			delay += 0.5f;
			rewardList.Add(item);

			i1++;
		}
		
		// Fills the slots up to one with a blank reward, so the grid always receives exactly one
		// item: the piece, or a placeholder when none was gained.
		for(int i = i1; i < 1; i++)
		{
			GVSPItemReward item = new GVSPItemReward(0, 0);
			item.SetShift(i1);
			rewardList.Add(item);

			i1++;
		}
		int reward_x = 146 + 11;
		int reward_y = 406 + 11;
		int reward_w = GVChildGridReward.CalcWidth(3, 1, 1);
		int reward_h = GVChildGridReward.CalcHeight(1, 3, 3);
		// The reward grid's fixed ID goes into ID_LIST so Rebuild removes it too.
		MgrWnd.CreateWindow<GVChildGridReward>(new InfoWnd(ID_GRID_REWARD, reward_x, reward_y, reward_w, reward_h, this) { PARAM = new GVSPGridReward(3, 3, 1, 1, rewardList) });
		ID_LIST.Add(ID_GRID_REWARD);
	}
	
	/// <summary>
	/// Draws the rank emblem at the FAME position. Rank 6 draws the S emblem twice, shifted by
	/// minus and plus textW/5 and textH/12 (a 100 by 60 image gives offsets of 20 and 5); other
	/// ranks draw one emblem chosen by GetTextCG_ID. The first sprite always takes window_id so the
	/// effect below can find it.
	/// </summary>
	protected void MakeTextCG(int nRank)
	{
		int window_id = MgrWnd.GetNewWindowID();
		// 単体評価
		if(nRank == 6)
		{
			E_SYS_TEXTCG textCG = E_SYS_TEXTCG.EST_S;
			int textW = MgrGVAtlas.WidthTextCG((int)textCG);
			int textH = MgrGVAtlas.HeightTextCG((int)textCG);
			// さすがに倍率は変えられないので
			int baseH = 55;
			float mult = (float)baseH / (float)textH;
			float f = textW * mult;
			int textW2 = (int)f;
			IWTextCGSpr winfo = new IWTextCGSpr(window_id, (int)textCG, FAME_X - (textW / 5), FAME_Y - (textH / 12), this) { CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE };
			WndBase spr = MgrWnd.CreateSpr(winfo);


			IWTextCGSpr winfo2 = new IWTextCGSpr(MgrWnd.GetNewWindowID(), (int)textCG, FAME_X + (textW / 5), FAME_Y + (textH / 12), this) { CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE };
			WndBase spr2 = MgrWnd.CreateSpr(winfo2);
		}
		else
		{
			E_SYS_TEXTCG textCG = GetTextCG_ID(nRank);
			int textW = MgrGVAtlas.WidthTextCG((int)textCG);
			int textH = MgrGVAtlas.HeightTextCG((int)textCG);
			// さすがに倍率は変えられないので
			int baseH = 55;
			float mult = (float)baseH  / (float)textH;
			float f = textW * mult;
			int textW2 = (int)f;
			IWTextCGSpr winfo = new IWTextCGSpr(window_id, (int)textCG, FAME_X, FAME_Y, this);
			winfo.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;
			WndBase spr = MgrWnd.CreateSpr(winfo);
			spr.SetScale(1);
		}

		// 上位ランキング遷移
		if(nRank >= 4)
		{
			// Ranks 4 to 6 get a FONT3 effect parented to the first emblem sprite and drawn one Z
			// step below it; nothing is added if that sprite is not found.
			WndBase rankP = MgrWnd.Find(window_id);
			if (rankP != null) {
				InfoWnd winfo = new InfoWndC(MgrWnd.GetNewWindowID(), 0, 0, 0, 0, rankP);
				winfo.PARAM = new GVWP2DEffect(GVWP2DEffect.E_KIND.EVENT, E_EFFECT.FONT3, 0, 0);
				winfo.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL;
				winfo.Z = rankP.INIT_INFO.Z - 1;
				MgrWnd.CreateWindow<GVWnd2DEffect>(winfo);
			}
		}
	}
	
	/// <summary>
	/// Maps rank 5 to S, 4 to A, 3 to B, 2 to C and every other value, including 1 and 0, to D;
	/// rank 6 is handled in MakeTextCG before this is reached.
	/// </summary>
	protected E_SYS_TEXTCG GetTextCG_ID(int nRank)
	{
		switch(nRank)
		{
			case 5:
				return E_SYS_TEXTCG.EST_S;
			case 4:
				return E_SYS_TEXTCG.EST_A;
			case 3:
				return E_SYS_TEXTCG.EST_B;
			case 2:
				return E_SYS_TEXTCG.EST_C;
			case 1:
				return E_SYS_TEXTCG.EST_D;
			default:
				return E_SYS_TEXTCG.EST_D;
		}
	}
	
	/// <summary>
	/// Only type 23 is handled: it removes the chance window, releases one window lock and shows a
	/// confirm dialog whose both answers lead to FUNC_CONFIRM_PRODUCT.
	/// </summary>
	protected bool FUNC_WND_PRODUCT_EVENT(int _type, object _param)
	{
		if(_type == 23)
		{
			MgrWnd.FindDestroy(ID_PRODUCT_V_CHANCE);

			// 自動で消す
			MgrWnd.LockDel();

			string mess = string.Empty;
			
			// イベントのみ
			mess = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_TAIEVENT_FEVERTIME_EVECONOMY);

			// 共通仕様
			WndParamYesNo param = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, mess, DefsCol.UI);
			GVWndYesNo.Create(param, FUNC_CONFIRM_PRODUCT, FUNC_CONFIRM_PRODUCT, false, true);

			return true;
		}

		return false;
	}

	/// <summary>
	/// Marks that the lock was already released so DispNextEmit does not add a new one, then moves
	/// on to the next step.
	/// </summary>
	protected void FUNC_CONFIRM_PRODUCT(object _param)
	{
		m_bNeedDelLock = true;
		// 次の演出へ
		DispNextEmit();
	}

	/// <summary>
	/// Removes the reward window, the chance window and the window with fixed ID 57, where present.
	/// </summary>
	protected void DeleteCall()
	{
		MgrWnd.FindDestroy(ID_WND_REWARD);
		MgrWnd.FindDestroy(ID_PRODUCT_V_CHANCE);
		MgrWnd.FindDestroy(57);
	}

	protected void DispNextEmit()
	{
		DeleteCall();

		// While the sub UI still needs a refresh, this retries itself every 0.2 seconds through
		// Unity's Invoke by name, so the method name must stay DispNextEmit.
		if(MgrWnd.Inst.NEED_REFRESH_SUBUI)
		{
			Invoke("DispNextEmit", 0.2f);
			return;
		}

		// 移動・施設作成のため、最後にロックを追加
		// 施設演出が戻り値を持たないので、これで対応
		if(m_bNeedDelLock)
		{
			// After a confirm, the flag is cleared and only the LockDel below runs; otherwise
			// LockAdd and LockDel pair up and leave the lock count as it was.
			m_bNeedDelLock = false;
		}
		else
		{
			MgrWnd.LockAdd();
		}
		
		// Once the lock step is done, any cleared quest IDs trigger the quest clear chat.
		MgrWnd.LockDel();

        //演出が終わってからのタイミングで、クエストを回収
        if (MgrGVQuest.Inst.CLEAR_QUEST_ID.Count > 0) MgrGVChat.Inst.CallQuestClearChat();
	}

	/// <summary>
	/// Opens the event reward modal at 166,76 inside its own sub UI frame; closing it also calls
	/// FUNC_CONFIRM_PRODUCT.
	/// </summary>
	protected void MakeEventRewardWnd()
	{
		int _x = 166;
		int _y = 76;
		int _w = GVWndEventRewardGet.CalcWidth();
		int _h = GVWndEventRewardGet.CalcHeight();
		MgrWnd.CreateModal<GVWndEventRewardGet>(new InfoWnd(ID_WND_REWARD, 0, 0, _w, _h, this) { PARAM_SUBUI = new WndParamSubUI(_x, _y, _w, _h, null, true) }, FUNC_CONFIRM_PRODUCT, false);
	}

	protected bool FUNC_BTN_DETAIL(int _type, object _param)
	{
		if (_type == (int)E_COMMAND_TYPE.COMMAND)
		{
			// Opens the skill list as a modal and hands it the same battle data, so it builds the
			// same skill rows.
			MgrWnd.CreateModal<GVChildGuildBossBattleSkillList>(new InfoWndC(ID_WND_DETAIL, 0, 0, GVChildGuildBossBattleSkillList.CalcWidth(), GVChildGuildBossBattleSkillList.CalcHeight(), this) { PARAM = INIT_INFO.PARAM as S_RECV_GUILD_BOSS_BATTLE_DATA, PARAM_SUBUI = new WndParamSubUIC(0, 0, 960, 600, null) }, null, true);
			
			return true;
		}
		return false;
	}

	protected bool FUNC_BTN_CONFIRM(int _type, object _param)
	{
		if (_type == (int)E_COMMAND_TYPE.COMMAND)
		{
			// Closing is done by posting CLOSE to this window's own ID rather than by destroying
			// the window here.
			PostCommand(ID, (int)GVChildGuildBossBattleResultMain.E_COM.CLOSE, null);

			return true;
		}
		return false;
	}
}
