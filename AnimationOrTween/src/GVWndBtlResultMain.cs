/*
 * Builds a two-page battle-result window and plays the notices that follow a battle. OnCreate
 * takes the server's battle-end reply for an auto or manual battle and writes level, presents,
 * quests, treasure maps, event points and fever state into the shared player managers. It then
 * draws the enemy page, using the event layout when the event total is positive, and fills a queue
 * of notices. DispNextEmit shows those notices one by one under a single window lock: each
 * notice's end or dialog callback sets m_bNeedDelLock and calls DispNextEmit again, and the lock
 * is released once the queue is empty. The close button first turns m_eState from ENEMY to ALLY,
 * and Rebuild destroys every child ID recorded in ID_LIST before drawing the page that state
 * names; a second press leaves for the next scene.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[System.Serializable()]
public class GVWndBtlResultMain : GVWndViewBase
{
	/// <summary>
	/// Each window ID is taken from MgrWnd.GetNewWindowID when the instance is constructed, so IDs
	/// differ per instance; RegCommand in OnCreate binds the close-button, chart-mission,
	/// victory-chance and text-window IDs to their handlers.
	/// </summary>
	private int ID_BTN_BTL_RESULT_CLOSE = MgrWnd.GetNewWindowID();
	
	/// <summary>
	/// Fixed ID of the reward grid. Both reward layouts create the grid under this ID and then
	/// record it in ID_LIST, so Rebuild removes it when the page changes.
	/// </summary>
	private int ID_GRID_REWARD = MgrWnd.GetNewWindowID();

	private int ID_WND_CHART_MISSION = MgrWnd.GetNewWindowID();
	
	/// <summary>
	/// ID of the modal event-reward window. DeleteCall destroys it before each notice, so every
	/// defeat reward can open under the same ID without meeting the previous window.
	/// </summary>
	private int ID_WND_REWARD = MgrWnd.GetNewWindowID();
	
	/// <summary>
	/// Used both as a command ID routed to FUNC_WND_PRODUCT and as the ID under which
	/// MakeEventClearWnd emits the level-clear text.
	/// </summary>
	private int ID_WND_TEXT_WIN = MgrWnd.GetNewWindowID();
	
	/// <summary>
	/// The victory-chance text effect is emitted under this ID; its commands go to
	/// FUNC_WND_PRODUCT2, which destroys the effect and opens the fever message.
	/// </summary>
	private int ID_PRODUCT_V_CHANCE = MgrWnd.GetNewWindowID();

	/// <summary>
	/// The multi-skill effect on the ally page uses this ID, and its command handler is registered
	/// only when at least one officer skill fired.
	/// </summary>
	private int ID_WND_SKILL_MULTI = MgrWnd.GetNewWindowID();

    private int ID_BTN_ORGANIZE_ABORT = MgrWnd.GetNewWindowID();



	/// <summary>
	/// Fleet name of the raid-boss NPC deck found in OnCreate. It stays empty when no deck matches,
	/// and it is inserted into the raid-boss notice text.
	/// </summary>
	private string m_strRaidBossName = string.Empty;

	/// <summary>
	/// Layout positions in window pixels. Both wings sit at WING_Y, with the title label between
	/// them at TITLE_X.
	/// </summary>
	private int WING_L_X = 278;
	private int TITLE_X = 414;
	private int WING_R_X = 542;
	private int WING_Y = 19;
	
	/// <summary>
	/// Fame row: caption, plus sign and value are three labels on one baseline at these x
	/// positions; the VIP note is placed after the value according to its digit count.
	/// </summary>
	private int FAME_X = 462;
	private int FAME_Y = 134;
	private int FAME_PLUS_X = 510;
	private int FAME_VAL_X = 528;

	/// <summary>
	/// Risk row on the ordinary enemy page: caption, minus sign and value, with the bonus label
	/// appended after the value label's measured width.
	/// </summary>
	private int DANGER_X = 637;
	private int DANGER_Y = 134;
	private int DANGER_MINUS_X = 707;
	private int DANGER_VAL_X = 723;

	/// <summary>
	/// Centre point of the scaled result text image. Its left and top edges are derived from this
	/// point and the scaled size.
	/// </summary>
	private int GRADE_X = 480;
	private int GRADE_Y = 88;
	
	/// <summary>
	/// Rule under the header. Both rules are 780 wide and 10 high.
	/// </summary>
	private int LINE1_X = 84;
	private int LINE1_Y = 116;
	private int LINE1_W = 780;
	
	/// <summary>
	/// The nation flag is a 30x30 square drawn left of the fleet or player name.
	/// </summary>
	private int FLAG_X = 88;
	private int FLAG_Y = 129;
	private int FLAG_SIZE = 30;
	
	private int FLEET_NAME_X = 123;
	private int FLEET_NAME_Y = 134;
	
	/// <summary>
	/// ICON_SHIP_X is used as the step between enemy ship cells rather than as an absolute x.
	/// ICON_SHIP_Y is the top of the ship row on every page.
	/// </summary>
	private int ICON_SHIP_X = 140;
	private int ICON_SHIP_Y = 162;
	
	private int LINE2_X = 82;
	private int LINE2_Y = 314;
	private int LINE2_W = 780;
	
	/// <summary>
	/// Rectangle of the gain caption image at the left of the reward area. The reward grid starts
	/// just right of it, at x 102.
	/// </summary>
	private int GAIN_X = 3;
	private int GAIN_Y = 327;
	private int GAIN_W = 101;
	private int GAIN_H = 45;
	
	/// <summary>
	/// Holds the IDs of child windows that Rebuild must destroy before drawing again. It is created
	/// at the start of OnCreate, before any layout method appends to it.
	/// </summary>
	private List< int > ID_LIST;
	
	/// <summary>
	/// Starts at ENEMY, the enum's zero value, so the first page drawn is the enemy fleet.
	/// FUNC_WND_RESULT_CLOSE moves it to ALLY.
	/// </summary>
	private E_STATE m_eState;
	
	/// <summary>
	/// Notices are queued once in OnCreate, and DispNextEmit consumes one per call.
	/// </summary>
	private Queue< E_FLASH > m_arFlash;
	
	/// <summary>
	/// Event level from the reply. MakeEventClearWnd converts it to an index into the step names
	/// and also compares it with 3.
	/// </summary>
	private byte m_nIdentify = 0;
	
	/// <summary>
	/// Event clear degree. A nonzero value queues the level-clear notice only when m_bIsBoss is
	/// set, and 5 together with a level below 3 selects the other clear message.
	/// </summary>
	private byte m_nClearLevel = 0;

	private bool m_bIsBoss = false;

	/// <summary>
	/// Each notice callback sets this just before it calls DispNextEmit. It tells DispNextEmit that
	/// the lock from the previous notice is still held and must not be added again.
	/// </summary>
	private bool m_bNeedDelLock = false;

	/// <summary>
	/// Astral points gained in this battle and the new total. A positive gain queues a notice that
	/// shows both numbers.
	/// </summary>
	private int m_nAstralPt_Gain;

	private int m_nAstralPt_Total;

	/// <summary>
	/// Risk decrease including the bonus, as written in OnCreate. Zero hides the whole risk row.
	/// </summary>
	private int m_nDangerDown;

	private int m_nDangerBonus;
	
	/// <summary>
	/// Escape flag and its parameter, filled only by the manual branch. The flag selects one of two
	/// escape messages, and the parameter is inserted into the chosen one.
	/// </summary>
	private byte m_nRunAwayFlag;
	
	private int m_nRunAwayParam;
	
	/// <summary>
	/// Item IDs used in battle. This stays null unless the reply carries at least one, so readers
	/// check for null before reading the length.
	/// </summary>
	private ushort[] m_arUseItemID;

	/// <summary>
	/// Either 0 or 1. A 1 adds one season-item cell to the ordinary reward grid.
	/// </summary>
	private int m_nSeason_CP_Item_Gain = 0;

	/// <summary>
	/// Drives two things: a treasure-map cell in the ordinary reward grid, and the dialog opened by
	/// the first close-button press.
	/// </summary>
	private E_SEA_SEARCH_OBTAIN_TREASURE_MAP_STATUS m_eTreasureMapGetStatus = E_SEA_SEARCH_OBTAIN_TREASURE_MAP_STATUS.INVALID;

	private GVWPTreasureMapDetail m_rTreasureMapParam = null;
	/// <summary>
	/// Map ID from the reply, and the chart ID found for it in the rebuilt treasure-map list. The
	/// chart ID picks the terrain name shown in both map dialogs.
	/// </summary>
	private int m_nTreasureMapID = 0;
	private int m_nTreasureMapChartID = 0;
	
	public GVWndBtlResultMain() : base() { }

    //==========================================================================

	public void Start()
	{
		// Unity calls this method by name on the component, so the explicit base call keeps the
		// base start handling running.
		base.Start();
	}
	
    //==========================================================================
	
	public void Update()
	{
		base.Update();
	}
	
	//==========================================================================

    public override void OnCreate()
    {
        // Created before the reply is read so the layout methods below can record child IDs. An
        // early return on a missing reply still leaves the list empty rather than null.
        ID_LIST = new List< int >();

		// The parameter's MODE selects which reply type is expected. Any other mode skips both
		// branches and leaves every local at its default.
		GVWPBtlResultMain rParam = GetParam< GVWPBtlResultMain >();

        //経験値データ
		int nBeforeLv = 0;
		int nAfterLv = 0;
		int nBeforeExp = 0;
		int nAfterEXP = 0;

        int nNowWater = 0;
        int nMaxWater = 0;
        int nNowFood = 0;
        int nMaxFood = 0;

        int nLvUpWaterRecover = 0;

		byte nChartMission = 0;

		// Event level, degree and season gain are reset first, so values from an earlier creation
		// never carry into this one.
		m_nIdentify = 0;
		m_nClearLevel = 0;

        m_nSeason_CP_Item_Gain = 0;

		//イベント海戦
		S_UT_EVENT_BATTLE_RESULT rEventResult = new S_UT_EVENT_BATTLE_RESULT();
		string strLimit = string.Empty;
		byte nFlag = 0;

		// The fever state is cleared before the reply is read. On an early return for a missing
		// reply it therefore stays INVALID.
		MgrGVPlayer.STATUS.SetBtlEventFerver( E_EVENT_BTL_FEVER.INVALID );

        bool bEventBossAppear = false;
        bool bRaidBossAppear = false;

		switch( rParam.MODE )
		{
			case GVWPBtlResultMain.E_MODE.AUTO:
			{
				// The stored reply is taken and cast with as, so a reply of another type gives
				// null. The window then finishes base creation without drawing anything, queuing
				// notices or taking the lock.
				S_RECV_BATTLE_AUTO_START_DATA rRecv = MgrGVApp.ExtratRecv() as S_RECV_BATTLE_AUTO_START_DATA;
                if (rRecv == null)
                {
                    base.OnCreate();
                    return;
                }
                // The player's treasure-map list is replaced first, because the chart-ID search
                // further down walks this list.
                MgrGVPlayer.TREASURE_MAP_LIST.Init(rRecv.GET_TREASURE_MAP());

				// Index 0 holds the value before the battle and index 1 the value after, so both
				// arrays need at least two entries.
				nBeforeLv = rRecv.LOG_RESULT_LEVEL[0];
				nAfterLv = rRecv.LOG_RESULT_LEVEL[1];
				nBeforeExp = rRecv.LOG_RESULT_EXP[0];
				nAfterEXP = rRecv.LOG_RESULT_EXP[1];

				nNowWater = rRecv.LV_UP_WATER_NOW;
				nMaxWater = rRecv.LV_UP_WATER_MAX;
				nNowFood = rRecv.LV_UP_FOOD_NOW;
				nMaxFood = rRecv.LV_UP_FOOD_MAX;

                // The array itself must not be null because its length is read. An empty array
                // leaves m_arUseItemID null.
                if (rRecv.LOG_RESULT_ITEM_ID_USE.Length > 0)
                {
                    m_arUseItemID = rRecv.LOG_RESULT_ITEM_ID_USE;
                }
				
				// The displayed risk decrease already includes the bonus. The bonus is also kept
				// separately and shown in parentheses; for example, a decrease of 3 and a bonus of
				// 2 show "- 5 ( - 2)".
				m_nDangerDown = rRecv.DANGER_DOWN + rRecv.DANGER_BONUS;
				m_nDangerBonus = rRecv.DANGER_BONUS;
				
				// The gift flag is raised only when the present count grew, and the count is
				// compared before it is overwritten.
				if( MgrGVPlayer.STATUS.PRESENT_NUM < rRecv.PRESENT_NUM ) MgrGVQuest.Inst.InPBFlagOn();
				MgrGVPlayer.STATUS.SetPresentNum( rRecv.PRESENT_NUM );
				GVWndPlayerStatus.NotifyUpdate();
				
				// Quest IDs stored here are checked again when the notice queue ends, and a
				// pending ID starts the quest-clear chat.
				if( rRecv.CLEAR_QUEST_ID.Length > 0 )MgrGVQuest.Inst.SetClearQuestID( rRecv.CLEAR_QUEST_ID );

                if (rRecv.SEASON_CP_FLAG > 0)
                {
                    // Only one season item is ever added per battle, whatever nonzero value the
                    // flag has.
                    MgrGVPlayer.SEASON_CP.AddItem(1);

                    m_nSeason_CP_Item_Gain = 1;
                }

                // Kept in a local and applied by SetVital only when the level changed, together
                // with the new water and food values.
                nLvUpWaterRecover = rRecv.LV_UP_WATER_TO_RECOVER;

                nChartMission = rRecv.CHART_MISSION;

				// The event result decides the page layout: a positive TOTAL_POINT draws the event
				// enemy page, and any other value draws the ordinary one.
				rEventResult = rRecv.GET_EVENT_BATTLE_RESULT();
				// The chance time is parsed into VICTORY_END_DATE only on the event page. A flag
				// of 1 queues the victory-chance notice, and a flag of 2 enables the double label.
				strLimit = rRecv.VICTORY_CHANCE_TIME;
				nFlag = rRecv.VICTORY_CHANCE_FLAG;

				// The raw byte is cast to the fever enum. The victory-chance effect and its
				// follow-up message both switch on this stored value.
				MgrGVPlayer.STATUS.SetBtlEventFerver( ( E_EVENT_BTL_FEVER )rRecv.VICTORY_CHANCE_TYPE );

				MgrGVPlayer.STATUS.SetDrivePoint( rRecv.GET_SYNC_DP() );

				m_nIdentify = rRecv.EVENT_BATTLE_RESULT_EVENT_LEVEL;
				m_nClearLevel = rRecv.EVENT_BATTLE_RESULT_EVENT_DEGREE;
                // Any nonzero byte counts as an appearance and queues the matching boss notice
                // later.
                bEventBossAppear = rRecv.EVENT_BOSS_APPEAR != 0 ? true : false;
                bRaidBossAppear = rRecv.RAIDBOSS_APPEAR != 0 ? true : false;

                // The raid-boss deck is looked up even when no raid boss appeared, so the name can
                // be set without a raid-boss notice being queued.
                S_FIX_NPC_DECK rRaidBoss = MgrGVFix.FindDataNPCDeck( rRecv.RAIDBOSS_FIXID );
                if( rRaidBoss != null ) m_strRaidBossName = rRaidBoss.FLEET_NAME;

				m_nAstralPt_Gain = rRecv.EVENT_BATTLE_RESULT_GAIN_ASTRAL_POINT;
				m_nAstralPt_Total = rRecv.EVENT_BATTLE_RESULT_TOTAL_ASTRAL_POINT;

				// The limited-item count is written onto whichever event the list returns first.
				S_INFO_EVENT rEvent = MgrGVPlayer.EVENT_LIST.GetFirstIndexEvent();
				rEvent.LIMITED_ITEM_NUM = rRecv.EVENT_BATTLE_RESULT_LIMITED_ITEM_NUM;

				// 取得した海図の状態を取得
				m_nTreasureMapID = rRecv.GET_TREASURE_MAP_ID;
				m_nTreasureMapChartID = 0;
				// The chart ID is found by matching the map ID in the list just rebuilt by Init
				// above. If no entry matches, the ID stays 0.
				foreach( S_INFO_TREASURE_MAP info in MgrGVPlayer.TREASURE_MAP_LIST.TREASURE_MAP )
				{
					if( info == null ) continue;
					if( info.TREASURE_MAP_ID == m_nTreasureMapID )
					{
						m_nTreasureMapChartID = info.TREASURE_MAP_CHART_ID;
						break;
					}
				}
				// Only the GET and OVER statuses are taken in. Any other value leaves the status
				// at its initial INVALID.
				if     ( rRecv.GET_TREASURE_MAP_STATUS == ( int )E_SEA_SEARCH_OBTAIN_TREASURE_MAP_STATUS.GET  ) m_eTreasureMapGetStatus = E_SEA_SEARCH_OBTAIN_TREASURE_MAP_STATUS.GET;
				else if( rRecv.GET_TREASURE_MAP_STATUS == ( int )E_SEA_SEARCH_OBTAIN_TREASURE_MAP_STATUS.OVER ) m_eTreasureMapGetStatus = E_SEA_SEARCH_OBTAIN_TREASURE_MAP_STATUS.OVER;
			}
			break;
			
			// Reads the manual-battle reply with the same steps as the auto branch. The escape
			// flag and its parameter are the only extra fields.
			case GVWPBtlResultMain.E_MODE.MANUAL:
			{
				S_RECV_BATTLE_MANUAL_END_DATA rRecv = MgrGVApp.ExtratRecv() as S_RECV_BATTLE_MANUAL_END_DATA;
                if (rRecv == null)
                {
                    base.OnCreate();
                    return;
                }
                MgrGVPlayer.TREASURE_MAP_LIST.Init(rRecv.GET_TREASURE_MAP());

				nBeforeLv = rRecv.LOG_RESULT_LEVEL[0];
				nAfterLv = rRecv.LOG_RESULT_LEVEL[1];
				nBeforeExp = rRecv.LOG_RESULT_EXP[0];
				nAfterEXP = rRecv.LOG_RESULT_EXP[1];
				
				nNowWater = rRecv.LV_UP_WATER_NOW;
				nMaxWater = rRecv.LV_UP_WATER_MAX;
				nNowFood = rRecv.LV_UP_FOOD_NOW;
				nMaxFood = rRecv.LV_UP_FOOD_MAX;
				
                if (rRecv.LOG_RESULT_ITEM_ID_USE.Length > 0)
                {
                    m_arUseItemID = rRecv.LOG_RESULT_ITEM_ID_USE;
                }

				m_nDangerDown = rRecv.DANGER_DOWN + rRecv.DANGER_BONUS;
				m_nDangerBonus = rRecv.DANGER_BONUS;
				
				if( MgrGVPlayer.STATUS.PRESENT_NUM < rRecv.PRESENT_NUM ) MgrGVQuest.Inst.InPBFlagOn();
				MgrGVPlayer.STATUS.SetPresentNum( rRecv.PRESENT_NUM );
				GVWndPlayerStatus.NotifyUpdate();
				
				if( rRecv.CLEAR_QUEST_ID.Length > 0 ) MgrGVQuest.Inst.SetClearQuestID( rRecv.CLEAR_QUEST_ID );

                if (rRecv.SEASON_CP_FLAG > 0)
                {
                    MgrGVPlayer.SEASON_CP.AddItem(1);

                    m_nSeason_CP_Item_Gain = 1;
                }
				
                nLvUpWaterRecover = rRecv.LV_UP_WATER_TO_RECOVER;
				
                nChartMission = rRecv.CHART_MISSION;

				rEventResult = rRecv.GET_EVENT_BATTLE_RESULT();
				strLimit = rRecv.VICTORY_CHANCE_TIME;
				nFlag = rRecv.VICTORY_CHANCE_FLAG;

				MgrGVPlayer.STATUS.SetBtlEventFerver( ( E_EVENT_BTL_FEVER )rRecv.VICTORY_CHANCE_TYPE );

				MgrGVPlayer.STATUS.SetDrivePoint( rRecv.GET_SYNC_DP() );

				m_nIdentify = rRecv.EVENT_BATTLE_RESULT_EVENT_LEVEL;
				m_nClearLevel = rRecv.EVENT_BATTLE_RESULT_EVENT_DEGREE;
                bEventBossAppear = rRecv.EVENT_BOSS_APPEAR != 0 ? true : false;
                bRaidBossAppear = rRecv.RAIDBOSS_APPEAR != 0 ? true : false;

                S_FIX_NPC_DECK rRaidBoss = MgrGVFix.FindDataNPCDeck( rRecv.RAIDBOSS_FIXID );
                if( rRaidBoss != null ) m_strRaidBossName = rRaidBoss.FLEET_NAME;

				m_nAstralPt_Gain = rRecv.EVENT_BATTLE_RESULT_GAIN_ASTRAL_POINT;
				m_nAstralPt_Total = rRecv.EVENT_BATTLE_RESULT_TOTAL_ASTRAL_POINT;

				S_INFO_EVENT rEvent = MgrGVPlayer.EVENT_LIST.GetFirstIndexEvent();
				rEvent.LIMITED_ITEM_NUM = rRecv.EVENT_BATTLE_RESULT_LIMITED_ITEM_NUM;
				// Escape data is read only in manual mode. In auto mode these fields keep their
				// defaults, so no escape notice is queued.
				m_nRunAwayFlag = rRecv.BTL_RUNAWAY_FLAG;
				m_nRunAwayParam = rRecv.BTL_RUNAWAY_PARAM;

				// 取得した海図の状態を取得
				m_nTreasureMapID = rRecv.GET_TREASURE_MAP_ID;
				m_nTreasureMapChartID = 0;
				foreach( S_INFO_TREASURE_MAP info in MgrGVPlayer.TREASURE_MAP_LIST.TREASURE_MAP )
				{
					if( info == null ) continue;
					if( info.TREASURE_MAP_ID == m_nTreasureMapID )
					{
						m_nTreasureMapChartID = info.TREASURE_MAP_CHART_ID;
						break;
					}
				}
				if     ( rRecv.GET_TREASURE_MAP_STATUS == ( int )E_SEA_SEARCH_OBTAIN_TREASURE_MAP_STATUS.GET  ) m_eTreasureMapGetStatus = E_SEA_SEARCH_OBTAIN_TREASURE_MAP_STATUS.GET;
				else if( rRecv.GET_TREASURE_MAP_STATUS == ( int )E_SEA_SEARCH_OBTAIN_TREASURE_MAP_STATUS.OVER ) m_eTreasureMapGetStatus = E_SEA_SEARCH_OBTAIN_TREASURE_MAP_STATUS.OVER;
			}
			break;
		}
		
		// The experience popup is shown only when experience changed. It receives the level before
		// the battle and the amount gained; for example, 120 to 150 gives 30.
		if( nAfterEXP != nBeforeExp ) GVWndExp.Notify( nBeforeLv, ( nAfterEXP - nBeforeExp ), nBeforeExp );
		
		// The new level and experience are stored after the popup call, so the popup still
		// receives the values from before the battle. This runs even when nothing changed.
		MgrGVPlayer.STATUS.SetLevel( nAfterLv, nAfterEXP, 0 );
		
		// Either branch may have raised the present flag when the present count grew. Here it is
		// consumed: the present window opens and the flag is cleared.
		if( MgrGVQuest.Inst.IN_PB_FLAG == true )
		{
			GVWndPresentAdd.Create( true );
			MgrGVQuest.Inst.InPBFlagOff();
		}
		
		// A positive event total selects the event layout. MakeEventEnemyInfo also sets m_bIsBoss,
		// which the boss-clear check below depends on.
		if( rEventResult.TOTAL_POINT > 0 )
		{
			// nFlag is handed over so the event page can show the double-point label when it is 2.
			MakeEventEnemyInfo( rEventResult, nFlag );
			MgrGVPlayer.STATUS.VICTORY_END_DATE = Util.StrToDate( strLimit );
		}
		else
		{
			MakeEnemyInfo();
		}
		
		// The close button is positioned from this window's fixed size through the common button
		// helpers, and it is the only button the page creates.
		int nBackPosX = GVWndComBtn.ComX( CalcWidth(), 7, 0 );
		int nBackPosY = GVWndComBtn.ComY( CalcHeight() );
		// The close button sits at the common button position for this window's 951x530 size.
		GVWndComBtn.CreateFunc( new IWBtnBtn( ID_BTN_BTL_RESULT_CLOSE, 7, nBackPosX, nBackPosY, this ){ PARAM = new GVWPComBtn( E_SYS_BTN.GENERIC_DECO, MgrGVFix.GetMes( E_SYS_MES.Info_MSG_INFO_DB_CLOSE ) ) } );
		// Each RegCommand binds a window ID to the handler that runs when that window reports.
		// FUNC_WND_PRODUCT serves two IDs.
		RegCommand( ID_BTN_BTL_RESULT_CLOSE, new CmdTable( FUNC_WND_RESULT_CLOSE ) );
		RegCommand( ID_WND_CHART_MISSION, new CmdTable( FUNC_WND_CHART_MISSION ) );
		// Command 57 is fixed and also listed in DeleteCall. Its product end is handled the same
		// way as the text window.
		RegCommand( 57, new CmdTable( FUNC_WND_PRODUCT ) );
		RegCommand( ID_PRODUCT_V_CHANCE, new CmdTable( FUNC_WND_PRODUCT2 ) );
		RegCommand( ID_WND_TEXT_WIN, new CmdTable( FUNC_WND_PRODUCT ) );
		
		//何かイベント発生してるか
		m_arFlash = new Queue< E_FLASH >();
		{
			// Only the progress and complete values produce a notice. Other nonzero values are
			// ignored.
			if( nChartMission > 0 )
			{
				// Notices enter the queue in this fixed order: chart mission, level up, event
				// rewards, level clear, event boss, raid boss, astral points, escape, victory
				// chance and collection tip. DispNextEmit shows them in the same order.
				switch( nChartMission )
				{
					// E_CHART_RESULT has INVALID at 0, so the reply byte 1 means progress and 2
					// means complete.
					case ( byte )GVWndBtlResultMain.E_CHART_RESULT.CHART_M_PROGRESS : m_arFlash.Enqueue( E_FLASH.CHART_M_PROGRESS ); break;
					case ( byte )GVWndBtlResultMain.E_CHART_RESULT.CHART_M_COMPLETE : m_arFlash.Enqueue( E_FLASH.CHART_M_COMPLETE ); break;
				}
			}
			
			// Water and food are updated only when the level changed, since the server's level-up
			// values apply only then.
			if( nAfterLv != nBeforeLv )
			{
				MgrGVPlayer.STATUS.SetVital( nNowWater, nMaxWater, nLvUpWaterRecover );
				MgrGVPlayer.STATUS.SetFood( nNowFood, nMaxFood );
				GVWndPlayerStatus.NotifyUpdate();
				m_arFlash.Enqueue( E_FLASH.LV_UP );
			}

			if( MgrGVPlayer.EVENT_LIST.IsBattleEvent() )
			{
				// One reward notice is queued per entry in DEFEAT_FIX_ARRAY, counted at this
				// moment. An empty array queues none, even during a battle event.
				for( int nDefeatIndex = 0, nDefeatMax = MgrGVPlayer.EVENT_REWARD.DEFEAT_FIX_ARRAY.Count; nDefeatIndex < nDefeatMax; nDefeatIndex++ )
				{
					m_arFlash.Enqueue( E_FLASH.EVENT_CLEAR_REWARD );
				}
			}
			
			// m_bIsBoss is set only by the event layout, and only when points were gained. The
			// ordinary layout never queues the level-clear banner.
			if( m_bIsBoss == true )
			{
				if( m_nClearLevel > 0 ) m_arFlash.Enqueue( E_FLASH.EVENT_LEVEL_CLEAR );
			}

			if( bEventBossAppear )
			{
				m_arFlash.Enqueue( E_FLASH.EVENT_BOSS_APPEAR );
			}

            if (bRaidBossAppear)
            {
                m_arFlash.Enqueue(E_FLASH.EVENT_RAIDBOSS_APPEAR);
            }

			if( m_nAstralPt_Gain > 0 ) m_arFlash.Enqueue( E_FLASH.EVENT_ASTRAL_PT );
			
			if( m_nRunAwayFlag != 0 ) m_arFlash.Enqueue( E_FLASH.RUNAWAY_LOST );
			
			if( nFlag == 1 )
			{
				m_arFlash.Enqueue( E_FLASH.EVENT_VICTORY_CHANCE );
			}

			// Collection IDs come from the shared battle result, not from the reply read above.
			if ( MgrGVPlayer.BATTLE_RESULT.COLLECTION_IDS.Count > 0 )
			{
				m_arFlash.Enqueue( E_FLASH.COLLECTION_TIP );
			}
		}

		// Starts the notice sequence. With an empty queue, the lock taken inside is released at
		// once.
		DispNextEmit();

		// Base creation runs last, after the page is drawn and the first notice has started.
		base.OnCreate();
	}
	
	//==========================================================================

    public override void Rebuild()
    {
    	// All child windows whose IDs were recorded are removed before the layout for the current
    	// page is drawn again. Windows whose IDs are not recorded stay in place.
    	foreach( int nID in ID_LIST ) MgrWnd.FindDestroy( nID );
		ID_LIST.Clear();
		
		switch( m_eState )
		{
			// 戦われた側
			case GVWndBtlResultMain.E_STATE.ENEMY: MakeEnemyInfo(); break;

			// 戦った側
			case GVWndBtlResultMain.E_STATE.ALLY: MakeAllyInfo(); break;
		}
		
        // The base rebuild runs after the children of the new page exist.
        base.Rebuild();
    }
	
	//==========================================================================
	
	public static int CalcWidth()
	{
		// Fixed width and height of the window. The close-button placement in OnCreate is computed
		// from them.
		return 951;
	}

	//==========================================================================

	public static int CalcHeight()
	{
		return 530;
	}

	//==========================================================================
	
	protected void MakeEnemyInfo()
	{
		// Draws the ordinary enemy page from the shared battle result and the fields stored by
		// OnCreate. The wings, title, fame and risk labels are not recorded in ID_LIST, so they
		// stay in place when Rebuild swaps in the ally page.
		S_INFO_BATTLE_RESULT rInfo = MgrGVPlayer.BATTLE_RESULT;

		//翼
		IWIconSpr rWingL = new IWIconSpr(  58, WING_L_X, WING_Y, this );
		MgrWnd.CreateSpr( rWingL );
		
		IWIconSpr rWingR = new IWIconSpr(  59, WING_R_X, WING_Y, this );
		MgrWnd.CreateSpr( rWingR );
		
		//帯
		string strName = MgrGVFix.GetMes( E_SYS_MES.Info_INFO_BATTLE_RESULT );
		// The ordinary title uses font size 26, while the event page uses 30.
		int nFontSize = MgrSystem.FS_W26;
		InfoWndLbl rTitle = new InfoWndLbl( strName, DefsCol.UI, TITLE_X, WING_Y, nFontSize, this );
		MgrWnd.CreateLbl( rTitle );
		
		//名声値
		string strFame = MgrGVFix.GetMes( E_SYS_MES.Info_INFO_FAME );
		MgrWnd.CreateLbl( new InfoWndLbl( strFame, DefsCol.UI, FAME_X, FAME_Y, MgrSystem.FS_W16, this ) );
		
		string strAdd = MgrGVFix.GetMes( E_SYS_MES.Others_MSG_OTHERS_PLUS );
		MgrWnd.CreateLbl( new InfoWndLbl( strAdd, DefsCol.UI, FAME_PLUS_X, FAME_Y, MgrSystem.FS_W16, this ) );

        string strFameVal = string.Empty;
        // The 1.5x fame display applies when VIP is above 0 below level 40, or VIP is above 4
        // below level 60. The value is rounded down; for example, 7 shows as 10.
        if (((MgrGVPlayer.STATUS.VIP_LEVEL > 0) && (MgrGVPlayer.STATUS.LEVEL < 40)) ||
            ((MgrGVPlayer.STATUS.VIP_LEVEL > 4) && (MgrGVPlayer.STATUS.LEVEL < 60)))
        {
            // Math.Floor works on double, so the shown value has no decimal part; for example,
            // FAME 11 shows as 16.
            strFameVal = System.Math.Floor(rInfo.FAME * 1.5).ToString();
        }
        else
        {
            strFameVal = rInfo.FAME.ToString();
        }
        
        MgrWnd.CreateLbl(new InfoWndLbl(strFameVal, DefsCol.UI, FAME_VAL_X, FAME_Y, MgrSystem.FS_W16, this));

        // The VIP note follows the value at FAME_X + 65 plus 12 per digit of the scaled fame. FAME
        // 7 gives "10", which has two digits, so x = 462 + 65 + 24 = 551. This note is the only
        // fame label recorded in ID_LIST.
        if (((MgrGVPlayer.STATUS.VIP_LEVEL > 0) && (MgrGVPlayer.STATUS.LEVEL < 40)) ||
            ((MgrGVPlayer.STATUS.VIP_LEVEL > 4) && (MgrGVPlayer.STATUS.LEVEL < 60)))
		{
            string strFameAddion = MgrGVFix.GetMes(E_SYS_MES.Tc_Msg_MSG_VIP_EXP_UP);
            InfoWndLbl rWndVipExp =
                new InfoWndLbl(strFameAddion, DefsCol.UI, 
                    FAME_X + 65 + System.Math.Floor(rInfo.FAME * 1.5).ToString().Length * 12, FAME_Y, MgrSystem.FS_W16, this);
            ID_LIST.Add(MgrWnd.CreateLbl(rWndVipExp).ID);
		}

		//危険度
		if (m_nDangerDown != 0)
		{
			string strRisk = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_DEGREE_OF_RISK);
			// Each risk label gets its own new window ID, and none of these IDs are recorded in
			// ID_LIST.
			int nRiskKey = MgrWnd.GetNewWindowID();
		
			WndLbl rRisk = MgrWnd.CreateLbl(new InfoWndLbl(nRiskKey, strRisk, DefsCol.UI, DANGER_X, DANGER_Y, MgrSystem.FS_W16, this));
			
			string strHyphen = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_HYPHEN);
			int nHyphenKey = MgrWnd.GetNewWindowID();

			WndLbl rHyphen = MgrWnd.CreateLbl(new InfoWndLbl(nHyphenKey, strHyphen, DefsCol.UI, DANGER_MINUS_X, DANGER_Y, MgrSystem.FS_W16, this));

			string strNum = m_nDangerDown.ToString();
			int nNumKey = MgrWnd.GetNewWindowID();
		
			WndLbl rNum = MgrWnd.CreateLbl(new InfoWndLbl(nNumKey, strNum, DefsCol.UI, DANGER_VAL_X, DANGER_Y, MgrSystem.FS_W16, this));

			if (m_nDangerBonus != 0)
			{
				// The bonus label starts at the right edge of the number label.
				int nX = rNum.INIT_INFO.X + rNum.INIT_INFO.WIDTH;
				// The bonus text is built inline with a fixed minus sign; a bonus of 2 gives "( -
				// 2)".
				string strBonus = "( - " + m_nDangerBonus + ")";

				MgrWnd.CreateLbl(new InfoWndLbl(strBonus, DefsCol.RATIO_UP, nX, DANGER_Y, MgrSystem.FS_W16, this));
			}
		}

		//使用アイテム
		if( m_arUseItemID != null && m_arUseItemID.Length > 0 )
		{
			for( int i = 0; i < m_arUseItemID.Length; i++ )
			{
				// Item IDs that have no item data are skipped without drawing.
				S_FIX_ITEM rFixItem = MgrGVFix.FindDataItem( m_arUseItemID[ i ] );
				if( rFixItem == null ) continue;

				// Every used item is drawn at the same fixed position, so only the last valid one
				// stays visible.
				int nItemX = 830;
				int nItemY = 129;
				int nItemSize = 30;
				InfoWnd rItemInfo = new IWItemSpr( rFixItem.IMAGE_ID, nItemX, nItemY, nItemSize, nItemSize, this );
				WndBase rItemWnd = MgrWnd.CreateSpr( rItemInfo );
				ID_LIST.Add( rItemWnd.ID );
			}
		}

		//フォントエフェクト
		E_SYS_TEXTCG ePath = GetTextCG_ID( rInfo.RESULT );
		// The width and height come from the atlas entry of the chosen text image and set its
		// aspect ratio.
		int nFontW = MgrGVAtlas.WidthTextCG( ( int )ePath );
		int nFontH = MgrGVAtlas.HeightTextCG( ( int )ePath );
		int nInitH = 55;
		// The result text image is scaled to a height of 55 while keeping its aspect ratio, then
		// centred on the grade point. For example, a 200x100 image becomes 110x55 at x = 480 - 55
		// = 425.
		float flexible = ( float )nInitH / ( float )nFontH;
		float flFontW = ( float )nFontW * flexible;
		// The cast truncates, so a scaled width of 110.9 becomes 110.
		int nW = ( int )flFontW;

		IWTextCGSpr rFonz = new IWTextCGSpr( ( int )ePath, GRADE_X - nW / 2, GRADE_Y - nInitH / 2, nW, nInitH, this );
		// The text image is drawn above every other child, and the win effect is placed one layer
		// below it.
		rFonz.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL;
		rFonz.Z = GetHighestZ() + 3;
		WndSprite rFontWnd = MgrWnd.CreateSpr( rFonz );
		
		if( ePath == E_SYS_TEXTCG.WIN || ePath == E_SYS_TEXTCG.PERFECT )
		{
			// The effect window is a zero-sized child of the text sprite, placed at its origin.
			InfoWnd rFont = new InfoWndC( MgrWnd.GetNewWindowID(), 0, 0, 0, 0, rFontWnd );
			rFont.PARAM = new GVWP2DEffect( GVWP2DEffect.E_KIND.EVENT, E_EFFECT.FONT, 0.0f, 0.0f );
			rFont.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL;
			rFont.Z = rFontWnd.GetHighestZ() - 1;
			MgrWnd.CreateWindow< GVWnd2DEffect >( rFont );
		}

		// Only the text sprite is recorded. The effect hangs under it as a child.
		ID_LIST.Add( rFontWnd.ID );

		//キャラ名
		InfoWnd rLine1 = new InfoWnd( LINE1_X, LINE1_Y, LINE1_W, 10, this );
		ID_LIST.Add( GVWndHLine.CreateFunc( rLine1 ).ID );
		
		//戦艦N
		{
			// Enemy ship cells start at x 161 and step by ICON_SHIP_X, so slot 4 sits at 161 + 4 ×
			// 140 = 721.
			int nPosX = 161;
			
			int nNPC_Deck_ID = rInfo.NPC_DECK_ID;
			S_FIX_NPC_DECK rNPCDeck = MgrGVFix.FindDataNPCDeck( nNPC_Deck_ID );
			// When the fleet data is missing, the rest of the page is skipped, including the line
			// and the rewards.
			if( rNPCDeck == null ) return;
			
			int nNationalFlagID = S_FIX_NATION.GetIconID( rNPCDeck.NATIONALITY_ID );
			IWIconSpr rNationalFlag = new IWIconSpr( nNationalFlagID, FLAG_X, FLAG_Y, FLAG_SIZE, FLAG_SIZE, this );
			ID_LIST.Add( MgrWnd.CreateSpr( rNationalFlag ).ID );
			
			InfoWndLbl rFleetName = new InfoWndLbl( rNPCDeck.FLEET_NAME, DefsCol.UI, FLEET_NAME_X, FLEET_NAME_Y, MgrSystem.FS_W16, this );
			ID_LIST.Add( MgrWnd.CreateLbl( rFleetName ).ID );
			
			// The enemy fleet has five slots, and empty or unknown ships are skipped. The
			// condition and crew arrays must hold at least five entries.
			for( int i = 0; i < 5; i++ )
			{
				// A slot with no NPC ship or no ship base data is skipped. Its column stays empty,
				// and later ships keep their own columns.
				int nNPCShipID = rNPCDeck.GetShip( i );
				S_FIX_NPC_SHIP rNPCship = MgrGVFix.FindDataNPCShip( nNPCShipID );
				
				if( rNPCship == null ) continue;

				int nShipKind = rNPCship.SHIP_KIND;
				S_FIX_SHIP_BASE rShipBase = MgrGVFix.FindDataShipBase( nShipKind );
				if( rShipBase == null ) continue;
				
				int nWndW = GVChildBtlResultShip.CalcWidth();
				int nWndH = GVChildBtlResultShip.CalcHeight();
				InfoWnd rShipInfo = new InfoWnd( MgrWnd.GetNewWindowID(), nPosX + i * ICON_SHIP_X, ICON_SHIP_Y, nWndW, nWndH, this );
				// The cell receives its 1-based slot number, the remaining condition and crew from
				// the battle result, the fixed maximum durability and crew, the enemy side and a
				// drop flag of 0.
				rShipInfo.PARAM = new GVCPBtlResultShip( i + 1, rShipBase, rInfo.ENEMY_CONDITION_ARRAY[ i ], rNPCship.MAX_DURABILITY, rInfo.ENEMY_CREW_ARRAY[ i ], rNPCship.MAX_CREW, E_BATTLE_SIDE.ENEMY, 0 );

				ID_LIST.Add( MgrWnd.CreateWindow< GVChildBtlResultShip >( rShipInfo ).ID );
			}
		}
		
		//ライン
		InfoWnd rLine2 = new InfoWnd( LINE2_X, LINE2_Y, LINE2_W, 10, this );
		ID_LIST.Add( GVWndHLine.CreateFunc( rLine2 ).ID );
		//GAIN
		IWTextCGSpr rGain = new IWTextCGSpr( 22, GAIN_X, GAIN_Y, GAIN_W, GAIN_H, this );
		ID_LIST.Add( MgrWnd.CreateSpr( rGain ).ID );
		{
			// Reward cells take consecutive shift positions in this order: silver, material, food,
			// NP, parts, season item, then treasure map.
			List< GVSPItemReward > rGainList = new List< GVSPItemReward >();
			int nShiftCnt = 0;
			// Each reward appears 0.5 seconds after the one before, starting at 0.5 seconds.
			float flDelay = 0.5f;
			if( rInfo.SILVER > 0 )
			{
				// Silver is passed as is, while the other amounts are cast to int.
				GVSPItemReward rSilver = new GVSPItemReward( ( int )E_FLAG_GR.SILVER, rInfo.SILVER );
				rSilver.SetShift( nShiftCnt );
				rSilver.SetDelay( flDelay );
				flDelay += 0.5f;
				rGainList.Add( rSilver );
				nShiftCnt++;
			}
			
			if( rInfo.MATERIAL > 0 )
			{
				GVSPItemReward rMaterial = new GVSPItemReward( ( int )E_FLAG_GR.MATERIAL, ( int )rInfo.MATERIAL );
				rMaterial.SetShift( nShiftCnt );
				rMaterial.SetDelay( flDelay );
				flDelay += 0.5f;
				rGainList.Add( rMaterial );
				nShiftCnt++;
			}

			if ( rInfo.FOOD > 0 )
			{
				GVSPItemReward rFood = new GVSPItemReward(( int )E_FLAG_GR.FOOD, ( int )rInfo.FOOD);
				rFood.SetShift(nShiftCnt);
				rFood.SetDelay(flDelay);
				flDelay += 0.5f;
				rGainList.Add(rFood);
				nShiftCnt++;
			}

			if ( rInfo.NP > 0 )
			{
				GVSPItemReward rNP = new GVSPItemReward(( int )E_FLAG_GR.NP, ( int )rInfo.NP);
				rNP.SetShift(nShiftCnt);
				rNP.SetDelay(flDelay);
				flDelay += 0.5f;
				rGainList.Add(rNP);
				nShiftCnt++;
			}
			
			// Zero entries in PARTS_ID are skipped, and each nonzero part ID gets its own cell.
			for( int i = 0; i < rInfo.PARTS_ID.Length; i++ )
			{
				if( rInfo.PARTS_ID[ i ] == 0 )continue;
				GVSPItemReward rParts = new GVSPItemReward( ( int )E_FLAG_GR.PARTS, ( int )rInfo.PARTS_ID[ i ] );
				rParts.SetShift( nShiftCnt );
				rParts.SetDelay( flDelay );
				flDelay += 0.5f;
				rGainList.Add( rParts );
				nShiftCnt++;
			}

            if (m_nSeason_CP_Item_Gain > 0)
            {
                GVSPItemReward rCPItem = new GVSPItemReward( (int)E_FLAG_GR.SEASON_CP_ITEM, 1);
                rCPItem.SetShift(nShiftCnt);
                rCPItem.SetDelay(flDelay);
                flDelay += 0.5f;
                rGainList.Add(rCPItem);
                nShiftCnt++;        
            }

			switch( m_eTreasureMapGetStatus )
			{
				case E_SEA_SEARCH_OBTAIN_TREASURE_MAP_STATUS.GET:
				case E_SEA_SEARCH_OBTAIN_TREASURE_MAP_STATUS.OVER:
				{
					// GET and OVER add the same treasure-map cell. The two statuses differ only in
					// the dialog opened when the page is closed.
					GVSPItemReward rCPItem = new GVSPItemReward( ( int )E_FLAG_GR.TREASURE_MAP, 1 );
					rCPItem.SetShift(nShiftCnt);
					rCPItem.SetDelay(flDelay);
					flDelay += 0.5f;
					rGainList.Add(rCPItem);
					// The map reward does not advance the shift count, so the filler below may add
					// one cell more than needed.
					break;
				}
				default:
				{
					break;
				}
			}

			// The grid is padded with empty cells to 6, or 3 on the event page. All the filler
			// cells share one shift value.
			for( int i = nShiftCnt; i < 6; i++ )
			{
				GVSPItemReward rSpace = new GVSPItemReward( 0, 0 );
				rSpace.SetShift( nShiftCnt );
				rGainList.Add( rSpace );
				nShiftCnt++;
			}
			
			int nGridPosX = 102;
			int nGridPosY = 327;
			// The ordinary grid passes 2 wherever the event grid passes 1, together with the
			// six-cell padding above.
			int nWndW = GVChildGridReward.CalcWidth( 3, 2, 2 );
			int nWndH = GVChildGridReward.CalcHeight( 2, 3, 3 );
			InfoWnd rGridInfo = new InfoWnd( ID_GRID_REWARD, nGridPosX, nGridPosY, nWndW, nWndH, this );
			rGridInfo.PARAM = new GVSPGridReward( 3, 3, 2, 2, rGainList );
			MgrWnd.CreateWindow< GVChildGridReward >( rGridInfo );
		}
		// The grid's fixed ID is recorded after creation so that Rebuild removes it.
		ID_LIST.Add( ID_GRID_REWARD );
	}
	
	//==========================================================================

	protected void MakeUseItemIcon()
	{
		// Draws one icon per distinct used item, with a count label for repeats. The dictionary
		// counts IDs in the array: {5, 5, 9} gives 5 → 2 and 9 → 1, so only item 5 gets a label,
		// showing 2.
		if( m_arUseItemID != null && m_arUseItemID.Length > 0 )
		{
			int nIconW = 32;
			int nIconH = 32;
			int nFirstPosX = 161;//艦隊一隻目の表示位置と合わせる
			// 161 + 140 × 5 = 861. This is the x of the caption and of every icon this method
			// draws.
			int nX = nFirstPosX + ICON_SHIP_X * 5;		//使用アイテム部分が艦船アイコン3つ分x位置

			Dictionary< int, int > arItemImageID = new Dictionary< int, int >();
			for( int i = 0; i < m_arUseItemID.Length; i++ )
			{
				if( arItemImageID.ContainsKey( m_arUseItemID[ i ] ) == true )
				{
					arItemImageID[ m_arUseItemID[ i ] ]++;
				} 
				else 
				{
					arItemImageID.Add( m_arUseItemID[ i ], 1 );
				}
			}
			
			//使用アイテム表記
			MgrWnd.CreateLbl( new InfoWndLbl( MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_USE_ITEMS), DefsCol.UI, nX, FLEET_NAME_Y, MgrSystem.FS_W16, this ) );
			int nIconIdx = 0;
			foreach( KeyValuePair< int, int > rPair in arItemImageID )
			{
				S_FIX_ITEM rFixItem = MgrGVFix.FindDataItem( rPair.Key );
				if( rFixItem == null ) continue;
				
				//フキダシアイコン
				InfoWnd rItemInfo = null;
				WndBase rItemBalloon = null;
				// Skill-card items are drawn as a face window at the name row's height. Other
				// items use an item sprite at the top of the ship row.
				if( rFixItem.CATEGORY == ( int )E_ITEM_KIND.SKILL_CARD )
				{
					rItemInfo = new InfoWnd( nX, FLEET_NAME_Y, nIconW, nIconH ,this );
					rItemInfo.PARAM = new GVWPFFace( rFixItem.IMAGE_ID, rFixItem.POWER, 0, 0, true, false, E_BATTLE_SIDE.INVALID );
					rItemBalloon = MgrWnd.CreateWindow< GVWndFFace >( rItemInfo );
				}
				else
				{
					rItemInfo = new IWItemSpr( rFixItem.IMAGE_ID, nX, ICON_SHIP_Y, nIconW, nIconH, this );
					rItemBalloon = MgrWnd.CreateSpr( rItemInfo );
				}
				
				// A count label is added at the icon's lower right only for items used more than
				// once.
				if( rPair.Value > 1 )
				{
					int nVal = rPair.Value;
					MgrWnd.CreateLbl( new InfoWndLblRB( nVal.ToString(), DefsCol.SYS, 2, 5, MgrSystem.FS_W12, rItemBalloon ) );
				}

				++nIconIdx;
			}
		}
	}

	//==========================================================================
	
	protected void MakeAllyInfo()
	{
		// Draws the player's side: four owned ships, a fifth column for the rental ship and the
		// officer-skill effect. Repair and loss data come from the shared battle result. Unlike
		// the enemy pages, its text image gets no Z raise and no win effect.
		S_INFO_BATTLE_RESULT rInfo = MgrGVPlayer.BATTLE_RESULT;

		//フォントエフェクト
		E_SYS_TEXTCG ePath = GetTextCG_ID( rInfo.RESULT );
		int nFontW = MgrGVAtlas.WidthTextCG( ( int )ePath );
		int nFontH = MgrGVAtlas.HeightTextCG( ( int )ePath );
		int nInitH = 55;
		float flexible = ( float )nInitH / ( float )nFontH;
		float flFontW = ( float )nFontW * flexible;
		int nW = ( int )flFontW;
		
		IWTextCGSpr rFonz = new IWTextCGSpr( ( int )ePath, GRADE_X - nW / 2, GRADE_Y - nInitH / 2, nW, nInitH, this );
		ID_LIST.Add( MgrWnd.CreateSpr( rFonz ).ID );
		
		//キャラ名
		InfoWnd rLine1 = new InfoWnd( LINE1_X, LINE1_Y, LINE1_W, 10, this );
		ID_LIST.Add( GVWndHLine.CreateFunc( rLine1 ).ID );
		
		//司令提督アイコン
		int nID = MgrGVPlayer.KINGDOM.ID;
		int nIconID = S_FIX_NATION.GetIconID( nID );
		IWIconSpr rNationalFlag = new IWIconSpr( nIconID, FLAG_X, FLAG_Y, FLAG_SIZE, FLAG_SIZE, this );
		ID_LIST.Add( MgrWnd.CreateSpr( rNationalFlag ).ID );
		
		InfoWndLbl rFleetName = new InfoWndLbl( MgrGVPlayer.STATUS.NAME, DefsCol.UI, FLEET_NAME_X, FLEET_NAME_Y, MgrSystem.FS_W16, this );
		ID_LIST.Add( MgrWnd.CreateLbl( rFleetName ).ID );

		//艦船アイコン
		int nPosX = 131;
		// Ally columns are 140 wide and 340 tall, starting at x 131. Column 3 therefore starts at
		// 551 and the rental column at 691.
		int nWidth = 140;
		int nHeight = 340;
		int nImgW = 64;
		bool isSkillActive = false;
		// Four owned ships take columns 0–3, and column 4 is kept for the rental ship.
		for( int i = 0; i < 4; i++ )
		{
			// Columns alternate in colour. Even indexes use SEL_ODD, which the rental column at
			// index 4 also uses.
			Color col = ( i % 2 == 0 ? DefsCol.SEL_ODD : DefsCol.SEL_EVEN );
			
			//艦個別情報
			InfoWnd rBaseInfo = new InfoWnd( MgrWnd.GetNewWindowID(), MgrWnd.Inst.ATLAS, MgrWnd.PATH_SELECT_BASE, nPosX + nWidth * i, ICON_SHIP_Y, nWidth, nHeight, this );
			// The background panel is created and recorded before the ship lookup, so an empty
			// fleet slot still shows its panel.
			WndBase rWnd = MgrWnd.CreateWindow< WndBase >( rBaseInfo );
			rWnd.SetColor( col );
			ID_LIST.Add( rWnd.ID );
			
			//艦情報
			S_INFO_UID rShipUID = MgrGVPlayer.FLEET.GetShipUIDbyOrder( i + 1 );
			// Fleet order is 1-based, so loop index i maps to order i + 1.
			S_INFO_SHIP rShipInfo = MgrGVPlayer.SHIP_LIST.GetShipByUID( rShipUID );
			if( rShipInfo == null ) continue;
			
			S_FIX_SHIP_BASE rShipBase = MgrGVFix.FindDataShipBase( rShipInfo.KIND_ID );
			if( rShipBase == null ) continue;
			
			int nWndW = GVChildBtlResultShip.CalcWidth();
			int nWndH = GVChildBtlResultShip.CalcHeight();
			// Repair amounts are added to what remained after battle. Condition is then clamped to
			// 0–100 and crew to 0–max crew, and both are narrowed back to their field types.
			int nCondition = rInfo.SHIP_CONDITION_ARRAY[ i ] + rInfo.CONDIRION_REPAIR_ARRAY[ i ];
			// For example, a condition of 85 with a repair of 30 sums to 115, which is clamped to
			// 100.
			int nCrew = rInfo.CREW_NUM_ARRAY[ i ] + rInfo.CREW_REPAIR_ARRAY[ i ];
			nCondition = Mathf.Clamp( nCondition, 0, 100 );
			nCrew = Mathf.Clamp( nCrew, 0, ( ushort )rShipInfo.MAX_CREW );
			// The defeat flag for this slot is passed as the cell's drop flag.
			byte nDorpped = rInfo.DEFEAT_FLAG[ i ];
			int nShipPosX = 30;		//艦戦闘結果アイコンに合わせて通常なら8推奨
			int nShipPosY = 9;		//艦戦闘結果アイコンに合わせて通常なら10推奨
			// The ship cell is a child of the column panel, offset 30 right and 9 down inside it.
			InfoWnd rShipWndInfo = new InfoWnd( MgrWnd.GetNewWindowID(), nShipPosX, nShipPosY, nWndW, nWndH, rWnd );
			rShipWndInfo.PARAM = new GVCPBtlResultShip( i + 1, rShipBase, ( byte )nCondition, ( ushort )rShipInfo.MAX_DURABILITY, ( ushort )nCrew, ( ushort )rShipInfo.MAX_CREW, E_BATTLE_SIDE.ALLY, nDorpped );

			ID_LIST.Add( MgrWnd.CreateWindow< GVChildBtlResultShip >( rShipWndInfo ).ID );
			
			//艤装使用
			if( rInfo.LOST_PART_ID > 0 && rInfo.LOST_PART_SHIP_UID == rShipUID )
			{
				// The lost-part icon appears only under the ship whose UID matches, at x 37 and y
				// 263 inside its panel.
				S_FIX_SHIP_PARTS rFixParts = MgrGVFix.FindDataShipParts( rInfo.LOST_PART_ID );
				int nX = nShipPosX + 7;
				int nY = nShipPosY + 254;

				IWShipPartSpr rSpr = new IWShipPartSpr( ( int )rFixParts.IMAGE_ID, nX, nY, nImgW, nImgW, rWnd );
				rSpr.PARAM = new GVWPFStill( GVWPFStill.E_FRAME.NONE, true, 0 );
				WndBase rSprWnd = MgrWnd.CreateWindow< GVWndFStill >( rSpr );
				ID_LIST.Add( rSprWnd.ID );
			}
			
			//交換アイテム獲得
			if( rInfo.LOST_GOODS_ID[ i ] > 0 && rInfo.LOST_GOODS_NUM[ i ] > 0 )
			{
				// The goods icon's ID is taken up front because CreateFunc's result is cast to
				// GVWndFStill. The count label is then attached to that window at its lower right.
				int nWindowID = MgrWnd.GetNewWindowID();
				int nX = nShipPosX + 7;
				int nY = nShipPosY + 166;
				IWTradeSpr rSpr = new IWTradeSpr( nWindowID, ( int )rInfo.LOST_GOODS_ID[ i ], nX, nY, nImgW, nImgW, rWnd );
				rSpr.PARAM = new GVWPFStill( GVWPFStill.E_FRAME.TRADE, true, 0 );
				GVWndFStill rSprWnd = GVWndFStill.CreateFunc( rSpr ) as GVWndFStill;
				ID_LIST.Add( nWindowID );
				
				Color rFontCol = DefsCol.SYS;
				InfoWndLblRB rGoodsNum = new InfoWndLblRB( rInfo.LOST_GOODS_NUM[ i ].ToString(), rFontCol, 13, 14, MgrSystem.FS_W12, rSprWnd );
				rGoodsNum.PARAM = new GVWPDecoLbl( rFontCol, DefsCol.UI );
				ID_LIST.Add( MgrWnd.CreateWindow< GVWndDecoLbl >( rGoodsNum ).ID );
			}
				
			if( rInfo.SKILL_OFFICER_UIDS.Length > 0 )
			{
                // The officer in this slot is compared with each officer whose skill fired. A
                // match marks the ship with a tilted badge scaled to one third.
                S_INFO_UID rUID = MgrGVPlayer.FLEET.AP_CAP_ARRAY[i];
				// Each matching officer adds one tilted badge sprite to the column panel. The
				// badge is not recorded in ID_LIST.
				for( int idx = 0; idx < rInfo.SKILL_OFFICER_UIDS.Length; idx++ )
				{
					if( rInfo.SKILL_OFFICER_UIDS[ idx ] != null && rInfo.SKILL_OFFICER_UIDS[ idx ].ID == rUID.ID )
					{											   
						// One match anywhere in the four slots is enough to start the effect after
						// the loop.
						isSkillActive = true;

						int nX = 0;
						int nY = 45;//艦戦闘結果アイコンに合わせて通常なら30推奨

						IWTextCGSprC rSpr = new IWTextCGSprC( ( int )E_SYS_TEXTCG.SKILL_EMIT, nX, nY, rWnd );
						WndBase rSprWnd = MgrWnd.CreateSpr( rSpr );
						rSprWnd.SetScale(0.33f, 0.33f);
						rSprWnd.SetRotLocal(0, 0, 30);
					}
				}
			}
		}
				
		// One lock covers the whole skill effect, and FUNC_WND_SKILL_MULTI releases it when the
		// effect ends. The officer and skill arrays are read by the same index, so they must be
		// the same length.
		if( isSkillActive == true )
		{
			MgrWnd.LockAdd();

			// スキル演出中はロックが必要
			List< GVPPSkillEmit > rParam = new List< GVPPSkillEmit >();
			// Every fired skill goes into the effect list, including skills of officers outside
			// the four slots.
			for( int nSkillIndex = 0; nSkillIndex < rInfo.SKILL_IDS.Length; nSkillIndex++ )
			{
				rParam.Add( new GVPPSkillEmit( rInfo.SKILL_OFFICER_UIDS[ nSkillIndex ], rInfo.SKILL_IDS[ nSkillIndex ] ) );
			}
			GVPPSkillEmitMulti rSkillData = new GVPPSkillEmitMulti( rParam );

			GVProductSkillEmitMulti.Emit( ID_WND_SKILL_MULTI, this, rSkillData );
			// The end handler is registered right after the effect is emitted, under the same ID.
			RegCommand( ID_WND_SKILL_MULTI, new CmdTable( FUNC_WND_SKILL_MULTI ) );
		}

		// 己の艦队の輸送艦を表示する
		int nRentalPosX = nPosX + nWidth * 4;
		int nRentalPosY = ICON_SHIP_Y;
		int nRentalWidth = nWidth;
		int nRentalHeight = nHeight;
		InfoWnd rRentalInfo = new InfoWnd( MgrWnd.GetNewWindowID(), MgrWnd.Inst.ATLAS, MgrWnd.PATH_SELECT_BASE, nRentalPosX, nRentalPosY, nRentalWidth, nRentalHeight, this );
		WndBase rRentalWnd = MgrWnd.CreateWindow< WndBase >( rRentalInfo );
		rRentalWnd.SetColor( DefsCol.SEL_ODD );
		ID_LIST.Add( rRentalWnd.ID );

		// Without an active rental, the column stays as an empty panel.
		if ( MgrGVPlayer.RENTAL.IsACTIVE )
		{
			S_INFO_SHIP rRentalShipInfo = MgrGVPlayer.RENTAL.SHIP;

			// 艦情報
			S_FIX_SHIP_BASE rRentalShipBase = MgrGVFix.FindDataShipBase( rRentalShipInfo.KIND_ID );
			// When the rental ship's data is missing, the rest of the page is skipped, including
			// the bottom line and gain image.
			if( rRentalShipBase == null ) return;

			int nShipPosX = 30;
			int nShipPosY = 9;		//艦戦闘結果アイコンに合わせて通常なら10推奨

			int nWndW = GVChildBtlResultShip.CalcWidth();
			int nWndH = GVChildBtlResultShip.CalcHeight();
			InfoWnd rShipInfo = new InfoWnd( MgrWnd.GetNewWindowID(), nShipPosX, nShipPosY, nWndW, nWndH, rRentalWnd );
			// The rental ship is shown as slot 5 at condition 100 with full crew.
			rShipInfo.PARAM = new GVCPBtlResultShip( 5, rRentalShipBase, 100, ( ushort )rRentalShipInfo.MAX_DURABILITY, ( ushort )rRentalShipInfo.MAX_CREW, ( ushort )rRentalShipInfo.MAX_CREW, E_BATTLE_SIDE.ALLY, 0 );

			ID_LIST.Add( MgrWnd.CreateWindow< GVChildBtlResultShip >( rShipInfo ).ID );
		}
		
		//ライン
		InfoWnd rLine2 = new InfoWnd( LINE2_X, LINE2_Y, LINE2_W, 10, this );
		// This rule is marked SLAVE, unlike the rules on the enemy pages.
		rLine2.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;
		ID_LIST.Add( GVWndHLine.CreateFunc( rLine2 ).ID );
		
		//GAIN
		IWTextCGSpr rGain = new IWTextCGSpr( 20, GAIN_X, GAIN_Y, GAIN_W, GAIN_H, this );
		// The ally page creates no reward grid. The enemy page's grid was destroyed by Rebuild
		// through ID_LIST.
		ID_LIST.Add( MgrWnd.CreateSpr( rGain ).ID );
	}
	
	protected bool FUNC_WND_SKILL_MULTI(int _type, object _param)
	{
		// Only the effect's end is handled: the lock taken before the effect is released and the
		// effect window is destroyed. Other command types return false.
		if( _type == ( int )GVProductBase.E_COM.PRODUCT_END )
		{
			MgrWnd.LockDel();
			MgrWnd.FindDestroy( ID_WND_SKILL_MULTI );
			return true;
		}

		return false;
	}

	//==========================================================================

	protected void MakeEventEnemyInfo( S_UT_EVENT_BATTLE_RESULT rEventResult, byte nVictoryChance )
	{
		// Event variant of the enemy page. It has a larger title, fame as one combined label
		// without the VIP bonus, no risk row or used items, ship maxima scaled for the event
		// fleet, a three-cell reward grid and the event-point block. It is the only place
		// m_bIsBoss can become true.
		S_INFO_BATTLE_RESULT rInfo = MgrGVPlayer.BATTLE_RESULT;
		
		//翼
		IWIconSpr rWingL = new IWIconSpr(  58, WING_L_X, WING_Y, this );
		MgrWnd.CreateSpr( rWingL );
		
		IWIconSpr rWingR = new IWIconSpr(  59, WING_R_X, WING_Y, this );
		MgrWnd.CreateSpr( rWingR );
		
		//帯
		string strName = MgrGVFix.GetMes( E_SYS_MES.Info_INFO_BATTLE_RESULT );
		InfoWndLbl rTitle = new InfoWndLbl( strName, DefsCol.UI, TITLE_X, WING_Y, MgrSystem.FS_W30, this );
		MgrWnd.CreateLbl( rTitle );
		
		//名声値
		string strFame = MgrGVFix.GetMes( E_SYS_MES.Info_INFO_FAME ) + " + " + ( rInfo.FAME );
		MgrWnd.CreateLbl( new InfoWndLbl( strFame, DefsCol.UI, FAME_X, FAME_Y, MgrSystem.FS_W16, this ) );
		
		//フォントエフェクト
		E_SYS_TEXTCG ePath = GetTextCG_ID( rInfo.RESULT );
		int nFontW = MgrGVAtlas.WidthTextCG( ( int )ePath );
		int nFontH = MgrGVAtlas.HeightTextCG( ( int )ePath );
		int nInitH = 55;
		float flexible = ( float )nInitH / ( float )nFontH;
		float flFontW = ( float )nFontW * flexible;
		int nW = ( int )flFontW;

		IWTextCGSpr rFonz = new IWTextCGSpr( ( int )ePath, GRADE_X - nW / 2, GRADE_Y - nInitH / 2, nW, nInitH, this );
		rFonz.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL;
		rFonz.Z = GetHighestZ() + 3;
		WndSprite rFontWnd = MgrWnd.CreateSpr( rFonz );
		
		if( ePath == E_SYS_TEXTCG.WIN || ePath == E_SYS_TEXTCG.PERFECT )
		{
			InfoWnd rFont = new InfoWndC( MgrWnd.GetNewWindowID(), 0, 0, 0, 0, rFontWnd );
			rFont.PARAM = new GVWP2DEffect( GVWP2DEffect.E_KIND.EVENT, E_EFFECT.FONT, 0.0f, 0.0f );
			rFont.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL;
			rFont.Z = rFontWnd.GetHighestZ() - 1;
			MgrWnd.CreateWindow< GVWnd2DEffect >( rFont );
		}
		
		ID_LIST.Add( rFontWnd.ID );
		
		//キャラ名
		InfoWnd rLine1 = new InfoWnd( LINE1_X, LINE1_Y, LINE1_W, 10, this );
		ID_LIST.Add( GVWndHLine.CreateFunc( rLine1 ).ID );
		
		//戦艦N
		{
			int nPosX = 161;
			int nNPC_Deck_ID = rInfo.NPC_DECK_ID;
			S_FIX_NPC_DECK rNPCDeck = MgrGVFix.FindDataNPCDeck( nNPC_Deck_ID );
			if( rNPCDeck == null ) return;
			
			int nNationalFlagID = S_FIX_NATION.GetIconID( rNPCDeck.NATIONALITY_ID );
			IWIconSpr rNationalFlag = new IWIconSpr( nNationalFlagID, FLAG_X, FLAG_Y, FLAG_SIZE, FLAG_SIZE, this );
			ID_LIST.Add( MgrWnd.CreateSpr( rNationalFlag ).ID );
			
			InfoWndLbl rFleetName = new InfoWndLbl( rNPCDeck.FLEET_NAME, DefsCol.UI, FLEET_NAME_X, FLEET_NAME_Y, MgrSystem.FS_W16, this );
			ID_LIST.Add( MgrWnd.CreateLbl( rFleetName ).ID );
			
			// Scaling applies only when the deck shown is the current event enemy deck and its
			// type is 5 or 6.
			bool isEventFleet = false;
			// Durability and crew are scaled only for the current hard or very hard event fleet.
			if( MgrGVPlayer.EVENT_ENEMY.DECKID == nNPC_Deck_ID
				&& MgrGVPlayer.EVENT_ENEMY.DECKID == nNPC_Deck_ID )
			{
				if( rNPCDeck.TYPE == 5
					|| rNPCDeck.TYPE == 6 )
				{
					isEventFleet = true;
				}
			}
			
			for( int i = 0; i < 5; i++ )
			{
				int nNPCShipID = rNPCDeck.GetShip( i );
				S_FIX_NPC_SHIP rNPCship = MgrGVFix.FindDataNPCShip( nNPCShipID );
				
				if( rNPCship == null ) continue;
				
				int nShipKind = rNPCship.SHIP_KIND;
				S_FIX_SHIP_BASE rShipBase = MgrGVFix.FindDataShipBase( nShipKind );
				if( rShipBase == null ) continue;

				int nWndW = GVChildBtlResultShip.CalcWidth();
				int nWndH = GVChildBtlResultShip.CalcHeight();
				InfoWnd rShipInfo = new InfoWnd( MgrWnd.GetNewWindowID(), nPosX + i * ICON_SHIP_X, ICON_SHIP_Y, nWndW, nWndH, this );
				
				int nHp = rNPCship.MAX_DURABILITY;
				int nCrew = rNPCship.MAX_CREW;
				
				//耐久補正
				if( isEventFleet == true )
				{
					int nStep = MgrGVPlayer.EVENT_ENEMY.CLEAR_STEP;
					// Each clear step adds 45%; for example, step 2 turns 1000 into 1900.
					nHp = nHp * ( 100 + nStep * 45 ) / 100;
					// Integer division truncates, so crew 75 at step 1 gives 75 × 145 / 100 = 108.
					// Results are narrowed to ushort when passed on, so values above 65535 wrap.
					nCrew = nCrew * ( 100 + nStep * 45 ) / 100;
				}
				
				// Remaining condition and crew still come from the battle result; only the maxima
				// are scaled.
				rShipInfo.PARAM = new GVCPBtlResultShip( i + 1, rShipBase, rInfo.ENEMY_CONDITION_ARRAY[ i ], ( ushort )nHp, rInfo.ENEMY_CREW_ARRAY[ i ], ( ushort )nCrew, E_BATTLE_SIDE.ENEMY, 0 );
				ID_LIST.Add( MgrWnd.CreateWindow< GVChildBtlResultShip >( rShipInfo ).ID );
			}
		}
		
		//ライン
		InfoWnd rLine2 = new InfoWnd( LINE2_X, LINE2_Y, LINE2_W, 10, this );
		ID_LIST.Add( GVWndHLine.CreateFunc( rLine2 ).ID );
		
		//GAIN
		IWTextCGSpr rGain = new IWTextCGSpr( 22, GAIN_X, GAIN_Y, GAIN_W, GAIN_H, this );
		ID_LIST.Add( MgrWnd.CreateSpr( rGain ).ID );
		{
			List< GVSPItemReward > rGainList = new List< GVSPItemReward >();
			int nShiftCnt = 0;
			float flDelay = 0.5f;
			if( rInfo.SILVER > 0 )
			{
                GVSPItemReward rSilver = new GVSPItemReward( ( int )E_FLAG_GR.SILVER, rInfo.SILVER );
				rSilver.SetShift( nShiftCnt );
				rSilver.SetDelay( flDelay );
				flDelay += 0.5f;
				rGainList.Add( rSilver );
				nShiftCnt++;
			}
			
			if( rInfo.MATERIAL > 0 )
			{
                GVSPItemReward rMaterial = new GVSPItemReward( ( int )E_FLAG_GR.MATERIAL, ( int )rInfo.MATERIAL );
				rMaterial.SetShift( nShiftCnt );
				rMaterial.SetDelay( flDelay );
				flDelay += 0.5f;
				rGainList.Add( rMaterial );
				nShiftCnt++;
			}

			if ( rInfo.FOOD > 0 )
			{
                GVSPItemReward rFood = new GVSPItemReward(( int )E_FLAG_GR.FOOD, ( int )rInfo.FOOD);
				rFood.SetShift(nShiftCnt);
				rFood.SetDelay(flDelay);
				flDelay += 0.5f;
				rGainList.Add(rFood);
				nShiftCnt++;
			}

			if ( rInfo.NP > 0 )
			{
                GVSPItemReward rNP = new GVSPItemReward(( int )E_FLAG_GR.NP, ( int )rInfo.NP);
				rNP.SetShift(nShiftCnt);
				rNP.SetDelay(flDelay);
				flDelay += 0.5f;
				rGainList.Add(rNP);
				nShiftCnt++;
			}
			
			for( int i = 0; i < rInfo.PARTS_ID.Length; i++ )
			{
				if( rInfo.PARTS_ID[ i ] == 0 )continue;
                GVSPItemReward rParts = new GVSPItemReward((int)E_FLAG_GR.PARTS, (int)rInfo.PARTS_ID[i]);
				rParts.SetShift( nShiftCnt );
				rParts.SetDelay( flDelay );
				flDelay += 0.5f;
				rGainList.Add( rParts );
				nShiftCnt++;
			}

			// Padding here stops at 3 cells. The event grid has no season-item or treasure-map
			// cell.
			for( int i = nShiftCnt; i < 3; i++ )
			{
				GVSPItemReward rSpace = new GVSPItemReward( 0, 0 );
				rSpace.SetShift( nShiftCnt );
				rGainList.Add( rSpace );
				nShiftCnt++;
			}
			
			int nGridPosX = 102;
			int nGridPosY = 327;
			int nWndW = GVChildGridReward.CalcWidth( 3, 1, 1 );
			int nWndH = GVChildGridReward.CalcHeight( 1, 3, 3 );
			InfoWnd rGridInfo = new InfoWnd( ID_GRID_REWARD, nGridPosX, nGridPosY, nWndW, nWndH, this );
			rGridInfo.PARAM = new GVSPGridReward( 3, 3, 1, 1, rGainList );
			MgrWnd.CreateWindow< GVChildGridReward >( rGridInfo );
		}
		ID_LIST.Add( ID_GRID_REWARD );
		
		//イベントポイント取得
        int nPoint = rEventResult.GAIN_POINT;	

		float flMul = 1.0f;
		// With no gained points the whole point block is skipped, and m_bIsBoss keeps its previous
		// value.
		if ( nPoint > 0 )
        {
            // The boss flag is set only when event points were gained.
            m_bIsBoss = ( rEventResult.BOSS_CLEAR > 0 );
			if( m_bIsBoss == true )
			{
				//ボス撃破
			    if( rInfo.RESULT == E_BATTLE_RESULT.WIN_COMPLETE || rInfo.RESULT == E_BATTLE_RESULT.WIN_SUPERIORITY )
			    {
			    	// The boss-defeat image appears only for a complete or superior win.
			    	IWTextCGSpr rImg = new IWTextCGSpr( 107, 6, 427, this );
			    	ID_LIST.Add( MgrWnd.CreateSpr( rImg ).ID );
			    }
			}
			
			// The multiplier is 1, so the gained value equals the points shown.
			int nGet = Mathf.CeilToInt( nPoint * flMul );
			int nTotal = rEventResult.TOTAL_POINT;
			
			string strBonus = MgrGVFix.GetMes( E_SYS_MES.Event_MSG_EVENT_GENERAL_BTLPOINT );
			string strGain = MgrGVFix.GetMes( E_SYS_MES.Event_MSG_BTLEVENT_TOTALPOINT );
			string strTotal = MgrGVFix.GetMes( E_SYS_MES.Event_MSG_EVENT_GENERAL_BTLPOINT_TOTAL );
			//取得ポイント
			InfoWndLbl rBonusP = new InfoWndLbl( strBonus, DefsCol.UI, 211, 427, MgrSystem.FS_W16, this );
			// Numbers use right-aligned labels ending at x 515, formatted by
			// Util.NumToFormatedString.
			InfoWndLblR rBonusNumP = new InfoWndLblR( Util.NumToFormatedString( nPoint ), DefsCol.UI, 515, 427, MgrSystem.FS_W16, this );
			InfoWndLbl rGainP = new InfoWndLbl( strGain, DefsCol.UI, 211, 477, MgrSystem.FS_W16, this );
			InfoWndLblR rGainNumP = new InfoWndLblR( Util.NumToFormatedString( nGet ), DefsCol.UI, 515, 477, MgrSystem.FS_W16, this );
			InfoWndLblR rGainMulitP = null;

			//特攻中 目指せ全艦生存ボーナス倍率
			if ( nVictoryChance == 2 && MgrGVPlayer.STATUS.EVENT_BTL_FERVER == E_EVENT_BTL_FEVER.DOUBLE_CHANCE )
			{
				// The x2 label is built under the same condition that later guards its creation,
				// so a null label never reaches CreateLbl.
				rGainMulitP = new InfoWndLblR( "x " + 2, DefsCol.RATIO_UP, 474, 477, MgrSystem.FS_W16, this );
			}

			InfoWndLbl rTotalP = new InfoWndLbl( strTotal, DefsCol.UI, 496, 477, MgrSystem.FS_W16, this );
			InfoWndLbl rTotalNumP = new InfoWndLbl( Util.NumToFormatedString( nTotal ), DefsCol.UI, 661, 477, MgrSystem.FS_W16, this );
			
			ID_LIST.Add( MgrWnd.CreateLbl( rBonusP ).ID );
			ID_LIST.Add( MgrWnd.CreateLbl( rBonusNumP ).ID );
			ID_LIST.Add( MgrWnd.CreateLbl( rGainP ).ID );
			ID_LIST.Add( MgrWnd.CreateLbl( rGainNumP ).ID );
			if ( nVictoryChance == 2 && MgrGVPlayer.STATUS.EVENT_BTL_FERVER == E_EVENT_BTL_FEVER.DOUBLE_CHANCE )
			{
				ID_LIST.Add( MgrWnd.CreateLbl( rGainMulitP ).ID );
			}
			ID_LIST.Add( MgrWnd.CreateLbl( rTotalP ).ID );
			ID_LIST.Add( MgrWnd.CreateLbl( rTotalNumP ).ID );
			
			// The point-up rate is truncated to int. A positive rate adds a message showing the
			// rate at x 436 on the row of the gained points.
			int nRate = (int)MgrGVPlayer.EVENT_ENHANCE.GetEffectValue( E_EVENT_ENHANCE_CATEGORY.POINT_UP );
			if ( nRate > 0 )
			{
				int nX = 436;
				int nY = 427;
				
				string strPoint = MgrGVFix.GetMes( E_SYS_MES.Event_MSG_EVENT_EXCHANGE_POINTUP_NOW, nRate );
				InfoWndLbl rPoint = new InfoWndLbl( strPoint, DefsCol.RATIO_UP, nX, nY, MgrSystem.FS_W16, this );
				ID_LIST.Add( MgrWnd.CreateLbl( rPoint ).ID );
			}
            
        }
	}
	
    //指定iTextCGのパス取得
    protected E_SYS_TEXTCG GetTextCG_ID( E_BATTLE_RESULT eResult )
	{
		// Both losing results share the LOSE image, and any value not listed falls back to DRAW.
		// Only PERFECT and WIN get the font effect on the enemy pages.
		switch( eResult )
		{
			case E_BATTLE_RESULT.WIN_COMPLETE:
			{
				return E_SYS_TEXTCG.PERFECT;
			}
			
			case E_BATTLE_RESULT.WIN_SUPERIORITY:
			{
				return E_SYS_TEXTCG.WIN;
			}

			case E_BATTLE_RESULT.LOSE_COMPLETE:
			{
				return E_SYS_TEXTCG.LOSE;
			}
			
			case E_BATTLE_RESULT.LOSE_INFERIORITY:
			{
				return E_SYS_TEXTCG.LOSE;
			}
			
			case E_BATTLE_RESULT.DRAW:
			{
				return E_SYS_TEXTCG.DRAW;
			}
		}
		
		return E_SYS_TEXTCG.DRAW;
	}

	//==========================================================================
	
	protected bool FUNC_WND_RESULT_CLOSE( int _type, object _param )
	{
		// Only COMMAND events are handled; any other type returns false.
		if( _type == ( int )E_COMMAND_TYPE.COMMAND )
		{
			switch( m_eState )
			{
				case GVWndBtlResultMain.E_STATE.ENEMY:
				{
					//戦艦J
					m_eState = GVWndBtlResultMain.E_STATE.ALLY;
					// The state change decides the next page: once m_eState is ALLY, Rebuild draws
					// MakeAllyInfo.
					m_bInvalidate = true;
					// 獲得した海図の所有状態により演出を変更する
					switch( m_eTreasureMapGetStatus )
					{
						// The treasure-map dialog opens only on this first press. An INVALID
						// status opens nothing.
						case E_SEA_SEARCH_OBTAIN_TREASURE_MAP_STATUS.GET  : DispTreasureMapGet(); break;
						case E_SEA_SEARCH_OBTAIN_TREASURE_MAP_STATUS.OVER : DispTreasureMapOrganizeConfirm(); break;
					}
					break;
				}
				
				case GVWndBtlResultMain.E_STATE.ALLY:
				{
                    //戦闘終了
                    int eNextScene = MgrGVPlayer.LOG.IsUnread() ? 13 : 14;
					// The second press picks between two scene numbers, depending on whether the
					// log has unread entries.
					MgrScene.SetNext( eNextScene );
					break;
				}
			}
			
			return true;
		}
		
		return false;
	}
	
	//==========================================================================

	protected bool FUNC_WND_PRODUCT( int _type, object _param )
	{
		// Registered for command 57 and for ID_WND_TEXT_WIN. The lock taken by DispNextEmit stays
		// held for the next notice.
		if( _type == ( int )GVProductBase.E_COM.PRODUCT_END )
		{
			m_bNeedDelLock = true;
			DispNextEmit();
			
			return true;
		}
		
		return false;
	}

	//==========================================================================
	
	protected void DispDepositMapList()
	{
		// This window is hidden while the organize window is open.
		// FUNC_ORGANIZE_TREASURE_MAP_WINDOW shows it again.
		WndBase rWnd = MgrWnd.Find( ID );
		if( rWnd != null )
		{
			rWnd.Hide();
		}

		int nWidth = GVWndTreasureMap.CalcWidth();
		int nHeight = GVWndTreasureMap.CalcHeight();
		
		// The organize window is centred on x 480 and y 326, so a window 600 wide and 400 tall
		// starts at 180, 126.
		int nPosX = 480 - nWidth / 2;
		int nPosY = 300 - nHeight / 2 + 26;
		
		// The terrain category passed to the organize window is always 0.
		int nTerrainCat = 0;
		
		// Window 83 is destroyed first, so a second open never meets a live window with that ID.
		MgrWnd.FindDestroy( 83 );
		MgrWnd.CreateSubUI< GVWndTreasureMap >( new InfoWnd( 83, nPosX, nPosY, GVWndTreasureMap.CalcWidth(), GVWndTreasureMap.CalcHeight(), this ){ PARAM = new GVWPTreasureMap( m_rTreasureMapParam, nTerrainCat, GVWPTreasureMap.E_MODE.ORGANIZE ), PARAM_SUBUI = new WndParamSubUIC( 0, 0, 960, 600 ) }, 2 );//組織&廃棄ウィンドウ
		// The handler for window 83 is registered after creation and removes the window again when
		// it reports.
		RegCommand( 83, new CmdTable( FUNC_ORGANIZE_TREASURE_MAP_WINDOW ) );
	}

	//==========================================================================

	protected bool FUNC_WND_PRODUCT2( int _type, object _param )
	{
		if( _type == ( int )GVProductBase.E_COM.PRODUCT_END )
		{
			// Runs when the victory-chance text effect ends: the effect is destroyed and a message
			// for the current fever type opens.
			MgrWnd.FindDestroy( ID_PRODUCT_V_CHANCE );
			// The lock is released and taken again here, and DispNextEmit keeps it because
			// m_bNeedDelLock is set by the callback. The lock count stays at one while the
			// sequence is running.
			MgrWnd.LockDel();
			MgrWnd.LockAdd();

			string strMsg = string.Empty;
			switch( MgrGVPlayer.STATUS.EVENT_BTL_FERVER )
			{
				case E_EVENT_BTL_FEVER.DOUBLE_CHANCE :
					strMsg = MgrGVFix.GetMes( E_SYS_MES.Event_MSG_BTLEVENT_VCHANCE_START );
					break;
				case E_EVENT_BTL_FEVER.ATTACK_CHANCE :
					strMsg = MgrGVFix.GetMes( E_SYS_MES.Event_MSG_BTLEVENT_SCHANCE_START );
					break;
				case E_EVENT_BTL_FEVER.HEAL_CHANCE :
					strMsg = MgrGVFix.GetMes( E_SYS_MES.Event_MSG_BTLEVENT_RCHANCE_START );
					break;
				default :
					Debug.LogError( "undifined_type:" + MgrGVPlayer.STATUS.EVENT_BTL_FERVER );
					break;
			}


			// Both answers continue the notice sequence through FUNC_CONFIRM_CHART_MISSION. An
			// unknown fever type logs an error and shows an empty message.
			WndParamYesNo rParam = new WndParamYesNo( WndParamYesNo.E_TYPE.CONFIRM_MES, strMsg, DefsCol.UI );
			GVWndYesNo.Create( rParam, new WndYesNo.YesNoCallBack( FUNC_CONFIRM_CHART_MISSION ),new WndYesNo.YesNoCallBack( FUNC_CONFIRM_CHART_MISSION ) );

			return true;
		}
		
		return false;
	}
	
	//==========================================================================
	
	protected bool FUNC_WND_CHART_MISSION( int _type, object _param )
	{
		// Runs when the chart-complete effect ends. It swaps the lock the same way
		// FUNC_WND_PRODUCT2 does, then opens the reward message.
		if( _type == ( int )GVProductBase.E_COM.PRODUCT_END )
		{
			MgrWnd.FindDestroy( ID_WND_CHART_MISSION );
			MgrWnd.LockDel();
			
			// The chart, sea and point are found from the fleet's current point, the same lookups
			// DispNextEmit made when it emitted the effect.
			S_FIX_POINT rPoint = MgrGVFix.FindDataPoint( MgrGVPlayer.FLEET.POINT_ID );
			int nChartID = MgrGVFix.GetArrayChart().FindChartIDByID( rPoint.SEAMAP_ID, rPoint.IDENTIFY );
			S_FIX_CHART rChart = MgrGVFix.FindDataChart( nChartID );
			S_FIX_SEA rSea = MgrGVFix.FindDataSea( rPoint.SEAMAP_ID );
			
			MgrWnd.LockAdd();
			
			// The location is shown as the sea name followed by the point identifier, for example
			// "North Sea" + 3 gives "North Sea3".
			string strMessage = MgrGVFix.GetMes( E_SYS_MES.General_MSG_PORTRANO_MISSION_CLEAR, rSea.NAME + rPoint.IDENTIFY, rChart.REWARD_FAME.ToString(), rChart.REWARD_JEWEL.ToString() );
			// The message also carries the chart's fame and jewel rewards as text.
			WndParamYesNo rParam = new WndParamYesNo( WndParamYesNo.E_TYPE.CONFIRM_MES, strMessage, DefsCol.UI );
			GVWndYesNo.Create( MgrWnd.GetNewWindowID(), this, rParam, new WndYesNo.YesNoCallBack( FUNC_CONFIRM_CHART_MISSION ) );
			
			return true;
		}
		
		return false;
	}

	//==========================================================================

	protected void FUNC_CONFIRM_CHART_MISSION( object _param )
	{
		// Shared continue callback for most notice dialogs, not only chart missions. It keeps the
		// current lock for the next step.
		m_bNeedDelLock = true;
		DispNextEmit();
	}

	//==========================================================================

    protected void DeleteCall()
    {
        // These are all the window IDs the notices can open, so one call clears whatever the last
        // notice left behind.
        int[] arID = { ID_WND_REWARD, ID_PRODUCT_V_CHANCE, 57, ID_WND_CHART_MISSION, ID_WND_TEXT_WIN };
        for (int i = 0; i < arID.Length; i++)
        {
            MgrWnd.FindDestroy(arID[i]);
        }
    }

	//==========================================================================
    
	protected void DispNextEmit()
	{
        // Windows left over from the previous notice are destroyed before the next one opens, so a
        // reused window ID never meets a live window.
        DeleteCall();

		// While a sub-UI refresh is pending, the step is retried every 0.2 seconds. The lock flag
		// is not touched before the retry, so the lock count stays balanced.
		if( MgrWnd.Inst.NEED_REFRESH_SUBUI == true )
		{
			// Invoke finds the method by its name string, so renaming DispNextEmit stops the
			// retry.
			Invoke( "DispNextEmit", 0.2f );
			return;
		}
		
		// The first call, from OnCreate, finds the flag clear and takes the lock. Every later call
		// comes from a callback that set the flag, so the count stays at one. With two notices the
		// steps are add (1), keep, keep, then release (0).
		if( m_bNeedDelLock == true )
		{
			m_bNeedDelLock = false;
		} 
		else
		{
			MgrWnd.LockAdd();
		}
		
		if( m_arFlash != null && m_arFlash.Count > 0 )
		{
			// Notices play one at a time, in the order OnCreate queued them. Each case returns at
			// once and waits for its callback to call this method again.
			E_FLASH eFlash = m_arFlash.Dequeue();
			
			switch( eFlash )
			{
				case E_FLASH.CHART_M_PROGRESS:
				case E_FLASH.CHART_M_COMPLETE:
				{
					// Both chart notices first resolve the fleet's current point to its chart and
					// sea.
					S_FIX_POINT rPoint = MgrGVFix.FindDataPoint( MgrGVPlayer.FLEET.POINT_ID );
					int nChartID = MgrGVFix.GetArrayChart().FindChartIDByID( rPoint.SEAMAP_ID, rPoint.IDENTIFY );
					S_FIX_SEA rSea = MgrGVFix.FindDataSea( rPoint.SEAMAP_ID );
					
					switch( eFlash )
					{
						case E_FLASH.CHART_M_COMPLETE:
						{
							// Completion plays an effect under ID_WND_CHART_MISSION, whose
							// commands OnCreate routes to FUNC_WND_CHART_MISSION, where the reward
							// message opens.
							GVProductChartMission.Emit( ID_WND_CHART_MISSION, this, nChartID );
							
							break;
						}
						case E_FLASH.CHART_M_PROGRESS:
						{
							// Progress skips the effect and opens the start message directly,
							// naming the sea and the point identifier.
							string strMessage = MgrGVFix.GetMes( E_SYS_MES.General_MSG_PORTRANO_MISSION_START, ( rSea.NAME + rPoint.IDENTIFY ).ToString() );
							WndParamYesNo rParam = new WndParamYesNo( WndParamYesNo.E_TYPE.CONFIRM_MES, strMessage, DefsCol.UI );
							GVWndYesNo.Create( MgrWnd.GetNewWindowID(), this, rParam, new WndYesNo.YesNoCallBack( FUNC_CONFIRM_CHART_MISSION ) );
							break;
						}
					}
					
					return;
				}
				
				case E_FLASH.LV_UP:
				{
					// The level-up effect is emitted without an explicit ID.
					GVProductLevelUp.Emit( this );
					return;
				}
				
				case E_FLASH.EVENT_CLEAR_REWARD:
				{
					MakeEventRewardWnd();
					// The reward index advances once per EVENT_CLEAR_REWARD entry. OnCreate queued
					// one such entry per DEFEAT_FIX_ARRAY element, so each defeat reward is shown
					// in turn.
					MgrGVPlayer.EVENT_REWARD.SetNextIndex();
					return;
				}
				
				case E_FLASH.EVENT_LEVEL_CLEAR:
				{
					// The clear text is emitted under ID_WND_TEXT_WIN, the ID whose commands
					// OnCreate routes to FUNC_WND_PRODUCT.
					MakeEventClearWnd();
					return;
				}
				
				case E_FLASH.EVENT_ASTRAL_PT:
				{
					// The message takes the gain and the total as its two inserted values.
					string strMessage = MgrGVFix.GetMes( E_SYS_MES.Event_MSG_ASTRAL_REWARD, m_nAstralPt_Gain, m_nAstralPt_Total );
					WndParamYesNo rParam = new WndParamYesNo( WndParamYesNo.E_TYPE.CONFIRM_MES, strMessage, DefsCol.UI );
					// Both the yes and no callbacks continue the sequence, so either answer moves
					// on to the next notice.
					GVWndYesNo.Create( MgrWnd.GetNewWindowID(), null, rParam, new WndYesNo.YesNoCallBack( FUNC_CONFIRM_CHART_MISSION ), new WndYesNo.YesNoCallBack( FUNC_CONFIRM_CHART_MISSION ) );
					return;
				}

				case E_FLASH.EVENT_BOSS_APPEAR:
				{
					string strMessage = MgrGVFix.GetMes( E_SYS_MES.Event_MSG_BTLEVENT_BOSS_ENTRY );
					WndParamYesNo rParam = new WndParamYesNo( WndParamYesNo.E_TYPE.CONFIRM_MES, strMessage, DefsCol.UI );
                    // Only one callback is passed for this dialog.
                    GVWndYesNo.Create( rParam, new WndYesNo.YesNoCallBack( FUNC_CONFIRM_CHART_MISSION ) );
					return;
				}

                case E_FLASH.EVENT_RAIDBOSS_APPEAR:
                {
                    string strMessage = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_BATTLE_RAID_APPEARANCE, m_strRaidBossName);
                    WndParamYesNo rParam = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, strMessage, DefsCol.UI);
                    GVWndYesNo.Create(rParam, new WndYesNo.YesNoCallBack(FUNC_CONFIRM_CHART_MISSION ));
                    return;
                }
                
				case E_FLASH.EVENT_VICTORY_CHANCE:
				{
					// EVENT_V_CHANCE is also the image kept for an unknown fever type, after the
					// error is logged.
					E_SYS_TEXTCG eTextCG = E_SYS_TEXTCG.EVENT_V_CHANCE;
					switch( MgrGVPlayer.STATUS.EVENT_BTL_FERVER )
					{
						case E_EVENT_BTL_FEVER.DOUBLE_CHANCE :
							eTextCG = E_SYS_TEXTCG.EVENT_V_CHANCE;
							break;
						case E_EVENT_BTL_FEVER.ATTACK_CHANCE :
							eTextCG = E_SYS_TEXTCG.EVENT_STRIKE_CHANCE;
							break;
						case E_EVENT_BTL_FEVER.HEAL_CHANCE :
							eTextCG = E_SYS_TEXTCG.EVENT_RECOVERY_CHANCE;
							break;
						default :
							Debug.LogError( "undifined_type:" + MgrGVPlayer.STATUS.EVENT_BTL_FERVER );
							break;
					}

					// The effect's commands go to FUNC_WND_PRODUCT2, which shows the fever message
					// before the sequence moves on.
					GVProductTextRainbow.Emit( ID_PRODUCT_V_CHANCE, this, ( int )eTextCG );

					return;
				}
				
				case E_FLASH.RUNAWAY_LOST:
				{
					string strTxt = string.Empty;
					// A flag value of 1 selects one escape message. Any other nonzero value
					// selects the other. Zero never reaches this point, because the notice is only
					// queued when the flag is nonzero.
					if( m_nRunAwayFlag == 1 )
					{
						// m_nRunAwayParam is inserted into whichever message is chosen.
						strTxt = MgrGVFix.GetMes( E_SYS_MES.Battle_MSG_BATTLE_ESCAPE_07, m_nRunAwayParam );
					}
					else
					{
						strTxt = MgrGVFix.GetMes( E_SYS_MES.Battle_MSG_BATTLE_ESCAPE_06, m_nRunAwayParam );
					}

					WndParamYesNo rParam = new WndParamYesNo( WndParamYesNo.E_TYPE.CONFIRM_MES, strTxt, DefsCol.UI );
					GVWndYesNo.Create( MgrWnd.GetNewWindowID(), null, rParam, new WndYesNo.YesNoCallBack( FUNC_CONFIRM_CHART_MISSION ), new WndYesNo.YesNoCallBack( FUNC_CONFIRM_CHART_MISSION ) );
					return;
				}
				
				case E_FLASH.COLLECTION_TIP:
				{	
					string strTitle	= MgrGVFix.GetMes( E_SYS_MES.Sc_Msg_MSG_COLLECTION_SUCCEED );
					string strMessage = string.Empty;
					// Each collection adds a name block and its explanation, separated by blank
					// lines. IDs without data are skipped, and if none match, the message is
					// empty.
					foreach ( int nID in MgrGVPlayer.BATTLE_RESULT.COLLECTION_IDS )
					{
						S_FIX_OFFICER_COLLECTION rData = MgrGVFix.FindDataOfficerCollection( nID );
						if ( rData == null ) continue;
						strMessage += "{CB}" + rData.NAME + "{CE}\n\n";
						// The markers are replaced after each name is appended, so every pass
						// reprocesses the whole message built so far.
						strMessage = Util.ReplaceMsg( strMessage );
						strMessage += rData.getCollectionExplain() + "\n\n";
					}				

					WndParamYesNo rParam = new WndParamYesNo( WndParamYesNo.E_TYPE.CONFIRM_TITLE_MES, strMessage, DefsCol.UI );
					rParam.TITLE = strTitle;
					// This dialog uses a title-and-message layout headed by the collection success
					// title.
					GVChildBattleCollectionYesNoDialog.Create( rParam, new WndYesNo.YesNoCallBack( FUNC_CONFIRM_CHART_MISSION ) );
					return;
				}
				
				default:
				{
					// A notice kind with no case here falls through to the lock release, which
					// ends the sequence early.
					Debug.LogError("Add case ...");
					break;
				}
			}
			
		}

		// The queue is empty at this point, so the last held lock is released. Quest-clear chat
		// starts only after every notice has been shown.
		MgrWnd.LockDel();
		
		// Chat starts only when quest IDs set in OnCreate are still pending.
		if( MgrGVQuest.Inst.CLEAR_QUEST_ID.Count > 0 )
		{
			MgrGVChat.Inst.CallQuestClearChat();
		}
	}

	//==========================================================================
	
	protected void MakeEventRewardWnd()
	{
		int nPosX = 166;
		int nPosY = 76;

		int nWidth = GVWndEventRewardGet.CalcWidth();
		int nHeight = GVWndEventRewardGet.CalcHeight();

		// The reward window opens as a modal at 166, 76, and FUNC_COM_REWARD continues the
		// sequence when it closes.
		MgrWnd.CreateModal< GVWndEventRewardGet >( new InfoWnd( ID_WND_REWARD, 0, 0, nWidth, nHeight, this ){ PARAM_SUBUI = new WndParamSubUI( nPosX, nPosY, nWidth, nHeight, null, true ) }, new WndYesNo.YesNoCallBack( FUNC_COM_REWARD ), false );
	}
	
	protected void FUNC_COM_REWARD( object _param )
	{
		// Keeps the current lock and moves on to the next notice.
		m_bNeedDelLock = true;
		DispNextEmit();
	}
	
	//==========================================================================
	
	protected void MakeEventClearWnd()
	{
		string strMessage = string.Empty;
		
		//戦艦N - 0ステップ」を達成した
		S_INFO_EVENT rInfo = MgrGVPlayer.EVENT_LIST.GetCurrentEvent();
		// Uses the current event, while OnCreate wrote the limited-item count to the first event
		// in the list.
		S_FIX_EVENT_STEP_INFO rFix = MgrGVFix.FindDataEventStepInfo( rInfo.EVENT_ID );
		// Left empty when the step info is missing, so the messages then show no stage name.
		string strPartName = string.Empty;
		
		//艦隊名
		if( rFix != null )
		{
			// The stage name is looked up by the event level converted to an array index. An
			// out-of-range level would throw here.
			strPartName = rFix.NAME[ Util.IDtoIDX( m_nIdentify ) ];
		}
		
		// A level below 3 with degree 5 picks the third clear message. Otherwise the first message
		// gets the degree and the one after it, so degree 2 passes 2 and 3.
		if( m_nIdentify < 3 && m_nClearLevel == 5 )
		{
			strMessage = MgrGVFix.GetMes( E_SYS_MES.Event_MSG_BTLEVENT_LEVELCLR_003, strPartName );
            // Both branches use the large text effect, with a different image number in each.
            GVProductTextNormal.EmitLarge(ID_WND_TEXT_WIN, this, 97, strMessage, 1);

		}
		else
		{
			strMessage = MgrGVFix.GetMes( E_SYS_MES.Event_MSG_BTLEVENT_LEVELCLR_001, strPartName, m_nClearLevel, m_nClearLevel + 1 );
            GVProductTextNormal.EmitLarge(ID_WND_TEXT_WIN, this, 98, strMessage, 1);
		}		
	}
	
	//==========================================================================
	// 海図獲得処理

	/// <summary>
	/// 海図を獲得した演出
	/// </summary>
	public void DispTreasureMapGet()
	{
		// 海図の地域名を取得
		string strMapName = MgrGVFix.GetMes( E_SYS_MES.SeaSearch_MSG_SEASEARCH_TREASURE_MAP );
		// When the chart or terrain-name lookup fails, the generic treasure-map name is used.
		S_FIX_CHART rChart = MgrGVFix.FindDataChart( m_nTreasureMapChartID );
		if( rChart != null )
		{
			int nTerrainCategory = rChart.TERRAIN_CATEGORY;
			S_FIX_TREASURE_MAP_TERRAIN_NAME rTerrainName = MgrGVFix.FindDataTreasureMapTerrainName( nTerrainCategory );
			if( rTerrainName != null )
			{
				strMapName = rTerrainName.NAME;
			}
		}

		// メッセージ
		string strDesc = MgrGVFix.GetMes( E_SYS_MES.SeaSearch_MSG_SEASEARCH_TREASURE_MAP_GET_KIND, strMapName );
		WndParamYesNo rParam = new WndParamYesNo( WndParamYesNo.E_TYPE.CONFIRM_MES, strDesc, DefsCol.UI );
		// The only callback does nothing, so this dialog ends without touching the lock or the
		// notice queue.
		GVWndYesNo.Create( rParam, new WndYesNo.YesNoCallBack( FUNC_CONFIRM_CALLBACK ), null );
	}

	/// <summary>
	/// 海図を獲得した演出（海図所持上限に達してるので廃棄するかの確認をさせる）
	/// </summary>
	public void DispTreasureMapOrganizeConfirm()
	{
		// 海図の地域名を取得
		string strMapName = MgrGVFix.GetMes( E_SYS_MES.SeaSearch_MSG_SEASEARCH_TREASURE_MAP );
		// The same name lookup as DispTreasureMapGet, with the same generic-name fallback.
		S_FIX_CHART rChart = MgrGVFix.FindDataChart( m_nTreasureMapChartID );
		if( rChart != null )
		{
			int nTerrainCategory = rChart.TERRAIN_CATEGORY;
			S_FIX_TREASURE_MAP_TERRAIN_NAME rTerrainName = MgrGVFix.FindDataTreasureMapTerrainName( nTerrainCategory );
			if( rTerrainName != null )
			{
				strMapName = rTerrainName.NAME;
			}
		}

		// メッセージ
		string strDesc = MgrGVFix.GetMes( E_SYS_MES.SeaSearch_MSG_SEASEARCH_TREASURE_MAP_GET_KIND, strMapName );
		// The message joins the get text, the limit text and the bonus-lock text with blank lines
		// between them.
		strDesc += "\n\n";
		strDesc += MgrGVFix.GetMes( E_SYS_MES.SeaSearch_MSG_SEASEARCH_TREASURE_MAP_LIMIT );
		strDesc += "\n\n";
		strDesc += MgrGVFix.GetMes( E_SYS_MES.SeaSearch_MSG_SEASEARCH_TREASURE_MAP_BONUS_LOCK );
		WndParamYesNo rParam = new WndParamYesNo( WndParamYesNo.E_TYPE.YN_MES, strDesc, DefsCol.UI );
		// A yes opens the organize window through FUNC_DISPOSE_MAP. No callback is set for no.
		GVWndYesNo.Create( rParam, new WndYesNo.YesNoCallBack( FUNC_DISPOSE_MAP ), null );
	}
	
	/// <summary>
	/// 海図組織・廃棄用ウィンドウのコールバック関数
	/// </summary>
	/// <returns>The delegate call.</returns>
	/// <param name="_type">Type.</param>
	/// <param name="_param">Parameter.</param>
	protected bool FUNC_ORGANIZE_TREASURE_MAP_WINDOW( int _type, object _param )
	{
		// Accepts the product end or command type 24; any other type returns false.
		if( _type == ( int )GVProductBase.E_COM.PRODUCT_END || 24 == _type )
		{
			// This release matches a lock taken while the organize window was open.
			MgrWnd.LockDel();

			// ウィンドウを全部削す
			MgrWnd.FindDestroy( 83 );

			// 親ウィンド（このウィンド）を再表示
			WndBase rWnd = MgrWnd.Find( ID );
			// The window is shown again only if it still exists.
			if( rWnd != null )
			{
				rWnd.Show();
			}

			return true;
		}
		return false;
	}

	/// <summary>
	/// YesNo確認ダイアログのコールバックで何もやること無い奴
	/// </summary>
	/// <param name="_param">Parameter.</param>
	protected static void FUNC_CONFIRM_CALLBACK( object _param )
	{
	}

	protected void FUNC_DISPOSE_MAP( object _param )
	{
		// Opening the organize window is the only step taken on yes.
		DispDepositMapList();
	}

    /// <summary>
    /// The values match the reply's CHART_MISSION byte: 0, 1 and 2.
    /// </summary>
    public enum E_CHART_RESULT
    {
        INVALID,
        CHART_M_PROGRESS, //進捗
        CHART_M_COMPLETE //クリア
    }
    
	//==========================================================================

	public enum E_FLASH : int
	{
		/// <summary>
		/// Queue order comes from OnCreate, not from the order of these members.
		/// </summary>
		LV_UP,
		CHART_M_PROGRESS,
		CHART_M_COMPLETE,
		EVENT_CLEAR_REWARD,
		EVENT_LEVEL_CLEAR,
		EVENT_VICTORY_CHANCE,
		EVENT_BOSS_APPEAR,
        EVENT_RAIDBOSS_APPEAR,
		EVENT_ASTRAL_PT,
		RUNAWAY_LOST,
		COLLECTION_TIP,
	}

	//==========================================================================

	public enum E_STATE : int
	{
		/// <summary>
		/// ENEMY is 0 and therefore the default state.
		/// </summary>
		ENEMY,
		ALLY,
	}

	//==========================================================================
}
