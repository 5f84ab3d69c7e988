/*
 * Runs the sea screen of the port view, from a button bar to the server calls for food supply, sea
 * search, fishing, salvage and treasure-map unlock. A button press opens a yes/no dialog, checks
 * food or vital, then sends a request to the server. Its reply comes back through a registered
 * callback, which refreshes the MgrGVPlayer stores and opens the next window. Command IDs route
 * each child window's events back into the FUNC_ handlers. m_rRecv holds the latest search reply
 * until SeaSearchProcess uses it. MgrWnd.LockAdd and LockDel calls are paired across handlers, so
 * a lock taken in one method is released in a later callback.
 */
using System.Collections.Generic;
using UnityEngine;


public class GVWndSeaView : GVWndPortViewBase
{
    /// <summary>
    /// Resume mode kept in MgrGVPlayer.CACHE.SEA_SEARCH_RESUME; FUNC_BTN_SEARCH switches on it to
    /// pick between a confirm dialog and an immediate request.
    /// </summary>
    public enum E_RESUME
    {
        INVALID = 0,			//!< 無効
        SALVAGING = 1,			//!< サルベージ再開
        FISHING = 2,			//!< フィッシング再開
        SEA_SEARCH = 3,			//!< 海域探索再開
    }

    /// <summary>
    /// Set while the search production started by FUNC_SEARCH_YES is playing. CB_INVESTIGATE_S
    /// skips SeaSearchProcess while it is true, and FUNC_WND_PRODUCT clears it and runs the
    /// deferred step.
    /// </summary>
    private bool m_bProduct;
    /// <summary>
    /// Latest sea-search reply, stored by CB_INVESTIGATE_S. The restart callbacks and
    /// FUNC_WND_PRODUCT read it later, and SeaSearchProcess sets it back to null once used.
    /// </summary>
    private	S_RECV_SEA_SEARCH_DATA	m_rRecv;					//!< 受信パラメータ
    /// <summary>
    /// Reward info from the last unlock reply, replaced on each CB_UNLOCK_S.
    /// </summary>
    private S_UT_REWARD_INFO	m_rParamReward;		/**< パラメータ(報酬情報) */

    /// <summary>
    /// Treasure map found by MakeSalvageResultWindow. FUNC_WND_SALVAGE_RESULT reads its ID and kind
    /// when sending the unlock request, so that window must be built first.
    /// </summary>
    private GVSPItemTreasureMap m_rParamSelect;		//!< 選択した探索トレジャーマップ情報ポインタ

    /** コマンドテーブル */
    //--------------------------------------------------
    private int ID_BTN_SUPPLY = MgrWnd.GetNewWindowID();
    /// <summary>
    /// Each instance takes fresh window IDs from MgrWnd at construction, in declaration order, so
    /// command routing never clashes with other windows.
    /// </summary>
    private int ID_BTN_SEARCH = MgrWnd.GetNewWindowID();

    private int ID_WND_SALVAGE_RESULT_DETAIL = MgrWnd.GetNewWindowID();

    private int ID_WND_INFOMATION = MgrWnd.GetNewWindowID();
    private int ID_WND_RESULT = MgrWnd.GetNewWindowID();
    private int ID_PRODUCT_INVESTIGATE = MgrWnd.GetNewWindowID();

    private int ID_WND_TREASURE_RESULT = MgrWnd.GetNewWindowID();
    private int ID_WND_SKILL_EFF = MgrWnd.GetNewWindowID();

    private int WIN_POS_X = 454;
    private int WIN_POS_Y = 166;

    private int WIN_SELECT_X = 255;
    private int WIN_SELECT_Y = 24;


    // Use this for initialization
    private void Start()
    {
        // Unity lifecycle hook; it only forwards to the base class.
        base.Start();

    }

    // Update is called once per frame
    private void Update()
    {
        base.Update();

    }

    public override void OnCreate()
    {

        // The button bar and the command and protocol registrations are set up before
        // base.OnCreate runs.
        MakeCommonParts();
        MakeParts();

        RegCommand(ID_WND_TREASURE_RESULT, new CmdTable(FUNC_WND_TREASURE_RESULT));

        // Supply replies go to CB_SUPPLY_EXEC_S on success and to CB_SUPPLY_EXEC_F on failure.
        MgrGVProtcol.RegCallBack(E_PROTO.SUPPLY_EXEC, CB_SUPPLY_EXEC_S, CB_SUPPLY_EXEC_F);

        base.OnCreate();
    }

    protected void MakeParts()
    {

        // Invisible 960x50 bar that parents the round buttons. The tween below moves it, so all
        // buttons travel together.
        WndBase nBarInfo = MgrWnd.CreateWindow<WndBase>(new InfoWnd(ID_WND_BTN_MGR, MgrWnd.Inst.ATLAS, MgrWnd.Inst.PATH_FRAME_NULL, 0, 0,
            960, 50, this, null, null));

        // Y target of the bar tween: 64 plus the height of button frame 57.
        int MAX_Y = 64 + MgrGVAtlas.HeightBtn(57);
        // Running left edge. Buttons are laid out left to right starting at 5, and each button
        // shown adds its own width. For example, if only the supply button is shown, it sits at
        // x=5.
        int x_offset = 5;

        if (TBL_TUTORIAL.IsOpen(TBL_TUTORIAL.E_COM_TBL.DEPT))
        {
            int size = MgrGVAtlas.WidthBtn(59);
            int height = MgrGVAtlas.HeightBtn(59);
            // Y is minus the button height, so the button sits just above the bar's top edge.
            IWBtnBtnR info = new IWBtnBtnR(ID_BTN_DEPT, 59, x_offset, (0 - height), nBarInfo);
            WndBase btn = MgrWnd.CreateCircleBtn(info);
            // Adds the tutorial arrow to this button only when the tutorial marker for DEPT is
            // set.
            if (TBL_TUTORIAL.IsMarker(TBL_TUTORIAL.E_COM_TBL.DEPT))
            {
                TBL_TUTORIAL.SetArrow(btn, true);
            }

            x_offset = (x_offset + size);
        }

        // The search button is created only when the tutorial step is open and the event list is
        // not active. Its command is still registered below either way.
        if (TBL_TUTORIAL.IsOpen(TBL_TUTORIAL.E_COM_TBL.EVENT_INFO)
            && !MgrGVPlayer.EVENT_LIST.IsActive()
            )
        {
            int size = MgrGVAtlas.WidthBtn(181);
            int height = MgrGVAtlas.HeightBtn(181);
            IWBtnBtnR info = new IWBtnBtnR(ID_BTN_SEARCH, 181, x_offset, (0 - height), nBarInfo);
            WndBase btn = MgrWnd.CreateCircleBtn(info);
            x_offset = (x_offset + size);
        }

        {
            int size = MgrGVAtlas.WidthBtn(67);
            int height = MgrGVAtlas.HeightBtn(67);
            IWBtnBtnR info = new IWBtnBtnR(ID_BTN_SUPPLY, 67, x_offset, (0 - height), nBarInfo);
            WndBase btn = MgrWnd.CreateCircleBtn(info);
            x_offset = (x_offset + size);
        }

        // Slides the bar along a sine curve toward (0, MAX_Y) over CUTIN_TIME.
        nBarInfo.SetTweenTrans(S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector2(0, MAX_Y), CUTIN_TIME);

        RegCommand(ID_BTN_SEARCH, new CmdTable(FUNC_BTN_SEARCH));
		RegCommand(ID_BTN_SUPPLY, new CmdTable(FUNC_BTN_SUPPLY));

        RegCommand(ID_WND_RESULT, new CmdTable(FUNC_INVESTIGATE_RESULT_CONFIRM));
        RegCommand(ID_PRODUCT_INVESTIGATE, new CmdTable(FUNC_WND_PRODUCT));

        // Only a success callback is registered for SEA_SEARCH.
        MgrGVProtcol.RegCallBack(E_PROTO.SEA_SEARCH, CB_INVESTIGATE_S, null);
    }

    /// <summary>
    /// Handles only event type 0 (returns true); any other type returns false so the event is not
    /// taken. The dialog text shows current and max food.
    /// </summary>
    protected bool FUNC_BTN_SUPPLY(int _type, object _param)
	{

		if( _type == 0 )
		{
            string str = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_FOODSUPPLY_YN,
                 MgrGVPlayer.STATUS.FOOD.ToString(), MgrGVPlayer.STATUS.FOOD_MAX.ToString());

            WndParamYesNo param =
                new WndParamYesNo(WndParamYesNo.E_TYPE.YN_MES, str, DefsCol.UI, _param);
            param.PLAY_SE_YES = false;

            GVWndYesNo.Create(param, FUNC_SUPPLY_YES);
            return true;
        }
		return false;
	}
	
	/// <summary>
	/// Runs after the supply dialog's Yes. Full food shows a notice, and vital below 10 opens the
	/// vital-charge window. Otherwise an empty SUPPLY_EXEC request is sent. The checks run in that
	/// order, so full food is reported even when vital is low.
	/// </summary>
	protected void FUNC_SUPPLY_YES( object _param )
	{
		if( MgrGVPlayer.STATUS.FOOD_MAX == MgrGVPlayer.STATUS.FOOD )
		{
			string sTxt = MgrGVFix.GetMes(E_SYS_MES.Move_MSG_MOVE_FOOD_RECOVER_ENOUGH);
			WndParamYesNo param = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, sTxt, DefsCol.UI);

			GVWndYesNo.Create(param, FUNC_CONFIRM_CALLBACK, null );
			return;
		}
		if( GVWndPlayerStatus.GetPlayerStatusCurVital() < 10 )//バイタル値チェック 不足時バイタル回復ウィンドウ起動
		{
			string sTxt = MgrGVFix.GetMes(E_SYS_MES.Move_MSG_MOVE_FOOD_SHORT);
			GVChargeVital.Create(null, null, this, sTxt);
			return;
		}
		JSONPack rNull = new JSONPack();
		MgrGVProtcol.Send(E_PROTO.SUPPLY_EXEC, rNull);
		return;
	}

    /// <summary>
    /// On type 0, the cached resume mode decides what happens. SEA_SEARCH asks first and then sends
    /// a quick search with no production. FISHING and SALVAGING send the search request at once.
    /// Any other value asks and then plays the full production.
    /// </summary>
    protected bool FUNC_BTN_SEARCH(int _type, object _param)
    {

        if (_type == 0)
        {

            // The message is formatted with 10, the same amount that the vital checks in the Yes
            // callbacks test against.
            string str = MgrGVFix.GetMes(E_SYS_MES.SeaSearch_MSG_SEASEARCH_RESEARCH_YESNO,
                10);

            WndParamYesNo param;

            switch (MgrGVPlayer.CACHE.SEA_SEARCH_RESUME)
            {
                case E_RESUME.SEA_SEARCH:
                    param =
                            new WndParamYesNo(WndParamYesNo.E_TYPE.YN_MES, str, DefsCol.UI, _param);
                    param.PLAY_SE_YES = false;
                    GVWndYesNo.Create(param, FUNC_SEARCH_YES_RAPID);
                    break;
                case E_RESUME.FISHING:
                    m_bProduct = false;
                    S_SEND_SEA_SEARCH_DATA rData = new S_SEND_SEA_SEARCH_DATA();
                    // Only the FISHING case puts the cached mode back to SEA_SEARCH before
                    // sending. The SALVAGING case leaves it unchanged.
                    MgrGVPlayer.CACHE.SEA_SEARCH_RESUME = E_RESUME.SEA_SEARCH;
                    MgrGVProtcol.Send(E_PROTO.SEA_SEARCH, rData);

                    break;
                case E_RESUME.SALVAGING:
                    m_bProduct = false;
                    rData = new S_SEND_SEA_SEARCH_DATA();
                    MgrGVProtcol.Send(E_PROTO.SEA_SEARCH, rData);

                    break;
                default:
                    param =
                            new WndParamYesNo(WndParamYesNo.E_TYPE.YN_MES, str, DefsCol.UI, _param);
                    param.PLAY_SE_YES = false;

                    GVWndYesNo.Create(param, FUNC_SEARCH_YES);
                    break;
            }
            return true;
        }

        return false;
    }

    /// <summary>
    /// Full search: after the vital check it sets m_bProduct, starts the production that reports
    /// back under ID_PRODUCT_INVESTIGATE, and sends the request. The reply may come back while the
    /// production is still playing.
    /// </summary>
    protected void FUNC_SEARCH_YES(object _param)
    {

        if (GVWndPlayerStatus.GetPlayerStatusCurVital() < 10)//バイタル値チェック 不足時バイタル回復ウィンドウ起動
        {
            string sTxt = MgrGVFix.GetMes(E_SYS_MES.Move_MSG_MOVE_FOOD_SHORT);
            GVChargeVital.Create(null, null, this, sTxt);
            return;
        }
        // Must be set before Send, so a fast reply to CB_INVESTIGATE_S sees the flag and waits for
        // the production to finish.
        m_bProduct = true;

        GVProductStillEvent.Emit(ID_PRODUCT_INVESTIGATE,
        this, 7);

        S_SEND_SEA_SEARCH_DATA rData = new S_SEND_SEA_SEARCH_DATA();
        MgrGVProtcol.Send(E_PROTO.SEA_SEARCH, rData);
    }

    /// <summary>
    /// Quick search: m_bProduct is false, so CB_INVESTIGATE_S goes straight to SeaSearchProcess
    /// when the reply arrives.
    /// </summary>
    protected void FUNC_SEARCH_YES_RAPID(object _param)
    {

        if (GVWndPlayerStatus.GetPlayerStatusCurVital() < 10)//バイタル値チェック 不足時バイタル回復ウィンドウ起動
        {
            string sTxt = MgrGVFix.GetMes(E_SYS_MES.Move_MSG_MOVE_FOOD_SHORT);
            GVChargeVital.Create(null, null, this, sTxt);
            return;
        }

        m_bProduct = false;

        S_SEND_SEA_SEARCH_DATA rData = new S_SEND_SEA_SEARCH_DATA();
        MgrGVProtcol.Send(E_PROTO.SEA_SEARCH, rData);
    }
    /// <summary>
    /// Callback for the fishing-stopped and fish-escaped dialogs; dismissing them does nothing more
    /// here.
    /// </summary>
    protected void FUNC_ABORT_FISHING(object _param)
    {


    }
    /// <summary>
    /// Runs after the salvage-resume dialog. It uses the reply still held in m_rRecv, since
    /// CB_INVESTIGATE_S did not consume it on that branch.
    /// </summary>
    protected void FUNC_RESTART_SALVAGING(object _param)
    {

        if (GVWndPlayerStatus.GetPlayerStatusCurVital() < 10)//バイタル値チェック 不足時バイタル回復ウィンドウ起動
        {
            string sTxt = MgrGVFix.GetMes(E_SYS_MES.Move_MSG_MOVE_FOOD_SHORT);
            GVChargeVital.Create(null, null, this, sTxt);
            return;
        }

        SeaSearchProcess();
    }
    protected void FUNC_RESTART_FISHING(object _param)
    {
        // The resume mode is recorded before the vital check, so it stays FISHING even when the
        // vital window opens instead of SeaSearchProcess.
        MgrGVPlayer.CACHE.SEA_SEARCH_RESUME = E_RESUME.FISHING;

        if (GVWndPlayerStatus.GetPlayerStatusCurVital() < 10)//バイタル値チェック 不足時バイタル回復ウィンドウ起動
        {
            string sTxt = MgrGVFix.GetMes(E_SYS_MES.Move_MSG_MOVE_FOOD_SHORT);
            GVChargeVital.Create(null, null, this, sTxt);
            return;
        }

        SeaSearchProcess();
    }

    /// <summary>
    /// Sends a search request with FISHING_STATE 3 and target fish ID 0, after the same vital check
    /// used by the other Yes callbacks.
    /// </summary>
    protected void FUNC_RESTART_SEARCH_YES(object _param)
    {
        if (GVWndPlayerStatus.GetPlayerStatusCurVital() < 10)//バイタル値チェック 不足時バイタル回復ウィンドウ起動
        {
            string sTxt = MgrGVFix.GetMes(E_SYS_MES.Move_MSG_MOVE_FOOD_SHORT);
            GVChargeVital.Create(null, null, this, sTxt);
            return;
        }
        S_SEND_SEA_SEARCH_DATA rData = new S_SEND_SEA_SEARCH_DATA();
        rData.TARGET_FISHNG_ID = 0;//初期化
        rData.FISHING_STATE = 3;
        MgrGVProtcol.Send(E_PROTO.SEA_SEARCH, rData);
    }
    protected bool CB_SUPPLY_EXEC_S(E_PROTO _proto, object _param)
    {
        // The reply carries the new player state. Status is refreshed before the log so the log
        // can show the old FOOD value from the reply next to the updated one.
        S_RECV_SUPPLY_EXEC_DATA rRecv = _param as S_RECV_SUPPLY_EXEC_DATA;

        MgrGVPlayer.STATUS.Init(rRecv.GET_PLAYER());
        MgrGVPlayer.STATUS.SetBeginnerChallengeNinaFlag(rRecv.BEGINNER_CHALLENGE_NINA_FLAG);
        GVWndPlayerStatus.NotifyUpdate();

        S_INFO_LOG rLog = new S_INFO_LOG();
        if (rLog != null)
        {
            // The first argument is the FOOD value from the reply and the second is the player's
            // FOOD after Init.
            rLog.SetFoodInfo(rRecv.FOOD, MgrGVPlayer.STATUS.FOOD);
            GVChildVoyageResultText.Create(rLog, 0, null);
        }

        MgrGVSE.Play(E_SE.GOOD);
        return true;

    }

    /// <summary>
    /// Callback for the food-full notice; dismissing it does nothing more.
    /// </summary>
    protected static void FUNC_CONFIRM_CALLBACK(object _param)
    {
    }

    protected bool CB_SUPPLY_EXEC_F(E_PROTO _proto, object _param)
    {
        S_RECV_SUPPLY_EXEC_DATA rRecv = _param as S_RECV_SUPPLY_EXEC_DATA;
        // On failure only the protocol result code is logged; the screen stays as it is.
        Debug.LogError(rRecv.PROTO_RESULT);
        return true;
    }


    /** 海域探索結果受信 */
    protected bool CB_INVESTIGATE_S(E_PROTO _proto, object _param)
    {

            // Stored in the field, not a local, because the dialog branches below finish later
            // through the restart callbacks, and FUNC_WND_PRODUCT may run SeaSearchProcess after
            // the production ends.
            m_rRecv = _param as S_RECV_SEA_SEARCH_DATA;

            // Player and system data are applied on every reply, before any branching.
            MgrGVPlayer.STATUS.Init(m_rRecv.GET_PLAYER());
            MgrGVPlayer.SYSTEM.Init(m_rRecv.GET_SYSTEM());

            //フィッシング再開
            if (m_rRecv.TREASURE_DETAIL_FISHING_STATE == 5)
            {
                string txt1 = MgrGVFix.GetMes(E_SYS_MES.SeaSearch_MSG_SEASEARCH_SALVAGE_RESUME2);

                GVWndYesNo.Create(new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, txt1, DefsCol.UI, _param) { PLAY_SE_YES = false }, FUNC_RESTART_FISHING, null, true, true);

            }
            //サルベージ（再鑑定）再開
            else if (m_rRecv.TREASURE_DETAIL_SALVAGE_STATE == 5)
            {
                string txt1 = MgrGVFix.GetMes(E_SYS_MES.SeaSearch_MSG_SEASEARCH_SALVAGE_RESUME1);

                GVWndYesNo.Create(new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, txt1, DefsCol.UI, _param) { PLAY_SE_YES = false }, FUNC_RESTART_SALVAGING, null, true, true);

            }
            //フィッシング中止
            else if (m_rRecv.TREASURE_DETAIL_FISHING_STATE == 7)
            {
                string txt1 = MgrGVFix.GetMes(E_SYS_MES.SeaSearch_MSG_SEASEARCH_SALVAGE_FISHIING_STOP);

                GVWndYesNo.Create(new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, txt1, DefsCol.UI, _param) { PLAY_SE_YES = false }, FUNC_ABORT_FISHING, null, true, true);

            }
            //逃げられたら
            else if (m_rRecv.TREASURE_DETAIL_FISHING_STATE == 8)
            {
                // The escape message falls back to a generic creature text when no discovery
                // record matches the fishing target ID.
                string txt1 = MgrGVFix.GetMes(E_SYS_MES.SeaSearch_MSG_SEASEARCH_TRESURE_CREATURES);

                var DesData = MgrGVFix.FindDataDiscovery(m_rRecv.SEA_SEARCH_FISHING_TARGET_ID);
                if (DesData != null) { txt1 = DesData.NAME; }

                string txt2 = MgrGVFix.GetMes(E_SYS_MES.SeaSearch_MSG_SEASEARCH_SALVAGE_FISHIING_ESCAPED, txt1);

                GVWndYesNo.Create(new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, txt2, DefsCol.UI, _param) { PLAY_SE_YES = false }, FUNC_ABORT_FISHING, null, true, true);

            }
            else if (!m_bProduct)
            {
                SeaSearchProcess();

            }
            return true;
    }

    /// <summary>
    /// Consumes m_rRecv. Needs a non-null reply, applies all its data to the player stores, then
    /// rebuilds the result window with that reply as its parameter.
    /// </summary>
    protected void SeaSearchProcess()
    {
        // Compared before STATUS is re-initialised below. The present-added window opens when the
        // reply's notice count is higher than the player's current present count.
        if (MgrGVPlayer.STATUS.PRESENT_NUM < m_rRecv.PLAYER_NOTICE_PRESENT_NUM)
        {
            GVWndPresentAdd.Create(false);
        }

        MgrGVPlayer.STATUS.Init(m_rRecv.GET_PLAYER());
        GVWndPlayerStatus.NotifyUpdate();
        MgrGVPlayer.ALBUM_LIST.InitDiscover(m_rRecv.GET_ALBUM_DISCOVER());
        MgrGVPlayer.SEA_SEARCH.Init(m_rRecv.GET_SEA_SEARCH());
        MgrGVPlayer.TREASURE_MAP_LIST.Init(m_rRecv.GET_TREASURE_MAP());
        MgrGVPlayer.SYSTEM.Init(m_rRecv.GET_SYSTEM());

        // Takes a window lock before the result window is built.
        MgrWnd.LockAdd();

        // Destroys any earlier result window first, so only one window with ID_WND_RESULT exists
        // at a time.
        MgrWnd.FindDestroy(ID_WND_RESULT);
        MgrWnd.CreateSubUI<GVWndSeaSearch>(
            new InfoWnd(ID_WND_RESULT, 0, 0, GVWndSeaSearch.CalcWidth(), GVWndSeaSearch.CalcHeight(), this)
            {
                PARAM = m_rRecv,
                CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE,
                PARAM_SUBUI = new WndParamSubUIC(0, 0, GVWndSeaSearch.CalcWidth(), GVWndSeaSearch.CalcHeight())
            }
        , 2);

        //二度と鑑定前のパラメータを使わない！
        m_rRecv = null;
    }

    /** 海域探索結果確認 */
    protected bool FUNC_INVESTIGATE_RESULT_CONFIRM(int _type, object _param)
    {

        if (_type == 23)
        {
            S_SEND_SEA_SEARCH_DATA rData = new S_SEND_SEA_SEARCH_DATA();

            MgrGVProtcol.Send(E_PROTO.SEA_SEARCH, rData);
            return true;
        }
        else if (_type == 24)
        {
            S_SEND_SEA_SEARCH_DATA rData = new S_SEND_SEA_SEARCH_DATA();
            var rRecvData = _param as S_RECV_SEA_SEARCH_DATA;

            rData.TARGET_FISHNG_ID = rRecvData.SEA_SEARCH_FISHING_TARGET_ID;
            rData.FISHING_STATE = 2;		// Start
            MgrGVProtcol.Send(E_PROTO.SEA_SEARCH, rData);
            return true;
        }
        else if (_type == 25)
        {
            S_SEND_SEA_SEARCH_DATA rData = new S_SEND_SEA_SEARCH_DATA();
            var rRecvData = _param as S_RECV_SEA_SEARCH_DATA;

            rData.TARGET_FISHNG_ID = rRecvData.SEA_SEARCH_FISHING_TARGET_ID;
            rData.FISHING_STATE = 7;		// Abort
            MgrGVProtcol.Send(E_PROTO.SEA_SEARCH, rData);
            return true;
        }
        else if (_type == 26)
        {
            S_SEND_SEA_SEARCH_DATA rData = new S_SEND_SEA_SEARCH_DATA();
            var rRecvData = _param as S_RECV_SEA_SEARCH_DATA;

            rData.TARGET_TREASUREMAP_ID = rRecvData.TREASURE_DETAIL_TARGET_TREASURE_MAP_ID;		// ターゲットトレジャーマップID
            rData.SALVAGE_STATE = 2;			// 再開
            MgrGVProtcol.Send(E_PROTO.SEA_SEARCH, rData);
            return true;
        }

        else if (_type == 27)
        {
            S_SEND_SEA_SEARCH_DATA rData = new S_SEND_SEA_SEARCH_DATA();
            var rRecvData = _param as S_RECV_SEA_SEARCH_DATA;

            // Only salvage state 3 leads anywhere. Kinds 1 to 3 open the salvage result window;
            // kinds 4 to 7 and unknown kinds open nothing. Every type 27 event still returns true.
            if (rRecvData.TREASURE_DETAIL_SALVAGE_STATE == 3)		// 鑑定中なら
            {
                // トレジャーマップの種別
                byte kind = rRecvData.TREASURE_DETAIL_TREASURE_TYPE;

                switch (kind)
                {
                    case (byte)TREASURE_MAP_KIND.BLESS_ORB:// = 1,	// 恵みの玉匣
                    case (byte)TREASURE_MAP_KIND.RARE_RESOURCE_BOX:// = 2,	// 希少資源箱
                    case (byte)TREASURE_MAP_KIND.RARE_ITEM_BOX:// = 3,		// 希少アイテム箱
                        MakeSalvageResultWindow(rRecvData);
                        break;

                    case (byte)TREASURE_MAP_KIND.DETX_EXCEPTIONLIST:// = 4,	//!< 配列外取得用
                    case (byte)TREASURE_MAP_KIND.SALVAGE_LIST:// = 5,		//!< 当たり一覧
                    case (byte)TREASURE_MAP_KIND.BASE_SEARCH_TREASURE:// = 6,	//探索確定時のトレジャー用
                    case (byte)TREASURE_MAP_KIND.EXPERT_SEARCH_TREASURE:// = 7,  //エキスパート探索確定時のトレジャー用
                        break;

                    default:
                        break;
                }
            }
            return true;
        }
        return false;
    }

    /// <summary>
    /// Finds the map named by the reply in the player's map list, saves it for the unlock request,
    /// and opens the salvage result window with an effect layered above it.
    /// </summary>
    protected void MakeSalvageResultWindow(S_RECV_SEA_SEARCH_DATA _param)
    {


        GVSPItemTreasureMap rSelect = null;

        foreach (S_INFO_TREASURE_MAP info in MgrGVPlayer.TREASURE_MAP_LIST.TREASURE_MAP)
        {
            // Null entries in the list are skipped.
            if (null == info) { continue; }

            if (info.TREASURE_MAP_ID == _param.TREASURE_DETAIL_TARGET_TREASURE_MAP_ID)
            {
                rSelect = new GVSPItemTreasureMap(info);
                m_rParamSelect = rSelect;
                break;
            }
        }

        // Returns with no window and no lock taken when the map is missing or its ID is 0 or
        // below. m_rParamSelect keeps its previous value in that case.
        if (rSelect == null || rSelect.ID <= 0)
        {
            return;
        }


        // This lock is released by FUNC_WND_SALVAGE_RESULT on type 23, or by CB_UNLOCK_S or
        // CB_UNLOCK_F after an unlock request.
        MgrWnd.LockAdd();

        int width = GVWndSalvageResultList.CalcWidth();
        int height = GVWndSalvageResultList.CalcHeight();
        // Centres the window on a 960x600 screen and moves it 26 down. For example, width 600 and
        // height 400 give x = 480 - 300 = 180 and y = 300 - 200 + 26 = 126.
        int x = 480 - width / 2;
        int y = 300 - height / 2 + 26;

        InfoWnd rInfo = new InfoWnd(ID_WND_SALVAGE_RESULT_DETAIL, x, y, GVWndSalvageResultList.CalcWidth(), GVWndSalvageResultList.CalcHeight(), this);
        rInfo.ANIME_TYPE = InfoWnd.E_OPEN_ANIME.EXPAND;
        rInfo.PARAM = new GVWPTreasureMapMinimalData(rSelect.ID, rSelect.TREASURE_KIND);	// 特殊 [内容の差し替え]

        rInfo.PARAM_SUBUI = new WndParamSubUIC(0, 0, 960, 600);
        WndBase rFems = MgrWnd.CreateSubUI<GVWndSalvageResultList>(rInfo, 2);

        // The effect window is parented to the result window with manual child handling. Its Z is
        // 10 above the result window, so it draws on top.
        InfoWnd effInfo = new InfoWndC(MgrWnd.GetNewWindowID(), 0, 0, 0, 0, rFems);
        effInfo.PARAM = new GVWP2DEffect(GVWP2DEffect.E_KIND.EVENT, E_EFFECT.FONT, 0, 0);
        effInfo.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL;
        effInfo.Z = rFems.GetZ() + 10;
        MgrWnd.CreateWindow<GVWnd2DEffect>(effInfo);

        MgrGVSE.Play(E_SE.GOOD);

        // Unlock callbacks and the result command are registered each time this window opens, not
        // in OnCreate.
        MgrGVProtcol.RegCallBack(E_PROTO.TREASURE_UNLOCK, CB_UNLOCK_S, CB_UNLOCK_F);

        RegCommand(ID_WND_SALVAGE_RESULT_DETAIL, new CmdTable(FUNC_WND_SALVAGE_RESULT));

    }

    /// <summary>
    /// Type 23 closes the window and releases the lock. Types 24 and 25 close it and send an unlock
    /// request for m_rParamSelect, with DESTROY_FLAG 0 or 1, and keep the lock until an unlock
    /// callback fires.
    /// </summary>
    protected bool FUNC_WND_SALVAGE_RESULT(int _type, object _param)
    {
        if (_type == 23)
		{
            MgrWnd.LockDel();
            MgrWnd.FindDestroy(ID_WND_SALVAGE_RESULT_DETAIL);
            return true;
        }
        else if (_type == 24)
        {
            MgrWnd.FindDestroy(ID_WND_SALVAGE_RESULT_DETAIL);
            S_SEND_TREASURE_UNLOCK_DATA rData = new S_SEND_TREASURE_UNLOCK_DATA();
            rData.TREASURE_MAP_ID = (ushort)m_rParamSelect.ID; ;
            rData.TREAUSRE_KIND = (byte)m_rParamSelect.TREASURE_KIND;
            rData.DESTROY_FLAG = 0;

            MgrGVProtcol.Send(E_PROTO.TREASURE_UNLOCK, rData);
            return true;
        }
        else if (_type == 25)
        {
            MgrWnd.FindDestroy(ID_WND_SALVAGE_RESULT_DETAIL);
            S_SEND_TREASURE_UNLOCK_DATA rData = new S_SEND_TREASURE_UNLOCK_DATA();
            rData.TREASURE_MAP_ID = (ushort)m_rParamSelect.ID; ;
            rData.TREAUSRE_KIND = (byte)m_rParamSelect.TREASURE_KIND;
            rData.DESTROY_FLAG = 1;

            MgrGVProtcol.Send(E_PROTO.TREASURE_UNLOCK, rData);

            return true;
        }

        return false;
    }

    /// <summary>
    /// Reserves the present command and moves to the SEA scene.
    /// </summary>
    protected void FUNC_YESNO_CONFIRM_UNLOCK_YES(object _param)
    {
        MgrGVApp.ReserveCom(E_COM_RESERVE.PRESENT);
        MgrScene.SetNext((int)E_SYS_SCENE.SEA);
    }
    protected void FUNC_YESNO_CONFIRM_UNLOCK_NO(object _param)
    {
    }

    protected void CB_CONFIRM(object rParam)
    {
    }

    /// <summary>
    /// Reads the unlock reply saved by CB_UNLOCK_S from MgrGVRecv rather than taking a parameter.
    /// This lets it run after the skill effect window closes. It returns quietly if no reply is
    /// stored.
    /// </summary>
    protected void OpenResultNoticeDialog()
    {
        var rRecvData = MgrGVRecv.GetData(E_PROTO.TREASURE_UNLOCK) as S_RECV_TREASURE_UNLOCK_DATA;

        if (rRecvData == null)
        {
            return;
        }

        string sTxt = MgrGVFix.GetMes(E_SYS_MES.SeaSearch_MSG_SEASEARCH_TREASURE_UNLOCK_SUCCESS);

        // A bonus paragraph is added only for a positive bonus ID that has fixed data. Its text
        // carries the player's unlock count, followed by the bonus explanation between {CB} and
        // {CE}, passed through Util.ReplaceMsg.
        if (0 < rRecvData.NOTIFY_BONUS_ID)
        {
            var data =
                MgrGVFix.FindDataTreasureUnlockBonus(rRecvData.NOTIFY_BONUS_ID);
            if (null != data)
            {
                int count = MgrGVPlayer.SEA_SEARCH.GetTreasureUnlockCnt();
                sTxt += ("\n\n" + MgrGVFix.GetMes(E_SYS_MES.SeaSearch_MSG_SEASEARCH_BONUS_TRESURE_OPEN, count)
                    + Util.ReplaceMsg("\n\n{CB}"
                        + data.EXPLAIN
                    + "{CE}"));
            }
        }

        WndParamYesNo param = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, sTxt, DefsCol.UI, rRecvData) { PLAY_SE_YES = false };

        GVWndYesNo.Create(param, FUNC_CONFIRM_AND_DISP_REWARD, null, true, true);
    }

    /// <summary>
    /// Type 23 from the skill effect releases the lock taken in CB_UNLOCK_S, closes the effect, and
    /// shows the result notice. It always returns false.
    /// </summary>
    private bool FUNC_PRODUCT_SKILL(int _type, object _param)
    {
        if (_type == 23)
        {
            MgrWnd.LockDel();
            MgrWnd.FindDestroy(ID_WND_SKILL_EFF);
            OpenResultNoticeDialog();
        }
        return (false);
    }

    /** トレジャーマップ開錠結果受信 */
    protected bool CB_UNLOCK_S(E_PROTO _proto, object _param)
    {
        // Releases the lock from MakeSalvageResultWindow before any new window opens.
        MgrWnd.LockDel();

        var rRecvData = _param as S_RECV_TREASURE_UNLOCK_DATA;

        // Saved so OpenResultNoticeDialog can read it later, after the skill effect.
        MgrGVRecv.SetData(_proto, rRecvData);

        MgrGVPlayer.STATUS.Init(rRecvData.GET_PLAYER());
        // The item list is cleared before Init, so it holds only the items in this reply.
        MgrGVPlayer.ITEM_LIST.Clear();
        MgrGVPlayer.ITEM_LIST.Init(rRecvData.ITEM_ID, rRecvData.ITEM_NUM);

        MgrGVPlayer.TREASURE_MAP_LIST.Init(rRecvData.GET_TREASURE_MAP());
        MgrGVPlayer.SEA_SEARCH.Init(rRecvData.GET_SEA_SEARCH());
        GVWndPlayerStatus.NotifyUpdate();

        // 報酬情報(データ蓄積先入れ替え)
        S_UT_REWARD_INFO rReward = rRecvData.GET_REWARD_INFO();
        m_rParamReward = rReward;

        // For a discard: result status 1 shows a failure notice and then moves to the SEA scene. A
        // positive skill ID plays the skill effect before the notice. Otherwise the notice opens
        // at once.
        if (rRecvData.IS_DESTROY == 1)		// 破棄
        {
            if (rRecvData.RESULT_STATUS == 1)	// 破棄（勇気足りず)
            {
                string txt = MgrGVFix.GetMes(E_SYS_MES.SeaSearch_MSG_SEASEARCH_TREASURE_UNLOCK_FAIL);
                GVWndYesNo.Create(new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, txt, DefsCol.UI, _param) { PLAY_SE_YES = false }, FUNC_CONFIRM_AND_MOVE, null, false, true);
            }
            else if (rRecvData.SKILL_ID > 0)	// スキル発動が有りならば
            {
                // Second lock, released by FUNC_PRODUCT_SKILL when the effect reports type 23.
                MgrWnd.LockAdd();

                MgrWnd.FindDestroy(ID_WND_SKILL_EFF);

                int w = GVProductSkillEmit.CalcWidth();
                int h = GVProductSkillEmit.CalcHeight();

                WndBase pNew = MgrWnd.CreateSubUI<GVProductSkillEmit>(
                    new InfoWnd(ID_WND_SKILL_EFF, 0, 0, w, h, this)
                    {
                        PARAM = new GVPPSkillEmit(
                            new S_INFO_UID(rRecvData.SKILL_OFFICER_UID), rRecvData.SKILL_ID),
                        PARAM_SUBUI = new WndParamSubUIC(0, 0, w, h)
                    }
                    , 2);

                RegCommand(ID_WND_SKILL_EFF, new CmdTable(FUNC_PRODUCT_SKILL));

            }
            else
            {
                OpenResultNoticeDialog();
            }
        }
        else if (rRecvData.IS_DESTROY == 0)		// 開錠
        {
            // For an unlock: status 2 shows success, plus any bonus text, then the reward window.
            // Every other status shows the key-short message.
            if (rRecvData.RESULT_STATUS == 2)		// 開錠成功 (鍵残り数０　→　特殊リザルトへ）
            {
                string txt = MgrGVFix.GetMes(E_SYS_MES.SeaSearch_MSG_SEASEARCH_TREASURE_UNLOCK_SUCCESS);

                if (0 < rRecvData.NOTIFY_BONUS_ID)
                {
                    var data = MgrGVFix.FindDataTreasureUnlockBonus(rRecvData.NOTIFY_BONUS_ID);
                    if (null != data)
                    {
                        int count = MgrGVPlayer.SEA_SEARCH.GetTreasureUnlockCnt();
                        txt += ("\n\n" + MgrGVFix.GetMes(E_SYS_MES.SeaSearch_MSG_SEASEARCH_BONUS_TRESURE_OPEN, count)
                            + Util.ReplaceMsg("\n\n{CB}"
                                + data.EXPLAIN
                            + "{CE}"));
                    }
                }

                WndParamYesNo param = new WndParamYesNo(
                    WndParamYesNo.E_TYPE.CONFIRM_MES, txt, DefsCol.UI, rRecvData);
                param.PLAY_SE_YES = false;
                GVWndYesNo.Create(param, FUNC_CONFIRM_AND_DISP_REWARD, null, true, true);
            }
            else
            {
                // itemName stays empty when the needed item ID has no fixed item record.
                string itemName = string.Empty;
                var rItemArray = MgrGVFix.GetArrayItem();
                S_FIX_ITEM rNeedItem = rItemArray.FindByID(rRecvData.NEED_ITEM_ID);
                if (null != rNeedItem)
                {
                    itemName = rNeedItem.NAME;
                }

                string txt = MgrGVFix.GetMes(E_SYS_MES.SeaSearch_MSG_SEASEARCH_TREASURE_UNLOCK_SHOP, itemName);
                string yesMes = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_COMMAND_TO_SHOP);
                string noMes = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_COMMAND_RETURN);
                string retMes = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_COMMAND_RETURN);

                txt = MgrGVFix.GetMes(E_SYS_MES.SeaSearch_MSG_SEASEARCH_TREASURE_UNLOCK_KEY_SHORT_END, itemName);

                WndParamYesNo param = new WndParamYesNo(
                    WndParamYesNo.E_TYPE.CONFIRM_MES, txt, retMes, DefsCol.UI);

                GVWndYesNo.Create(param, FUNC_CONFIRM_MES);
            }
        }

        return true;
    }

    /** トレジャーマップ開錠結果受信 */
    protected bool CB_UNLOCK_F(E_PROTO _proto, object _param)
    {
        MgrWnd.LockDel();
        return true;
    }

    /// <summary>
    /// Callback for the key-short notice; dismissing it does nothing more.
    /// </summary>
    protected void FUNC_CONFIRM_MES( object _param )
    {
    }

    /// <summary>
    /// Expects _param to be the unlock reply passed as the dialog parameter.
    /// </summary>
    protected void FUNC_CONFIRM_AND_DISP_REWARD(object _param)
    {
        var param = _param as S_RECV_TREASURE_UNLOCK_DATA;

        OpenTreasureResult(param);
    }

    protected void FUNC_CONFIRM_AND_MOVE(object _param)
    {
        MgrScene.SetNext((int)E_SYS_SCENE.SEA);
    }

    /// <summary>
    /// Reserves the shop-item command, then sends an empty SHOP_READY request.
    /// </summary>
    protected static void FUNC_GOTO_SHOP_CALLBACK(object _param)
    {
        MgrGVApp.ReserveCom(E_COM_RESERVE.SHOP_ITEM);
        MgrGVProtcol.Send(E_PROTO.SHOP_READY, new JSONPack());
    }

    /// <summary>
    /// Type 23 from the production window. It closes the window and clears m_bProduct, then runs
    /// the search result deferred by CB_INVESTIGATE_S. m_rRecv is null when no reply has arrived
    /// yet or it was already used.
    /// </summary>
    protected bool FUNC_WND_PRODUCT(int _type, object _param)
    {
        if (_type == 23)
        {
            MgrWnd.FindDestroy(ID_PRODUCT_INVESTIGATE);
            m_bProduct = false;

            if (m_rRecv != null)
            {
                // These four states match the CB_INVESTIGATE_S branches that open a dialog
                // instead of showing the result.
                if (m_rRecv.TREASURE_DETAIL_FISHING_STATE != 5
                    && m_rRecv.TREASURE_DETAIL_SALVAGE_STATE != 5
                    && m_rRecv.TREASURE_DETAIL_FISHING_STATE != 7
                    && m_rRecv.TREASURE_DETAIL_FISHING_STATE != 8)
                {
                    SeaSearchProcess();
                }
            }
            return true;
        }
        return false;
    }

    /// <summary>
    /// Turns the reply's parallel TYPE, ID and NUM arrays into a reward list and opens it in a
    /// modal window at (26, 114).
    /// </summary>
    protected void OpenTreasureResult(S_RECV_TREASURE_UNLOCK_DATA rData)
    {
        // 報酬情報(nullは置き換わりますが、念のためnull回避したら良いかと)
        S_UT_REWARD_INFO rReward = rData.GET_REWARD_INFO();
        if (null == rReward)
        {
            Debug.LogError("NO DATA.");
            return;
        }

        List<S_INFO_REWARD> listReward = new List<S_INFO_REWARD>();
        // ID and NUM must be at least as long as TYPE. Entries with TYPE 0 are empty slots and are
        // dropped. For example, TYPE {3, 0, 5} gives two rewards, from indexes 0 and 2.
        for (int i = 0; i < rReward.TYPE.Length; i++)
        {
                // 報酬配列の最小単位（１回分）
                if (0 == rReward.TYPE[i])
                {
                    continue;
                }

                S_INFO_REWARD rInfo = new S_INFO_REWARD((byte)rReward.TYPE[i], (ushort)rReward.ID[i], rReward.NUM[i], 0);
                listReward.Add(rInfo);
        }

        int x = 26;
        int y = 114;

        int w = GVChildTreasureResult.CalcWidth();
        int h = GVChildTreasureResult.CalcHeight();

        GVCPTreasureResult rParam = new GVCPTreasureResult(listReward, rData.NOTIFY_BONUS_ID, (E_SEA_SEARCH_UNLOCK_RESULT_STATUS)rData.RESULT_STATUS);

        MgrWnd.CreateModal<GVChildTreasureResult>(
            new InfoWnd(ID_WND_TREASURE_RESULT, x, y, w, h, this)
            {
                PARAM = rParam,
                ANIME_TYPE = InfoWnd.E_OPEN_ANIME.EXPAND,
                PARAM_SUBUI = new WndParamSubUI(0, 0, 960, 600)
            }
        );
    }

    /// <summary>
    /// Type 23 closes the modal and destroys the reward window. It always returns false.
    /// </summary>
    protected bool FUNC_WND_TREASURE_RESULT(int _type, object _obj)
    {
            if (_type == 23)
            {
                MgrWnd.CloseModal();
                MgrWnd.FindDestroy(ID_WND_TREASURE_RESULT);
            }

        return (false);
    }

    // トレジャーマップの種別（鑑定結果 TREASURE_DETAIL_TREASURE_TYPE の値）
    protected enum TREASURE_MAP_KIND
    {
        BLESS_ORB = 1,              // 恵みの玉匣
        RARE_RESOURCE_BOX = 2,      // 希少資源箱
        RARE_ITEM_BOX = 3,          // 希少アイテム箱
        DETX_EXCEPTIONLIST = 4,     //!< 配列外取得用
        SALVAGE_LIST = 5,           //!< 当たり一覧
        BASE_SEARCH_TREASURE = 6,   //探索確定時のトレジャー用
        EXPERT_SEARCH_TREASURE = 7, //エキスパート探索確定時のトレジャー用
    }
}
