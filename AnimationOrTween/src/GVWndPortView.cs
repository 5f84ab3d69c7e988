/*
 * Builds the port screen: a top row of circular buttons packed from the left, and a footer with
 * guild and PVP buttons at fixed spots. Each button is shown, greyed or left out according to
 * tutorial flags, the current event, the port kind and the player's state. MakeBasicParts calls
 * MakeParts to create the windows, binds each button ID to a handler with RegCommand, and binds
 * each reply protocol to a callback with MgrGVProtcol.RegCallBack, picking tutorial or normal
 * variants from the same tutorial checks. A button handler sends a request, and the matching
 * callback loads the reply into the MgrGVPlayer stores and then changes scene or opens a dialog.
 * Campaign windows report back through their view IDs, and SendCampaignJump turns their banner
 * targets into requests, while Update blinks two quest marks over the request button whenever the
 * port menu is visible.
 */
using System;
using UnityEngine;


/// <summary>
/// ポートビュー.
/// </summary>
public class GVWndPortView : GVWndPortViewTowGoal
{
    /// <summary>
    /// Seconds elapsed in the current one-second blink cycle. Update advances it only while both
    /// quest sprites exist; values below 0.5 show the quest mark and the rest show the signal mark.
    /// </summary>
    protected float m_fSwitch;                      // クエストシグナルのスイッチ
    /// <summary>
    /// Point of a cooking room that already exists elsewhere, taken from the cooking reply just
    /// before the move confirmation opens. FUNC_BTN_COOKING sets it back to 0 before each new
    /// request.
    /// </summary>
    protected int m_nCookingRoomPointID;
    #region 拡張ボタンのウィンドウ管理

    /// <summary>
    /// Each ID field is filled by MgrWnd.GetNewWindowID when the instance is constructed, so every
    /// new port view takes its own set of IDs. The same field is both the window ID given to
    /// CreateCircleBtn in MakeParts and the key given to RegCommand in MakeBasicParts, and that
    /// shared value is what ties a button to its handler.
    /// </summary>
    private int ID_BTN_MARKET   = MgrWnd.GetNewWindowID();  // 交易所へ.
    private int ID_BTN_FLEET    = MgrWnd.GetNewWindowID();  // 艦隊へ.
    private int ID_BTN_REQUEST  = MgrWnd.GetNewWindowID();  // 王宮へ.
    private int ID_BTN_PALACE   = MgrWnd.GetNewWindowID();  // 陛下に挨拶へ.
    private int ID_BTN_MILLIONAIRE = MgrWnd.GetNewWindowID();  // 億万長者へ.
    private int ID_BTN_GUILD    = MgrWnd.GetNewWindowID();  // ギルドへ.
    private int ID_BTN_PVP      = MgrWnd.GetNewWindowID();  // PVPへ.
    private int ID_BTN_HOMEBASE = MgrWnd.GetNewWindowID();  // ホームベースへ.
    private int ID_BTN_ENHANCE  = MgrWnd.GetNewWindowID();  // ブースト画面へ.
    private int ID_BTN_WARP     = MgrWnd.GetNewWindowID();  // ワープ実行.
    private int ID_BTN_COOKING  = MgrWnd.GetNewWindowID();  // 調理室へ(X250)

    /// <summary>
    /// IDs of the two alternating marks that UpdateQuestSignal creates on the request button.
    /// Update looks them up by these IDs every frame instead of holding references to them.
    /// </summary>
    private int ID_SPR_QUEST     = MgrWnd.GetNewWindowID(); // クエストシグナル
    private int ID_SPR_SIGNAL    = MgrWnd.GetNewWindowID(); // クエストシグナル



    #endregion ~拡張ボタンのウィンドウ管理
    #region MonoBehaviour関連
    /// <summary>
    /// Start.
    /// </summary>
    private void Start()
    {
        // Start adds nothing of its own to the base class start-up.
        base.Start();
    }
    
    /// <summary>
    /// クエストシグナル表示関数
    /// </summary>
    private void Update()
    {
        // The base per-frame work runs first and is not gated by the menu visibility check below.
        base.Update();
        // While the port menu is hidden the timer is not advanced, so the blink resumes from the
        // same phase when the menu returns.
        if (PORT_MENU_VISBLE == false)
        {
            return;
        }
        // Both sprites are looked up by ID every frame. If either has been destroyed or was never
        // created, Find gives null and the blink is skipped for that frame without touching the
        // timer.
        WndBase rQuest  = MgrWnd.Find(ID_SPR_QUEST);
        WndBase rSignal = MgrWnd.Find(ID_SPR_SIGNAL);
        
        // Both sprites exist only when UpdateQuestSignal created them, so without the quest report
        // state this loop does nothing.
        if (null != rQuest && null != rSignal)
        {
            // 経過時間を加算
            m_fSwitch += MgrSystem.DeltaTime();
            // カウントをリセット
            if (1.0f < m_fSwitch)
            {
                // Subtracting rather than zeroing keeps the overshoot, so the cycle does not drift
                // longer than one second on slow frames. A single frame longer than two seconds
                // leaves the value above 1.0 for one more frame.
                m_fSwitch -= 1.0f;
            }

            // The blink cycle is one second: for the first half the quest mark shows and the
            // signal mark hides, then the reverse. With a frame of 0.016 s, m_fSwitch rises past
            // 1.0 and is pulled back by 1.0, so 1.004 becomes 0.004 and the phase is kept.
            bool bOpen = (m_fSwitch < 0.5f) ? true : false;

            if (bOpen == true)
            {
                // Show and Hide are called on every frame of the current half, not only at the
                // moment the half changes.
                rQuest.Show();
                rSignal.Hide();
            }
            else
            {
                rQuest.Hide();
                rSignal.Show();
            }
        }

    }

    /// <summary>
    /// WndBase MonoBehaviour.
    /// </summary>
    public override void OnCreate()
    {
        // OnCreate adds nothing beyond the base class.
        base.OnCreate();
    }
    #endregion ~MonoBehaviour関連

    #region 実装

    /// <summary>
    /// クエストシグナル
    /// </summary>
    /// 
    public void UpdateQuestSignal()
    {
        // The sprites are only made when a report is possible; they are parented to the request
        // button, so without that button nothing is created.
        if (true == MgrGVQuest.IsEnableReport(false))  
        {
            // The marks need the request button as their parent, so MakeParts calls this only
            // right after it has created that button.
            WndBase rBtnWnd = MgrWnd.Find(ID_BTN_REQUEST);
            if (null != rBtnWnd)
            {
                // Questビックリマーク表示
                IWIconSprR initSpr_Q = new IWIconSprR(ID_SPR_QUEST, 
                                                      151, 
                                                      8, 
                                                      3, 
                                                      rBtnWnd);
                
                // Both marks are created at the same place on the button; Update then shows one
                // and hides the other so they alternate.
                MgrWnd.CreateSpr(initSpr_Q);

                // Signalビックリマーク表示
                IWIconSprR initSpr_S = new IWIconSprR(ID_SPR_SIGNAL, 
                                                      152, 
                                                      8, 
                                                      3, 
                                                      rBtnWnd);
                
                MgrWnd.CreateSpr(initSpr_S);
            }
        }

    }

    /// <summary>
    /// 「ポート」ウインドウを作成.
    /// [override] [virtual]
    /// </summary>
    protected override void MakeBasicParts()
    {

        // これ以降にウィンドウを作成
        MakeCommonParts();
        
        // 独自の初期化
        MakeParts();


        // 艦隊出撃の為リセット
        MgrGVPlayer.PVP.Clear();

        // 交易所.
        if (TBL_TUTORIAL.IsMarketTutorial() == true)
        {
            // The market, fleet and request commands pick a tutorial or a normal handler here. The
            // callback registrations further down test the same tutorial checks, so each button's
            // request and its reply handler stay in step.
            RegCommand(ID_BTN_MARKET, new CmdTable(FUNC_BTN_MARKET_TUTORIAL));
        }
        else
        {
            // In normal play the market button sends TRADE_MARKET with the current port ID, and
            // CB_TRADE_MARKET_S, registered below, handles the reply.
            RegCommand(ID_BTN_MARKET, new CmdTable(FUNC_BTN_MARKET));
        }
        // 艦隊.
        if (TBL_TUTORIAL.IsRepairTutorial() == true)
        {
            // The repair tutorial is tested before the build tutorial, so when both are true the
            // repair handler wins. The build reply callback is still registered further down
            // whenever the build tutorial is on.
            RegCommand(ID_BTN_FLEET,    new CmdTable(FUNC_BTN_FLEET_REPAIR_TUTORIAL));
        }
        else if (TBL_TUTORIAL.IsBuildTutorial() == true)
        {
            // Reached only when the repair tutorial is off and the build tutorial is on. The
            // button then asks for BUILD_READY_TUTORIAL, whose reply is handled by the callback
            // registered near the end of this method.
            RegCommand(ID_BTN_FLEET, new CmdTable(FUNC_BTN_FLEET_BUILD_TUTORIAL));
        }
        else
        {
            // With neither fleet tutorial on, the fleet button sends REPAIR_READY with an empty
            // body.
            RegCommand(ID_BTN_FLEET, new CmdTable(FUNC_BTN_FLEET));
        }
        // 王宮.
        if (TBL_TUTORIAL.IsRequestTutorial() == false)
        {
            // The normal request handler sends REQUEST_READY with TYPE 1. Its reply may lead to
            // the bar instead of the request scene; see CB_REQUEST_READY_S.
            RegCommand(ID_BTN_REQUEST,  new CmdTable(FUNC_BTN_REQUEST));
        }
        else
        {
            // In the request tutorial the button sends REQUEST_READY_TUTORIAL, and
            // CB_REQUEST_READY_TUTORIAL_S reparses that reply from the raw JSON.
            RegCommand(ID_BTN_REQUEST, new CmdTable(FUNC_BTN_REQUEST_TUTORIAL));
        }
        
        // 陛下に挨拶
        RegCommand(ID_BTN_PALACE,   new CmdTable(FUNC_BTN_PALACE));
        // 億万長者
        RegCommand(ID_BTN_MILLIONAIRE, new CmdTable(FUNC_BTN_MILLIONAIRE));
        // ギルド.
        RegCommand(ID_BTN_GUILD,    new CmdTable(FUNC_BTN_GUILD));
        // ホームベース
        RegCommand(ID_BTN_HOMEBASE, new CmdTable(FUNC_BTN_HOMEBASE));
        // ブースト
        RegCommand(ID_BTN_ENHANCE,  new CmdTable(FUNC_BTN_ENHANCE));
        // ワープ実行.
        RegCommand(ID_BTN_WARP,     new CmdTable(FUNC_BTN_WARP));
        //　調理室
        RegCommand(ID_BTN_COOKING,  new CmdTable(FUNC_BTN_COOKING));
        // 臨時PVP.
        MgrGVPlayer.LADDER_PVP.Clear();
        // The ladder PVP state is cleared just before the PVP button is bound, but the button
        // sends PVP_READY, not LADDER_PVP_READY.
        RegCommand(ID_BTN_PVP,  new CmdTable(FUNC_BTN_PVP));
        


        // 交易所.
        if (TBL_TUTORIAL.IsMarketTutorial() == true)
        {
            // Only one of the two market replies is registered, matching the command chosen above
            // for the same tutorial state.
            MgrGVProtcol.RegCallBack(E_PROTO.TRADE_MARKET_TUTORIAL, new MgrGVProtcol.CallBackProtocol(CB_TRADE_MARKET_TUTORIAL_S), null);
        }
        else
        {
            MgrGVProtcol.RegCallBack(E_PROTO.TRADE_MARKET, new MgrGVProtcol.CallBackProtocol(CB_TRADE_MARKET_S), null);
        }
        // 艦隊.
        if (TBL_TUTORIAL.IsRepairTutorial() == true)
        {
            // The repair tutorial reply is registered in place of the normal REPAIR_READY reply,
            // so this view sets at most one of the two repair callbacks.
            MgrGVProtcol.RegCallBack(E_PROTO.REPAIR_READY_TUTORIAL, new MgrGVProtcol.CallBackProtocol(CB_REPAIR_READY_TUTORIAL_S), null);
        }
        else
        {
            // This normal repair reply is also registered when only the build tutorial is on. In
            // that state the fleet button sends BUILD_READY_TUTORIAL instead, and the reply goes
            // to the build callback registered further down.
            MgrGVProtcol.RegCallBack(E_PROTO.REPAIR_READY, new MgrGVProtcol.CallBackProtocol(CB_REPAIR_READY_S), null);
        }
        // 王宮.
        if (TBL_TUTORIAL.IsRequestTutorial() == false)
        {
            // The request branch is tested with the opposite polarity to the market and fleet
            // branches: false means the normal handler.
            MgrGVProtcol.RegCallBack(E_PROTO.REQUEST_READY, new MgrGVProtcol.CallBackProtocol(CB_REQUEST_READY_S), null);
        }
        else
        {
            // The tutorial request reply skips the bar redirect check that CB_REQUEST_READY_S
            // makes.
            MgrGVProtcol.RegCallBack(E_PROTO.REQUEST_READY_TUTORIAL, new MgrGVProtcol.CallBackProtocol(CB_REQUEST_READY_TUTORIAL_S), null);
        }
        // 陛下に挨拶
        MgrGVProtcol.RegCallBack(E_PROTO.PALACE_READY, new MgrGVProtcol.CallBackProtocol(CB_PALACE_READY_S), null);
        // 億万長者
        MgrGVProtcol.RegCallBack(E_PROTO.EVENT_DIG_SUBJECT_READY, new MgrGVProtcol.CallBackProtocol(CB_EVENT_DIG_SUBJECT_READY_S), null);
        // ギルド.
        MgrGVProtcol.RegCallBack(E_PROTO.GUILD_READY, new MgrGVProtcol.CallBackProtocol(CB_GUILD_READY_S), null);
        // ホームベース
        MgrGVProtcol.RegCallBack(E_PROTO.HOMEBASE_READY, new MgrGVProtcol.CallBackProtocol(CB_HOMEBASE_READY_S), null);
        // ブースト
        MgrGVProtcol.RegCallBack(E_PROTO.BOX_LOT_READY, new MgrGVProtcol.CallBackProtocol(CB_BOX_LOT_READY_S), null);
        // ワープ実行
        MgrGVProtcol.RegCallBack(E_PROTO.WARP_EXEC, new MgrGVProtcol.CallBackProtocol(CB_WARP_EXEC_S), null);
        // 臨時PVP.
        MgrGVProtcol.RegCallBack(E_PROTO.PVP_READY, new MgrGVProtcol.CallBackProtocol(CB_PVP_READY_S), null);
        // 酒場訪問(クエスト移動時)
        MgrGVProtcol.RegCallBack(E_PROTO.BAR_READY, new MgrGVProtcol.CallBackProtocol(CB_BAR_READY_S), null);
        // 調理室
        MgrGVProtcol.RegCallBack(E_PROTO.EVENT_CATE_COOKING_READY, new MgrGVProtcol.CallBackProtocol(CB_CATE_EVENT_COOKING_READY_S), null);

        // 調理室設置
        MgrGVProtcol.RegCallBack(E_PROTO.EVENT_CATE_COOKING_ROOM_SET, new MgrGVProtcol.CallBackProtocol(CB_CATE_EVENT_COOKING_ROOM_SET_S), null);

        // The banner jump replies are registered here because SendCampaignJump can send any of
        // these protocols from the campaign windows.
        MgrGVProtcol.RegCallBack(E_PROTO.BANNER_JUMP_BRING_READY, new MgrGVProtcol.CallBackProtocol(CB_JUMP_BRING), null);
        
        // The shop reply serves the jewel, item, others, point mall and salvage point mall jumps,
        // as well as the shop confirm in the cooking room move. These differ only in the command
        // reserved before sending, and the jewel jump reserves none.
        MgrGVProtcol.RegCallBack(E_PROTO.BANNER_JUMP_SHOP_READY, new MgrGVProtcol.CallBackProtocol(CB_SHOP_READY_S), null);
        // All six scout jumps share this lottery reply and differ only in the command they
        // reserve.
        MgrGVProtcol.RegCallBack(E_PROTO.BANNER_JUMP_LOTTERY_READY, new MgrGVProtcol.CallBackProtocol(CB_LOTTERY_READY_S), null);
        // The excursion reply opens a window over the port instead of changing scene.
        MgrGVProtcol.RegCallBack(E_PROTO.BANNER_JUMP_EXCURSION_TITLE_READY, new MgrGVProtcol.CallBackProtocol(CB_EXCURSION_TITLE_READY_S), null);

        // No normal BUILD_READY callback is registered on this screen; only the tutorial build
        // reply is handled here.
        if (TBL_TUTORIAL.IsBuildTutorial() == true)
        {
            MgrGVProtcol.RegCallBack(E_PROTO.BUILD_READY_TUTORIAL, new MgrGVProtcol.CallBackProtocol(CB_BUILD_READY_TUTORIAL_S), null);
        }

        // Callbacks from the campaign and dialog views are routed through the view IDs as
        // commands, not through the button IDs.
        RegCommand((int)E_USER_CTRL.WND_DAILY_QUEST, new CmdTable(FUNC_WND_DAILY_QUEST));
        // Closing the tool campaign view shows the port parts again, and its banner button goes
        // through SendCampaignJump just as the event view's does.
        RegCommand((int)E_USER_CTRL.WND_TOOLCAMPAIGN, new CmdTable(FUNC_WND_TOOLCAMPAIGN));
        // The excursion title window created by CB_EXCURSION_TITLE_READY_S reports its close here.
        RegCommand((int)E_USER_CTRL.WND_EXCURSION_TITLE, new CmdTable(FUNC_WND_SP_EXCURSION));
        RegCommand((int)E_USER_CTRL.WND_EVENT_INFO, new CmdTable(FUNC_WND_EVENT));       // イベント系キャンペーン画面からのコールバック.
        // Only the close of the season campaign view is handled.
        RegCommand((int)E_USER_CTRL.WND_SEASON_CP, new CmdTable(FUNC_WND_SEASON_CP));
        // Only the cancel of the first charge dialog is handled.
        RegCommand((int)E_USER_CTRL.WND_FIRST_CHARGE, new CmdTable(FUNC_WND_FIRST_CHARGE));

        // The base class is called last, after all commands and callbacks of this view are
        // registered.
        base.MakeBasicParts();
    }
    
    /// <summary>
    /// [PRIVATE]
    /// ビュー独自のウィンドウ等を初期化する関数
    /// クラス内で閉じる関数.
    /// </summary>
    protected void MakeParts()
    {
        // ボタン配置用のダミーウィンドウを作成
        WndBase rBtnWnd = MgrWnd.CreateWindow<WndBase>(new InfoWnd(ID_WND_BTN_MGR,
                                                          MgrWnd.Inst.ATLAS,
                                                          MgrWnd.Inst.PATH_FRAME_NULL,
                                                          0,//位置
                                                          0,
                                                          960,//幅
                                                          50,//高さ
                                                          this,//親
                                                          null,
                                                          null));

        // このViewに存在する拡張ボタンの高さを求める
        int iBtnH = MgrGVAtlas.HeightBtn((int)E_SYS_BTN.DEPT) + 64;

        // ボタンのローカル座標用変数
        int iLx = 5;
        // iLx is the left edge of the next button and iM the gap; every placed button advances it
        // by its width plus 9.
        int iM  = 9;

        // 部署ボタン
        if (IsOpenDept() == true)
        {
            // Width and height are read from the atlas for each button kind. The height becomes
            // the negative y offset, and the width advances iLx.
            int iW = MgrGVAtlas.WidthBtn((int)E_SYS_BTN.DEPT);
            int iH = MgrGVAtlas.HeightBtn((int)E_SYS_BTN.DEPT);
            // The department button is made in both branches; only the enable state differs, so
            // the rest of the row keeps its position.
            IWBtnBtnR initDept = new IWBtnBtnR(ID_BTN_DEPT,
                                              (int)E_SYS_BTN.DEPT,
                                              iLx,
                                              -iH,
                                              rBtnWnd);
            // 円形ボタンを作成
            WndBase rDept = MgrWnd.CreateCircleBtn(initDept);
            // The arrow is set only when the marker is on, so the second IsMarker call always
            // passes true here.
            if (TBL_TUTORIAL.IsMarker(TBL_TUTORIAL.E_COM_TBL.DEPT) == true)
            {
                TBL_TUTORIAL.SetArrow(rDept, TBL_TUTORIAL.IsMarker(TBL_TUTORIAL.E_COM_TBL.DEPT), 0);
            }

            // Each shown or greyed button moves the next one right; a button that is not created
            // at all leaves no gap.
            iLx += iW + iM;
        }
        else
        {
            int iW = MgrGVAtlas.WidthBtn((int)E_SYS_BTN.DEPT);
            int iH = MgrGVAtlas.HeightBtn((int)E_SYS_BTN.DEPT);
            IWBtnBtnR initDept = new IWBtnBtnR(ID_BTN_DEPT,
                                              (int)E_SYS_BTN.DEPT,
                                              iLx,
                                              -iH,
                                              rBtnWnd);
            // 円形ボタンを作成
            WndBase rDept = MgrWnd.CreateCircleBtn(initDept);
            rDept.SetEnable(false, true);
            // Worked example: starting at iLx 5, a department button 80 wide moves the next slot
            // to 5 + 80 + 9 = 94, whether the button is enabled or greyed.
            iLx += iW + iM;
        }

        // 交易所ボタン
        if (true == IsOpenMarket())
        {
            // The market uses the same three-way pattern as the dock and request buttons: enabled
            // when its check passes, greyed while its tutorial is not open, and otherwise left
            // out.
            int iW = MgrGVAtlas.WidthBtn((int)E_SYS_BTN.MARKET);
            int iH = MgrGVAtlas.HeightBtn((int)E_SYS_BTN.MARKET);
            IWBtnBtnR initMarket = new IWBtnBtnR(ID_BTN_MARKET,
                                                 (int)E_SYS_BTN.MARKET,
                                                 iLx,
                                                 -iH,
                                                 rBtnWnd);
            // 円形ボタンを作成
            WndBase rMarket = MgrWnd.CreateCircleBtn(initMarket);
            if (TBL_TUTORIAL.IsMarker(TBL_TUTORIAL.E_COM_TBL.MARKET) == true)
            {
                TBL_TUTORIAL.SetArrow(rMarket, TBL_TUTORIAL.IsMarker(TBL_TUTORIAL.E_COM_TBL.MARKET), 0);
            }
            // In the invest tutorial the market arrow is forced on at point 49 or 50; the later
            // comparisons repeat 50 and add nothing.
            if (TBL_TUTORIAL.IsInvestTutorial() == true)
            {
                if (((MgrGVPlayer.FLEET.POINT_ID == 49)
                    || (MgrGVPlayer.FLEET.POINT_ID == 50))
                    || (MgrGVPlayer.FLEET.POINT_ID == 50)
                    || (MgrGVPlayer.FLEET.POINT_ID == 50))
                {
                    TBL_TUTORIAL.SetArrow(rMarket, true, 0);
                }
            }
            iLx += iW + iM;
        }
        else
        {
            // A closed market still shows as a disabled button while its tutorial is not open, so
            // the player sees it before it unlocks. When it is hidden for other reasons, such as
            // an event or a depot, no slot is taken.
            if (TBL_TUTORIAL.IsOpen(TBL_TUTORIAL.E_COM_TBL.MARKET) == false)
            {
                int iW = MgrGVAtlas.WidthBtn((int)E_SYS_BTN.MARKET);
                int iH = MgrGVAtlas.HeightBtn((int)E_SYS_BTN.MARKET);
                IWBtnBtnR initMarket = new IWBtnBtnR(ID_BTN_MARKET,
                                                     (int)E_SYS_BTN.MARKET,
                                                     iLx,
                                                     -iH,
                                                     rBtnWnd);
                // 円形ボタンを作成
                WndBase rMarket = MgrWnd.CreateCircleBtn(initMarket);
                rMarket.SetEnable(false, true);
                iLx += iW + iM;
            }
        }

        // IsOpenDock adds only the no-event permit check to the fleet tutorial check. A greyed
        // button therefore appears when the fleet tutorial is closed, while a failed permit check
        // alone leaves no button and no slot.
        if (true == IsOpenDock())
        {
            int iW = MgrGVAtlas.WidthBtn((int)E_SYS_BTN.DOCK);
            int iH = MgrGVAtlas.HeightBtn((int)E_SYS_BTN.DOCK);
            IWBtnBtnR initDock = new IWBtnBtnR(ID_BTN_FLEET,
                                               (int)E_SYS_BTN.DOCK,
                                               iLx,
                                               -iH,
                                               rBtnWnd);
            
            // 円形ボタンを作成
            WndBase rDock = MgrWnd.CreateCircleBtn(initDock);
            if (TBL_TUTORIAL.IsMarker(TBL_TUTORIAL.E_COM_TBL.FLEET) == true)
            {
                TBL_TUTORIAL.SetArrow(rDock, TBL_TUTORIAL.IsMarker(TBL_TUTORIAL.E_COM_TBL.FLEET), 0);
            }
            iLx += iW + iM;
        }
        else
        {
            if (TBL_TUTORIAL.IsOpen(TBL_TUTORIAL.E_COM_TBL.FLEET) == false)
            {
                int iW = MgrGVAtlas.WidthBtn((int)E_SYS_BTN.DOCK);
                int iH = MgrGVAtlas.HeightBtn((int)E_SYS_BTN.DOCK);
                IWBtnBtnR initDock = new IWBtnBtnR(ID_BTN_FLEET,
                                                   (int)E_SYS_BTN.DOCK,
                                                   iLx,
                                                   -iH,
                                                   rBtnWnd);
                
                // 円形ボタンを作成
                WndBase rDock = MgrWnd.CreateCircleBtn(initDock);
                rDock.SetEnable(false, true);
                iLx += iW + iM;
            }
        }

        if (true == IsOpenRequest())
        {
            int iW = MgrGVAtlas.WidthBtn((int)E_SYS_BTN.QUEST);
            int iH = MgrGVAtlas.HeightBtn((int)E_SYS_BTN.QUEST);
            IWBtnBtnR initRequest = new IWBtnBtnR(ID_BTN_REQUEST,
                                                  (int)E_SYS_BTN.QUEST,
                                                  iLx,
                                                  -iH,
                                                  rBtnWnd);
            
            // 円形ボタンを作成
            WndBase rRequest = MgrWnd.CreateCircleBtn(initRequest);
            if (TBL_TUTORIAL.IsMarker(TBL_TUTORIAL.E_COM_TBL.REQUEST) == true)
            {
                TBL_TUTORIAL.SetArrow(rRequest, TBL_TUTORIAL.IsMarker(TBL_TUTORIAL.E_COM_TBL.REQUEST), 0);
            }
            // iLx advances before the signal marks are added. The marks sit on the request button
            // itself and take no slot of their own.
            iLx += iW + iM;
            // クエスト
            UpdateQuestSignal();

        }
        else
        {
            // When the request check fails only for permit, depot or event reasons, the request
            // tutorial is open, so neither a button nor a slot is made.
            if (TBL_TUTORIAL.IsOpen(TBL_TUTORIAL.E_COM_TBL.REQUEST) == false)
            {
                int iW = MgrGVAtlas.WidthBtn((int)E_SYS_BTN.QUEST);
                int iH = MgrGVAtlas.HeightBtn((int)E_SYS_BTN.QUEST);
                IWBtnBtnR initRequest = new IWBtnBtnR(ID_BTN_REQUEST,
                                                      (int)E_SYS_BTN.QUEST,
                                                      iLx,
                                                      -iH,
                                                      rBtnWnd);
                
                // 円形ボタンを作成
                WndBase rRequest = MgrWnd.CreateCircleBtn(initRequest);
                rRequest.SetEnable(false, true);
                iLx += iW + iM;
            }
        }
        
        // The palace button has no greyed form: when IsOpenPalace is false it takes no slot.
        // IsOpenPalace already requires IsOpenRequest, so the palace button only ever follows an
        // enabled request button.
        if (true == IsOpenPalace())
        {
            int iW = MgrGVAtlas.WidthBtn((int)E_SYS_BTN.PALACE);
            int iH = MgrGVAtlas.HeightBtn((int)E_SYS_BTN.PALACE);
            IWBtnBtnR initPalace = new IWBtnBtnR(ID_BTN_PALACE,
                                                 (int)E_SYS_BTN.PALACE,
                                                 iLx,
                                                 -iH,
                                                 rBtnWnd);
            
            // 円形ボタンを作成
            WndCircleBtn rPalace = MgrWnd.CreateCircleBtn(initPalace);
            iLx += iW + iM;
            // The arrow is only drawn during the report tutorial, again passing a value already
            // known to be true.
            if (TBL_TUTORIAL.IsReportTutorial() == true)
            {
                TBL_TUTORIAL.SetArrow(rPalace, TBL_TUTORIAL.IsReportTutorial(), 0);
            }
        }

        // The home base, millionaire, boost and cooking buttons are appended only when their
        // checks pass, and none of them has a greyed form.
        if (true == IsOpenHomebase())
        {
            // The home base uses its own button image index for width, height and image alike.
            int _index = (int)E_SYS_BTN.HOMEBASE;
            int iW = MgrGVAtlas.WidthBtn(_index);
            int iH = MgrGVAtlas.HeightBtn(_index);
            IWBtnBtnR initHomebase = new IWBtnBtnR(ID_BTN_HOMEBASE,
                                                 _index,
                                                 iLx,
                                                 -iH,
                                                 rBtnWnd);

            // 円形ボタンを作成
            MgrWnd.CreateCircleBtn(initHomebase);
            iLx += iW + iM;
        }

        if (true == IsOpenMillionaire())
        {
            // Width and height come from the palace button, while the image index is the home base
            // button; the slot size follows the palace image.
            int iW = MgrGVAtlas.WidthBtn((int)E_SYS_BTN.PALACE);
            int iH = MgrGVAtlas.HeightBtn((int)E_SYS_BTN.PALACE);
            IWBtnBtnR initPalace = new IWBtnBtnR(ID_BTN_MILLIONAIRE,
                                                 (int)E_SYS_BTN.HOMEBASE,
                                                 iLx,
                                                 -iH,
                                                 rBtnWnd);

            // 円形ボタンを作成
            MgrWnd.CreateCircleBtn(initPalace);
            iLx += iW + iM;
        }
        
        // The boost button uses the ship bonus image for both its size and its image.
        if (true == IsOpenEnhance())
        {
            int iW = MgrGVAtlas.WidthBtn((int)E_SYS_BTN.BTN_SHIP_BONUS);
            int iH = MgrGVAtlas.HeightBtn((int)E_SYS_BTN.BTN_SHIP_BONUS);
            IWBtnBtnR initEnhance = new IWBtnBtnR(ID_BTN_ENHANCE,
                                                 (int)E_SYS_BTN.BTN_SHIP_BONUS,
                                                 iLx,
                                                 -iH,
                                                 rBtnWnd);

            // 円形ボタンを作成
            MgrWnd.CreateCircleBtn(initEnhance);
            iLx += iW + iM;
        }

        // The cooking room button appears only during a cate event, as decided by
        // IsOpenCookingRoom.
        if (true == IsOpenCookingRoom())
        {
            int iW = MgrGVAtlas.WidthBtn((int)E_SYS_BTN.BTL_COOKING_ROOM);
            int iH = MgrGVAtlas.HeightBtn((int)E_SYS_BTN.BTL_COOKING_ROOM);
            IWBtnBtnR initCooking = new IWBtnBtnR(ID_BTN_COOKING,
                                                 (int)E_SYS_BTN.BTL_COOKING_ROOM,
                                                 iLx,
                                                 -iH,
                                                 rBtnWnd);

            // 円形ボタンを作成
            MgrWnd.CreateCircleBtn(initCooking);
            iLx += iW + iM;
        }


        // INVALID is only a starting value. IsOpenWarp overwrites it whenever the current point
        // has data.
        E_KEYMAP_MOVE eMove = E_KEYMAP_MOVE.INVALID;
        // eMove is filled by IsOpenWarp from the point data and picks the button image for land or
        // canal travel.
        if (true == IsOpenWarp(ref eMove))
        {
            // IsOpenWarp returns true only for LAND or CANAL, so one of the two branches below
            // always sets type, and INVALID never reaches the atlas lookup here.
            E_SYS_BTN type = E_SYS_BTN.INVALID;
            if (eMove == E_KEYMAP_MOVE.LAND)
            {
                type = E_SYS_BTN.BTN_MAIN_WARP;
            }
            else if (eMove == E_KEYMAP_MOVE.CANAL)
            {
                type = E_SYS_BTN.BTN_MAIN_WARP2;
            }

            // The warp button is placed at a fixed spot, not in the row, so iLx is left unchanged.
            int iW = 8;
            // Here iW is used as the x position 8, not as a width. iM2 adds 42 to the y offset of
            // minus the button height.
            int iM2 = 42;
            int iH = MgrGVAtlas.HeightBtn((int)type);
            IWBtnBtn initBtn = new IWBtnBtn(ID_BTN_WARP,
                                            (int)type,
                                            iW,
                                            -iH + iM2,
                                            rBtnWnd);

            // 円形ボタンを作成
            MgrWnd.CreateCircleBtn(initBtn);
        }

        // The footer holds the guild and PVP buttons at fixed x positions 761 and 658, not packed
        // like the top row.
        WndBase rFooterBtnWnd = MgrWnd.CreateWindow<WndBase>(new InfoWndB(ID_WND_BTN_MGR_B,
                                                             MgrWnd.Inst.ATLAS,
                                                             MgrWnd.Inst.PATH_FRAME_NULL,
                                                             0,
                                                             30,
                                                             960,
                                                             50,
                                                             this,
                                                             null,
                                                             null));

        // The department button height is used for the footer only as the tween distance; the
        // footer buttons themselves are placed at y 50.
        int iFooterBtnH = MgrGVAtlas.HeightBtn((int)E_SYS_BTN.DEPT);

        int iFillOpenBtnLx = 761;
        int iPvpOpenBtnLx = 658;

        // The guild and PVP buttons each sit at their own fixed x, so either one can be shown
        // without the other moving.
        if (true == IsOpenGuild())
        {
            IWBtnBtn init = new IWBtnBtn(ID_BTN_GUILD,
                                         (int)E_SYS_BTN.GUILD,
                                         iFillOpenBtnLx,
                                         50,
                                         rFooterBtnWnd);

            // 円形ボタンを作成
            WndBase rMap = MgrWnd.CreateCircleBtn(init);

        }
        if (true == IsOpenPVP())
        {
            // The PVP button uses the MATCH image, and MakeBasicParts binds it to FUNC_BTN_PVP.
            IWBtnBtn init = new IWBtnBtn(ID_BTN_PVP,
                                         (int)E_SYS_BTN.MATCH,
                                         iPvpOpenBtnLx,
                                         50,
                                         rFooterBtnWnd);

            // 円形ボタンを作成
            WndBase rMap = MgrWnd.CreateCircleBtn(init);
        }

        // The top row slides down by the button height plus 64 and the footer slides up by one
        // button height, both over CUTIN_TIME.
        rBtnWnd.SetTweenTrans(S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector2(0, iBtnH), CUTIN_TIME, null);

        // Worked example: with a department button 80 high, the top row moves by 80 + 64 = 144 and
        // the footer by -80, both along a sine curve over CUTIN_TIME.
        rFooterBtnWnd.SetTweenTrans(S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector2(0, (-iFooterBtnH)), CUTIN_TIME, null);
    }

    /// <summary>
    /// 部署ボタン表示判定.
    /// [virtual]
    /// </summary>
    protected bool IsOpenDept()
    {
        // The checks run from the tutorial table to the fixed point data, and the first check that
        // fails decides the result.
        if (TBL_TUTORIAL.IsOpen(TBL_TUTORIAL.E_COM_TBL.DEPT) == false)
        {
            return (false);
        }

        // If the point has no data, the department button is shown; only an explicit DEPT_DISABLE
        // hides it.
        int _id = MgrGVPlayer.FLEET.POINT_ID;
        S_FIX_POINT _point = MgrGVFix.FindDataPoint(_id);

        if ((_point != null) && (_point.DEPT_DISABLE == true))
        {
            return (false);
        }

        return true;
    }

    /// <summary>
    /// 交易所ボタン表示判定.
    /// [virtual]
    /// </summary>
    protected bool IsOpenMarket()
    {
        // チュートリアル中かチュートリアル中ではない時のみ交易所に入る事が出来る
        if (TBL_TUTORIAL.IsOpen(TBL_TUTORIAL.E_COM_TBL.MARKET) == false)
        {
            // The tutorial check comes first, so a closed market tutorial gives false before any
            // event or port data is read.
            return false;
        }

        // 認められたギルド以外はイベント海域に出入り不可.
        if ((0 == MgrGVPlayer.EVENT_LIST.CURRENT_ID) && (MgrGVPlayer.PORTINFO.PERMIT_ENTER == false))
        {
            // The permit check applies only when CURRENT_ID is 0, that is, when no event is
            // current. Inside an event, a missing permit does not hide the market here.
            return false;
        }
        // Depot ports have no market.
        if (GVWndPortViewBase.GetPortKind(MgrGVPlayer.FLEET.POINT_ID) == E_PORT_VIEW_KIND.DEPOT)
        {
            return false;
        }

        // 対戦系イベントのポートでは交易所を表示しない.
        if (MgrGVPlayer.EVENT_LIST.IsBattleEvent() == true ||
            MgrGVPlayer.EVENT_LIST.IsMatchEvent() == true  ||
            MgrGVPlayer.EVENT_LIST.IsDigEvent() == true)
        {
            // Battle, match and dig events hide the market even in a port that passes every
            // earlier check.
            return false;
        }

        return true;
    }

    /// <summary>
    /// ドックボタン表示判定.
    /// [virtual]
    /// </summary>
    protected bool IsOpenDock()
    {
        // チュートリアル中かチュートリアル中ではない時のみドックに入る事が出来る
        if (TBL_TUTORIAL.IsOpen(TBL_TUTORIAL.E_COM_TBL.FLEET) == false)
        {
            return false;
        }
        // 認められたギルド以外はイベント海域に出入り不可.
        if ((0 == MgrGVPlayer.EVENT_LIST.CURRENT_ID) && (MgrGVPlayer.PORTINFO.PERMIT_ENTER == false))
        {
            return false;
        }
        // Depot ports and every event kind still show the dock, unlike the market.
        return true;
    }

    /// <summary>
    /// 王宮ボタン表示判定.
    /// [virtual]
    /// </summary>
    protected bool IsOpenRequest()
    {
        // チュートリアル中かチュートリアル中ではない時のみ王宮に入る事が出来る
        if (TBL_TUTORIAL.IsOpen(TBL_TUTORIAL.E_COM_TBL.REQUEST) == false)
        {
            return false;
        }
        // 認められたギルド以外はイベント海域に出入り不可.
        if (MgrGVPlayer.PORTINFO.PERMIT_ENTER == false)
        {
            // Here the permit is checked whatever the event state, unlike in the market and dock
            // checks.
            return false;
        }
        if (GVWndPortViewBase.GetPortKind(MgrGVPlayer.FLEET.POINT_ID) == E_PORT_VIEW_KIND.DEPOT)
        {
            return false;
        }

        // イベント実行中
        if( 0 != MgrGVPlayer.EVENT_LIST.CURRENT_ID )
        {
            // Any current event hides the request button. This also hides the palace button,
            // because its check calls this one.
            return false;
        }

        return true;
    }

    /// <summary>
    /// 陛下に挨拶ボタン表示判定.
    /// </summary>
    protected bool IsOpenPalace()
    {
        // チュートリアル中かチュートリアル中ではない時のみ陛下に挨拶に入る事が出来る
        if (TBL_TUTORIAL.IsOpen(TBL_TUTORIAL.E_COM_TBL.PALACE) == false)
        {
            return false;
        }
        // 王宮ボタンが表示されていない間は表示しない.
        if (IsOpenRequest() == false)
        {
            return false;
        }

        //ジャッジ進行中→ジャッジボタンは出さない
        if (TBL_TUTORIAL.IsMarker(TBL_TUTORIAL.E_COM_TBL.REQUEST) == true)
        {
            // While the request marker is on, only the request button is offered and the palace
            // button is withheld.
            return false;
        }
        if (TBL_TUTORIAL.IsRequestTutorial() == true)
        {
            return false;
        }

        int _id = MgrGVPlayer.FLEET.POINT_ID;
        // Only capital points show the palace button.
        if (GVWndViewBase.IsCapital(_id) == false)
        {
            return false;
        }

        return true;
    }

    //俺の家ボタン
    protected bool IsOpenHomebase()
    {
        // チュートリアル中かチュートリアル中ではない時のみ陛下に挨拶に入る事が出来る
        if (TBL_TUTORIAL.IsOpen(TBL_TUTORIAL.E_COM_TBL.GUILD) == false)
        {
            // The home base, guild and PVP checks all use the GUILD tutorial entry.
            return false;
        }

        if (MgrGVPlayer.STATUS.TUTORIAL_FLAG == true)
        {
            return false;
        }

        if (MgrGVPlayer.EVENT_LIST.CURRENT_ID != 0)
        {
           // イベント
           return false;
        }

        // The home base button needs player level 30 or more.
        if (MgrGVPlayer.STATUS.LEVEL < 30)
        {
            return false;
        }

        // The point base entry is looked up by the fleet point cast to ushort; without an entry
        // the button is hidden.
        S_INFO_POINT_BASE rPoint = MgrGVPlayer.POINT_BASE_LIST.FindFromPoint((ushort)MgrGVPlayer.FLEET.POINT_ID);
        
        if (rPoint == null)
        {
            return false;
        }

        // 俺の家の上はすべて出来る.
        if (MgrGVPlayer.HOMEBASE.POINT_ID == rPoint.POINT_ID)
        {
            // Standing on the player's own home base returns true here and skips the city level,
            // alliance, capital, depot and permit checks below. Worked example: a level 30 player
            // on their home base point with CITY_LV 5 still gets the button.
            return true;
        }

        // レベル10未満なら出来ない.
        if (rPoint.CITY_LV < 10)
        {
            return false;
        }

        // ギルドポートで表示するように
        if (rPoint.ALLIANCE_PORT != MgrGVPlayer.KINGDOM.ID)
        {
            // For any port other than the home base, ALLIANCE_PORT must equal the player's kingdom
            // ID.
            return false;
        }

        // 首都には配置が出来ない.
        int _id = MgrGVPlayer.FLEET.POINT_ID;
        if (GVWndViewBase.IsCapital(_id))
        {
            return false;
        }

        // デポポートには配置が出来ない.
        if (GVWndPortViewBase.GetPortKind(MgrGVPlayer.FLEET.POINT_ID) == E_PORT_VIEW_KIND.DEPOT)
        {
            return false;
        }

        // 入れるポート以外は表示しないように
        if (MgrGVPlayer.PORTINFO.PERMIT_ENTER == false)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// ブーストボタン表示判定.
    /// </summary>
    protected bool IsOpenEnhance()
    {
        // The boost button appears only during an event that has a nonzero ENHANCE_FLAG.
        if (0 == MgrGVPlayer.EVENT_LIST.CURRENT_ID)
        {
            return false;
        }

        S_INFO_EVENT rEvent = MgrGVPlayer.EVENT_LIST.GetCurrentEvent();
        if (null == rEvent)
        {
            // A current event ID with no matching event entry is treated the same as no event.
            return false;
        }

        if (0 == rEvent.ENHANCE_FLAG)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// ワープボタン表示判定.
    /// </summary>
    protected bool IsOpenWarp(ref E_KEYMAP_MOVE eMove)
    {
        int _id = MgrGVPlayer.FLEET.POINT_ID;

        S_FIX_POINT point = MgrGVFix.FindDataPoint(_id);
        if (point == null)
        {
            // With no point data, eMove keeps the value the caller set and false is returned.
            return false;
        }

        // eMove is written before the warp checks, so the caller sees the point's warp type even
        // when false is returned.
        eMove = point.WARP_TYPE;

        // Only land and canal warp types have a button image; any other type hides the button.
        if (!((eMove == E_KEYMAP_MOVE.CANAL) || (eMove == E_KEYMAP_MOVE.LAND)))
        {
            return false;
        }

        if (!MgrGVPlayer.PORTINFO.WARP)
        {
            // The port must have PORTINFO.WARP set in addition to a land or canal warp type.
            return false;
        }

        // 認められたギルド以外はイベント海域に出入り不可.
        if (MgrGVPlayer.PORTINFO.PERMIT_ENTER == false)
        {
            return false;
        }

        return true;
    }

    protected bool IsOpenMillionaire()
    {
        // Only the dig event decides; no tutorial, permit or port checks apply. IsOpenMarket hides
        // the market during the same event.
        if (MgrGVPlayer.EVENT_LIST.IsDigEvent() == false)
        {
            return false;
        }

        return true;
    }

    protected bool IsOpenGuild()
    {
        // チュートリアル中かチュートリアル中ではない時のみギルドに入る事が出来る
        if (TBL_TUTORIAL.IsOpen(TBL_TUTORIAL.E_COM_TBL.GUILD) == false)
        {
            return false;
        }

        if (MgrGVPlayer.STATUS.TUTORIAL_FLAG == true)
        {
            return false;
        }

        // イベント海域表示中は非表示.
        if (0 != MgrGVPlayer.EVENT_LIST.CURRENT_ID)
        {
            // The guild button is hidden during any event. Unlike PVP, it does not check the
            // permit or the port kind.
            return false;
        }

        return true;
    }

    protected bool IsOpenPVP()
    {
        // チュートリアル中かチュートリアル中ではない時のみギルドに入る事が出来る
        if (TBL_TUTORIAL.IsOpen(TBL_TUTORIAL.E_COM_TBL.GUILD) == false)
        {
            return false;
        }

        if (MgrGVPlayer.STATUS.TUTORIAL_FLAG == true)
        {
            return false;
        }

        // 認められたギルド以外はイベント海域に出入り不可.

        if (MgrGVPlayer.PORTINFO.PERMIT_ENTER == false)
        {
            // PVP needs the permit and a non-depot port on top of the guild button's conditions.
            return false;
        }

        if (GVWndPortViewBase.GetPortKind(MgrGVPlayer.FLEET.POINT_ID) == E_PORT_VIEW_KIND.DEPOT)
        {
            return false;
        }

        // イベント海域表示中は非表示.
        if (0 != MgrGVPlayer.EVENT_LIST.CURRENT_ID)
        {
            return false;
        }
        
        return true;
    }

    protected bool IsOpenCookingRoom()
    {
        // As with the millionaire check, only the event kind matters here.
        if (MgrGVPlayer.EVENT_LIST.IsCateEvent() == false)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// 交易所ボタンイベント.
    /// </summary>
    protected bool FUNC_BTN_MARKET(int _type, object _param)
    {
        // Only command type 0 sends the request; any other type returns false without sending.
        // Every button handler in this class follows the same rule.
        if (0 == _type)
        {
            S_SEND_TRADE_MARKET_DATA sPram = new S_SEND_TRADE_MARKET_DATA();
            // The port is taken from the fleet's current point at the moment of the click.
            sPram.PORT_ID = MgrGVPlayer.FLEET.POINT_ID;
            MgrGVProtcol.Send(E_PROTO.TRADE_MARKET, sPram);

            return true;
        }
        return false;
    }

    /// <summary>
    /// 交易所(チュートリアル)ボタンイベント.
    /// </summary>
    protected bool FUNC_BTN_MARKET_TUTORIAL(int _type, object _param)
    {
        if (0 == _type)
        {
            // The tutorial request carries the same port ID, but in its own data type.
            S_SEND_TRADE_MARKET_TUTORIAL_DATA sPram = new S_SEND_TRADE_MARKET_TUTORIAL_DATA();
            sPram.PORT_ID = MgrGVPlayer.FLEET.POINT_ID;
            MgrGVProtcol.Send(E_PROTO.TRADE_MARKET_TUTORIAL, sPram);

            return true;
        }
        return false;
    }

    /// <summary>
    /// 艦隊ボタンイベント.
    /// </summary>
    protected bool FUNC_BTN_FLEET(int _type, object _param)
    {
        if (0 == _type)
        {
            // The repair request has an empty body. The reply brings back status, ships, parts,
            // items and repair counts.
            JSONPack pSend = new JSONPack();
            MgrGVProtcol.Send(E_PROTO.REPAIR_READY, pSend);
            return true;
        }
        return false;
    }

    /// <summary>
    /// 艦隊(修理チュートリアル時)ボタンイベント.
    /// </summary>
    protected bool FUNC_BTN_FLEET_REPAIR_TUTORIAL(int _type, object _param)
    {
        if (0 == _type)
        {
            JSONPack pSend = new JSONPack();
            MgrGVProtcol.Send(E_PROTO.REPAIR_READY_TUTORIAL, pSend);
            return true;
        }
        return false;
    }

    /// <summary>
    /// 艦隊(造船チュートリアル時)ボタンイベント.
    /// </summary>
    protected bool FUNC_BTN_FLEET_BUILD_TUTORIAL(int _type, object _param)
    {
        if (0 == _type)
        {
            // The reply is handled by CB_BUILD_READY_TUTORIAL_S, which is registered only while
            // the build tutorial is on.
            JSONPack pSend = new JSONPack();
            MgrGVProtcol.Send(E_PROTO.BUILD_READY_TUTORIAL, pSend);
            return true;
        }
        return false;
    }

    /// <summary>
    /// 王宮ボタンイベント.
    /// </summary>
    protected bool FUNC_BTN_REQUEST(int _type, object _param)
    {
        if (0 == _type)
        {
            S_SEND_REQUEST_READY_DATA sData = new S_SEND_REQUEST_READY_DATA();
            // TYPE is fixed at 1 for this request, and the tutorial request sends the same value.
            sData.TYPE = 1;

            MgrGVProtcol.Send(E_PROTO.REQUEST_READY, sData);
            return true;
        }
        return false;
    }

    protected void FUNC_YESNO_CONFIRM(object _param)
    {
    }

    /// <summary>
    /// 陛下に挨拶ボタンイベント.
    /// </summary>
    protected bool FUNC_BTN_PALACE(int _type, object _param)
    {
        if (0 == _type)
        {
            // REQUEST_TRANSIT is set before sending, and CB_BAR_READY_S writes BAR into the same
            // cache. The two values mark the palace and bar routes into the REQUEST scene.
            MgrGVPlayer.CACHE.REQUEST_TRANSIT = GVWndRequestView.E_TRANSIT.PALACE;

            JSONPack pSend = new JSONPack();
            MgrGVProtcol.Send(E_PROTO.PALACE_READY, pSend);
            return true;
        }
        return false;
    }

    protected bool FUNC_BTN_HOMEBASE(int _type, object _param)
    {
        if (0 == _type)
        {
            // The home base request has an empty body, and CB_HOMEBASE_READY_S loads the reply.
            JSONPack pSend = new JSONPack();
            MgrGVProtcol.Send(E_PROTO.HOMEBASE_READY, pSend);
            return true;
        }
        return false;
    }

    /// <summary>
    /// ブーストボタンイベント.
    /// </summary>
    protected bool FUNC_BTN_ENHANCE(int _type, object _param)
    {
        if (0 == _type)
        {
            S_INFO_EVENT rEvent = MgrGVPlayer.EVENT_LIST.GetCurrentEvent();
            if (null == rEvent)
            {
                // With no current event, the click is treated as handled and nothing is sent.
                return true;
            }

            S_SEND_BOX_LOT_READY_DATA pSend = new S_SEND_BOX_LOT_READY_DATA();

            // BOX_LOT_TYPE is fixed at 1, and the event ID is narrowed to ushort, which keeps only
            // its low 16 bits.
            pSend.BOX_LOT_TYPE = 1;
            pSend.EVENT_ID = (ushort)rEvent.EVENT_ID;

            MgrGVProtcol.Send(E_PROTO.BOX_LOT_READY, pSend);
            return true;
        }
        return false;
    }

    protected bool FUNC_BTN_MILLIONAIRE(int _type, object _param)
    {
        if (0 == _type)
        {
            // The millionaire request has an empty body. Its reply loads the dig data and opens
            // the MILLIONAIRE scene.
            JSONPack pSend = new JSONPack();
            MgrGVProtcol.Send(E_PROTO.EVENT_DIG_SUBJECT_READY, pSend);
            return true;
        }
        return false;
    }

    /// <summary>
    /// ギルドボタンイベント.
    /// </summary>
    protected bool FUNC_BTN_GUILD(int _type, object _param)
    {
        if (0 == _type)
        {
            JSONPack pSend = new JSONPack();
            // The guild request has an empty body, and its reply fills the guild store before the
            // GUILD scene opens.
            MgrGVProtcol.Send(E_PROTO.GUILD_READY, pSend);
            return true;
        }
        return false;
    }

    protected bool FUNC_BTN_PVP(int _type, object _param)
    {
        if (0 == _type)
        {
            JSONPack pSend = new JSONPack();
            // PVP_READY is answered by CB_PVP_READY_S, which loads the match data and opens the
            // PVP scene.
            MgrGVProtcol.Send(E_PROTO.PVP_READY, pSend);
            return true;
        }
        return false;
    }

    /// <summary>
    /// ワープボタンイベント.
    /// </summary>
    protected bool FUNC_BTN_WARP(int _type, object _param)
    {
        if (0 == _type)
        {
            // Without point data the click is reported as not handled, and no dialog opens.
            S_FIX_POINT point = MgrGVFix.FindDataPoint(MgrGVPlayer.FLEET.POINT_ID);
            if (point == null)
            {
                return false;
            }

            // When water is below the warp cost, the water refill dialog opens instead of the warp
            // confirmation.
            if (MgrGVPlayer.STATUS.WATER < point.WARP_VITAL)
            {
                string message = MgrGVFix.GetMes(E_SYS_MES.Move_MSG_MOVE_FOOD_SHORT);
                GVChargeVital.Create(null, null, this, message);
                return true;
            }

            // エラー回避
            string messageKeyMap = MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_KEYMAP_WARPTOWN_02);
            // Worked example: LAND and the default both give the _02 text and CANAL gives the _03
            // text, so a point of any other warp type still shows _02.
            if (point.WARP_TYPE == E_KEYMAP_MOVE.LAND)
            {
                messageKeyMap = MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_KEYMAP_WARPTOWN_02);
            }
            else if (point.WARP_TYPE == E_KEYMAP_MOVE.CANAL)
            {
                messageKeyMap = MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_KEYMAP_WARPTOWN_03);
            }

            // When the target point or its base has no data, the place name in the message stays
            // empty.
            string messageWarp = string.Empty;
            S_FIX_POINT targetPoint = MgrGVFix.FindDataPoint(point.WARP_POINT);
            if (targetPoint != null)
            {
                // The target's name comes from its point base, found through the target point's
                // POINT_BASE_ID.
                S_FIX_POINT_BASE targetPointBase = MgrGVFix.FindDataPointBase(targetPoint.POINT_BASE_ID);

                if (targetPointBase != null)
                {
                    messageWarp = targetPointBase.NAME;
                }
            }

            // The final text combines the kind of travel, the target name and the water cost
            // WARP_VITAL.
            string message2 = MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_KEYMAP_WARPTOWN_01, messageKeyMap, messageWarp, point.WARP_VITAL);

            WndParamYesNo rParam = new WndParamYesNo(WndParamYesNo.E_TYPE.YN_MES,
                                                     message2,
                                                     DefsCol.UI);
            // Only a yes answer has a callback. FUNC_BTN_CONFIRM then sends WARP_EXEC.
            GVWndYesNo.Create(rParam,
                              FUNC_BTN_CONFIRM,
                              null);

            return true;
        }
        return false;
    }

    /// <summary>
    /// ワープボタン確認Callback.
    /// </summary>
    protected void FUNC_BTN_CONFIRM(object rParam)
    {
        // The confirmation rereads the current point; FUNC_BTN_WARP only opens the dialog when
        // this point had data.
        S_FIX_POINT point = MgrGVFix.FindDataPoint(MgrGVPlayer.FLEET.POINT_ID);
        
        S_SEND_WARP_EXEC_DATA pSend = new S_SEND_WARP_EXEC_DATA();

        pSend.WARP_POINT_ID = point.WARP_POINT;

        // The reply is handled by CB_WARP_EXEC_S, which reloads the port scene for the new point.
        MgrGVProtcol.Send(E_PROTO.WARP_EXEC, pSend);
    }

    /// <summary>
    /// 水不足時CALL BACK.
    /// </summary>
    protected void FUNC_BTN_SHORT_VITAL(object rParam)
    {
    }

    /// <summary>
    /// PVPボタンイベント.
    /// </summary>
    protected bool FUNC_BTN_LADDER_PVP(int _type, object _param)
    {
        if (0 == _type)
        {
            JSONPack pSend = new JSONPack();
            MgrGVProtcol.Send(E_PROTO.LADDER_PVP_READY, pSend);
            return true;
        }
        return false;
    }
    /// <summary>
    /// 王宮(チュートリアル時)ボタンイベント.
    /// </summary>
    protected bool FUNC_BTN_REQUEST_TUTORIAL(int _type, object _param)
    {
        if (0 == _type)
        {
            S_SEND_REQUEST_READY_TUTORIAL_DATA sData = new S_SEND_REQUEST_READY_TUTORIAL_DATA();
            sData.TYPE = 1;

            MgrGVProtcol.Send(E_PROTO.REQUEST_READY_TUTORIAL, sData);
            return true;
        }
        return false;
    }

    /// <summary>
    /// 調理室ボタンイベント.
    /// </summary>
    protected bool FUNC_BTN_COOKING(int _type, object _param)
    {
        if (0 == _type)
        {
            S_INFO_EVENT rEvent = MgrGVPlayer.EVENT_LIST.GetCurrentEvent();
            if (null == rEvent)
            {
                // With no current event the click counts as handled and nothing is sent, as in the
                // boost handler.
                return true;
            }

            // 調理室IDリセット
            m_nCookingRoomPointID = 0;

            S_SEND_EVENT_CATE_COOKING_READY_DATA sData = new S_SEND_EVENT_CATE_COOKING_READY_DATA();

            // The request carries the current point, and the reply's room point is compared with
            // it to choose build, move or enter.
            sData.POINT_ID = MgrGVPlayer.FLEET.POINT_ID;

            MgrGVProtcol.Send(E_PROTO.EVENT_CATE_COOKING_READY, sData);
            return true;
        }
        return false;
    }

    /// <summary>
    /// レポート.
    /// </summary>
    protected bool FUNC_WND_DAILY_QUEST(int _type, object _param)
    {
        if (_type == (int)GVWndDailyQuest.E_COM.CONFIRM)
        {
            // On CONFIRM the parameter is read as an int and passed to the chat manager, and the
            // method then falls through to return false.
            MgrGVChat.Inst.SetChatMessage(E_CHAT_TYPE.DAILY_CONFIRM, (int)_param);
        }
        else if (_type == (int)GVWndDailyQuest.E_COM.CANCEL || _type == (int)GVWndDailyQuest.E_COM.CLOSE)
        {
            // Cancel and close both destroy the daily quest window before the port parts are shown
            // again.
            MgrWnd.FindDestroy((int)E_USER_CTRL.WND_DAILY_QUEST);
            // [ADD]2014.02.25 キャッシュ系キャンペーン用[S]
            GVWndViewBase _rView = MgrGVApp.GetView();
            if (_rView != null)
            {
                _rView.ShowPortParts();
            }
            // [ADD]2014.02.25 キャッシュ系キャンペーン用[E]
            //! メニューボタンを再作成
            GVWndFooter _rFooter = (GVWndFooter)MgrWnd.Find((int)E_USER_CTRL.WND_FOOTER) as GVWndFooter;
            // The footer is rebuilt only when it was made as a menu footer; other footers stay as
            // they are.
            GVWndViewBase.E_VIEW_TYPE _type2 = (GVWndViewBase.E_VIEW_TYPE)(_rFooter.INIT_INFO.PARAM);
            if (_type2 == GVWndViewBase.E_VIEW_TYPE.MENU)
            {
                _rFooter.Destroy();
                // The new footer is made for the view type of the current view.
                GVWndViewBase.CreateFooterB(MgrGVApp.GetView().VIEW_TYPE);
            }
            return true;
        }

        return false;
    }

    /// <summary>
    /// 初回課金ダイアログ.
    /// </summary>
    protected bool FUNC_WND_FIRST_CHARGE(int _type, object _param)
    {
        // Only cancel is handled, and it restores the port the same way the daily quest close
        // does.
        if (_type == (int)GVWndFirstCharge.E_COM.CANCEL)
        {
                // [cache] タイトルへ移動して初回課金アイコンが非表示にならないための対処 [S]
                MgrWnd.FindDestroy((int)E_USER_CTRL.WND_FIRST_CHARGE);
                // [cache] タイトルへ移動して初回課金アイコンが非表示にならないための対処 [E]

                // [ADD]2014.02.25 キャッシュ系キャンペーン用[S]
                GVWndViewBase _rView = MgrGVApp.GetView();
                if (_rView != null)
                {
                    _rView.ShowPortParts();
                }
                // [ADD]2014.02.25 キャッシュ系キャンペーン用[E]
                //! メニューボタンを再作成
                GVWndFooter _rFooter = (GVWndFooter)MgrWnd.Find((int)E_USER_CTRL.WND_FOOTER) as GVWndFooter;
                GVWndViewBase.E_VIEW_TYPE _type2 = (GVWndViewBase.E_VIEW_TYPE)(_rFooter.INIT_INFO.PARAM);
                if (_type2 == GVWndViewBase.E_VIEW_TYPE.MENU)
            {
                    _rFooter.Destroy();
                    GVWndViewBase.CreateFooterB(MgrGVApp.GetView().VIEW_TYPE);
            }
                return true;
        }
        return false;
    }

    /// <summary>
    /// キャンペーン案内.
    /// </summary>
    protected bool FUNC_WND_EVENT(int _type, object _param)
    {
        // The banner target arrives as an int in the parameter and is cast to E_EVENT_BANNER_JUMP.
        if (_type == (int)GVWndEventInfo.E_COM.BANNER_JUMP)
        {
            // targetに合わせてリクエスト作成
            SendCampaignJump((E_EVENT_BANNER_JUMP)(int)_param);
            return true;
        }
        return false;
    }

    
    
    /// <summary>
    /// Static, so it is tied to no view instance. The replies it triggers are handled by the
    /// callbacks registered in MakeBasicParts.
    /// </summary>
    private static void SendCampaignJump(E_EVENT_BANNER_JUMP eJump)
    {
        E_PROTO eSendProto = E_PROTO.INVALID;
        JSONPack pSend = null;

        // Each jump target picks a protocol and payload; some also reserve a command that the
        // scene opened by the reply can act on.
        switch (eJump)
        {
            // The bring jump sends an empty body and reserves nothing.
            case E_EVENT_BANNER_JUMP.BRING:
                eSendProto = E_PROTO.BANNER_JUMP_BRING_READY;
                pSend = new JSONPack();
                break;

            // The jewel shop jump shares the shop protocol with the other shop targets but
            // reserves no command.
            case E_EVENT_BANNER_JUMP.SHOP_JEWEL:
                eSendProto = E_PROTO.BANNER_JUMP_SHOP_READY;
                pSend = new JSONPack();
                break;

            case E_EVENT_BANNER_JUMP.SHOP_ITEM:
                eSendProto = E_PROTO.BANNER_JUMP_SHOP_READY;
                pSend = new JSONPack();
                // The reservation is made before the request goes out, so it is already in place
                // when the shop reply changes scene.
                MgrGVApp.ReserveCom(E_COM_RESERVE.SHOP_ITEM);
                break;

            case E_EVENT_BANNER_JUMP.SHOP_OTHERS:
                eSendProto = E_PROTO.BANNER_JUMP_SHOP_READY;
                pSend = new JSONPack();
                MgrGVApp.ReserveCom(E_COM_RESERVE.SHOP_OTHERS);
                break;

            case E_EVENT_BANNER_JUMP.SCOUT_PREMIUM:
                eSendProto = E_PROTO.BANNER_JUMP_LOTTERY_READY;
                S_SEND_BANNER_JUMP_LOTTERY_READY_DATA pSendLotteryPremium = new S_SEND_BANNER_JUMP_LOTTERY_READY_DATA();
                // The lottery jumps send event ID 0 and differ only in the reserved command.
                pSendLotteryPremium.EVENT_ID = 0;
                pSend = pSendLotteryPremium;
                MgrGVApp.ReserveCom(E_COM_RESERVE.OFFICER_LOTTERY_PREMIUM);
                break;

            case E_EVENT_BANNER_JUMP.SCOUT_TICKET:
                eSendProto = E_PROTO.BANNER_JUMP_LOTTERY_READY;
                S_SEND_BANNER_JUMP_LOTTERY_READY_DATA pSendLotteryTicket = new S_SEND_BANNER_JUMP_LOTTERY_READY_DATA();
                pSendLotteryTicket.EVENT_ID = 0;
                pSend = pSendLotteryTicket;
                MgrGVApp.ReserveCom(E_COM_RESERVE.OFFICER_LOTTERY_TICKET);
                break;

            case E_EVENT_BANNER_JUMP.SCOUT_NP:
                eSendProto = E_PROTO.BANNER_JUMP_LOTTERY_READY;
                S_SEND_BANNER_JUMP_LOTTERY_READY_DATA pSendLotteryNp = new S_SEND_BANNER_JUMP_LOTTERY_READY_DATA();
                pSendLotteryNp.EVENT_ID = 0;
                // Here the reservation comes before the payload is assigned, which gives the same
                // result as in the other scout cases.
                MgrGVApp.ReserveCom(E_COM_RESERVE.OFFICER_LOTTERY_NP);
                pSend = pSendLotteryNp;
                break;

            case E_EVENT_BANNER_JUMP.SCOUT_FLEET_PREMIUM:
                eSendProto = E_PROTO.BANNER_JUMP_LOTTERY_READY;
                S_SEND_BANNER_JUMP_LOTTERY_READY_DATA pSendLotteryFleetPremium = new S_SEND_BANNER_JUMP_LOTTERY_READY_DATA();
                pSendLotteryFleetPremium.EVENT_ID = 0;
                pSend = pSendLotteryFleetPremium;
                MgrGVApp.ReserveCom(E_COM_RESERVE.PARTS_LOTTERY_PREMIUM);
                break;

            case E_EVENT_BANNER_JUMP.SCOUT_FLEET_TICKET:
                eSendProto = E_PROTO.BANNER_JUMP_LOTTERY_READY;
                S_SEND_BANNER_JUMP_LOTTERY_READY_DATA pSendLotteryFleetTicket = new S_SEND_BANNER_JUMP_LOTTERY_READY_DATA();
                pSendLotteryFleetTicket.EVENT_ID = 0;
                pSend = pSendLotteryFleetTicket;
                MgrGVApp.ReserveCom(E_COM_RESERVE.PARTS_LOTTERY_TICKET);
                break;

            case E_EVENT_BANNER_JUMP.SCOUT_FLEET_MATERIAL:
                eSendProto = E_PROTO.BANNER_JUMP_LOTTERY_READY;
                S_SEND_BANNER_JUMP_LOTTERY_READY_DATA pSendLotteryFleetMaterial = new S_SEND_BANNER_JUMP_LOTTERY_READY_DATA();
                pSendLotteryFleetMaterial.EVENT_ID = 0;
                pSend = pSendLotteryFleetMaterial;
                MgrGVApp.ReserveCom(E_COM_RESERVE.PARTS_LOTTERY_MATERIAL);
                break;

            case E_EVENT_BANNER_JUMP.POINT_MALL:
                eSendProto = E_PROTO.BANNER_JUMP_SHOP_READY;
                pSend = new JSONPack();
                MgrGVApp.ReserveCom(E_COM_RESERVE.POINT_MALL);
                break;

            case E_EVENT_BANNER_JUMP.EXCURSION:
                eSendProto = E_PROTO.BANNER_JUMP_EXCURSION_TITLE_READY;
                S_SEND_BANNER_JUMP_EXCURSION_TITLE_READY_DATA pSendExcursionTitle = new S_SEND_BANNER_JUMP_EXCURSION_TITLE_READY_DATA();
                // The excursion request sends SPECIAL_ID 0.
                pSendExcursionTitle.SPECIAL_ID = 0;
                pSend = pSendExcursionTitle;
                break;

            case E_EVENT_BANNER_JUMP.SALVAGE_POINT_MALL:
                eSendProto = E_PROTO.BANNER_JUMP_SHOP_READY;
                pSend = new JSONPack();
                MgrGVApp.ReserveCom(E_COM_RESERVE.SALVAGE_POINT_MALL);
                break;
            default:
                break;
        }

        // Unknown jump targets leave the protocol INVALID and send nothing.
        if (eSendProto == E_PROTO.INVALID)
        {
            return;
        }

        if (pSend == null)
        {
            return;
        }

        MgrGVProtcol.Send(eSendProto, pSend);
        return;
    }

    /// <summary>
    /// ステータスアップキャンペーン画面.
    /// </summary>
    protected bool FUNC_WND_TOOLCAMPAIGN(int _type, object _param)
    {
        if (_type == (int)GVWndToolCampaign.E_COM.CLOSE)
        {
            // The tool campaign view is closed through CloseModal, not FindDestroy, before the
            // port parts are shown.
            MgrWnd.CloseModal(true);

            // [ADD]2014.02.25 キャッシュ系キャンペーン用[S]
            GVWndViewBase _rView = MgrGVApp.GetView();
            if (_rView != null)
            {
                _rView.ShowPortParts();
            }
            // [ADD]2014.02.25 キャッシュ系キャンペーン用[E]
            return true;
        }
        else if (_type == (int)GVWndToolCampaign.E_COM.BANNER_BTN_JUMP)
        {
            // Banner buttons in this view share their jump logic with the event view.
            SendCampaignJump((E_EVENT_BANNER_JUMP)(int)_param);
            return true;
        }
        return false;
    }

    /// <summary>
    /// 臨時キャンペーン案内.
    /// </summary>
    protected bool FUNC_WND_SP_EXCURSION(int _type, object _param)
    {
        if (_type == (int)GVWndExcursionTitle.E_COM.CLOSE)
        {
            // Both the modal close and the destroy of the excursion window run, and then the port
            // parts hidden by CB_EXCURSION_TITLE_READY_S are shown again.
            MgrWnd.CloseModal(true);
            MgrWnd.FindDestroy((int)E_USER_CTRL.WND_EXCURSION_TITLE);
            // [ADD]2014.02.25 キャッシュ系キャンペーン用[S]
            GVWndViewBase _rView = MgrGVApp.GetView();
            if (_rView != null)
            {
                _rView.ShowPortParts();
            }
            // [ADD]2014.02.25 キャッシュ系キャンペーン用[E]
            return true;
        }

        return false;
    }
    
    /// <summary>
    /// 季節CPキャンペーン案内.
    /// </summary>
    protected bool FUNC_WND_SEASON_CP(int _type , object _param)
    {
        if (_type == (int)GVWndSeasonCP.E_COM.CLOSE)
        {
            // Only the modal close runs here before the port parts are shown.
            MgrWnd.CloseModal(true);
            // [ADD]2014.02.25 キャッシュ系キャンペーン用[S]
            GVWndViewBase _rView = MgrGVApp.GetView();
            if (_rView != null)
            {
                _rView.ShowPortParts();
            }
            // [ADD]2014.02.25 キャッシュ系キャンペーン用[E]
            return true;
        }
        
        return false;
    }
    

    #endregion ~実装

    #region プロトコール

    /// <summary>
    /// プロトコールCallback
    /// 交易所へワープ
    /// </summary>
    protected bool CB_TRADE_MARKET_S(E_PROTO _proto, System.Object _param)
    {
        // The raw reply is handed to MgrGVRecv under its protocol before the point base is taken
        // from it.
        MgrGVRecv.SetData(_proto, _param);

        S_RECV_TRADE_MARKET_DATA rParam = _param as S_RECV_TRADE_MARKET_DATA;

        // The point base is stored under the reply's PORT_ID.
        MgrGVPlayer.POINT_BASE_LIST.Add(rParam.GET_POINT_BASE(),
                                        rParam.PORT_ID);

        // The limited item count is only taken during a trade event.
        if (MgrGVPlayer.EVENT_LIST.IsTradeEvent() == true)
        {
            //X2X9 アイテム交換所の場合の限定アイテム数
            MgrGVPlayer.EVENT_LIST.SetLimitedItemNum(rParam.LIMITED_ITEM_NUM);
        }

        MgrScene.SetNext((int)E_SYS_SCENE.MARKET);

        return true;
    }

    /// <summary>
    /// プロトコールCallback
    /// 交易所へワープ（チュートリアル用）
    /// </summary>
    protected bool CB_TRADE_MARKET_TUTORIAL_S(E_PROTO _proto, System.Object _param)
    {
        // The tutorial reply is parsed again from the last raw JSON into the normal market type
        // and stored under TRADE_MARKET, so the market scene reads the same data as in normal
        // play.
        string _str = MgrGVProtcol.Inst.LAST_JSON;

        S_RECV_TRADE_MARKET_DATA rParam = LitJson.JsonMapper.ToObject<S_RECV_TRADE_MARKET_DATA>(_str);
        //クエスト
        MgrGVPlayer.QUEST_LIST.Init(rParam.GET_QUEST(), false);

        MgrGVRecv.SetData(E_PROTO.TRADE_MARKET, rParam);


        // When a quest scenario is active, the scenario move takes the place of the market scene
        // change.
        if (null != MgrGVQuest.GetActiveScenario())
        {
            MgrGVQuest.MoveToScenario();
        }
        else
        {
            MgrScene.SetNext((int)E_SYS_SCENE.MARKET);
        }

        return true;
    }

    /// <summary>
    /// プロトコールCallback
    /// 王宮へワープ
    /// </summary>
    protected bool CB_REQUEST_READY_S(E_PROTO _proto, System.Object _param)
    {
        S_RECV_REQUEST_READY_DATA rParam = _param as S_RECV_REQUEST_READY_DATA;

        // The reply is stored before the redirect check, so it is kept whether the request scene
        // or the bar comes next.
        MgrGVRecv.SetData(_proto, _param);

        // クエスト報告作業が必要な場合は酒場へワープ
        if ((MgrGVQuest.IsEnableReport(true) == true) && 
            (MgrGVQuest.IsEnableReport(false) == false) && 
            (rParam.TRIP_REPORT_FLAG == 1))
        {
            // Worked example: IsEnableReport(true) true, IsEnableReport(false) false and
            // TRIP_REPORT_FLAG 1 send BAR_READY. If any one of them differs, for example the flag
            // is 0, the request scene opens directly.
            JSONPack pSend = new JSONPack();
            MgrGVProtcol.Send(E_PROTO.BAR_READY, pSend);
        }
        else
        {
            MgrScene.SetNext((int)E_SYS_SCENE.REQUEST);
        }

        return true;
    }
    
    
    /// <summary>
    /// プロトコールCallback
    /// 酒場へワープ(クエスト時)
    /// </summary>
    protected bool CB_BAR_READY_S(E_PROTO _proto, System.Object _param)
    {
        // BAR is written into REQUEST_TRANSIT before any of the reply data is read.
        MgrGVPlayer.CACHE.REQUEST_TRANSIT = GVWndRequestView.E_TRANSIT.BAR;
        S_RECV_BAR_READY_DATA rParam = _param as S_RECV_BAR_READY_DATA;

        // The reply is stored under BAR_READY by name rather than under _proto.
        MgrGVRecv.SetData(E_PROTO.BAR_READY, _param);

        //プレイヤー情報.
        MgrGVPlayer.STATUS.Init(rParam.GET_PLAYER());
        // The status window is told to refresh right after the player status is loaded.
        GVWndPlayerStatus.NotifyUpdate();

        //アイドル情報
        MgrGVPlayer.IDLE.Init(rParam.GET_IDLE());
        // 回避スキル情報を保存
        MgrGVPlayer.IDLE.AVOID_SKILL_OFFICER_UID = rParam.SKILL_OFFICER_UID;
        MgrGVPlayer.IDLE.AVOID_SKILL_ID = rParam.SKILL_ID;

        //アイテムリスト.
        MgrGVPlayer.ITEM_LIST.Init(rParam.ITEM_ID, rParam.ITEM_NUM);
        // Crew count and crew quality are set on the fleet from the same reply.
        MgrGVPlayer.FLEET.SetCrewNum(rParam.CREW_NUM);
        MgrGVPlayer.FLEET.SetCrewQuality(rParam.CREW_QUALITY);

        //見積り.
        MgrGVPlayer.QUOTATION_LIST.Init(rParam.GET_QUOTATION());

        //図鑑(発見)
        MgrGVPlayer.ALBUM_LIST.InitDiscover(rParam.GET_ALBUM_DISCOVER());

        //Keyman
        MgrGVPlayer.STATUS.SetKeymanFlagAndBonusProb(rParam.KEYMAN_FLAG, rParam.KEYMAN_BONUS_PROB);

        //キーマップ
        if (rParam.TRIP_FLAG == 1)
        {
            // The keymap data is replaced only when TRIP_FLAG is 1; otherwise the previous keymap
            // state stays.
            MgrGVPlayer.KEYMAP_LIST.Init(rParam.GET_KEYMAP(), false);
            MgrGVPlayer.KEYMAP_BONUS.Init(rParam.GET_KEYMAP_BONUS());
            MgrGVPlayer.STATUS.SetKeyMapCommandStep((E_KEYMAP_COMMAND_STEP)rParam.KEYMAP_COMMAND_STEP);
            MgrGVPlayer.KEYMAP_OFFICER.Init(rParam.GET_KEYMAP_OFFICER());
        }

        //KP/CP
        MgrGVPlayer.CAMPAIGN_LIST.Init(rParam.GET_TOOLCAMPAIGN());

        MgrGVPlayer.SEA_SEARCH.Init(rParam.GET_SEA_SEARCH());

        // The bar reply ends in the REQUEST scene, the same scene as the direct request path.
        MgrScene.SetNext((int)E_SYS_SCENE.REQUEST);
        return true;
    }
        
    /// <summary>
    /// プロトコールCALLBACK
    /// 陛下に挨拶へワープ
    /// </summary>
    protected bool CB_PALACE_READY_S(E_PROTO _proto, System.Object _param)
    {
        
        MgrGVRecv.SetData(_proto, _param);

        S_RECV_PALACE_READY_DATA rParam = _param as S_RECV_PALACE_READY_DATA;
        
        //図鑑
        MgrGVPlayer.ALBUM_LIST.InitDiscover(rParam.GET_ALBUM_DISCOVER());
        //王国
        MgrGVPlayer.KINGDOM.Init(rParam.GET_PL_KINGDOM());
        //他星系関係
        MgrGVPlayer.KINGDOM_RELATION.Init(rParam.GET_KINGDOM_RELATION());
        //水.
        MgrGVPlayer.STATUS.SetVital(rParam.GET_SYNC_WATER());
        //星系手数料
        MgrGVPlayer.KINGDOM.SetChangeCost(rParam.CHANGE_COST);

        //キーマップ
        MgrGVPlayer.KEYMAP_LIST.Init(rParam.GET_KEYMAP(), false);
        // Unlike in the bar reply, the keymap data here is replaced unconditionally.
        MgrGVPlayer.KEYMAP_BONUS.Init(rParam.GET_KEYMAP_BONUS());
        MgrGVPlayer.STATUS.SetKeyMapCommandStep((E_KEYMAP_COMMAND_STEP)rParam.KEYMAP_COMMAND_STEP);
        MgrGVPlayer.KEYMAP_OFFICER.Init(rParam.GET_KEYMAP_OFFICER());

        //SSRカード
        MgrGVPlayer.CARD_LIST.Init(rParam.GET_CARD());

        //KP/CP
        MgrGVPlayer.CAMPAIGN_LIST.Init(rParam.GET_TOOLCAMPAIGN());

        MgrScene.SetNext((int)E_SYS_SCENE.REQUEST);
        return true;
    }

    /// <summary>
    /// プロトコールCALLBACK
    /// ホームベースへワープ.
    /// </summary>
    protected bool CB_HOMEBASE_READY_S(E_PROTO _proto, System.Object _param)
    {
        S_RECV_HOMEBASE_READY_DATA rParam = _param as S_RECV_HOMEBASE_READY_DATA;

        // 俺の家情報 *プレイヤーステータスより先に入れる事.
        MgrGVPlayer.HOMEBASE.InitHomebaseData(rParam.GET_HOMEBASE());
        // 施設情報 *プレイヤーステータススより先に入れる事.
        MgrGVPlayer.HOMEBASE.InitHomebaseFacility(rParam.GET_HOMEBASE_FACILITY());
        // 制覇情報.
        MgrGVPlayer.HOMEBASE.InitHomebaseConquest(rParam.GET_HOMEBASE_CONQUEST());
        // オフィサー情報.
        MgrGVPlayer.HOMEBASE.InitHomebaseOfficer(rParam.GET_HOMEBASE_OFFICER());
        // 訪問者情報.
        MgrGVPlayer.HOMEBASE.InitVisitorEvent(rParam.GET_HOMEBASE_VISITOR_EVENT());
        // レシピリスト.
        MgrGVPlayer.HOMEBASE.InitRecipeData(rParam.RECIPE_LIST);

        // 現在作業中レシピ.
        MgrGVPlayer.HOMEBASE.InitRecipeDataWorking(rParam.GET_RECIPE());
        // The last action is emptied so the home base scene does not start from a stale action.
        if (MgrGVPlayer.HOMEBASE.LAST_ACTION != null)
        {
            MgrGVPlayer.HOMEBASE.LAST_ACTION.SetEmpty();
        }

        // プレイヤーステータス.
        MgrGVPlayer.STATUS.Init(rParam.GET_PLAYER());
        // システムステータス.
        MgrGVPlayer.SYSTEM.Init(rParam.GET_SYSTEM());
        // アイテム所持数.
        MgrGVPlayer.ITEM_LIST.Init(rParam.GET_ITEM());
        // カード所持数.
        MgrGVPlayer.CARD_LIST.Init(rParam.GET_CARD());
        // 交易品所持数.
        MgrGVPlayer.TRADEGOODS_LIST.Init(rParam.GET_TRADE());
        // 艦船所持数.
        MgrGVPlayer.SHIP_LIST.Init(rParam.GET_SHIP());
        // 艦船補修可能数.
        MgrGVPlayer.SHIP_REPAIR.Init(rParam.GET_SHIP_REPAIR());
        //	艤装所持数.
        MgrGVPlayer.SHIP_PARTS_LIST.Init(rParam.GET_SHIP_PARTS());

        MgrScene.SetNext((int)E_SYS_SCENE.HOMEBASE);
        return true;
    }

    /// <summary>
    /// プロトコールCALLBACK
    /// ブースト.
    /// </summary>
    protected bool CB_BOX_LOT_READY_S(E_PROTO _proto, System.Object _param)
    {
        S_RECV_BOX_LOT_READY_DATA rParam = _param as S_RECV_BOX_LOT_READY_DATA;
        // The reply's BOX_TOTAL_LOT_POINT is stored as BOX_TOTAL_ASTRAL_POINT.
        MgrGVPlayer.BOX_LOT.BOX_TOTAL_ASTRAL_POINT = rParam.BOX_TOTAL_LOT_POINT;
        MgrGVPlayer.BOX_LOT.InitBoxLot(rParam.GET_BOX_LOT_LIST());

        //X2X9 ブースト情報
        MgrGVPlayer.EVENT_LIST.InitState(rParam.GET_EVENT_STATE());
        //X2X9 ブーストイベント
        MgrGVPlayer.EVENT_ENHANCE.Init(rParam.GET_EVENT_ENHANCE());

        // ENHANCE is reserved before the move to the BOX scene.
        MgrGVApp.ReserveCom(E_COM_RESERVE.ENHANCE);

        MgrScene.SetNext((int)E_SYS_SCENE.BOX);
        return true;
    }

    /// <summary>
    /// プロトコールCALLBACK
    /// ワープ実行.
    /// </summary>
    protected bool CB_WARP_EXEC_S(E_PROTO _proto, System.Object _param)
    {
        S_RECV_WARP_EXEC_DATA rParam = _param as S_RECV_WARP_EXEC_DATA;

        MgrGVPlayer.FLEET.Init(rParam.GET_FLEET());
        MgrGVPlayer.STATUS.Init(rParam.GET_PLAYER());
        MgrGVPlayer.PORTINFO.Init(rParam.GET_PORTINFO());
        // The fleet, status and port data are replaced first; the port scene is then reloaded, not
        // just switched, so the new point is built fresh.
        MgrGVPlayer.POINT_BASE_LIST.Add(rParam.GET_POINT_BASE(), rParam.FLEET_POINT_ID);

        //アイドル情報
        MgrGVPlayer.IDLE.Init(rParam.GET_IDLE());
        MgrGVPlayer.QUEST_LIST.Init(rParam.GET_QUEST(), false);
        // The cleared quest is recorded with its clear time, and it is also handed to the quest
        // manager together with any cancelled quest ID.
        MgrGVPlayer.CLEARED_QUEST_LIST.AddClearQuest(rParam.QUEST_CLEAR_ID, rParam.CLEAR_TIME);
        MgrGVQuest.Inst.SetClearQuestID(rParam.QUEST_CLEAR_ID);
        MgrGVQuest.Inst.SetCancelQuestID(rParam.CANCEL_ID);
        MgrGVQuest.Inst.AddQuestChatOther(false);

        // APPEAR is set to 1 after the idle data is loaded, so the value from the reply is
        // overwritten.
        MgrGVPlayer.IDLE.APPEAR = 1;

        MgrScene.SetNextReload((int)E_SYS_SCENE.PORT);
        return true;
    }

    /// <summary>
    /// プロトコールCALLBACK
    /// 億万長者へワープ.
    /// </summary>
    protected bool CB_EVENT_DIG_SUBJECT_READY_S(E_PROTO _proto, System.Object _param)
    {
        MgrGVRecv.SetData(_proto, _param);
        S_RECV_EVENT_DIG_SUBJECT_READY_DATA rParam = _param as S_RECV_EVENT_DIG_SUBJECT_READY_DATA;
        MgrGVPlayer.EVENT_DIG.Init(rParam.GET_EVENT_DIG_STD());
        MgrGVPlayer.EVENT_DIG.InitHistory(rParam.GET_EVENT_DIG_HISTORY());
        MgrGVPlayer.ITEM_LIST.Init(rParam.GET_ITEM());
        MgrScene.SetNext((int)E_SYS_SCENE.MILLIONAIRE);
        return true;
    }

    /// <summary>
    /// プロトコールCallback
    /// ギルドへワープ
    /// </summary>
    protected bool CB_GUILD_READY_S(E_PROTO _proto, System.Object _param)
    {
        S_RECV_GUILD_READY_DATA rParam = _param as S_RECV_GUILD_READY_DATA;

        // 基本情報.
        MgrGVPlayer.GUILD.InitSTD(rParam.GET_GUILD_STD());
        // ランキング情報.
        MgrGVPlayer.GUILD.InitRanking(rParam.GET_GUILD_RANKING());
        // 掲示板情報.
        MgrGVPlayer.GUILD.InitBBSLog(rParam.GET_GUILD_BBS());
        // ギルドBOSSランキング情報.
        MgrGVPlayer.GUILD.InitGuildBoss(rParam.GOLDEN_LEAF, rParam.GUILD_BOSS_RANK);

        MgrScene.SetNext((int)E_SYS_SCENE.GUILD);
        return true;
    }

    /// <summary>
    /// プロトコールCALLBACK.
    /// 臨時PVP.
    /// </summary>
    protected bool CB_PVP_READY_S(E_PROTO _proto, System.Object _param)
    {
        S_RECV_PVP_READY_DATA rParam = _param as S_RECV_PVP_READY_DATA;

        // The first Init takes the basic info, the match target and WAVE_RESIST_VAL, and the
        // second overload then adds the ranking.
        MgrGVPlayer.PVP.Init(rParam.GET_PVP_BASIC_INFO(), rParam.GET_MATCH_TARGET(), rParam.WAVE_RESIST_VAL);
        // ランキング情報を追加
        MgrGVPlayer.PVP.Init(rParam.GET_PVP_RANKING());

        // The rank flag is reset to INVALID each time this reply arrives.
        MgrGVPlayer.PVP.SetRankFlag(E_BATTLE_PVP_RANK.INVALID);
        // A REWARD_FLAG of 1 means true; any other value means false.
        MgrGVPlayer.PVP.SetRewardFlag((rParam.REWARD_FLAG == 1) ? (true) : (false));
        MgrGVPlayer.PVP.SetLastWeekRank(rParam.LAST_WEEK_RANKING);


        MgrScene.SetNext((int)E_SYS_SCENE.PVP);
        return true;
    }

    /// <summary>
    /// プロトコールCallback
    /// 王宮へワープ
    /// </summary>
    protected bool CB_REQUEST_READY_TUTORIAL_S(E_PROTO _proto, System.Object _param)
    {
        string _str = MgrGVProtcol.Inst.LAST_JSON;

        // This follows the market tutorial pattern: the reply is reparsed from LAST_JSON into the
        // normal reply type and stored under REQUEST_READY.
        S_RECV_REQUEST_READY_DATA rParam = LitJson.JsonMapper.ToObject<S_RECV_REQUEST_READY_DATA>(_str);
        //クエスト
        MgrGVPlayer.QUEST_LIST.Init(rParam.GET_QUEST(), false);

        MgrGVRecv.SetData(E_PROTO.REQUEST_READY, rParam);

        // A running scenario takes over here too, and no bar redirect check is made.
        if (null != MgrGVQuest.GetActiveScenario())
        {
            MgrGVQuest.MoveToScenario();
        }
        else
        {
            MgrScene.SetNext((int)E_SYS_SCENE.REQUEST);
        }

        return true;
    }

    /// <summary>
    /// プロトコールCallback
    /// 艦隊へワープ
    /// </summary>
    protected bool CB_REPAIR_READY_S(E_PROTO _proto, System.Object _param)
    {
        MgrGVRecv.SetData(_proto, _param);

        S_RECV_REPAIR_READY_DATA rParam = _param as S_RECV_REPAIR_READY_DATA;

        //プレイヤーステータス.
        MgrGVPlayer.STATUS.Init(rParam.GET_PLAYER());
        //船リスト.
        MgrGVPlayer.SHIP_LIST.Init(rParam.GET_SHIP());
        //艤装リスト.
        MgrGVPlayer.SHIP_PARTS_LIST.Init(rParam.GET_SHIP_PARTS());
        //アイテム.
        MgrGVPlayer.ITEM_LIST.Init(rParam.GET_ITEM());
        //修理可能数.
        MgrGVPlayer.SHIP_REPAIR.Init(rParam.GET_SHIP_REPAIR());

        MgrScene.SetNext((int)E_SYS_SCENE.FLEET);
        return true;
    }

    /// <summary>
    /// プロトコールCallback
    /// 艦隊へワープ.指定画面はMY船リスト.(チュートリアル用もっと処理を分ける可能性あり)
    /// </summary>
    protected bool CB_REPAIR_READY_TUTORIAL_S(E_PROTO _proto, System.Object _param)
    {
        string _str = MgrGVProtcol.Inst.LAST_JSON;

        // The tutorial reply is reparsed into the normal repair type, stored under REPAIR_READY,
        // and then loaded exactly like the normal reply.
        S_RECV_REPAIR_READY_DATA rParam = LitJson.JsonMapper.ToObject<S_RECV_REPAIR_READY_DATA>(_str);

        MgrGVRecv.SetData(E_PROTO.REPAIR_READY, rParam);

        //プレイヤーステータス.
        MgrGVPlayer.STATUS.Init(rParam.GET_PLAYER());
        //船リスト.
        MgrGVPlayer.SHIP_LIST.Init(rParam.GET_SHIP());
        //艤装リスト.
        MgrGVPlayer.SHIP_PARTS_LIST.Init(rParam.GET_SHIP_PARTS());
        //アイテム.
        MgrGVPlayer.ITEM_LIST.Init(rParam.GET_ITEM());
        //修理可能数.
        MgrGVPlayer.SHIP_REPAIR.Init(rParam.GET_SHIP_REPAIR());

        MgrScene.SetNext((int)E_SYS_SCENE.FLEET);
        return true;
    }

    /// <summary>
    /// プロトコールCallback
    /// 艦隊へワープ.指定画面は造船画面(チュートリアル用もっと処理を分ける可能性あり)
    /// </summary>
    protected bool CB_BUILD_READY_TUTORIAL_S(E_PROTO _proto, System.Object _param)
    {
        string _str = MgrGVProtcol.Inst.LAST_JSON;

        // The build tutorial reply is stored under BUILD_READY, and only the player status is
        // loaded from it before the FLEET scene opens.
        S_RECV_BUILD_READY_DATA rParam = LitJson.JsonMapper.ToObject<S_RECV_BUILD_READY_DATA>(_str);

        MgrGVRecv.SetData(E_PROTO.BUILD_READY, rParam);

        //プレイヤーステータス.
        MgrGVPlayer.STATUS.Init(rParam.GET_PLAYER());

        MgrScene.SetNext((int)E_SYS_SCENE.FLEET);
        return true;
    }

    protected bool CB_JUMP_BRING(E_PROTO _proto, System.Object _param)
    {
        S_RECV_BANNER_JUMP_BRING_READY_DATA rParam = _param as S_RECV_BANNER_JUMP_BRING_READY_DATA;

        // カード所持数.
        MgrGVPlayer.CARD_LIST.Init(rParam.GET_CARD());
        // The reply's CP_RATIO becomes the card list's bring ratio.
        MgrGVPlayer.CARD_LIST.SetBringRatio(rParam.CP_RATIO);

        // Entries with a zero card ID or zero count are skipped; SKILL_CARD_NUM must be at least
        // as long as SKILL_CARD_ID.
        for (int _i = 0; _i < rParam.SKILL_CARD_ID.Length; ++_i)
        {
            if (rParam.SKILL_CARD_ID[_i] != 0 &&
                rParam.SKILL_CARD_NUM[_i] != 0)
            {
                Debug.Log("SkillCard[" + _i + "]:" + rParam.SKILL_CARD_ID[_i] + "," + rParam.SKILL_CARD_NUM[_i]);
                MgrGVPlayer.CARD_LIST.AddSkillCard(rParam.SKILL_CARD_ID[_i], rParam.SKILL_CARD_NUM[_i]);
            }
        }

        MgrGVPlayer.STATUS.SetSilver(rParam.SILVER);

        // The scene change is skipped when the character scene is already active.
        if (MgrScene.Inst.NOW != (int)E_SYS_SCENE.CHARACTER)
        {
            MgrScene.SetNext((int)E_SYS_SCENE.CHARACTER);
        }

        return true;
    }

    protected bool CB_SHOP_READY_S(E_PROTO _proto, System.Object _param)
    {
        S_RECV_BANNER_JUMP_SHOP_READY_DATA rParam = _param as S_RECV_BANNER_JUMP_SHOP_READY_DATA;

        // 課金制限調査用の情報.
        MgrGVPlayer.PAYMENT.Init(rParam.LIMIT_FEE, rParam.MONTH_FEE, rParam.PORTAL_POINT, rParam.SALE_ID, rParam.JEWELPACK_REMAIN_DAYS, rParam.JEWPACK_STATUS, rParam.JEWPACK_TYPE);
        // プレイヤー所持ジュエル情報.
        MgrGVPlayer.STATUS.SetJewel(rParam.JEWEL_FREE, rParam.JEWEL_PURCHASED);

        //アイテム残り.
        MgrGVPlayer.ITEM_LIST.Clear();
        // The item list is cleared before being filled from the reply's ID and count arrays.
        MgrGVPlayer.ITEM_LIST.Init(rParam.ITEM_ID, rParam.ITEM_NUM);

        //システム情報.
        MgrGVPlayer.SYSTEM.Init(rParam.GET_SYSTEM());

        //ジュエルセール商品ショップ.
        MgrGVPlayer.PAYMENT.InitJewel(rParam.GET_JEWEL_SHOP());
        
        //X2X9 限定商品購入数情報
        MgrGVPlayer.PAYMENT.InitLimitItem(rParam.LIMIT_ITEM_LIST, rParam.LIMIT_ITEM_COUNT);

        // キャンペーン情報
        MgrGVPlayer.CAMPAIGN_LIST.Init(rParam.GET_TOOLCAMPAIGN());

        // プレイヤー情報.
        MgrGVPlayer.ACCOUNT.Init(rParam.GET_ACCOUNT());

        //ポイント交換ショップ商品情報.
        MgrGVPlayer.PAYMENT.InitPointMall(rParam.GET_POINTMALL(), rParam.GET_REWARD_INFO());
        // SALVAGE_PT is set directly from the point mall part of the reply.
        MgrGVPlayer.STATUS.SALVAGE_PT = rParam.POINTMALL_SALVAGE_PT;

        // The status window is refreshed after jewels, items and points have been updated.
        GVWndPlayerStatus.NotifyUpdate();


        MgrScene.SetNext((int)E_SYS_SCENE.SHOP);
        return true;
    }

    /// <summary>
    /// スカウトレスポンス.
    /// </summary>
    protected bool CB_LOTTERY_READY_S(E_PROTO _proto, System.Object _param)
    {
        S_RECV_BANNER_JUMP_LOTTERY_READY_DATA rParamLotCh = _param as S_RECV_BANNER_JUMP_LOTTERY_READY_DATA;

        // The banner reply is copied field by field into the normal lottery reply type and stored
        // under LOTTERY_READY, so the scout scene reads it as if it came from its own request.
        S_RECV_LOTTERY_READY_DATA rParamLot = new S_RECV_LOTTERY_READY_DATA();

        // Any field not copied here keeps its default value in the new S_RECV_LOTTERY_READY_DATA.
        rParamLot.JEWEL_FREE                = rParamLotCh.JEWEL_FREE;
        rParamLot.JEWEL_PURCHASED           = rParamLotCh.JEWEL_PURCHASED;
        rParamLot.LOTTERY_POINT             = rParamLotCh.LOTTERY_POINT;

        rParamLot.BLUEPRINTS_NUM            = rParamLotCh.BLUEPRINTS_NUM;
        rParamLot.SHIP_PARTS_NUM            = rParamLotCh.SHIP_PARTS_NUM;
        rParamLot.PRESENT_NUM               = rParamLotCh.PRESENT_NUM;                 
        rParamLot.CARD_NUM                  = rParamLotCh.CARD_NUM;

        rParamLot.ITEM_ID                   = rParamLotCh.ITEM_ID;
        rParamLot.ITEM_NUM                  = rParamLotCh.ITEM_NUM;

        rParamLot.SYSTEM_SERVER_TIME        = rParamLotCh.SYSTEM_SERVER_TIME;
        rParamLot.SYSTEM_SERIAL_ENABLE      = rParamLotCh.SYSTEM_SERIAL_ENABLE;
        rParamLot.SYSTEM_CPU_32BIT_LIMIT    = rParamLotCh.SYSTEM_CPU_32BIT_LIMIT;

        rParamLot.SCOUT_SALE                = rParamLotCh.SCOUT_SALE;
        rParamLot.LOT_SALE                  = rParamLotCh.LOT_SALE;
        rParamLot.ACTIVE_LOT_ID             = rParamLotCh.ACTIVE_LOT_ID;
        rParamLot.ACTIVE_LOT_CATEGORY 		= rParamLotCh.ACTIVE_LOT_CATEGORY;
        rParamLot.ACTIVE_LOT_PRICE          = rParamLotCh.ACTIVE_LOT_PRICE;
        rParamLot.ACTIVE_LOT_DATE_END       = rParamLotCh.ACTIVE_LOT_DATE_END;
        rParamLot.EVENT_ID                  = rParamLotCh.EVENT_ID;
        rParamLot.EVENT_LOT_POINT           = rParamLotCh.EVENT_LOT_POINT;
        rParamLot.SCOUT_SALE_PRICE          = rParamLotCh.SCOUT_SALE_PRICE;
        rParamLot.LOT_SALE_PRICE            = rParamLotCh.LOT_SALE_PRICE;

        rParamLot.PLAYER_NAME               = rParamLotCh.PLAYER_NAME;
        rParamLot.PLAYER_SELF_INTRODUCTION  = rParamLotCh.PLAYER_SELF_INTRODUCTION;

        rParamLot.PLAYER_WATER_NOW          = rParamLotCh.PLAYER_WATER_NOW;
        rParamLot.PLAYER_WATER_MAX          = rParamLotCh.PLAYER_WATER_MAX;
        rParamLot.PLAYER_FOOD_NOW           = rParamLotCh.PLAYER_FOOD_NOW;
        rParamLot.PLAYER_FOOD_MAX           = rParamLotCh.PLAYER_FOOD_MAX;
        rParamLot.PLAYER_JEWEL_FREE         = rParamLotCh.PLAYER_JEWEL_FREE;
        rParamLot.PLAYER_JEWEL_PURCHASED    = rParamLotCh.PLAYER_JEWEL_PURCHASED;
        rParamLot.PLAYER_SILVER             = rParamLotCh.PLAYER_SILVER;
        rParamLot.PLAYER_MILEAGE            = rParamLotCh.PLAYER_MILEAGE;
        rParamLot.PLAYER_WATER_TO_RECOVER   = rParamLotCh.PLAYER_WATER_TO_RECOVER;
        rParamLot.PLAYER_LOTTERY_POINT      = rParamLotCh.PLAYER_LOTTERY_POINT;
        rParamLot.PLAYER_CARD_MAX_NUM       = rParamLotCh.PLAYER_CARD_MAX_NUM;
        rParamLot.PLAYER_CARD_MAX           = rParamLotCh.PLAYER_CARD_MAX;

        rParamLot.PLAYER_LEVEL              = rParamLotCh.PLAYER_LEVEL;
        rParamLot.PLAYER_MAX_LEVEL          = rParamLotCh.PLAYER_MAX_LEVEL;
        rParamLot.PLAYER_EXP                = rParamLotCh.PLAYER_EXP;
        rParamLot.PLAYER_EXP_ADD            = rParamLotCh.PLAYER_EXP_ADD;
        rParamLot.PLAYER_BLUE_PRINT         = rParamLotCh.PLAYER_BLUE_PRINT;
        rParamLot.PLAYER_MATERIAL_SHIP      = rParamLotCh.PLAYER_MATERIAL_SHIP;
        rParamLot.PLAYER_MATERIAL_SHIP_MAX  = rParamLotCh.PLAYER_MATERIAL_SHIP_MAX;
        rParamLot.PLAYER_MATERIAL_REPAIR    = rParamLotCh.PLAYER_MATERIAL_REPAIR;
        rParamLot.PLAYER_DIG_POINT          = rParamLotCh.PLAYER_DIG_POINT;
        rParamLot.PLAYER_EXEC_FLAG          = rParamLotCh.PLAYER_EXEC_FLAG;

        rParamLot.PLAYER_NOTICE_FREE_LOT       = rParamLotCh.PLAYER_NOTICE_FREE_LOT;
        rParamLot.PLAYER_NOTICE_FRIEND_NUM     = rParamLotCh.PLAYER_NOTICE_FRIEND_NUM;
        rParamLot.PLAYER_NOTICE_PRESENT_NUM    = rParamLotCh.PLAYER_NOTICE_PRESENT_NUM;
        rParamLot.PLAYER_NOTICE_RENTAL_RETURN  = rParamLotCh.PLAYER_NOTICE_RENTAL_RETURN;
        rParamLot.PLAYER_NOTICE_DAILY_QUEST    = rParamLotCh.PLAYER_NOTICE_DAILY_QUEST;
        rParamLot.PLAYER_NOTICE_BUNDLE_REWARD_NUM   = rParamLotCh.PLAYER_NOTICE_BUNDLE_REWARD_NUM;

        rParamLot.PLAYER_FEVER_RUIN_ID      = rParamLotCh.PLAYER_FEVER_RUIN_ID;
        rParamLot.PLAYER_FEVER_END_DATE     = rParamLotCh.PLAYER_FEVER_END_DATE;

        //X0B4実装分
        rParamLot.PLAYER_TOTAL_LOGIN_DAY    = rParamLotCh.PLAYER_TOTAL_LOGIN_DAY;            
        rParamLot.PLAYER_CARD_STOCK_MAX_NUM = rParamLotCh.PLAYER_CARD_STOCK_MAX_NUM;         
        rParamLot.PLAYER_SHIP_STOCK_MAX_NUM = rParamLotCh.PLAYER_SHIP_STOCK_MAX_NUM;         
        rParamLot.PLAYER_CARPENTER_POSITION = rParamLotCh.PLAYER_CARPENTER_POSITION;         
        rParamLot.PLAYER_TUTORIAL_FLAG      = rParamLotCh.PLAYER_TUTORIAL_FLAG;              


        rParamLot.PLAYER_SYSTEM_LEVEL_CAP   = rParamLotCh.PLAYER_SYSTEM_LEVEL_CAP;           

        rParamLot.PLAYER_LADDER_PVP_HINT	= rParamLotCh.PLAYER_LADDER_PVP_HINT;			

        rParamLot.PLAYER_VIP_LEVEL			= rParamLotCh.PLAYER_VIP_LEVEL;					
        rParamLot.PLAYER_VIP_FREE_FLAG		= rParamLotCh.PLAYER_VIP_FREE_FLAG;				
        rParamLot.PLAYER_FREE_VITAL_NUM    	= rParamLotCh.PLAYER_FREE_VITAL_NUM;			
        rParamLot.PLAYER_FREE_GACHA_NUM    	= rParamLotCh.PLAYER_FREE_GACHA_NUM;			
        rParamLot.PLAYER_FREE_DIG_NUM      	= rParamLotCh.PLAYER_FREE_DIG_NUM;				
        rParamLot.PLAYER_FREE_PVP_NUM      	= rParamLotCh.PLAYER_FREE_PVP_NUM;				

        rParamLot.PLAYER_FIRST_CHARGE_FLAG  = rParamLotCh.PLAYER_FIRST_CHARGE_FLAG;         

        rParamLot.PLAYER_BLUE_PRINT_UID				= rParamLotCh.PLAYER_BLUE_PRINT_UID;				
        rParamLot.PLAYER_BLUE_PRINT_LOCKFLAG		= rParamLotCh.PLAYER_BLUE_PRINT_LOCKFLAG;		
        rParamLot.PLAYER_KEYMAP_COMMAND_STEP 		= rParamLotCh.PLAYER_KEYMAP_COMMAND_STEP;	

        //X2X0班 プレイヤー情報
        rParamLot.PLAYER_BEGINNER_CHALLENGE_FLAG 	= rParamLotCh.PLAYER_BEGINNER_CHALLENGE_FLAG;

        //X2X2班 プレイヤー情報
        rParamLot.PLAYER_SHIP_PART_STOCK_MAX_NUM	= rParamLotCh.PLAYER_SHIP_PART_STOCK_MAX_NUM;
        rParamLot.PLAYER_BLUEPRINT_STOCK_MAX_NUM	= rParamLotCh.PLAYER_BLUEPRINT_STOCK_MAX_NUM;
        
        //デイリークエストの状態を送るよりはクライアント側で計算する
        rParamLot.DAILY_COUNT                       = rParamLotCh.DAILY_COUNT;
        rParamLot.DAILY_LIMIT                       = rParamLotCh.DAILY_LIMIT;
        // キャンペーン情報.
        rParamLot.TOOLCAMPAIGN_ID                   = rParamLotCh.TOOLCAMPAIGN_ID;
        rParamLot.TOOLCAMPAIGN_TYPE                 = rParamLotCh.TOOLCAMPAIGN_TYPE;
        rParamLot.TOOLCAMPAIGN_TITLE                = rParamLotCh.TOOLCAMPAIGN_TITLE;
        rParamLot.TOOLCAMPAIGN_EXPLAIN              = rParamLotCh.TOOLCAMPAIGN_EXPLAIN;
        rParamLot.TOOLCAMPAIGN_SPECIAL_IMAGE_ID     = rParamLotCh.TOOLCAMPAIGN_SPECIAL_IMAGE_ID;
        rParamLot.TOOLCAMPAIGN_DATE_NOTICE          = rParamLotCh.TOOLCAMPAIGN_DATE_NOTICE;
        rParamLot.TOOLCAMPAIGN_DATE_BEGIN           = rParamLotCh.TOOLCAMPAIGN_DATE_BEGIN;
        rParamLot.TOOLCAMPAIGN_DATE_END             = rParamLotCh.TOOLCAMPAIGN_DATE_END;
        rParamLot.TOOLCAMPAIGN_DATE_FINAL           = rParamLotCh.TOOLCAMPAIGN_DATE_FINAL;
        rParamLot.TOOLCAMPAIGN_DATE_UPDATE          = rParamLotCh.TOOLCAMPAIGN_DATE_UPDATE;
        rParamLot.TOOLCAMPAIGN_SPECIAL_NOTICE       = rParamLotCh.TOOLCAMPAIGN_SPECIAL_NOTICE;
        rParamLot.TOOLCAMPAIGN_GROUP_ID             = rParamLotCh.TOOLCAMPAIGN_GROUP_ID;
        rParamLot.TOOLCAMPAIGN_PRIORITY             = rParamLotCh.TOOLCAMPAIGN_PRIORITY;
        rParamLot.TOOLCAMPAIGN_TARGET1              = rParamLotCh.TOOLCAMPAIGN_TARGET1;
        rParamLot.TOOLCAMPAIGN_TARGET2              = rParamLotCh.TOOLCAMPAIGN_TARGET2;
        rParamLot.TOOLCAMPAIGN_TARGET3              = rParamLotCh.TOOLCAMPAIGN_TARGET3;
        rParamLot.TOOLCAMPAIGN_TARGET4              = rParamLotCh.TOOLCAMPAIGN_TARGET4;
        rParamLot.TOOLCAMPAIGN_TARGET5              = rParamLotCh.TOOLCAMPAIGN_TARGET5;
        rParamLot.TOOLCAMPAIGN_TARGET6              = rParamLotCh.TOOLCAMPAIGN_TARGET6;
        rParamLot.TOOLCAMPAIGN_TARGET7              = rParamLotCh.TOOLCAMPAIGN_TARGET7;
        rParamLot.TOOLCAMPAIGN_TARGET8              = rParamLotCh.TOOLCAMPAIGN_TARGET8;
        rParamLot.TOOLCAMPAIGN_REWARD_TYPE1         = rParamLotCh.TOOLCAMPAIGN_REWARD_TYPE1;
        rParamLot.TOOLCAMPAIGN_REWARD_ID1           = rParamLotCh.TOOLCAMPAIGN_REWARD_ID1;
        rParamLot.TOOLCAMPAIGN_REWARD_NUM1          = rParamLotCh.TOOLCAMPAIGN_REWARD_NUM1;
        rParamLot.TOOLCAMPAIGN_REWARD_PROB1         = rParamLotCh.TOOLCAMPAIGN_REWARD_PROB1;
        rParamLot.TOOLCAMPAIGN_REWARD_TYPE2         = rParamLotCh.TOOLCAMPAIGN_REWARD_TYPE2;
        rParamLot.TOOLCAMPAIGN_REWARD_ID2           = rParamLotCh.TOOLCAMPAIGN_REWARD_ID2;
        rParamLot.TOOLCAMPAIGN_REWARD_NUM2          = rParamLotCh.TOOLCAMPAIGN_REWARD_NUM2;
        rParamLot.TOOLCAMPAIGN_REWARD_PROB2         = rParamLotCh.TOOLCAMPAIGN_REWARD_PROB2;
        rParamLot.TOOLCAMPAIGN_REWARD_TYPE3         = rParamLotCh.TOOLCAMPAIGN_REWARD_TYPE3;
        rParamLot.TOOLCAMPAIGN_REWARD_ID3           = rParamLotCh.TOOLCAMPAIGN_REWARD_ID3;
        rParamLot.TOOLCAMPAIGN_REWARD_NUM3          = rParamLotCh.TOOLCAMPAIGN_REWARD_NUM3;
        rParamLot.TOOLCAMPAIGN_REWARD_PROB3         = rParamLotCh.TOOLCAMPAIGN_REWARD_PROB3;
        rParamLot.TOOLCAMPAIGN_REWARD_TYPE4         = rParamLotCh.TOOLCAMPAIGN_REWARD_TYPE4;
        rParamLot.TOOLCAMPAIGN_REWARD_ID4           = rParamLotCh.TOOLCAMPAIGN_REWARD_ID4;
        rParamLot.TOOLCAMPAIGN_REWARD_NUM4          = rParamLotCh.TOOLCAMPAIGN_REWARD_NUM4;
        rParamLot.TOOLCAMPAIGN_REWARD_PROB4         = rParamLotCh.TOOLCAMPAIGN_REWARD_PROB4;
        rParamLot.TOOLCAMPAIGN_REWARD_TYPE5         = rParamLotCh.TOOLCAMPAIGN_REWARD_TYPE5;
        rParamLot.TOOLCAMPAIGN_REWARD_ID5           = rParamLotCh.TOOLCAMPAIGN_REWARD_ID5;
        rParamLot.TOOLCAMPAIGN_REWARD_NUM5          = rParamLotCh.TOOLCAMPAIGN_REWARD_NUM5;
        rParamLot.TOOLCAMPAIGN_REWARD_PROB5         = rParamLotCh.TOOLCAMPAIGN_REWARD_PROB5;
        rParamLot.TOOLCAMPAIGN_REWARD_TYPE6         = rParamLotCh.TOOLCAMPAIGN_REWARD_TYPE6;
        rParamLot.TOOLCAMPAIGN_REWARD_ID6           = rParamLotCh.TOOLCAMPAIGN_REWARD_ID6;
        rParamLot.TOOLCAMPAIGN_REWARD_NUM6          = rParamLotCh.TOOLCAMPAIGN_REWARD_NUM6;
        rParamLot.TOOLCAMPAIGN_REWARD_PROB6         = rParamLotCh.TOOLCAMPAIGN_REWARD_PROB6;
        rParamLot.TOOLCAMPAIGN_REWARD_TYPE7         = rParamLotCh.TOOLCAMPAIGN_REWARD_TYPE7;
        rParamLot.TOOLCAMPAIGN_REWARD_ID7           = rParamLotCh.TOOLCAMPAIGN_REWARD_ID7;
        rParamLot.TOOLCAMPAIGN_REWARD_NUM7          = rParamLotCh.TOOLCAMPAIGN_REWARD_NUM7;
        rParamLot.TOOLCAMPAIGN_REWARD_PROB7         = rParamLotCh.TOOLCAMPAIGN_REWARD_PROB7;
        rParamLot.TOOLCAMPAIGN_REWARD_TYPE8         = rParamLotCh.TOOLCAMPAIGN_REWARD_TYPE8;
        rParamLot.TOOLCAMPAIGN_REWARD_ID8           = rParamLotCh.TOOLCAMPAIGN_REWARD_ID8;
        rParamLot.TOOLCAMPAIGN_REWARD_NUM8          = rParamLotCh.TOOLCAMPAIGN_REWARD_NUM8;
        rParamLot.TOOLCAMPAIGN_REWARD_PROB8         = rParamLotCh.TOOLCAMPAIGN_REWARD_PROB8;
        rParamLot.TOOLCAMPAIGN_DIRECT_TRANSIT       = rParamLotCh.TOOLCAMPAIGN_DIRECT_TRANSIT;
        rParamLot.TOOLCAMPAIGN_BTN_TRANSIT1         = rParamLotCh.TOOLCAMPAIGN_BTN_TRANSIT1;
        rParamLot.TOOLCAMPAIGN_BTN_TRANSIT2         = rParamLotCh.TOOLCAMPAIGN_BTN_TRANSIT2;
        rParamLot.TOOLCAMPAIGN_BTN_TRANSIT3         = rParamLotCh.TOOLCAMPAIGN_BTN_TRANSIT3;

        // スカウトチャージの情報
        rParamLot.CHARGE_SCOUT_GROUP_ID             = rParamLotCh.CHARGE_SCOUT_GROUP_ID;
        rParamLot.CHARGE_SCOUT_POINT                = rParamLotCh.CHARGE_SCOUT_POINT;
        rParamLot.CHARGE_SCOUT_TARGET_LOT_ID        = rParamLotCh.CHARGE_SCOUT_TARGET_LOT_ID;
        rParamLot.CHARGE_SCOUT_ADD_POINT            = rParamLotCh.CHARGE_SCOUT_ADD_POINT;

        // スカウトパスの情報
        rParamLot.PRIVILEGE_SCOUT                   = rParamLotCh.PRIVILEGE_SCOUT;
        rParamLot.PRIVILEGE_SCOUT_PRICE             = rParamLotCh.PRIVILEGE_SCOUT_PRICE;

        // プレイヤー所持通貨情報.
        MgrGVPlayer.STATUS.SetJewel(rParamLot.JEWEL_FREE, rParamLot.JEWEL_PURCHASED);
        // The player stores are updated from the copied object, not from the banner reply.
        MgrGVPlayer.STATUS.SetLottery(rParamLot.LOTTERY_POINT);
        MgrGVPlayer.STATUS.SetPresentNum(rParamLot.PRESENT_NUM);
        MgrGVPlayer.SHIP_PARTS_LIST.SetNum(rParamLot.SHIP_PARTS_NUM);
        MgrGVPlayer.SHIP_BLUEPRINT_LIST.SetNum(rParamLot.BLUEPRINTS_NUM);
        MgrGVPlayer.CARD_LIST.SetNum(rParamLot.CARD_NUM);

        // セール情報.
        MgrGVPlayer.PAYMENT.InitSale(rParamLot.SCOUT_SALE, rParamLot.SCOUT_SALE_PRICE, rParamLot.LOT_SALE, rParamLot.LOT_SALE_PRICE, rParamLot.PRIVILEGE_SCOUT, rParamLot.PRIVILEGE_SCOUT_PRICE);

        // The status window refresh follows the currency and count updates.
        GVWndPlayerStatus.NotifyUpdate();

        //システム情報.
        MgrGVPlayer.SYSTEM.Init(rParamLot.GET_SYSTEM());

        //アイテムリスト.
        MgrGVPlayer.ITEM_LIST.Init(rParamLot.GET_ITEM());

        //格納先はクライアント側で分ける！
        MgrGVRecv.SetData(E_PROTO.LOTTERY_READY, rParamLot);

        //スカウトチャージ情報
        MgrGVPlayer.CHARGE_SCOUT.Init(rParamLot.GET_CHARGE_SCOUT());

        MgrScene.SetNext((int)E_SYS_SCENE.LOT);

        return true;
    }

    /// <summary>
    /// プロトコールCALLBACK
    /// 臨時キャンペーン案内.
    /// </summary>
    protected bool CB_EXCURSION_TITLE_READY_S(E_PROTO _proto, System.Object _param)
    {
        S_RECV_BANNER_JUMP_EXCURSION_TITLE_READY_DATA rParamExTitle = _param as S_RECV_BANNER_JUMP_EXCURSION_TITLE_READY_DATA;

        // As with the lottery reply, the banner data is copied into the normal excursion type, but
        // here it is stored under this reply's own protocol.
        S_RECV_EXCURSION_TITLE_READY_DATA rParamExTitleCmn = new S_RECV_EXCURSION_TITLE_READY_DATA();

        rParamExTitleCmn.EXCURSION_TITLE_TITLE_ID                 = rParamExTitle.EXCURSION_TITLE_TITLE_ID;
        rParamExTitleCmn.EXCURSION_TITLE_STILL_MENU_URL           = rParamExTitle.EXCURSION_TITLE_STILL_MENU_URL;    
        rParamExTitleCmn.EXCURSION_TITLE_STILL_ICON_URL           = rParamExTitle.EXCURSION_TITLE_STILL_ICON_URL;    
        rParamExTitleCmn.EXCURSION_TITLE_EXP_TYPE                 = rParamExTitle.EXCURSION_TITLE_EXP_TYPE;
        rParamExTitleCmn.EXCURSION_TITLE_STILL_EXP1_URL           = rParamExTitle.EXCURSION_TITLE_STILL_EXP1_URL;  
        rParamExTitleCmn.EXCURSION_TITLE_STILL_EXP2_URL           = rParamExTitle.EXCURSION_TITLE_STILL_EXP2_URL;     
        rParamExTitleCmn.EXCURSION_TITLE_STILL_EXP3_URL           = rParamExTitle.EXCURSION_TITLE_STILL_EXP3_URL;  
        rParamExTitleCmn.EXCURSION_TITLE_EXP1                     = rParamExTitle.EXCURSION_TITLE_EXP1;  
        rParamExTitleCmn.EXCURSION_TITLE_EXP2                     = rParamExTitle.EXCURSION_TITLE_EXP2;  
        rParamExTitleCmn.EXCURSION_TITLE_EXP3                     = rParamExTitle.EXCURSION_TITLE_EXP3;  

        rParamExTitleCmn.EXCURSION_TITLE_SPECIAL_ID               = rParamExTitle.EXCURSION_TITLE_SPECIAL_ID;
        rParamExTitleCmn.EXCURSION_TITLE_URL_WEB                  = rParamExTitle.EXCURSION_TITLE_URL_WEB; 
        rParamExTitleCmn.EXCURSION_TITLE_URL_SP                   = rParamExTitle.EXCURSION_TITLE_URL_SP; 
        rParamExTitleCmn.SPECIAL_ID                               = rParamExTitle.SPECIAL_ID;

        MgrGVRecv.SetData(_proto, rParamExTitleCmn);

        // ポートパーツは常に非表示
        HidePortParts();

        // キャンペーンの表示位置をちゃんとする.
        int _cmpbtnpos = -30;
        int _cmpbtnpos2 = 0;

        // Worked example: the window opens at x 36 - 30 = 6 and y 114 + 0 = 114, with the size
        // GVWndExcursionTitle computes.
        InfoWnd initInfo = new InfoWnd((int)E_USER_CTRL.WND_EXCURSION_TITLE,
                                36 + _cmpbtnpos,
                                114 + _cmpbtnpos2,
                                GVWndExcursionTitle.CalcWidth(),
                                GVWndExcursionTitle.CalcHeight(),
                                this);

        // The window opens with the expand animation and receives the copied data as PARAM.
        initInfo.ANIME_TYPE = InfoWnd.E_OPEN_ANIME.EXPAND;

        initInfo.PARAM = rParamExTitleCmn;
        GVWndExcursionTitle rWnd = MgrWnd.CreateWindow<GVWndExcursionTitle>(initInfo);

        return true;
    }

    /// <summary>
    /// プロトコールCALLBACK
    /// 調理室へワープ.
    /// </summary>
    protected bool CB_CATE_EVENT_COOKING_READY_S(E_PROTO _proto, System.Object _param)
    {
        S_RECV_EVENT_CATE_COOKING_READY_DATA rParam = _param as S_RECV_EVENT_CATE_COOKING_READY_DATA;


        // There are three outcomes. Point 0 means no room exists yet, so the player is asked to
        // build; a room at another point leads to a move question; a room at the current point
        // loads the storage data and opens the CATE_STORAGE scene.
        string _str = string.Empty;
        // 調理室ポイントIDチェック
        if (rParam.COOKING_ROOM_POINT_ID == 0)
        {
            // 調理室を建設しますか？
            _str = MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_EVENT_CATE_COOKHOUSE_BUILD_CONFIRM);
            WndParamYesNo rParam1 = new WndParamYesNo(WndParamYesNo.E_TYPE.YN_MES, _str, DefsCol.UI);

            // Yes sends a first build through FUNC_ACTION_BUILD_YES, and No does nothing.
            GVWndYesNo.Create(rParam1, FUNC_ACTION_BUILD_YES, FUNC_ACTION_BUILD_NO);
        }
        else if (rParam.COOKING_ROOM_POINT_ID != MgrGVPlayer.FLEET.POINT_ID)
        {
            // 調理室を移転しますか？   (port:****)
            m_nCookingRoomPointID = rParam.COOKING_ROOM_POINT_ID;
            // The message names the base of the point where the room stands now.
            S_FIX_POINT _point = MgrGVFix.FindDataPoint(m_nCookingRoomPointID);
            _str = MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_EVENT_CATE_COOKHOUSE_CHANGE_CONFIRM, _point.GetBaseName());
            WndParamYesNo rParam1 = new WndParamYesNo(WndParamYesNo.E_TYPE.YN_MES, _str, DefsCol.UI);

            // Yes leads to FUNC_ACTION_MOVE_YES, which checks jewels before sending the move.
            GVWndYesNo.Create(rParam1, FUNC_ACTION_MOVE_YES, FUNC_ACTION_MOVE_NO);
        }
        else
        {
            // 所持アイテム数
            MgrGVPlayer.ITEM_LIST.Init(rParam.ITEM_ID, rParam.ITEM_NUM);

            // 現在持っている交易品の数
            MgrGVPlayer.TRADEGOODS_LIST.Init(rParam.GET_TRADE());

            // 明示的にオブジェクトを渡してるの理解した
            MgrGVPlayer.CATE_STORAGE.InitCateStorage(rParam.GET_CATE_STORAGE());

            // 目標ポイント、現状ポイント、目標達成によるクリア報酬
            MgrGVPlayer.CATE_INFO.Init(rParam.GET_CATE_INFO());

            // システム情報
            MgrGVPlayer.SYSTEM.Init(rParam.GET_SYSTEM());

            // The capacities are appended, not replaced, so each entry adds more values to
            // TRADE_MAX_CAPACITY.
            foreach (ushort nMax in rParam.GET_TRADE().MAX_CAPACITY)
            {
                MgrGVPlayer.TRADE_MAX_CAPACITY.Add(nMax);
            }

            MgrScene.SetNext((int)E_SYS_SCENE.CATE_STORAGE);
        }

        return true;
    }

    /// <summary>
    /// プロトコールCALLBACK
    /// 調理室へワープ.
    /// </summary>
    protected bool CB_CATE_EVENT_COOKING_ROOM_SET_S(E_PROTO _proto, System.Object _param)
    {
        // Unlike the ready reply, this set reply also loads the player status. It then fills the
        // same stores and opens CATE_STORAGE without any dialog.
        S_RECV_EVENT_CATE_COOKING_ROOM_SET_DATA rParam = _param as S_RECV_EVENT_CATE_COOKING_ROOM_SET_DATA;

        // プレイヤー情報
        MgrGVPlayer.STATUS.Init(rParam.GET_PLAYER());

        // 所持アイテム数
        MgrGVPlayer.ITEM_LIST.Init(rParam.ITEM_ID, rParam.ITEM_NUM);

        // 現在持っている交易品の数
        MgrGVPlayer.TRADEGOODS_LIST.Init(rParam.GET_TRADE());

        // 明示的にオブジェクトを渡してるの理解した
        MgrGVPlayer.CATE_STORAGE.InitCateStorage(rParam.GET_CATE_STORAGE());

        // 目標ポイント、現状ポイント、目標達成によるクリア報酬
        MgrGVPlayer.CATE_INFO.Init(rParam.GET_CATE_INFO());

        // システム情報
        MgrGVPlayer.SYSTEM.Init(rParam.GET_SYSTEM());

        // TRADE_MAX_CAPACITY is appended to here as well.
        foreach (ushort nMax in rParam.GET_TRADE().MAX_CAPACITY)
        {
            MgrGVPlayer.TRADE_MAX_CAPACITY.Add(nMax);
        }

        MgrScene.SetNext((int)E_SYS_SCENE.CATE_STORAGE);
        return true;
    }

    protected void FUNC_ACTION_BUILD_YES(object _param)
    {
        // 調理室建設
        S_SEND_EVENT_CATE_COOKING_ROOM_SET_DATA sSend = new S_SEND_EVENT_CATE_COOKING_ROOM_SET_DATA();

        sSend.POINT_ID = MgrGVPlayer.FLEET.POINT_ID;
        // [i]ダイアログからのコールバックであり
        // 「はい」を選んだ時だけ送られてくるため
        // 必ず値が１になる
        sSend.FIRST_FLAG = 1;

        MgrGVProtcol.Send(E_PROTO.EVENT_CATE_COOKING_ROOM_SET, sSend);
    }

    protected void FUNC_ACTION_BUILD_NO(object _param)
    {
        // 何もしない
    }

    protected void FUNC_ACTION_MOVE_YES(object _param)
    {
        // 調理室移設
        if (MgrGVPlayer.STATUS.JEWEL_TOTAL < 5)
        {
            // ジュエル足りない
            string _strMes = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_JEWELSHORT);
            // Worked example: with JEWEL_TOTAL 4 this dialog opens and nothing is sent; with 5 or
            // more the move request goes out.
            WndParamYesNo rParam = new WndParamYesNo(WndParamYesNo.E_TYPE.CUSTOM,
                                                        _strMes,
                                                        MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_CRUEDSPN_BTN_001),
                                                        MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_CRUEDSPN_BTN_002),
                                                        DefsCol.UI);

            // Only the first button has a callback, and it sends the shop request.
            GVWndYesNo.Create(rParam, CB_SHOP_CONFIRM_YES);

            return;
        }


        S_SEND_EVENT_CATE_COOKING_ROOM_SET_DATA sSend = new S_SEND_EVENT_CATE_COOKING_ROOM_SET_DATA();

        // A move sends the current point without setting FIRST_FLAG, unlike a first build.
        sSend.POINT_ID = MgrGVPlayer.FLEET.POINT_ID;

        MgrGVProtcol.Send(E_PROTO.EVENT_CATE_COOKING_ROOM_SET, sSend);
    }

    protected void FUNC_ACTION_MOVE_NO(object _param)
    {
        // 何もしない
    }

    /// <summary>
    /// The shop request here carries an empty body and reserves no command, like the jewel banner
    /// jump, and CB_SHOP_READY_S then opens the SHOP scene.
    /// </summary>
    protected void CB_SHOP_CONFIRM_YES(object _param)
    {
        JSONPack pSend = new JSONPack();
        MgrGVProtcol.Send(E_PROTO.BANNER_JUMP_SHOP_READY, pSend);
    }
    #endregion ~プロトコール

    private enum E_CHAT_MENU
    {
        QUEST_BODYGUARD,
    }
}
