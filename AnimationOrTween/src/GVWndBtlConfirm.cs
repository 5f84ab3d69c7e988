/*
 * Builds a pre-battle confirmation window that shows an enemy fleet or a guild boss and offers
 * battle, result-only, escape or depart buttons, depending on mode and log kind. OnCreate picks
 * MakeParts or MakeGuildBossParts by param.MODE, then MakeFotter adds that mode's buttons, then
 * RegCommand binds each button ID to a FUNC_BTN_* handler before base.OnCreate runs. MakeParts
 * fills the enemy button ID lists and m_rFixNPCDeck, which OnCreate and FUNC_BTN_ENEMY read later,
 * so the part builders must run first. Most handlers post an E_COM value to this window's ID with
 * m_nIndex as payload, or write escape lines to chat and destroy the window.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Each instance reads its layout from the GVWPBtlConfirm parameter through GetParam, and nothing
/// is laid out until OnCreate runs.
/// </summary>
public class GVWndBtlConfirm : WndBase {
	/// <summary>
	/// At construction every instance takes a fresh ID from MgrWnd.GetNewWindowID for each control
	/// and child window, so RegCommand, Find and FindDestroy calls reach only this window's own
	/// controls.
	/// </summary>
	protected int ID_BTN_MYSELF = MgrWnd.GetNewWindowID();
	protected int ID_BTN_MANUAL = MgrWnd.GetNewWindowID();
	protected int ID_BTN_AUTO = MgrWnd.GetNewWindowID();
	protected int ID_BTN_ESCAPE = MgrWnd.GetNewWindowID();
	protected int ID_BTN_DEPT_GO = MgrWnd.GetNewWindowID();
	protected int ID_BTN_DEPT_CANCEL = MgrWnd.GetNewWindowID();
	/// <summary>
	/// ID reserved for the battle-setting child opened by OpenBtlSettingWnd; its command is routed
	/// to FUNC_WND_BTL_SETTING.
	/// </summary>
	protected int ID_WND_BTL_SETTING = MgrWnd.GetNewWindowID();
	protected int ID_WND_MYSELF = MgrWnd.GetNewWindowID();
	/// <summary>
	/// Reused for every enemy detail modal; FUNC_BTN_ENEMY destroys whatever window holds this ID
	/// before opening a new one, so a second click replaces the first modal.
	/// </summary>
	protected int ID_WND_ENEMY = MgrWnd.GetNewWindowID();
	protected int ID_BTN_RECOVERY = MgrWnd.GetNewWindowID();
	/// <summary>
	/// Fixed ID of the drive-point label, so UpdateDrivePoint can find the old label and replace
	/// it.
	/// </summary>
	protected int ID_LBL_DP = MgrWnd.GetNewWindowID();
	
	/// <summary>
	/// Button IDs of the enemy ship images, one for each slot MakeParts actually drew; OnCreate
	/// binds each of them to FUNC_BTN_ENEMY.
	/// </summary>
	protected List<int> LIST_BTN_ENEMY_SHIP;
	/// <summary>
	/// Window IDs of the enemy officer faces, filled alongside the ship list for the same slots.
	/// </summary>
	protected List<int> LIST_BTN_ENEMY_OFFICER;
	/// <summary>
	/// Copied from param.INDEX in MakeParts and sent as the payload of posted commands, chat
	/// messages and the setting window. MakeGuildBossParts never sets it, so it stays 0 in
	/// GUILD_BOSS mode.
	/// </summary>
	protected int m_nIndex = 0;
	/// <summary>
	/// NPC deck found by MakeParts, which FUNC_BTN_ENEMY hands to the enemy info window. It stays
	/// null in GUILD_BOSS mode or when the deck lookup finds nothing.
	/// </summary>
	protected S_FIX_NPC_DECK m_rFixNPCDeck = null;
	
	void Start() {}//end Start()
	
	/// <summary>
	/// Forwards to WndBase.Update so the base window logic still runs each frame.
	/// </summary>
	void Update() { base.Update(); }//end Update()
		
	/// <summary>
	/// Resolves which NPC deck the battle uses. For BATTLE_QUEST the deck is the quest's TARGET_B,
	/// except in the battle tutorial, where the fixed deck 1813 is used instead; if the quest is
	/// not found the result stays 0. Every other kind uses TGT_ID itself as the deck ID, so an
	/// encounter with TGT_ID 42 returns 42.
	/// </summary>
	public static int GetNpcDeckId(GVWPBtlConfirm param) {
		int nNpcDeckId = 0;
		if(param.KIND == E_LOGBOOK_KIND.BATTLE_QUEST) {
			S_FIX_QUEST rFixQuest = MgrGVFix.FindDataQuest(param.TGT_ID);
			if(rFixQuest != null) {
				if(TBL_TUTORIAL.IsBattleTutorial()) {
					nNpcDeckId = 1813;
				} else {
					nNpcDeckId = rFixQuest.TARGET_B;
				}
			}
		} else {
			nNpcDeckId = param.TGT_ID;
		}
		return nNpcDeckId;
	}//end GetNpcDeckId()
	
	//生成
	public override void OnCreate() {
		// MODE decides the body. A mode outside the four listed cases gets no body but still gets
		// the footer switch and the command bindings below.
		GVWPBtlConfirm param = GetParam<GVWPBtlConfirm>();
		switch(param.MODE) {
		case GVWPBtlConfirm.E_MODE.VOYAGE:
		case GVWPBtlConfirm.E_MODE.DEPT:
		case GVWPBtlConfirm.E_MODE.EVENT_RAIDBOSS:
			this.MakeParts();
			break;
		case GVWPBtlConfirm.E_MODE.GUILD_BOSS:
			this.MakeGuildBossParts();
			break;
		}
		
		//フッター
		this.MakeFotter();
		
		// During a battle event, the manual and auto buttons first open the battle-setting list
		// instead of posting MANUAL or AUTO at once.
		if(MgrGVPlayer.EVENT_LIST.IsBattleEvent()) {
			this.RegCommand(this.ID_BTN_MANUAL, new CmdTable(FUNC_BTN_MANUAL_SETTING));
			this.RegCommand(this.ID_BTN_AUTO, new CmdTable(FUNC_BTN_AUTO_SETTING));
		} else {
			this.RegCommand(this.ID_BTN_MANUAL, new CmdTable(FUNC_BTN_MANUAL));
			this.RegCommand(this.ID_BTN_AUTO, new CmdTable(FUNC_BTN_AUTO));
		}
		
		// The escape button's handler depends on KIND. An encounter escapes and closes the window,
		// and a challenge uses the ignore variant, which also closes it. Forced, target and event
		// kinds get a handler that only posts a chat line and disables the button. Any other kind,
		// BATTLE_QUEST included, leaves ID_BTN_ESCAPE with no command.
		if(param.KIND == E_LOGBOOK_KIND.BATTLE_ENCOUNTER) {
			this.RegCommand(this.ID_BTN_ESCAPE, new CmdTable(FUNC_BTN_ESCAPE));
		}
		else if(param.KIND == E_LOGBOOK_KIND.BATTLE_CHALLENGE) {
			this.RegCommand(this.ID_BTN_ESCAPE, new CmdTable(FUNC_BTN_IGNORE));
		}
		//イベントボス＆討伐対象、避けられない戦闘
		else if(
			param.KIND == E_LOGBOOK_KIND.BATTLE_ENCOUNTER_INEVITABLE ||
			param.KIND == E_LOGBOOK_KIND.BATTLE_TARGET ||
			param.KIND == E_LOGBOOK_KIND.BATTLE_EVENT ||
			param.KIND == E_LOGBOOK_KIND.BATTLE_EVENT_BOSS
		) {
			this.RegCommand(this.ID_BTN_ESCAPE, new CmdTable(FUNC_BTN_ESCAPE_NOT));
		}
		
		// Both depart commands are registered in every mode, although only the DEPT,
		// EVENT_RAIDBOSS and GUILD_BOSS footers create those buttons.
		this.RegCommand(this.ID_BTN_DEPT_GO, new CmdTable(FUNC_BTN_DEPT_GO));
		this.RegCommand(this.ID_BTN_DEPT_CANCEL, new CmdTable(FUNC_BTN_DEPT_CANCEL));
		
		//敵情報確認
		if(param.MODE != GVWPBtlConfirm.E_MODE.GUILD_BOSS) {
			// These lists exist only after MakeParts has run, so GUILD_BOSS mode, which builds its
			// body with MakeGuildBossParts, skips both loops.
			foreach(int nButtonID in this.LIST_BTN_ENEMY_SHIP) {
				this.RegCommand(nButtonID, new CmdTable(FUNC_BTN_ENEMY));
			}
			foreach(int nButtonID in this.LIST_BTN_ENEMY_OFFICER) {
				this.RegCommand(nButtonID, new CmdTable(FUNC_BTN_ENEMY));
			}
		}
		
		// Base creation runs last, once every control and command binding is in place.
		base.OnCreate();
	}//end OnCreate()
	
	//ウィンドウのサイズ計算
	public static int CalcWidth() { return 691; }//end CalcWidth()
	/// <summary>
	/// Fixed outer size for the normal layout. The guild boss height is 50 smaller, the same 50 by
	/// which its footer raises the buttons to BUTTON_Y - 50.
	/// </summary>
	public static int CalcHeight() { return 490; }//end CalcHeight()
	public static int CalcGuildBossHeight() { return 440; }//end CalcGuildBossHeight()
	
	//護衛作戦制御？
	public static bool IsNeedBalanceControl(GVWPBtlConfirm.E_MODE eMode, int nParam) {
		
		// Decides whether the quest's enemy power is scaled down; an active match always returns
		// false. In VOYAGE mode nParam is turned into an INFO_LOG index with Util.IDtoIDX, and
		// only a BATTLE_QUEST entry continues. In DEPT mode nParam is the quest ID itself, and
		// EVENT_RAIDBOSS returns false. Any other mode falls through with quest ID 0.
		if (MgrGVPlayer.MATCH.IsActive()) {
			return false;
		}
		
		int nTargetQuestID = 0;
		
		//出撃プレビュー
		if (eMode == GVWPBtlConfirm.E_MODE.VOYAGE) {
			int nIndex = Util.IDtoIDX(nParam);
			S_INFO_LOG rLog = MgrGVPlayer.LOG.INFO_LOG[nIndex];
			if (rLog.TYPE != E_LOGBOOK_KIND.BATTLE_QUEST) {
				return false;
			}
			nTargetQuestID = rLog.TARGET_ID;

		//出撃確認
		} else if (eMode == GVWPBtlConfirm.E_MODE.DEPT) {
			nTargetQuestID = nParam;
		} else if (eMode == GVWPBtlConfirm.E_MODE.EVENT_RAIDBOSS) {
			return false;
		}

		//護衛有効確認
		S_FIX_QUEST rQuest = MgrGVFix.FindDataQuest(nTargetQuestID);
		// Only a TRIAL quest whose TARGET_B deck exists can qualify; that deck's BARRIOR_JP is
		// then compared with the player's total login days.
		if(rQuest == null) { return false; }
		if(rQuest.TYPE != E_QUEST_TYPE.TRIAL) { return false; }
		S_FIX_NPC_DECK rNPCDeck = MgrGVFix.FindDataNPCDeck(rQuest.TARGET_B);
		if(rNPCDeck == null) { return false; }
		int nBalanceCountTotal = rNPCDeck.BARRIOR_JP;

		// The comparison is strictly greater. With BARRIOR_JP 30, a total login day count of 30
		// gives false and 31 gives true.
		int nBalanceCountComming = MgrGVPlayer.STATUS.TOTAL_LOGIN_DAY;
		if( nBalanceCountComming > nBalanceCountTotal ) {	//　護衛出現開始日数はクリア済み
			return true;
		}
		return false;
	}//end IsNeedBalanceControl
	
	
	//作る場所
	protected void MakeParts() {
		// Draws the normal body: the mode and nation icons, fleet name, total power, difficulty
		// icons, up to five enemy slots and the my-fleet button. If the NPC deck is missing, an
		// error is logged and the method returns before anything is drawn.
		GVWPBtlConfirm param = this.GetParam<GVWPBtlConfirm>();
		this.m_nIndex = param.INDEX;
		
		int nNpcDeckId = GetNpcDeckId(param);
		
		//NPC編成取得
		m_rFixNPCDeck = MgrGVFix.FindDataNPCDeck(nNpcDeckId);
		if(m_rFixNPCDeck == null) {
			UnityEngine.Debug.LogError("unknown_deck=" + nNpcDeckId);
			return;
		}
		S_FIX_NPC_DECK rFixNPCDeck = m_rFixNPCDeck;
		
		//護衛訓練制御が稼動中か
		bool bBalanceControl = false;
		// Balance control is checked only for quests. VOYAGE passes m_nIndex, which
		// IsNeedBalanceControl converts to an INFO_LOG index, and DEPT passes TGT_ID as the quest
		// ID.
		if (param.KIND == E_LOGBOOK_KIND.BATTLE_QUEST) {
			if (param.MODE == GVWPBtlConfirm.E_MODE.VOYAGE) {
				bBalanceControl = GVWndBtlConfirm.IsNeedBalanceControl(param.MODE, m_nIndex);
				
			} else if (param.MODE == GVWPBtlConfirm.E_MODE.DEPT) {
				bBalanceControl = GVWndBtlConfirm.IsNeedBalanceControl(param.MODE, param.TGT_ID);
			}
		}

		//モード！
		if(param.KIND == E_LOGBOOK_KIND.BATTLE_QUEST) {
			int X = 48, Y = 18, W = 40, H = 40;
			IWIconSpr spr = new IWIconSpr((int)E_SYS_ICON.SYMBOL_QUEST, X, Y, W, H, this);
			MgrWnd.CreateSpr(spr);
		}
		{
			int nNationalityIconId = S_FIX_NATION.GetIconID(rFixNPCDeck.NATIONALITY_ID);
			int X = 91, Y = 18, W = 40, H = 40;
			IWIconSpr spr = new IWIconSpr(nNationalityIconId, X, Y, W, H, this);
			MgrWnd.CreateSpr(spr);
		}
		
		//艦隊名
		{
			string sStr = rFixNPCDeck.FLEET_NAME;
			int X = 136, Y = 26, N = MgrSystem.FS_W20;
			InfoWndLbl lbl = new InfoWndLbl(sStr, DefsCol.UI, X, Y, N, this);
			MgrWnd.CreateLbl(lbl);
		}
		//艦隊情報
		{
			int X = 91, Y = 450, W = 65, N = MgrSystem.FS_W16;
			InfoWndLbl lbl = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Info_INFO_SHIP_FLEET_WAR_POTENTIAL), DefsCol.UI, X, W, N, this);
			WndLbl.CreateFunc(lbl);
		
			// Raid boss power is the deck's unscaled total times a level factor, truncated to int
			// and then multiplied by MgrGVPlayer.FLEET.ACTIVE; at BOSS_LV 0 the factor is 1. Other
			// modes show the deck total, with the balance flag passed to GetTotalBattlePower.
			if(param.MODE == GVWPBtlConfirm.E_MODE.EVENT_RAIDBOSS) {
				//! レベルによる戦闘力補正値を乗算した値
				// Level * DELAY_STD_TIME + 1	実質補正値
				float fractionLevel = param.BOSS_LV * DELAY_STD_TIME + 1;
				int nRaidBattlePower = (int)( rFixNPCDeck.GetTotalBattlePower(false) * fractionLevel ) * MgrGVPlayer.FLEET.ACTIVE;
				InfoWndLblR lblR = new InfoWndLblR(nRaidBattlePower.ToString(), DefsCol.UI, Y, W, N, this);
				WndLbl.CreateFunc(lblR);
			}
			else {
				InfoWndLblR lblR = new InfoWndLblR(rFixNPCDeck.GetTotalBattlePower(bBalanceControl).ToString(), DefsCol.UI, Y, W, N, this);
				WndLbl.CreateFunc(lblR);
			}
		}
		
		//難易度
		{
			// One difficulty icon is drawn per RANK, stepping 18 px from 321. RANK 3 puts icons at
			// 321, 339 and 357, and RANK 0 draws none.
			int X = 261, Y = 67, IX = 321, W = 18, N = MgrSystem.FS_W14;
			InfoWndLbl lbl = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_QUEST_HISTORY_DETAIL_DIFFICULTY), DefsCol.UI, X, Y, N, this);
			MgrWnd.CreateLbl(lbl);
			for(int i=0; i<rFixNPCDeck.RANK; i++) {
				IWIconSpr spr = new IWIconSpr((int)E_SYS_ICON.QUEST_DIFFICULTY, IX + W * i, Y, W, W, this);
				MgrWnd.CreateSpr(spr);
			}
		}

		// True only during a battle event when this deck is the event enemy's deck; it turns on
		// the power stretch and the sunk marks below.
		bool bIsEnemyTarget = false;
		if(MgrGVPlayer.EVENT_LIST.IsBattleEvent()) {
			if(rFixNPCDeck.ID == MgrGVPlayer.EVENT_ENEMY.DECKID) {
				bIsEnemyTarget = true;
			}
		}
		
		//敵艦隊情報一覧
		LIST_BTN_ENEMY_SHIP = new List<int>();
		LIST_BTN_ENEMY_OFFICER = new List<int>();
		// There are five fixed slots, and a slot is skipped when its ship, ship base or officer
		// record is missing. X comes from the slot index, so the remaining slots keep their
		// places: slot 0 sits at 102 and slot 4 at 502.
		for(int i=0; i<5; i++) {
			int nFixNPCShipID = rFixNPCDeck.GetShip(i);
			S_FIX_NPC_SHIP rFixShip = MgrGVFix.FindDataNPCShip(nFixNPCShipID);
			if(rFixShip == null) { continue; }
			
			S_FIX_SHIP_BASE rFixShipBase = MgrGVFix.FindDataShipBase(rFixShip.SHIP_KIND);
			if(rFixShipBase == null) { continue; }
			
			int nOfficerID = rFixNPCDeck.GetOfficer(i);
			S_FIX_NPC_OFFICER rFixNPCOfficer = MgrGVFix.FindDataNPCOfficer(nOfficerID);
			if(rFixNPCOfficer == null) { continue; }
			 
			int X = 102 + i * 100;
			
			//艦種アイコン
			int ATTR_X = 20, ATTR_Y = 102, ATTR_W = 40, ATTR_H = 31;
			IWIconSpr attrSpr = new IWIconSpr(rFixShipBase.GetAttrIcon(), X + ATTR_X, ATTR_Y, ATTR_W, ATTR_H, this);
			MgrWnd.CreateSpr(attrSpr);
			
			//艦船・艦種装飾アイコン
			int IMG_Y = 138, IMG_W = 76;
			IWShipSpr img = new IWShipSpr( (int)rFixShipBase.IMAGE_ID, X, IMG_Y, IMG_W, IMG_W, this );
			img.PARAM = new GVWPFStill( GVWPFStill.E_FRAME.SHIP_ENEMY, true, 0 );
			WndBase func = GVWndFStill.CreateFunc(img);

			//ボタンを作成
			int btnId = MgrWnd.GetNewWindowID();
			this.LIST_BTN_ENEMY_SHIP.Add(btnId);
			InfoWndC btnInfo = new InfoWndC(btnId, MgrWnd.Inst.ATLAS, MgrWnd.Inst.PATH_FRAME_NULL, 0, 0, 80, 80, func, null, null);
			btnInfo.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;
			WndBase btnEnemy = MgrWnd.CreateBtn(btnInfo);
			btnEnemy.SetParam(i);
			//艦番号
			int NO_X = 57, NO_Y = -3, NO_A = 35;
			IWBtnSpr sprNo = new IWBtnSpr((int)E_SYS_BTN.GENERIC_SQU, NO_X, NO_Y, NO_A, NO_A, func);
			sprNo.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;
			WndBase btnNo = MgrWnd.CreateSpr(sprNo);
			IWIconSprC numSpr = new IWIconSprC(MgrWnd.GetNewWindowID(), 30 + i, -1, -1, 17, 17, btnNo);
			MgrWnd.CreateSpr(numSpr);
			
			
			//レア度
			int nRank = rFixNPCOfficer.RANK;
			
			//提督顔
			int Y_FACE = 227;
			int FACE_W = 82, FACE_WN = 85;
			int nFixOfficer = (int)rFixNPCOfficer.IMAGE_ID;
			
			// The officer face also gets a fresh ID, stored in LIST_BTN_ENEMY_OFFICER, and the
			// slot index as its param, so clicking it opens the same enemy detail as the ship.
			int nWindowId = MgrWnd.GetNewWindowID();
			this.LIST_BTN_ENEMY_OFFICER.Add(nWindowId);
			InfoWnd face = new InfoWnd(nWindowId, X, Y_FACE, FACE_W, FACE_W, this);
			face.PARAM = new GVWPFFace(nFixOfficer, nRank, 0, 0, false, true, E_BATTLE_SIDE.INVALID);
			WndBase funcFace = GVWndFFace.CreateFunc(face);
			funcFace.SetParam(i);
			
			//[通]ラベル
			IWIconSpr spr = new IWIconSpr((int)E_SYS_ICON.EVENT_STATE_E, X, 315, this);
			MgrWnd.CreateSpr(spr);

			//戦闘力
			int nBp = rFixNPCOfficer.GetParam(E_OFFICER_POW_KIND.BP);
			if (bBalanceControl) {		//護衛訓練
				float fHosei = 0.8f;
				nBp = (int)((float)nBp * fHosei);
			}
			if(bIsEnemyTarget) {			//イベント敵艦邂逅伸長係数
				// The rate is an integer percent, so CLEAR_STEP 0 gives 100 and leaves BP
				// unchanged. Multiplying before dividing keeps small BP values from rounding away.
				int nExChangeRate = 100 + MgrGVPlayer.EVENT_ENEMY.CLEAR_STEP * 5;
				nBp = nBp * nExChangeRate / 100;
			}
			if(!MgrGVPlayer.EVENT_LIST.IsActive()) {
				if(MgrGVPlayer.CAMPAIGN_LIST.IsActiveWeakEnemy()) {
					float fHosei = 0.75f;
					nBp = (int)((float)nBp * fHosei);
				}
			}
			int POT_N = MgrSystem.FS_W12;
			InfoWndLbl lblOfPot = new InfoWndLbl(Util.PowVal(nBp), DefsCol.UI, X+FACE_WN, 321, POT_N, this, MgrWnd.E_INNER_PIVOT.RIGHT);
			MgrWnd.CreateLbl(lblOfPot);
			
			//撃沈マーク
			if( bIsEnemyTarget && MgrGVPlayer.EVENT_ENEMY.IsAlive(i) == false) {
				IWTextCGSprC textCg = new IWTextCGSprC((int)E_SYS_TEXTCG.BTL_SINKING, 0, 0, func);
				textCg.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;
				MgrWnd.CreateSpr(textCg);
			}
		}

		//自艦隊
		//自艦隊ボタン
		int SQU_X = 17, SQU_Y = 343, SQU_W = 650;
		// A horizontal line separates the enemy area from the footer; the guild boss layout draws
		// it at 273 instead of 343.
		InfoWnd squ = new InfoWnd(SQU_X, SQU_Y, SQU_W, 10, this);
		GVWndHLine.CreateFunc(squ);
		int MY_X = 507, MY_Y = 26;
		InfoWnd btn = new InfoWnd(ID_BTN_MYSELF, MY_X, MY_Y, 0, 0, this);
		string sLabel = MgrGVFix.GetMes(E_SYS_MES.Info_INFO_SHIP_MY_FLEET);
		btn.PARAM = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, sLabel);
		GVWndComBtn btnFunc = GVWndComBtn.CreateFunc(btn);
		
		//チュートリアルで出撃ボタン無効
		if(TBL_TUTORIAL.IsBattleTutorial()) {
			btnFunc.SetEnable(false);
		}
		
		this.RegCommand(ID_BTN_MYSELF, new CmdTable(FUNC_BTN_MYSELF));
		
	}//end MakeParts()
	
	//フッター部分(モードごと)
	protected void MakeFotter() {
		// VOYAGE gets battle, result-only and escape buttons. DEPT and EVENT_RAIDBOSS share the
		// yes/no depart buttons, and GUILD_BOSS gets yes/no buttons raised by 50.
		GVWPBtlConfirm param = this.GetParam<GVWPBtlConfirm>();
		switch(param.MODE) {
		case GVWPBtlConfirm.E_MODE.VOYAGE:
			MakeSeaButton();
			break;
		case GVWPBtlConfirm.E_MODE.DEPT:
		case GVWPBtlConfirm.E_MODE.EVENT_RAIDBOSS:
			MakeDeptButton();
			break;
		case GVWPBtlConfirm.E_MODE.GUILD_BOSS:
			MakeGuildBossButton();
			break;
		}
	}//end MakeFotter()
	
	
	//作る場所(ギルドボス用)
	protected void MakeGuildBossParts() {
		//ギルドボス情報取得
		GVWPBtlConfirm param = this.GetParam<GVWPBtlConfirm>();
		
		// If TGT_ID is unknown, the method returns before drawing anything, so neither the
		// separator nor the my-fleet button nor its command is created.
		S_FIX_GUILD_BOSS_BOSS rFixBossBoss = MgrGVFix.FindDataGuildBossBoss( param.TGT_ID );
		if(rFixBossBoss == null) { return ; }
		
		//敵艦隊情報
		int X = 10;
		int Y = 50;
		
		// Most of what follows is drawn into this child window, which is sized like
		// GVWndEnemyFleetInfo and placed at (10, 50), so those coordinates are relative to it. The
		// separator and my-fleet button are the exceptions and are parented to this window.
		InfoWnd info = new InfoWnd(MgrWnd.GetNewWindowID(), MgrWnd.Inst.ATLAS, MgrWnd.Inst.PATH_FRAME_NULL, X, Y, GVWndEnemyFleetInfo.CalcWidth(), GVWndEnemyFleetInfo.CalcHeight(), this, null, null);
		WndBase wnd = MgrWnd.CreateWindow<WndBase>(info);
		
		int shipId = rFixBossBoss.SHIP_ID;
		S_FIX_GUILD_BOSS_SHIP rFixShip						= MgrGVFix.FindDataGuildBossShip(shipId);
		S_FIX_SHIP_BASE rFixShipBase						= MgrGVFix.FindDataShipBase(rFixShip.SHIP_KIND);
		if(rFixShipBase == null) { return ; }
		
		//艦隊名
		{
			string sStr = rFixBossBoss.BOSS_FLEET_NAME;
			int X2 = 172, Y2 = 16, N = MgrSystem.FS_W20;
			InfoWndLbl lbl = new InfoWndLbl(sStr, DefsCol.UI, X2, Y2, N, wnd);
			MgrWnd.CreateLbl(lbl);
		}
	
		//艦種アイコン
		int X3 = 32, Y3 = 16; //x Y
		int ATTR_X = 96, ATTR_W = 40, ATTR_H = 31;
		
		IWIconSpr attrSpr = new IWIconSpr(rFixShipBase.GetAttrIcon(), X3 + ATTR_X, Y3, ATTR_W, ATTR_H, wnd);
		MgrWnd.CreateSpr(attrSpr);

		//艦船・艦種装飾アイコン
		int IMG_X = 16, IMG_W = 76, IMG_H = 76;
		
		IWShipSpr shipIcon = new IWShipSpr( (int)rFixShipBase.IMAGE_ID, X3, IMG_X, IMG_W, IMG_H, wnd );
		shipIcon.PARAM = new GVWPFStill( GVWPFStill.E_FRAME.SHIP_ENEMY, true, 0 );
		WndBase func = GVWndFStill.CreateFunc(shipIcon);

		//艦番号
		int NO_X = -12, NO_Y = -4, NO_A = 35;
		IWBtnSpr sprNo = new IWBtnSpr((int)E_SYS_BTN.GENERIC_SQU, NO_X, NO_Y, NO_A, NO_A, func);
		sprNo.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;
		WndBase btnNo = MgrWnd.CreateSpr(sprNo);
		IWIconSprC numSpr = new IWIconSprC(MgrWnd.GetNewWindowID(), 30, -1, -1, 17, 17, btnNo);
		MgrWnd.CreateSpr(numSpr);
		
		//艦隊戦力
		int X4 = 144, Y4 = 64;
		InfoWndLbl lbl2 = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Battle_INFO_SHIP_FLEET_WAR_POTENTIAL2), DefsCol.UI, X4, Y4, MgrSystem.FS_W16, wnd, MgrWnd.E_INNER_PIVOT.LEFT);
		MgrWnd.CreateLbl(lbl2);
		
		int nFleetWarAll				= (int)rFixBossBoss.GetTotalBattlePowwer();
		
		int X41 = 344, Y41 = 64;
		InfoWndLbl lbl3 = new InfoWndLbl(nFleetWarAll.ToString(), DefsCol.UI, X41, Y41, MgrSystem.FS_W16, wnd, MgrWnd.E_INNER_PIVOT.RIGHT);
		MgrWnd.CreateLbl(lbl3);
		
		//耐久
		int Y42 = Y4 + 24;
		InfoWndLbl lbl4 = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Event_MSG_BATTLE_RAID_HP), DefsCol.UI, X4, Y42, MgrSystem.FS_W16, wnd, MgrWnd.E_INNER_PIVOT.LEFT);
		MgrWnd.CreateLbl(lbl4);
		
		int nHp							= rFixBossBoss.GetTotalHP();
		
		int Y420 = Y41 + 24;
		InfoWndLbl lbl5 = new InfoWndLbl(nHp.ToString(), DefsCol.UI, X41, Y420, MgrSystem.FS_W16, wnd, MgrWnd.E_INNER_PIVOT.RIGHT);
		MgrWnd.CreateLbl(lbl5);

		
		//攻撃
		int Y43 = Y4 + 48;
		InfoWndLbl lbl6 = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Info_INFO_SHIP_FORMATION_ADV_ATTACK), DefsCol.UI, X4, Y43, MgrSystem.FS_W16, wnd, MgrWnd.E_INNER_PIVOT.LEFT);
		MgrWnd.CreateLbl(lbl6);
		
		int nAtk = rFixBossBoss.GetTotalAtk();

		int Y44 = Y41 + 48;
		InfoWndLbl lbl7 = new InfoWndLbl(nAtk.ToString(), DefsCol.UI, X41, Y44, MgrSystem.FS_W16, wnd, MgrWnd.E_INNER_PIVOT.RIGHT);
		MgrWnd.CreateLbl(lbl7);
		
		
		int Y45 = Y4 + 72;
		InfoWndLbl lbl8 = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Info_INFO_SHIP_FORMATION_ADV_DEFENCE), DefsCol.UI, X4, Y45, MgrSystem.FS_W16, wnd, MgrWnd.E_INNER_PIVOT.LEFT);
		MgrWnd.CreateLbl(lbl8);
		
		int nDef = rFixBossBoss.GetTotalDef();

		int Y460 = Y41 + 72;
		InfoWndLbl lbl9 = new InfoWndLbl(nDef.ToString(), DefsCol.UI, X41, Y460, MgrSystem.FS_W16, wnd, MgrWnd.E_INNER_PIVOT.RIGHT);
		MgrWnd.CreateLbl(lbl9);
		
		
		//敵艦情報
		int FACE_W = 82;
		{
			// There are three face frames 90 px apart (82 wide plus an 8 px gap), at 370, 460 and
			// 550. The outer two always show face image 2015, and the middle one shows the boss
			// officer's card face only when the card is found.
			int FACE_X = 370, FACE_Y = 56;
			InfoWnd face = new InfoWnd(FACE_X, FACE_Y, FACE_W, FACE_W, wnd);
			face.PARAM = new GVWPFFace(2015, 0, 0, 0, false, false, E_BATTLE_SIDE.INVALID);
			GVWndFFace.CreateFunc(face);
			
			FACE_X = 370 + 2 * (FACE_W + 8);
			face = new InfoWnd(FACE_X, FACE_Y, FACE_W, FACE_W, wnd);
			face.PARAM = new GVWPFFace(2015, 0, 0, 0, false, false, E_BATTLE_SIDE.INVALID);
			GVWndFFace.CreateFunc(face);
			
			int nOfficerId = rFixBossBoss.OFFICER_ID;
			
			S_FIX_CARD rFixCard = MgrGVFix.FindDataCard(nOfficerId);
			if (null != rFixCard) {
				
				FACE_X = 370 + (FACE_W + 8);
				face = new InfoWnd(FACE_X, FACE_Y, FACE_W, FACE_W, wnd);
				face.PARAM = new GVWPFFace(rFixCard.IMAGE_ID, 0, 0, 0, false, false, E_BATTLE_SIDE.INVALID);
				GVWndFFace.CreateFunc(face);
				
				//アビリティ
				GVCPOfficerSkill.E_MODE eMode = GVCPOfficerSkill.E_MODE.SINGLE_NPC;
				int skillX		= 372;
				int skillY		= 148;
				
				int nWidth = GVChildOfficerSkill.CalcWidth(eMode);
				int nHeight = GVChildOfficerSkill.CalcHeight(eMode);
				
				InfoWnd skillInfo = new InfoWnd(skillX, skillY, nWidth, nHeight, wnd);
				skillInfo.PARAM = new GVCPOfficerSkill(eMode, (int)rFixCard.GetSkillID(0), 10);
				GVChildOfficerSkill.CreateFunc(skillInfo);
			}

			//自艦隊
			//自艦隊ボタン
			int SQU_X = 17, SQU_Y = 273, SQU_W = 650;
			InfoWnd squ = new InfoWnd(SQU_X, SQU_Y, SQU_W, 10, this);
			GVWndHLine.CreateFunc(squ);
			
			int MY_X = 507, MY_Y = 26;
			InfoWnd btn = new InfoWnd(ID_BTN_MYSELF, MY_X, MY_Y, 0, 0, this);
			string sLabel = MgrGVFix.GetMes(E_SYS_MES.Info_INFO_SHIP_MY_FLEET);
			btn.PARAM = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, sLabel);
			GVWndComBtn.CreateFunc(btn);
			
			// Registered here because OnCreate binds ID_BTN_MYSELF only through the part builders.
			RegCommand(ID_BTN_MYSELF,			new CmdTable(FUNC_BTN_MYSELF));
		}
	
	}//end MakeGuildBossParts()
	
	//ギルドボス用フッター
	protected void MakeGuildBossButton() {
		//ギルドボス攻撃確認
		{
			// This footer follows MakeDeptButton but puts the yes/no buttons at BUTTON_Y - 50 =
			// 376, and it has no drive-point label or recovery button.
			int X = 0, Y = 116, N = MgrSystem.FS_W16;
			string sStr = MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_GUILD_BOSS_BATTLE_CONFIRM);
			MgrWnd.CreateLbl(new InfoWndLblC(sStr, DefsCol.UI, X, Y, N, this));
		}
		
		//ボタン
		//OK
		{
			int OK_X = 162;
			InfoWnd btn = new InfoWnd(ID_BTN_DEPT_GO, OK_X, BUTTON_Y - 50, 0, 0, this);
			string sLabel = MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_YES);
			btn.PARAM = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, sLabel);
			GVWndComBtn.CreateFunc(btn);
		}
		//NG
		{
			int NG_X = 347;
			InfoWnd btn = new InfoWnd(ID_BTN_DEPT_CANCEL, NG_X, BUTTON_Y - 50, 0, 0, this);
			string sLabel = MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_NO);
			btn.PARAM = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, sLabel);
			GVWndComBtn.CreateFunc(btn);
		}
		
	}//end MakeGuildBossButton()
	
	//ボタン周り
	protected int BUTTON_Y = 426;
	
	//出撃ボタン
	protected void MakeSeaButton() {
		{
			// The buttons sit at X 81, 256 and 431 on BUTTON_Y. Their commands are bound in
			// OnCreate, not here.
			int X = 0, Y = 136, N = MgrSystem.FS_W14;
			string sStr = MgrGVFix.GetMes(E_SYS_MES.Battle_MSG_BATTLE_SEA_COMMAND_PERMISSION_A_YN);
			MgrWnd.CreateLbl(new InfoWndLblC(sStr, DefsCol.UI, X, Y, N, this));
		}
		//戦闘ボタン
		{
			int X = 81;
			InfoWnd btn = new InfoWnd(ID_BTN_MANUAL, X, BUTTON_Y, 0, 0, this);
			string sLabel = MgrGVFix.GetMes(E_SYS_MES.Battle_MSG_BATTLE_SEA_COMMAND_PERMISSION_BATTLE);
			btn.PARAM = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, sLabel);
			GVWndComBtn.CreateFunc(btn);
		}
		//結果のみボタン
		{
			int X = 256;
			InfoWnd btn = new InfoWnd(ID_BTN_AUTO, X, BUTTON_Y, 0, 0, this);
			string sLabel = MgrGVFix.GetMes(E_SYS_MES.Battle_MSG_BATTLE_SEA_COMMAND_PERMISSION_RESULT);
			btn.PARAM = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, sLabel);
			WndBase func = GVWndComBtn.CreateFunc(btn);
			
			//チュートリアルで結果のみボタン無効
			if(TBL_TUTORIAL.IsBattleTutorial()) {
				func.SetEnable(false);
			}
		}
		//回避ボタン
		{
			int X = 431;
			InfoWnd btn = new InfoWnd(ID_BTN_ESCAPE, X, BUTTON_Y, 0, 0, this);
			string sLabelFail = MgrGVFix.GetMes(E_SYS_MES.Battle_MSG_BATTLE_SEA_COMMAND_PERMISSION_ESCAPE);
			GVWPBtlConfirm param = this.GetParam<GVWPBtlConfirm>();
			
			// Only the two encounter kinds keep the escape label; every other kind shows the pass
			// label instead.
			if(
				param.KIND != E_LOGBOOK_KIND.BATTLE_ENCOUNTER &&
				param.KIND != E_LOGBOOK_KIND.BATTLE_ENCOUNTER_INEVITABLE
			) {
				sLabelFail = MgrGVFix.GetMes(E_SYS_MES.Battle_MSG_BATTLE_SEA_COMMAND_PERMISSION_PASS);
			}
			
			btn.PARAM = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, sLabelFail);
			WndBase func = GVWndComBtn.CreateFunc(btn);
			
			//イベントボス＆討伐対象、避けられない戦闘
			if(
				param.KIND == E_LOGBOOK_KIND.BATTLE_QUEST ||
				param.KIND == E_LOGBOOK_KIND.BATTLE_TARGET ||
				param.KIND == E_LOGBOOK_KIND.BATTLE_EVENT ||
				param.KIND == E_LOGBOOK_KIND.BATTLE_EVENT_BOSS ||
				param.KIND == E_LOGBOOK_KIND.BATTLE_ENCOUNTER_INEVITABLE
			) {
				// Kinds that cannot be left get a disabled button, while BATTLE_ENCOUNTER and
				// BATTLE_CHALLENGE stay enabled.
				func.SetEnable(false);
			}
		}
	}//end MakeSeaButton()
	
	//出撃確認ボタン
	protected void MakeDeptButton() {
		{
			int X = 0, Y = 126, N = MgrSystem.FS_W16;
			string sStr = MgrGVFix.GetMes(E_SYS_MES.Move_MSG_MOVE_ROUTE_TAREGT_ENEMY);
			MgrWnd.CreateLbl(new InfoWndLblC(sStr, DefsCol.UI, X, Y, N, this));
		}
		//OK
		{
			int OK_X = 162;
			InfoWnd btn = new InfoWnd(ID_BTN_DEPT_GO, OK_X, BUTTON_Y, 0, 0, this);
			string sLabel = MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_YES);
			btn.PARAM = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, sLabel);
			GVWndComBtn.CreateFunc(btn);
		}
		//NG
		{
			int NG_X = 347;
			InfoWnd btn = new InfoWnd(ID_BTN_DEPT_CANCEL, NG_X, BUTTON_Y, 0, 0, this);
			string sLabel = MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_NO);
			btn.PARAM = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, sLabel);
			GVWndComBtn.CreateFunc(btn);
		}
		
		//イベント海戦
		UpdateDrivePoint();
		
		// The recovery button and its command exist only while a BTL-type event is active. Its
		// handler opens the drive-point charge, and CallbackCharge then rebuilds the label.
		if(MgrGVPlayer.EVENT_LIST.IsActive() && MgrGVPlayer.EVENT_LIST.CURRENT_TYPE == E_EVENT_TYPE.BTL) {
			GVWndIconLblBtn.CreateFunc( new IWBtnBtn(ID_BTN_RECOVERY, (int)E_SYS_BTN.RECOVERY, 552, 421, 115, 52, this) { PARAM = (int)E_SYS_ICON.GEN_ACTION, TITLE = MgrGVFix.GetMes(E_SYS_MES.Move_MSG_MOVE_COMMAND_RECOVER) } );
			RegCommand(ID_BTN_RECOVERY, new CmdTable(FUNC_BTN_RECOVERY));
		}
	}//end MakeDeptButton()
	
	//イベント海戦ドライブポイント更新
	protected void UpdateDrivePoint() {
		// Destroying the old label by ID before creating the new one lets this run again after a
		// charge without stacking labels. The message is formatted with the current DRIVE_POINT
		// and the constant 6.
		if(MgrGVPlayer.EVENT_LIST.IsActive() && MgrGVPlayer.EVENT_LIST.CURRENT_TYPE == E_EVENT_TYPE.BTL) {
			MgrWnd.FindDestroy(ID_LBL_DP);
			//ドライブポイント
			string strDP = string.Format(MgrGVFix.GetMes(E_SYS_MES.Event_MSG_BTLEVENT_ATRACK_POINT_NOW), MgrGVPlayer.STATUS.DRIVE_POINT, 6);
			MgrWnd.CreateLbl(new InfoWndLbl(ID_LBL_DP, strDP, DefsCol.UI, 558, 394, MgrSystem.FS_W16, this));
		}
	}//end UpdateDrivePoint()
	
	//設定リストウィンドウを開く
	protected void OpenBtlSettingWnd(GVCPBtlSetting.E_BTL_TYPE eType) {
		// bTypeBoss is 1 for the battle-event and match-event boss kinds and 0 otherwise. The
		// child's result comes back under ID_WND_BTL_SETTING, which is registered right after
		// creation so that FUNC_WND_BTL_SETTING turns it into the final command.
		GVWPBtlConfirm param = this.GetParam<GVWPBtlConfirm>();
		byte bTypeBoss = 0;
		
		if(param.KIND == E_LOGBOOK_KIND.BATTLE_EVENT_BOSS || param.KIND == E_LOGBOOK_KIND.MATCH_EVENT_BOSS) {
			bTypeBoss = 1;
		}
		
		GVChildBtlSetting.CreateBtlSetting(ID_WND_BTL_SETTING, eType, bTypeBoss, m_nIndex, this);
		RegCommand(ID_WND_BTL_SETTING, new CmdTable(FUNC_WND_BTL_SETTING));
	}
	
	protected static void FUNC_CONFIRM_CALLBACK(object _param) {}
	
	/// <summary>
	/// Command codes posted to this window's ID. INVALID is 22, so the rest follow as MANUAL 23,
	/// AUTO 24, ESCAPE 25, DEPT_GO 26 and DEPT_CANCEL 27.
	/// </summary>
	public enum E_COM {
		INVALID = 22,
		MANUAL,		//戦闘する
		AUTO,		//結果のみ
		ESCAPE,		//回避する
		DEPT_GO,	//先に進む
		DEPT_CANCEL,	//先には進まない
	};
	
	//艦隊ドライブ
	protected bool FUNC_BTN_RECOVERY( int _type, object _param ) {
		// Acts only on _type 0 and returns false for any other type. CallbackCharge is passed as
		// the charge window's callback.
		if( _type == 0 ) {
			GVChargeDrivePoint.Create(CallbackCharge, null, this);
			return true;
		}
		return false;
	}
	//艦隊ドライブ
	protected void CallbackCharge() {
		UpdateDrivePoint();
		m_bInvalidate = true;
	}
	
	//自艦隊情報ボタン
	protected bool FUNC_BTN_MYSELF(int _type, object _param) {
		if(_type == 0) {
			// The my-fleet modal opens at (186, 164) with a 960×600 sub-UI area and the NORMAL
			// display.
			int X = 186, Y = 164;
			int W = GVWndMyFleetInfo.CalcWidth();
			int H = GVWndMyFleetInfo.CalcHeight();
			MgrWnd.CreateModal<GVWndMyFleetInfo>(
				new InfoWnd(ID_WND_MYSELF, X, Y, W, H, this)
				{ 
					PARAM_SUBUI = new WndParamSubUI(0, 0, 960, 600, null, true),
					PARAM = GVWndMyFleetInfo.E_DISP.NORMAL 
				}
			, null);
			return true;
		}
		return true;
	}
	//戦闘する
	protected bool FUNC_BTN_MANUAL( int _type, object _param ) {
		if( _type == 0 ) {
			// LockAdd runs before MANUAL is posted with m_nIndex as payload, whereas the depart
			// handlers post without locking.
			MgrWnd.LockAdd();
			this.PostCommand( ID, (int)GVWndBtlConfirm.E_COM.MANUAL, this.m_nIndex );
			return true;
		}
		return false;
	}
	//結果のみ
	protected bool FUNC_BTN_AUTO( int _type, object _param ) {
		if( _type == 0 ) {
			// Same flow as FUNC_BTN_MANUAL, but it posts AUTO (24).
			MgrWnd.LockAdd();
			this.PostCommand( ID, (int)GVWndBtlConfirm.E_COM.AUTO, this.m_nIndex );
			return true;
		}
		return false;
	}
	
	//回避する
	protected bool FUNC_BTN_ESCAPE( int _type, object _param ) {
		if( _type == 0 ) {
			
			// A successful escape writes a chat line for log entry m_nIndex and closes the window.
			// Without a captain message, the generic success text is sent under ID 2001; otherwise
			// the captain's card ID and line are used. The loop sends only the first pair and
			// breaks, and GetEscapeMsg never returns more than one.
			List<string> argList = new List<string>();
			Dictionary<int, string> msgDic = GetEscapeMsg(true);
			if(msgDic == null) {
				argList.Add( MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_BATTLE_SEA_RUN_SUCCESS) );
				MgrGVChat.Inst.SetChatMessage(E_CHAT_TYPE.BTL_ESCAPE, this.m_nIndex, 2001, 0, argList);
			}
			else {
				foreach(KeyValuePair<int, string> pair in msgDic) {
					argList.Add(pair.Value);
					MgrGVChat.Inst.SetChatMessage(E_CHAT_TYPE.BTL_ESCAPE, this.m_nIndex, pair.Key, 0, argList);
					break;
				}
			}
			Destroy();
			return true;
		}
		return false;
	}
	//回避しない
	protected bool FUNC_BTN_ESCAPE_NOT( int _type, object _param ) {
		if( _type == 0 ) {
			
			// A refused escape writes a DIRECT chat line with index 0 and disables the escape
			// button, leaving the window open.
			List<string> argList = new List<string>();
			Dictionary<int, string> msgDic = GetEscapeMsg(false);
			if(msgDic == null) {
				argList.Add( MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_BATTLE_SEA_RUN_FAIL) );
				MgrGVChat.Inst.SetChatMessage(E_CHAT_TYPE.DIRECT, 0, 2001, 0, argList);
			}
			else {
				foreach(KeyValuePair<int, string> pair in msgDic) {
					argList.Add(pair.Value);
					MgrGVChat.Inst.SetChatMessage(E_CHAT_TYPE.DIRECT, 0, pair.Key, 0, argList);
					break;
				}
			}
			
			//回避ボタンを消す
			GVWndComBtn rWndComBtn = MgrWnd.Find(ID_BTN_ESCAPE) as GVWndComBtn;
			if(rWndComBtn != null) {
				rWndComBtn.SetEnable(false);
			}
			return true;
		}
		return false;
	}
	
	//キャラクター別の回避行動
	protected Dictionary<int, string> GetEscapeMsg(bool bSuccess) {
		// Picks a random active captain and builds a one-entry map from that card's ID to a line
		// chosen by the officer's CHARACTER. The message enum is offset by CHARACTER - 1 from the
		// success or fail base, so CHARACTER 1 uses the base text and CHARACTER 3 uses the one two
		// after it. A missing card, card record or officer returns null, and callers then fall
		// back to the generic text.
		S_INFO_UID rUID	= MgrGVPlayer.FLEET.GetRandCaptainActive();
		S_INFO_CARD rCard = MgrGVPlayer.CARD_LIST.Find(rUID);
		if(rCard == null) { return null; }

		S_FIX_CARD rFixCard	= MgrGVFix.FindDataCard(rCard.ID);
		if(rFixCard == null) { return null; }
		int nOfficerID = rFixCard.OFFICER_ID;
		
		S_FIX_OFFICER rFixOfficer = MgrGVFix.FindDataOfficer(nOfficerID);
		if(rFixOfficer == null) { return null; }
		
		Dictionary<int, string> dic = new Dictionary<int, string>();
		
		string strMsg = MgrGVFix.GetMes( (E_SYS_MES)( (int)E_SYS_MES.Others_MSG_OTHERS_BATTLE_SEA_RUN_SUCCESS + rFixOfficer.CHARACTER - 1 ) );
		if(!bSuccess) {
			strMsg = MgrGVFix.GetMes( (E_SYS_MES)( (int)E_SYS_MES.Others_MSG_OTHERS_BATTLE_SEA_RUN_FAIL + rFixOfficer.CHARACTER - 1 ) );
		}
		
		dic.Add(rCard.ID, strMsg);

		return dic;
	}//end GetEscapeMsg()
	
	//キャラクター別の無理な回避行動。海賊退治だけ
	protected bool FUNC_BTN_IGNORE( int _type, object _param ) {
		// The ignore variant bound for BATTLE_CHALLENGE. It follows the same flow as
		// FUNC_BTN_ESCAPE, including closing the window, but takes its text from GetIgnoreMsg.
		if( _type == 0 ) {
			
			List<string> argList = new List<string>();
			Dictionary<int, string> msgDic = GetIgnoreMsg(true);
			if(msgDic == null) {
				argList.Add( MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_BATTLE_SEA_RUN_SUCCESS) );
				MgrGVChat.Inst.SetChatMessage(E_CHAT_TYPE.BTL_ESCAPE, this.m_nIndex, 2001, 0, argList);
			}
			else {
				foreach(KeyValuePair<int, string> pair in msgDic) {
					argList.Add(pair.Value);
					MgrGVChat.Inst.SetChatMessage(E_CHAT_TYPE.BTL_ESCAPE, this.m_nIndex, pair.Key, 0, argList);
					break;
				}
			}
			Destroy();
			return true;
		}
		return false;
	}
	//回避しない
	protected bool FUNC_BTN_IGNORE_NOT( int _type, object _param ) {
		// Mirrors FUNC_BTN_ESCAPE_NOT, but takes its text from GetIgnoreMsg(false).
		if( _type == 0 ) {
			
			List<string> argList = new List<string>();
			Dictionary<int, string> msgDic = GetIgnoreMsg(false);
			if(msgDic == null) {
				argList.Add( MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_BATTLE_SEA_RUN_FAIL) );
				MgrGVChat.Inst.SetChatMessage(E_CHAT_TYPE.DIRECT, 0, 2001, 0, argList);
			}
			else {
				foreach(KeyValuePair<int, string> pair in msgDic) {
					argList.Add(pair.Value);
					MgrGVChat.Inst.SetChatMessage(E_CHAT_TYPE.DIRECT, 0, pair.Key, 0, argList);
					break;
				}
			}
			
			//回避ボタンを消す
			GVWndComBtn rWndComBtn = MgrWnd.Find(ID_BTN_ESCAPE) as GVWndComBtn;
			if(rWndComBtn != null) {
				rWndComBtn.SetEnable(false);
			}
			return true;
		}
		return false;
	}
	
	//キャラクター別の回避行動
	protected Dictionary<int, string> GetIgnoreMsg(bool bSuccess) {
		S_INFO_UID rUID	= MgrGVPlayer.FLEET.GetRandCaptainActive();
		S_INFO_CARD rCard = MgrGVPlayer.CARD_LIST.Find(rUID);
		if(rCard == null) { return null; }

		S_FIX_CARD rFixCard	= MgrGVFix.FindDataCard(rCard.ID);
		if(rFixCard == null) { return null; }
		int nOfficerID = rFixCard.OFFICER_ID;
		
		S_FIX_OFFICER rFixOfficer = MgrGVFix.FindDataOfficer(nOfficerID);
		if(rFixOfficer == null) { return null; }
		
		Dictionary<int, string> dic = new Dictionary<int, string>();
		
		string strMsg = string.Empty;
		
		// Cards of rare rank 10 or above first try a per-officer comment. An empty result falls
		// back to the cut-in select-A text offset by CHARACTER - 1, and on failure the select-B
		// text replaces whatever was chosen.
		if( rFixCard.GetRareRank() >= 10 ) {
			strMsg = MgrGVFix.GetArrayURCommentMessage().GetMsg(E_OFFICER_UR_COMMENT.MSG_DIARY_PIRATES_IGNORE_SUCCESS, nOfficerID);
		}
		
		if(strMsg == string.Empty) {
			strMsg = MgrGVFix.GetMes( (E_SYS_MES)( (int)E_SYS_MES.Match_MSG_MATCH_BATTLE_CUTIN_SELECT_A_1 + rFixOfficer.CHARACTER - 1 ) );
		}
		
		if(!bSuccess) {
			strMsg = MgrGVFix.GetMes( (E_SYS_MES)( (int)E_SYS_MES.Match_MSG_MATCH_BATTLE_CUTIN_SELECT_B_1 + rFixOfficer.CHARACTER - 1 ) );
		}
		
		dic.Add(rCard.ID, strMsg);

		return dic;
	}//end GetIgnoreMsg()
	
	//戦闘設定付き戦闘ボタン
	protected bool FUNC_BTN_MANUAL_SETTING(int _type, object _param) {
		if(_type == 0) {
			OpenBtlSettingWnd(GVCPBtlSetting.E_BTL_TYPE.MANUAL);
			return true;
		}
		return false;
	}
	//結果のみ設定付き戦闘ボタン
	protected bool FUNC_BTN_AUTO_SETTING(int _type, object _param) {
		if(_type == 0) {
			OpenBtlSettingWnd(GVCPBtlSetting.E_BTL_TYPE.AUTO);
			return true;
		}
		return false;
	}
	//設定リストウィンドウ
	protected bool FUNC_WND_BTL_SETTING(int _type, object _param) {
		if(_type == 0) {
			// The setting child's param carries the chosen type. AUTO and MANUAL map to their
			// E_COM codes, and any other type posts INVALID (22). The setting param, not m_nIndex,
			// becomes the payload.
			GVCPBtlSetting pm = _param as GVCPBtlSetting;
			GVWndBtlConfirm.E_COM com = GVWndBtlConfirm.E_COM.INVALID;
			if(pm.TYPE == GVCPBtlSetting.E_BTL_TYPE.AUTO) {
				com = GVWndBtlConfirm.E_COM.AUTO;
			}
			else if(pm.TYPE == GVCPBtlSetting.E_BTL_TYPE.MANUAL) {
				com = GVWndBtlConfirm.E_COM.MANUAL;
			}
			
			MgrWnd.LockAdd();
			this.PostCommand(ID, (int)com, _param);
			return true;
		}
		return false;
	}
	//出撃する
	protected bool FUNC_BTN_DEPT_GO( int _type, object _param ) {
		if( _type == 0 ) {

			// Posts DEPT_GO (26) with m_nIndex and no LockAdd.
			this.PostCommand( ID, (int)GVWndBtlConfirm.E_COM.DEPT_GO, this.m_nIndex );
			return true;
		}
		return false;
	}
	//出撃しない
	protected bool FUNC_BTN_DEPT_CANCEL( int _type, object _param ) {
		if( _type == 0 ) {
			
			this.PostCommand( ID, (int)GVWndBtlConfirm.E_COM.DEPT_CANCEL, this.m_nIndex );
			return true;
		}
		return false;
	}
	
	//敵情報
	protected bool FUNC_BTN_ENEMY( int _type, object _param ) {
		if( _type == 0 ) {
			
			// _param is the slot index set with SetParam on the ship button or the officer face.
			int nPos = (int)_param;
			MgrWnd.FindDestroy(ID_WND_ENEMY);

			int X = 147, Y = 204;
			int W = GVWndEnemyFleetInfo.CalcWidth();
			int H = GVWndEnemyFleetInfo.CalcHeight();
			GVWndEnemyFleetInfo.E_DISP eDisp = GVWndEnemyFleetInfo.E_DISP.NORMAL;
			
			GVWPBtlConfirm param = this.GetParam<GVWPBtlConfirm>();
			// The display mode follows MODE. RAIDBOSS adds the boss level and HP, and GUILD_BOSS
			// replaces the whole parameter with one built from the guild boss record instead of
			// the NPC deck.
			if(param.MODE == GVWPBtlConfirm.E_MODE.EVENT_RAIDBOSS) {
				eDisp = GVWndEnemyFleetInfo.E_DISP.RAIDBOSS;
			}
			if(param.MODE == GVWPBtlConfirm.E_MODE.GUILD_BOSS) {
				eDisp = GVWndEnemyFleetInfo.E_DISP.GUILDBOSS;
			}
			
			// Any earlier enemy modal was destroyed above, so this one opens fresh at (147, 204)
			// with a 960×600 sub-UI area.
			InfoWnd info = new InfoWnd(ID_WND_ENEMY, X, Y, W, H, this);
			info.PARAM_SUBUI = new WndParamSubUI(0, 0, 960, 600, null, true);
			GVWPEnemyFleetInfo sParam = new GVWPEnemyFleetInfo( nPos, eDisp, m_rFixNPCDeck );
			
			if(param.MODE == GVWPBtlConfirm.E_MODE.EVENT_RAIDBOSS) {
				sParam.SetRaidBossInfo(param.BOSS_LV, param.BOSS_HP, param.BOSS_HP_MAX);
			}
			
			info.PARAM = sParam;
			
			if(param.MODE == GVWPBtlConfirm.E_MODE.GUILD_BOSS) {
				//　ギルドボス
				info.PARAM = new GVWPEnemyFleetInfo( GVWndEnemyFleetInfo.E_DISP.GUILDBOSS, MgrGVFix.FindDataGuildBossBoss(param.TGT_ID) );
			}
			Debug.Log(param.MODE);
			MgrWnd.CreateModal<GVWndEnemyFleetInfo>(info, null);
			return true;
		}
		return false;
	}
}
