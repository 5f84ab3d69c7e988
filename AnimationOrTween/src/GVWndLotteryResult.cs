/*
 * Builds and drives the result window shown after a lottery draw, choosing a layout from the
 * parameter's TYPE: a single officer card with a stats table, a grid of officer cards, or a grid
 * of parts. Each layout creates child windows and buttons under IDs allocated per instance, and
 * registers handlers for them with RegCommand. Button clicks and confirm callbacks mostly become
 * PostCommand calls on this window's own ID, carrying the lottery ID. When IS_DELAY is set, grid
 * items appear one by one and the buttons stay disabled until a coroutine re-enables them after
 * the last item. That coroutine then starts a chain of keymap dialogs, shown one at a time, whose
 * cursor lives in m_nIndex. A charge-scout path can replace the buttons with a confirm button that
 * opens a modal result window, which reports back through its own handler.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Every builder reads its input from the GVWPLotteryResult parameter through GetParam, so that
/// parameter must be set before OnCreate. Several paths also write back into it (CHARGE_POINT,
/// ENABLE_CHARGE_SCOUT), and later readers of the same object see those values.
/// </summary>
public class GVWndLotteryResult : WndBase
{
    public GVWndLotteryResult()
    {

    }

    public void Start()
    {
        base.Start();
    }
    public void Update()
    {
        base.Update();
    }

    /// <summary>
    /// Grid shape constants: the S pair sizes the officer grid and the P pair the parts grid. They
    /// are passed to the grid CalcWidth/CalcHeight helpers and to the grid parameter constructors
    /// in differing argument orders, so check each call before changing one.
    /// </summary>
    private const int MAX_S_ROW = 2;
    private const int MAX_S_COL = 2;
    private const int MAX_P_ROW = 4;
    private const int MAX_P_COL = 2;

    /// <summary>
    /// Shared y for the button row and the hint label in both multi layouts; the single layout uses
    /// its own coordinates.
    /// </summary>
    private const int BTN_H = 468;

    private const int SINGLE_RESULT_HINT_Y = 349;
    private const int SINGLE_RESULT_BTN_Y = 399;

    /// <summary>
    /// Positions for the two wing sprites beside the officer-multi title. Y_WING is also reused as
    /// the first GVWPTextArea argument for the single layout's hint.
    /// </summary>
    private const int X_WING_L = 232;
    private const int X_WING_R = 531;
    private const int Y_WING = 16;

    /// <summary>
    /// Command codes posted to this window's own ID. INVALID is pinned to 22, so the rest follow as
    /// EXEC_SCOUT 23, EXEC_LOT 24, CLOSE 25 and CHARGE_SCOUT_CONFIRM 26; changing the start value
    /// shifts every code a receiver matches on.
    /// </summary>
    public enum E_COM
    {
        INVALID = 22,

        EXEC_SCOUT,
        EXEC_LOT,

        CLOSE,

        CHARGE_SCOUT_CONFIRM,
    }

    /// <summary>
    /// Cursor state for the keymap dialog chain: m_nIndex is the next card position to examine, and
    /// m_arCardID collects the group IDs of cards considered so far. Both are reset by
    /// CheckOfficerKeymapQuest(true).
    /// </summary>
    private int m_nIndex;
    private List<int> m_arCardID;

    /// <summary>
    /// Each ID comes from MgrWnd.GetNewWindowID in the field initialisers, so every window instance
    /// gets its own set. These IDs tie created children to RegCommand handlers and MgrWnd.Find
    /// lookups; a lookup that finds nothing is skipped by the null checks below.
    /// </summary>
    private int ID_WND_CARD = MgrWnd.GetNewWindowID();
    private int ID_CHILD_GRID = MgrWnd.GetNewWindowID();
    private int ID_BTN_AGAIN = MgrWnd.GetNewWindowID();
    private int ID_BTN_CLOSE = MgrWnd.GetNewWindowID();
    private int ID_BTN_EXEC_RETRY = MgrWnd.GetNewWindowID();
    private int ID_BTN_FINISH_RETRY = MgrWnd.GetNewWindowID();
    private int ID_LBL_HINT = MgrWnd.GetNewWindowID();
    private int ID_SPR_NEW = MgrWnd.GetNewWindowID();
    private int ID_SPR_RARE = MgrWnd.GetNewWindowID();
    private int ID_BTN_CONFIRM_CHARGE_SCOUT = MgrWnd.GetNewWindowID();
    private int ID_WND_CHARGE_SCOUT_RESULT = MgrWnd.GetNewWindowID();


    /// <summary>
    /// The charge-scout result handler is registered whatever the type, and base.OnCreate runs only
    /// after the chosen builder has created its children and handlers.
    /// </summary>
    public override void OnCreate()
    {
        GVWPLotteryResult rParam = GetParam<GVWPLotteryResult>();
        switch (rParam.TYPE)
        {
            case GVWPLotteryResult.E_TYPE.OFFICER_SINGLE:
                MakeOfficerSingle();
                break;
            case GVWPLotteryResult.E_TYPE.OFFICER_MULTI:
                MakeOfficerMulti();
                break;
            case GVWPLotteryResult.E_TYPE.PARTS_SINGLE:
                break;
            case GVWPLotteryResult.E_TYPE.PARTS_MULTI:
                MakePartsMulti();
                break;
        }

        RegCommand(ID_WND_CHARGE_SCOUT_RESULT, FUNC_WND_CHARGE_SCOUT_RESULT);

        base.OnCreate();
    }

    /// <summary>
    /// Static, so the window size can be known from the type alone, before an instance exists. Both
    /// single types are 701 wide, officer multi is 922 and parts multi is 942. Any other value logs
    /// an error and falls back to 100.
    /// </summary>
    public static int CalcWidth(GVWPLotteryResult.E_TYPE eType)
    {
        switch (eType)
        {
            case GVWPLotteryResult.E_TYPE.OFFICER_SINGLE:
            case GVWPLotteryResult.E_TYPE.PARTS_SINGLE:
                return 701;

            case GVWPLotteryResult.E_TYPE.OFFICER_MULTI:
                return 922;

            case GVWPLotteryResult.E_TYPE.PARTS_MULTI:
                return 942;
        }

        Debug.LogError("No TYPE");
        return 100;
    }

    /// <summary>
    /// Heights follow the same grouping: 462 for either single type and 530 for either multi type,
    /// with the same 100 fallback after an error log.
    /// </summary>
    public static int CalcHeight(GVWPLotteryResult.E_TYPE eType)
    {
        switch (eType)
        {
            case GVWPLotteryResult.E_TYPE.OFFICER_SINGLE:
            case GVWPLotteryResult.E_TYPE.PARTS_SINGLE:
                return 462;

            case GVWPLotteryResult.E_TYPE.OFFICER_MULTI:
            case GVWPLotteryResult.E_TYPE.PARTS_MULTI:
                return 530;
        }

        Debug.LogError("No TYPE");
        return 100;
    }

    //In The Case Of Officer Single

    protected void MakeOfficerSingle()
    {
        GVWPLotteryResult rParam = GetParam<GVWPLotteryResult>();

        // Only index 0 of CARD_LIST and FLAG_LIST is read, so each list needs at least one entry.
        // A FLAG_LIST value above zero marks the card as new.
        int nCardID = rParam.CARD_LIST[0];
        bool bNew = (rParam.FLAG_LIST[0] > 0) ? true : false;

        // If the card or its officer is missing from the fixed data, the method returns before
        // creating anything. The window is then left with no content and with no handlers except
        // the charge-scout one registered in OnCreate.
        S_FIX_CARD rCard = MgrGVFix.FindDataCard(nCardID);
        if (rCard == null) { return; }

        S_FIX_OFFICER rOfficer = MgrGVFix.FindDataOfficer(rCard.OFFICER_ID);
        if (rOfficer == null) { return; }

        //Label Name
        int nLblX = 50;
        int nLblY = 28;




        // The officer's full name is drawn at 50, 28, just above the card window at 50, 54.
        InfoWndLbl rLblInfo = new InfoWndLbl(rOfficer.NAME_FULL, DefsCol.UI, nLblX, nLblY, MgrSystem.FS_W18, this);
        MgrWnd.CreateLbl(rLblInfo);

        //For Rare
        IWTextCGSpr rSprRare = null;

        // Only ranks 1 and 2 get a rare badge, each with its own sprite number. Any other rank
        // leaves rSprRare null, which skips the badge's creation below and sets the SetNoRare
        // argument.
        switch (rCard.GetCardRank())
        {
            case 1:
                rSprRare = new IWTextCGSpr(ID_SPR_RARE, 55, 4, 54, this);
                break;

            case 2:
                rSprRare = new IWTextCGSpr(ID_SPR_RARE, 56, 4, 54, this);
                break;
        }

        //Archive
        int nWndX = 50;
        int nWndY = 54;

        int nWndW = 260;
        int nWndH = 345;

        // The card is a GVWndOfficer child sized 260 by 345, with frame and effect on, set to this
        // card's scout view. Its BACK and FRONT commands reach FUNC_WND_CARD, which changes the
        // badge tweens.
        InfoWnd rWndInfo = new InfoWnd(ID_WND_CARD, nWndX, nWndY, nWndW, nWndH, this);
        GVWPOfficer rWnd = new GVWPOfficer(GVWPOfficer.E_FRAME.ON, GVWPOfficer.E_EFFECT.ON);
        rWnd.SetScoutInfo(rCard.ID);
        // Receives true exactly when a rare badge was made for rank 1 or 2.
        rWnd.SetNoRare((rSprRare != null) ? true : false);

        rWndInfo.PARAM = rWnd;

        MgrWnd.CreateWindow<GVWndOfficer>(rWndInfo);

        RegCommand(ID_WND_CARD, FUNC_WND_CARD);

        if (rSprRare != null)
        {
            rSprRare.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;
            MgrWnd.CreateSpr(rSprRare);
        }

        //New
        if (bNew)
        {
            // The new badge pulses from creation with a looping SIN_RETURN_LOOP alpha tween;
            // FUNC_WND_CARD later replaces or restarts this tween as the card flips.
            IWTextCGSpr rSprNew = new IWTextCGSpr(ID_SPR_NEW, 47, 35, 340, this);
            rSprNew.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;

            WndBase rNew = MgrWnd.CreateSpr(rSprNew);
            rNew.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.SIN_RETURN_LOOP, 0.2f, 1.0f, null, 0.0f);
        }

        //Table
        int nTblX = 322;
        int nTblY = 54;

        int nToBtnX = 325;
        int nAgBtnX = 503;
        int nBtnY = SINGLE_RESULT_BTN_Y;

        int nMargin = 8;
        // The stats table sits to the right of the card at 322, 54. It is sized by
        // GVChildOfficerStats for the LOTTERY flag and shows lottery data for the same card ID.
        int nTblW = GVChildOfficerStats.CalcWidth(E_FLAG_PARAM_OD.LOTTERY);
        int nTblH = GVChildOfficerStats.CalcHeight(E_FLAG_PARAM_OD.LOTTERY);


        InfoWnd rWndTable = new InfoWnd(nTblX, nTblY, nTblW, nTblH, this);

        GVCPOfficerDetail rWndScoutStatus = new GVCPOfficerDetail(nMargin);
        rWndScoutStatus.SetLotteryData(nCardID);

        rWndTable.PARAM = rWndScoutStatus;

        MgrWnd.CreateWindow<GVChildOfficerStats>(rWndTable);

        // Read before the branch because it picks the buttons in the non-retry case and, further
        // down, decides whether the confirm handler is registered.
        bool bChargeScout = MgrGVPlayer.CAMPAIGN_LIST.IsChargeScout(rParam.LOT_ID);
        // Three button sets are possible: retry and finish when retry is enabled; a single confirm
        // button in the right slot for a charge scout; otherwise draw-again and close. Retry takes
        // priority over charge scout here.
        if (rParam.IsEnableRetry())
        {
            string strToBtnTxt = MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_RETRYDSPN_BTN_001);
            GVWndComBtn.CreateFunc(new InfoWnd(ID_BTN_EXEC_RETRY, nToBtnX, nBtnY, 0, 0, this) { PARAM = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, strToBtnTxt) });

            string strAgBtnTxt = MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_RETRYDSPN_BTN_002);
            GVWndComBtn.CreateFunc(new InfoWnd(ID_BTN_FINISH_RETRY, nAgBtnX, nBtnY, 0, 0, this) { PARAM = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, strAgBtnTxt) });

            RegCommand(ID_BTN_EXEC_RETRY, FUNC_BTN_EXEC_RETRY);
            RegCommand(ID_BTN_FINISH_RETRY, FUNC_BTN_FINISH_RETRY);

            //仕様変更 2014/09/03
            {
                S_FIX_SCOUT_MANAGE rScout =
                    MgrGVFix.FindDataScoutManage(rParam.LOT_ID);

                // For a scout entry with option kind 8, the retry prompt quoting
                // PRIVILEGE_RETRY_PRICE opens at once while the window is built. It uses the same
                // text and callback as the retry button's handler, so confirming it posts the
                // retry command without a button press.
                if (rScout != null && rScout.OPTION_KIND == 8)	// 特権ガチャのリトライ
                {
                    string strMes =
                        MgrGVFix.GetMes(
                            E_SYS_MES.Dispenser_MSG_URBOXSCOUT_1,
                            rParam.PRIVILEGE_RETRY_PRICE);

                    WndParamYesNo rYN =
                        new WndParamYesNo(
                            WndParamYesNo.E_TYPE.YN_MES,
                            strMes,
                            DefsCol.UI);

                    GVWndYesNo.Create(
                        rYN,
                        CB_BTN_EXEC_RETRY,
                        null, false, true);
                }
            }
        }
        else
        {
            if (bChargeScout)
            {
                string strTxt = MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_CONFIRM);
                GVWndComBtn.CreateFunc(new InfoWnd(ID_BTN_CONFIRM_CHARGE_SCOUT, nAgBtnX, nBtnY, 0, 0, this) { PARAM = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, strTxt) });
            }
            else
            {
                string strToBtnTxt = MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_CRUEDSPN_BTN_003);
                GVWndComBtn btnAgain = GVWndComBtn.CreateFunc(new InfoWnd(ID_BTN_AGAIN, nToBtnX, nBtnY, 0, 0, this) { PARAM = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, strToBtnTxt) });
                // Tutorial arrows: draw-again is pointed at during the lottery tutorial before its
                // last step, close during the last step, and close again whenever the dept
                // tutorial is active.
                if (TBL_TUTORIAL.IsLotteryTutorial() && !TBL_TUTORIAL.IsLotteryTutorialInLastStep())
                {
                    TBL_TUTORIAL.SetArrow(btnAgain, true, 0);
                }
                string strAgBtnTxt = MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_CRUEDSPN_BTN_002);
                GVWndComBtn btnClose = GVWndComBtn.CreateFunc(new InfoWnd(ID_BTN_CLOSE, nAgBtnX, nBtnY, 0, 0, this) { PARAM = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, strAgBtnTxt) });
                if (TBL_TUTORIAL.IsLotteryTutorialInLastStep())
                {
                    TBL_TUTORIAL.SetArrow(btnClose, true, 0);
                }
                //2017/01/31 追加 [ファームコンチケットを使って召喚する時、矢印が出ない]への対処
                if (TBL_TUTORIAL.IsDeptTutorial())
                {
                  TBL_TUTORIAL.SetArrow(btnClose, true, 0);
                }
            }

            //仕様変更 2014/09/08
            {
                S_FIX_SCOUT_MANAGE rScout = MgrGVFix.FindDataScoutManage(rParam.LOT_ID);
                // Outside retry mode, a scout with option kind 8 whose PRIVILEGE_RETRY_PRICE
                // exceeds the player's JEWEL_TOTAL gets a confirm-only notice. Its callback does
                // nothing, so the notice only informs. Example: a price of 300 against 250 jewels
                // shows it; a price of 250 does not.
                if (rScout != null && rScout.OPTION_KIND == 8 && rParam.PRIVILEGE_RETRY_PRICE > MgrGVPlayer.STATUS.JEWEL_TOTAL)	// 特権ガチャを続けるの場合で宝石が足りない
                {
                    string strMes = MgrGVFix.GetMes(
                        E_SYS_MES.Dispenser_MSG_URBOXSCOUT_6);

                    WndParamYesNo rYN = new WndParamYesNo(
                        WndParamYesNo.E_TYPE.CONFIRM_MES,
                        strMes,
                        DefsCol.UI);

                    GVWndYesNo.Create(rYN,
                        CB_BTN_PRIVILEGE_RETRY_SHORT_GOLD, null, false, true);
                }
            }
        }

        // bBuy and strHint are filled by CheckGachaButtonStatus through ref, starting from true
        // and empty; bCam later decides whether the close button is disabled.
        bool bBuy = true;
        bool bCam = false;
        string strHint = string.Empty;

        if (rParam.IS_EVENT == true)
        {
            int nEventLotPoint = 0;
            // For event draws, the first event's EVENT_LOT_POINT is passed along, or 0 when there
            // is no event.
            S_INFO_EVENT rData = MgrGVPlayer.EVENT_LIST.GetFirstIndexEvent();
            if (rData != null)
            {
                nEventLotPoint = rData.EVENT_LOT_POINT;
            }

            GVWndLot.CheckGachaButtonStatus(E_LOTTERY_CATEGORY.EVENT, rParam.LOT_ID, ref bBuy, ref strHint, nEventLotPoint);
        }
        else
        {
            GVWndLot.CheckGachaButtonStatus(E_LOTTERY_CATEGORY.OFFICER, rParam.LOT_ID, ref bBuy, ref strHint, 0);
        }

        // bCam is set only when quest 4 is under contract and its PARAM is below 2; a missing
        // quest record leaves it false.
        if (MgrGVPlayer.QUEST_LIST.IsContract(4) == true) //残2となるまでくじは引かない
        {
            S_INFO_QUEST Data = MgrGVPlayer.QUEST_LIST.Find(4);
            if (Data != null)
            {
                if (Data.PARAM < 2)
                {
                    bCam = true;
                }
            }
        }

        //チュートリアルでは、引かせない
        if (TBL_TUTORIAL.IsLotteryTutorialInLastStep() == true)
        {
            // The tutorial's last step, or a contract on quest 5, forces bBuy off whatever
            // CheckGachaButtonStatus returned.
            bBuy = false;
        }

        //遠洋
        if (MgrGVPlayer.QUEST_LIST.IsContract(5) == true)
        {
            bBuy = false;
        }

        // When drawing is blocked, ENABLE_CHARGE_SCOUT is cleared on the shared parameter, and the
        // draw-again button, if this layout made one, is disabled. FUNC_BTN_AGAIN is then never
        // registered, so that button has no handler. Otherwise the handler is registered even when
        // no draw-again button exists.
        if (bBuy == false)
        {
            rParam.ENABLE_CHARGE_SCOUT = bBuy;
            WndBase Data = MgrWnd.Find<WndBase>(ID_BTN_AGAIN);
            if (Data != null)
            {
                Data.SetEnable(false, true);
            }
        }
        else
        {
            RegCommand(ID_BTN_AGAIN, FUNC_BTN_AGAIN);
        }

        // bCam treats the close button and FUNC_BTN_CLOSE the same way.
        if (bCam == true)
        {
            WndBase Data = MgrWnd.Find<WndBase>(ID_BTN_CLOSE);
            if (Data != null)
            {
                Data.SetEnable(false, true);
            }
        }
        else
        {
            RegCommand(ID_BTN_CLOSE, FUNC_BTN_CLOSE);
        }

        if (bChargeScout)
        {
            RegCommand(ID_BTN_CONFIRM_CHARGE_SCOUT, FUNC_BTN_CONFIRM_CHARGE_SCOUT);
        }

        // A hint label appears only when the hint is non-empty. It is drawn red when drawing is
        // blocked and in the normal UI colour otherwise.
        if (strHint != string.Empty)
        {
            int nHintX = 334;
            int nHintY = 341;

            Color rHintColor = (bBuy == true) ? DefsCol.UI : DefsCol.UI_RED;
            GVWndTextArea.CreateFunc(new InfoWndLbl(ID_LBL_HINT, strHint, rHintColor, nHintX, nHintY, MgrSystem.FS_W16, this) { PARAM = new GVWPTextArea(Y_WING, -20) });
        }
    }

    //In The Case Of Officer Multi

    protected void MakeOfficerMulti()
    {
        GVWPLotteryResult rParam = GetParam<GVWPLotteryResult>();

        // The wing sprites are built up front but created only in the default title branch.
        IWIconSpr rWingL = new IWIconSpr(58, X_WING_L, Y_WING, this);
        IWIconSpr rWingR = new IWIconSpr(59, X_WING_R, Y_WING, this);

        int nTitleX = 450;
        int nTitleY = 19;
        int nTitleSize = MgrSystem.FS_W24;

        //復活祭期間のみ活性化
        bool bChangeTitle = false;

        // bChangeTitle is a local set to false, so the else branch runs and shows the fixed title
        // with wings. The other branch would show a title built from the scout's GET_POINT, or
        // from 0 when the scout entry is missing.
        if (bChangeTitle) //復活祭ガチャ時
        {
            int nRand = 0;
            S_FIX_SCOUT_MANAGE rScout = MgrGVFix.FindDataScoutManage(rParam.LOT_ID);
            if (rScout != null)
            {
                nRand = rScout.GET_POINT;
            }

            InfoWndLbl rTitle = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_CRUEDSPN_SCWEB003, nRand.ToString()), DefsCol.UI, nTitleX, nTitleY, nTitleSize, this, MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL);
            MgrWnd.CreateLbl(rTitle);
        }
        else
        {
            InfoWndLbl rTitle = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_CRUEDSPN_TITLE_001), DefsCol.UI, nTitleX, nTitleY, nTitleSize, this, MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL);
            MgrWnd.CreateSpr(rWingL);
            MgrWnd.CreateSpr(rWingR);
            MgrWnd.CreateLbl(rTitle);
        }

        // Every item gets margin 65, the same value passed to the grid size helpers and to the
        // grid parameters.
        int nMargin = 65;

        List<GVSPItemOfficer> rItemList = new List<GVSPItemOfficer>();
        // FLAG_LIST is indexed by the same position as CARD_LIST, so it must be at least as long.
        for (int i = 0; i < rParam.CARD_LIST.Count; ++i)
        {
            int nCardID = rParam.CARD_LIST[i];
            bool bNew = (rParam.FLAG_LIST[i] > 0) ? true : false;

            GVSPItemOfficer rItem = new GVSPItemOfficer(nMargin);
            rItem.SetScoutData(nCardID, 1, bNew, 0.0f, 0, 0);

            //漸次表示

            if (rParam.IS_DELAY)
            {
                // Staggered appearance: item i waits i*0.5+0.5 seconds. With 10 cards, the first
                // shows at 0.5 s and the last at 5.0 s.
                rItem.SetDelay(i * 0.5f + 0.5f);
            }

            rItemList.Add(rItem);
        }

        // Cards fill MAX_S_ROW rows, so the column count is the card count over 2, rounded up. 10
        // cards give 5 columns, 3 give 2, and an empty list gives 0.
        int nCol = Mathf.CeilToInt(rItemList.Count / (float)MAX_S_ROW);

        int nGridX = 29;
        int nGridY = 63;

        // The width call takes the column count. The height call uses only constants and the
        // margin, so the height does not change with the number of cards.
        int nGridW = GVChildGridOfficer.CalcWidth(MAX_S_ROW, MAX_S_COL, nCol, nMargin);
        int nGridH = GVChildGridOfficer.CalcHeight(MAX_S_COL, MAX_S_ROW, MAX_S_ROW, nMargin);

        GVSPGridOfficer rGridInfo = new GVSPGridOfficer(MAX_S_ROW, MAX_S_COL, MAX_S_ROW, nCol, nMargin, rItemList);

        GVChildGridOfficer rGrid =
            MgrWnd.CreateWindow<GVChildGridOfficer>(new InfoWnd(ID_CHILD_GRID, nGridX, nGridY, nGridW, nGridH, this) { PARAM = rGridInfo });


        if (rParam.IS_DELAY)
        {
            float fRatioAcc = 0.0f;
            float fRatioSpd = 0.0f;
            // Auto scroll is set only with IS_DELAY. Up to 4 cards keeps both ratios at 0; from 5
            // cards they fall linearly from 0.6 and 0.5. Example with 10 cards: 0.6 - 5*0.06 = 0.3
            // and 0.5 - 5/18 ≈ 0.222.
            if (rParam.CARD_LIST.Count > 4)
            {
                fRatioAcc = 0.6f - (rParam.CARD_LIST.Count - 5) * 0.06f;
                fRatioSpd = 0.5f - (rParam.CARD_LIST.Count - 5) / 18f;
            }
            rGrid.SetAutoScroll(fRatioAcc, fRatioSpd);
        }

        int nToBtnX = 539;
        int nAgBtnX = 706;
        int nBtnY = 422;
        // For officer draws, the count text from the scout's GetNum(false) is shown as a label
        // when the scout entry exists.
        if (rParam.KIND == E_LOTTERY_KIND.OFFICER)
        {
            S_FIX_SCOUT_MANAGE rScout = MgrGVFix.FindDataScoutManage(rParam.LOT_ID);
            if (rScout != null)
            {
                string strScoutCount = MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_CRUEDSPN_SCOUT_COUNT, rScout.GetNum(false));
                InfoWndLbl rLblInfo = new InfoWndLbl(strScoutCount, DefsCol.UI, nBtnY, 472, MgrSystem.FS_W20, this);
                MgrWnd.CreateLbl(rLblInfo);
            }
        }

        bool bChargeScout = MgrGVPlayer.CAMPAIGN_LIST.IsChargeScout(rParam.LOT_ID);

        //ビューにメッセージを表示させない
        bool bEnableBtn = true;
        // With IS_DELAY, every button below is created disabled; a coroutine started near the end
        // re-enables them once the last card has appeared.
        if (rParam.IS_DELAY == true)
        {
            bEnableBtn = false;
        }

        // Button priority is retry mode, then a charge scout with one confirm button, then
        // draw-again and close. In this layout, the retry and confirm branches register their own
        // handlers.
        if (rParam.IsEnableRetry())
        {
            string strToBtnTxt = MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_RETRYDSPN_BTN_001);
            GVWndComBtn btn1 = GVWndComBtn.CreateFunc(new InfoWnd(ID_BTN_EXEC_RETRY, nToBtnX, BTN_H, 0, 0, this) { PARAM = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, strToBtnTxt) });
            btn1.SetEnable(bEnableBtn, true);

            string strAgBtnTxt = MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_RETRYDSPN_BTN_002);
            GVWndComBtn btn2 = GVWndComBtn.CreateFunc(new InfoWnd(ID_BTN_FINISH_RETRY, nAgBtnX, BTN_H, 0, 0, this) { PARAM = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, strAgBtnTxt) });
            btn2.SetEnable(bEnableBtn, true);

            RegCommand(ID_BTN_EXEC_RETRY, FUNC_BTN_EXEC_RETRY);
            RegCommand(ID_BTN_FINISH_RETRY, FUNC_BTN_FINISH_RETRY);
        }
        else if (bChargeScout)
        {
            string strTxt = MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_CONFIRM);
            GVWndComBtn btn = GVWndComBtn.CreateFunc(new InfoWnd(ID_BTN_CONFIRM_CHARGE_SCOUT, nAgBtnX, BTN_H, 0, 0, this) { PARAM = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, strTxt) });
            btn.SetEnable(bEnableBtn, true);

            RegCommand(ID_BTN_CONFIRM_CHARGE_SCOUT, FUNC_BTN_CONFIRM_CHARGE_SCOUT);
        }
        else
        {
            string strToBtnTxt = MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_CRUEDSPN_BTN_003);
            GVWndComBtn btn1 = GVWndComBtn.CreateFunc(new InfoWnd(ID_BTN_AGAIN, nToBtnX, BTN_H, 0, 0, this) { PARAM = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, strToBtnTxt) });
            btn1.SetEnable(bEnableBtn, true);

            string strAgBtnTxt = MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_CRUEDSPN_BTN_002);
            GVWndComBtn btn2 = GVWndComBtn.CreateFunc(new InfoWnd(ID_BTN_CLOSE, nAgBtnX, BTN_H, 0, 0, this) { PARAM = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, strAgBtnTxt) });
            btn2.SetEnable(bEnableBtn, true);
        }

        //宝石ガチャのみ
        bool bBuy = true;
        string strHint = string.Empty;
        // The hint and buy state are computed for every officer-multi result, even when no
        // draw-again button was built. bBuy then sets ENABLE_CHARGE_SCOUT and chooses the
        // coroutine.
        GVWndLot.CheckGachaButtonStatus(E_LOTTERY_CATEGORY.OFFICER, rParam.LOT_ID, ref bBuy, ref strHint, 0);

        int nHintX = 31;
        int nHintY = BTN_H;
        int nHintScaleX = 20;
        if (strHint != string.Empty)
        {
            Color rHintColor = (bBuy == true) ? DefsCol.UI : DefsCol.UI_RED;
            GVWndTextArea.CreateFunc(new InfoWndLbl(ID_LBL_HINT, strHint, rHintColor, nHintX, nHintY, MgrSystem.FS_W14, this) { PARAM = new GVWPTextArea(nHintScaleX, -20) });
        }

        // For a charge scout, ENABLE_CHARGE_SCOUT takes bBuy, and with IS_DELAY the confirm-button
        // coroutine starts whatever bBuy is.
        if (bChargeScout)
        {
            //キャンペーン確認
            rParam.ENABLE_CHARGE_SCOUT = bBuy;

            if (rParam.IS_DELAY)
            {
                if (bBuy || bBuy == false)
                {
                    StartCoroutine("CoEnableConfirmButton");
                }
            }
        }
        else
        {
            //ボタンの漸次表示
            if (rParam.IS_DELAY)
            {
                // Without a charge scout, a buyable draw re-enables both draw-again and close. A
                // blocked draw re-enables close and any retry buttons but leaves draw-again
                // disabled.
                if (bBuy)
                {
                    StartCoroutine("CoEnableBothButton");
                }
                else
                {
                    StartCoroutine("CoEnableCloseButton");
                }
            }
        }

        // The draw-again and close handlers are registered here for every button set, including
        // those that created neither button.
        RegCommand(ID_BTN_AGAIN, FUNC_BTN_AGAIN);
        RegCommand(ID_BTN_CLOSE, FUNC_BTN_CLOSE);
    }

    //In The Case Of Parts Multi

    protected void MakePartsMulti()
    {
        GVWPLotteryResult rParam = GetParam<GVWPLotteryResult>();

        // bChangeTitle is a local fixed at false, so the wings are always drawn around the parts
        // title.
        bool bChangeTitle = false;

        IWIconSpr rWingL = new IWIconSpr(58, 243, 23, this);
        IWIconSpr rWingR = new IWIconSpr(59, 567, 23, this);

        int nTitleX = 379;
        int nTitleY = 23;
        int nTitleSize = MgrSystem.FS_W24;
        InfoWndLbl rTitle = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_WPONDSPN_TITLE_001), DefsCol.UI, nTitleX, nTitleY, nTitleSize, this);

        if (bChangeTitle == false)
        {
            MgrWnd.CreateSpr(rWingL);
            MgrWnd.CreateSpr(rWingR);
        }

        MgrWnd.CreateLbl(rTitle);

        // Each item pairs the card ID with the KIND_LIST entry at the same index, so KIND_LIST
        // must be at least as long as CARD_LIST. Delays follow the same 0.5 s stagger as the
        // officer grid.
        List<GVSPItemLotParts> rItemList = new List<GVSPItemLotParts>();
        for (int i = 0; i < rParam.CARD_LIST.Count; ++i)
        {
            int nCardID = rParam.CARD_LIST[i];
            int nType = rParam.KIND_LIST[i];

            GVSPItemLotParts rItem = new GVSPItemLotParts(nCardID, nType);

            if (rParam.IS_DELAY)
            {
                rItem.SetDelay(i * 0.5f + 0.5f);
            }

            rItemList.Add(rItem);
        }

        // The column count is the item count over MAX_P_COL (2), rounded up: 7 parts give 4
        // columns.
        int nCol = Mathf.CeilToInt(rItemList.Count / (float)MAX_P_COL);

        int nGridX = 47;
        int nGridY = 73;


        int nGridW = GVChildGridLotParts.CalcWidth(MAX_P_COL, MAX_P_ROW, nCol, GVSPItemLotParts.E_MODE.NORMAL);
        int nGridH = GVChildGridLotParts.CalcHeight(MAX_P_ROW, MAX_P_COL, MAX_P_COL, GVSPItemLotParts.E_MODE.NORMAL);

        // The parts grid gets MAX_P_COL twice and then MAX_P_ROW, in the order this constructor
        // expects; keep it in step with the CalcWidth and CalcHeight calls above.
        GVSPGridLotParts rGridInfo = new GVSPGridLotParts(MAX_P_COL, MAX_P_COL, MAX_P_ROW, nCol, rItemList);
        MgrWnd.CreateWindow<GVChildGridLotParts>(new InfoWnd(ID_CHILD_GRID, nGridX, nGridY, nGridW, nGridH, this) { PARAM = rGridInfo });

        int nToBtnX = 539;
        int nAgBtnX = 706;
        int nBtnY = BTN_H;

        // Same delayed-enable scheme as the officer grid: under IS_DELAY, the buttons start
        // disabled.
        bool bEnableBtn = true;
        if (rParam.IS_DELAY == true)
        {
            bEnableBtn = false;
        }

        // Parts results have no charge-scout branch. The draw-again and close handlers are
        // registered only in the branch that creates those buttons.
        if (rParam.IsEnableRetry())
        {
            string strToBtnTxt = MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_RETRYDSPN_BTN_001);
            GVWndComBtn btn1 = GVWndComBtn.CreateFunc(new InfoWnd(ID_BTN_EXEC_RETRY, nToBtnX, nBtnY, 0, 0, this) { PARAM = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, strToBtnTxt) });
            btn1.SetEnable(bEnableBtn, true);

            string strAgBtnTxt = MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_RETRYDSPN_BTN_002);
            GVWndComBtn btn2 = GVWndComBtn.CreateFunc(new InfoWnd(ID_BTN_FINISH_RETRY, nAgBtnX, nBtnY, 0, 0, this) { PARAM = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, strAgBtnTxt) });
            btn2.SetEnable(bEnableBtn, true);

            RegCommand(ID_BTN_EXEC_RETRY, FUNC_BTN_EXEC_RETRY);
            RegCommand(ID_BTN_FINISH_RETRY, FUNC_BTN_FINISH_RETRY);
        }
        else
        {
            string strToBtnTxt = MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_CRUEDSPN_BTN_003);
            GVWndComBtn btn1 = GVWndComBtn.CreateFunc(new InfoWnd(ID_BTN_AGAIN, nToBtnX, nBtnY, 0, 0, this) { PARAM = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, strToBtnTxt) });
            btn1.SetEnable(bEnableBtn, true);

            string strAgBtnTxt = MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_WPONDSPN_BTN_002);
            GVWndComBtn btn2 = GVWndComBtn.CreateFunc(new InfoWnd(ID_BTN_CLOSE, nAgBtnX, nBtnY, 0, 0, this) { PARAM = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, strAgBtnTxt) });
            btn2.SetEnable(bEnableBtn, true);

            RegCommand(ID_BTN_AGAIN, FUNC_BTN_AGAIN);
            RegCommand(ID_BTN_CLOSE, FUNC_BTN_CLOSE);
        }

        bool bBuy = true;
        string strHint = string.Empty;
        // Checked under the PARTS_CKT category. Only IS_DELAY starts a coroutine, which re-enables
        // both buttons or close only, depending on bBuy.
        GVWndLot.CheckGachaButtonStatus(E_LOTTERY_CATEGORY.PARTS_CKT, rParam.LOT_ID, ref bBuy, ref strHint, 0);

        //ボタンの漸次表示
        if (rParam.IS_DELAY)
        {
            if (bBuy == true)
            {
                StartCoroutine("CoEnableBothButton");
            }
            else
            {
                StartCoroutine("CoEnableCloseButton");
            }
        }

        int nHintX = 31;
        int nHintY = BTN_H;

        int nHintScaleX = 20;

        // Unlike the officer layouts, the parts hint always uses the normal UI colour, even when
        // drawing is blocked.
        if (strHint != string.Empty)
        {
            GVWndTextArea.CreateFunc(new InfoWndLbl(ID_LBL_HINT, strHint, DefsCol.UI, nHintX, nHintY, MgrSystem.FS_W14, this) { PARAM = new GVWPTextArea(nHintScaleX, -20) });
        }
    }

    /// <summary>
    /// Waits until every staggered item has appeared, then enables each button that exists and
    /// begins the keymap dialog chain, so dialogs do not cut into the reveal. The wait is (count +
    /// 1) * 0.5 seconds, 0.5 s past the last item's delay, plus 0.3 s above 6 cards. For example,
    /// 10 cards wait 5.5 + 0.3 = 5.8 s.
    /// </summary>
    private IEnumerator CoEnableBothButton()
    {
        GVWPLotteryResult rParam = GetParam<GVWPLotteryResult>();

        float fWaitTime = (rParam.CARD_LIST.Count + 1) * 0.5f;
        if (rParam.CARD_LIST.Count > 6)
        {
            fWaitTime += 0.3f;  //ボタンが引っかかるという報告があったので、3つ目以降の漸次表示を遅く変更
        }
        yield return new WaitForSeconds(fWaitTime);

        // Each lookup is null-checked because only some of these four buttons exist for a given
        // button set.
        GVWndComBtn btnAgain = MgrWnd.Find<GVWndComBtn>(ID_BTN_AGAIN);
        if (btnAgain != null)
        {
            btnAgain.SetEnable(true, true);
        }

        GVWndComBtn btnClose = MgrWnd.Find<GVWndComBtn>(ID_BTN_CLOSE);
        if (btnClose != null)
        {
            btnClose.SetEnable(true, true);
        }

        GVWndComBtn btnRetry = MgrWnd.Find<GVWndComBtn>(ID_BTN_EXEC_RETRY);
        if (btnRetry != null)
        {
            btnRetry.SetEnable(true, true);
        }

        GVWndComBtn btnFinish = MgrWnd.Find<GVWndComBtn>(ID_BTN_FINISH_RETRY);
        if (btnFinish != null)
        {
            btnFinish.SetEnable(true, true);
        }

        //ガチャ中に割って入らないように、条件を満たしていたらここで開く
        CheckOfficerKeymapQuest(true);
    }

    /// <summary>
    /// Same timing as CoEnableBothButton. This one enables close and any retry buttons, and leaves
    /// draw-again greyed out.
    /// </summary>
    private IEnumerator CoEnableCloseButton()
    {
        GVWPLotteryResult rParam = GetParam<GVWPLotteryResult>();

        // The wait matches CoEnableBothButton exactly, so change both together.
        float fWaitTime = (rParam.CARD_LIST.Count + 1) * 0.5f;
        if (rParam.CARD_LIST.Count > 6)
        {
            fWaitTime += 0.3f;  //ボタンが引っかかるという報告があったので、3つ目以降の漸次表示を遅く変更
        }
        yield return new WaitForSeconds(fWaitTime);

        GVWndComBtn btnClose = MgrWnd.Find(ID_BTN_CLOSE) as GVWndComBtn;
        if (btnClose != null)
        {
            btnClose.SetEnable(true, true);
        }

        GVWndComBtn btnRetry = MgrWnd.Find<GVWndComBtn>(ID_BTN_EXEC_RETRY);
        if (btnRetry != null)
        {
            btnRetry.SetEnable(true, true);
        }

        GVWndComBtn btnFinish = MgrWnd.Find<GVWndComBtn>(ID_BTN_FINISH_RETRY);
        if (btnFinish != null)
        {
            btnFinish.SetEnable(true, true);
        }

        //ガチャ中に割って入らないように、条件を満たしていたらここで開く
        CheckOfficerKeymapQuest(true);
    }

    //キャンペーン確認
    private IEnumerator CoEnableConfirmButton()
    {
        // Uses the same wait as the other two coroutines, then enables the single confirm button
        // and starts the keymap chain.
        GVWPLotteryResult rParam = GetParam<GVWPLotteryResult>();

        float fWaitTime = (rParam.CARD_LIST.Count + 1) * 0.5f;
        if (rParam.CARD_LIST.Count > 6)
        {
            fWaitTime += 0.3f;  //ボタンが引っかかるという報告があったので、3つ目以降の漸次表示を遅く変更
        }
        yield return new WaitForSeconds(fWaitTime);
        //ガチャ中に割って入らないように、条件を満たしていたらここで開く
        GVWndComBtn btnCinfirm = MgrWnd.Find(ID_BTN_CONFIRM_CHARGE_SCOUT) as GVWndComBtn;
        btnCinfirm.SetEnable(true, true);
        CheckOfficerKeymapQuest(true);
    }

    /// <summary>
    /// Walks the results from m_nIndex and opens at most one keymap dialog per call. The dialog's
    /// callback, FUNC_CONFIRM_KEYMAP, calls back with bFirst false to resume after that card, so
    /// the dialogs appear one at a time. With bFirst, the cursor and group list are reset, and
    /// URFLAG_LIST must be non-empty and as long as CARD_LIST and FLAG_LIST, or the chain never
    /// starts.
    /// </summary>
    protected void CheckOfficerKeymapQuest(bool bFirst)
    {
        if (bFirst)
        {
            m_nIndex = 0;
            if (m_arCardID == null)
            {
                m_arCardID = new List<int>();
            }
            m_arCardID.Clear();
        }

        GVWPLotteryResult rParam = GetParam<GVWPLotteryResult>();
        // The reset above runs before this type check, so a call for any other type still clears
        // the cursor; only OFFICER_MULTI results go on to the scan.
        if (rParam.TYPE != GVWPLotteryResult.E_TYPE.OFFICER_MULTI)
        {
            return;
        }

        int nCnt = rParam.CARD_LIST.Count;
        int nFCnt = rParam.FLAG_LIST.Count;
        int nURFlagCnt = rParam.URFLAG_LIST.Count;
        if (bFirst)
        {
            //データ不備
            if (!(nURFlagCnt > 0 && nURFlagCnt == nCnt && nURFlagCnt == nFCnt))
            {
                return;
            }
        }

        // Once the cursor has passed the last card, later resumes end here.
        if (m_nIndex >= nCnt)
        {
            return;
        }

        bool bOpen = false;

        int i;
        for (i = m_nIndex; i < nCnt; i++)
        {
            // A card qualifies only when its flag is above zero, its card data exists and its
            // GROUP_ID is above zero. Its group ID is recorded before the dialog is attempted, so
            // m_arCardID also holds cards whose dialog lookups failed.
            if (rParam.FLAG_LIST[i] <= 0)
            {
                continue;
            }

            //キーマップが開かれる条件＝「超激レア」や「SR武将」が出た時
            S_FIX_CARD rCard = MgrGVFix.FindDataCard(rParam.CARD_LIST[i]);
            if (rCard == null)
            {
                continue;
            }
            if (rCard.GROUP_ID <= 0)
            {
                continue;
            }

            m_arCardID.Add(rCard.GROUP_ID);

            bOpen = OpenWndOfficerKeymapQuest(rParam.CARD_LIST[i], (byte)rParam.FLAG_LIST[i], (byte)rParam.URFLAG_LIST[i]);
            if (bOpen)
            {
                // When a dialog opens, i is stepped past this card before leaving the loop, so the
                // next resume starts at the following card. Example: flags [0, 1, 1] with valid
                // data open card 1 first (cursor 2), then card 2 on confirm (cursor 3), then stop.
                // If no dialog opens, the loop runs out and the cursor becomes the count.
                i++;
                break;
            }
        }
        m_nIndex = i;
    }

    /// <summary>
    /// Returns true only after it has created a confirm dialog. It follows the card, its officer,
    /// the keymap subject found by the card's group, the subject's quest, its keymap and that
    /// keymap's sea. It returns false at the first missing link, so the caller moves on to the next
    /// card.
    /// </summary>
    protected bool OpenWndOfficerKeymapQuest(int nCardID, byte byFlag, byte byURFlag)
    {
        if (byFlag <= 0)
        {
            return false;
        }

        //勇士詳細から
        S_FIX_CARD rCard = MgrGVFix.FindDataCard(nCardID);
        if (rCard == null)
        {
            return false;
        }
        S_FIX_OFFICER rOfficer = MgrGVFix.FindDataOfficer(rCard.OFFICER_ID);
        if (rOfficer == null)
        {
            return false;
        }

        if (rCard.GROUP_ID <= 0)
        {
            return false;
        }
        S_FIX_KEYMAP_SUBJECT rKeymapSubject = MgrGVFix.GetArrayKeyMapSubject().FindByOfficerGID(rCard.GROUP_ID);
        if (rKeymapSubject == null)
        {
            return false;
        }
        S_FIX_QUEST rQuest = MgrGVFix.FindDataQuest(rKeymapSubject.QUEST_ID);
        if (rQuest == null)
        {
            return false;
        }
        S_FIX_KEYMAP rKeymap = MgrGVFix.FindDataKeyMap(rKeymapSubject.KEYMAP_ID);
        if (rKeymap == null)
        {
            return false;
        }
        S_FIX_SEA rSea = MgrGVFix.FindDataSea(rKeymap.SEAMAP_ID);
        if (rSea == null)
        {
            return false;
        }

        string strMSG = string.Empty;

        // A UR flag above zero uses the first condition message, with rank, full officer name and
        // sea name. Otherwise, the message lists the prerequisite quests.
        if (byURFlag > 0)
        {
            strMSG = string.Format(MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_URSCOUT_CONDITION_1), rCard.GetRareRankStr(), rOfficer.NAME_FULL, rSea.NAME);
        }
        else
        {
            // The prerequisites are the NEED_QUEST IDs above zero that resolve to a quest; IDs
            // that don't resolve are dropped rather than counted.
            List<string> arQName = new List<string>();
            foreach (int nQuestID in rKeymapSubject.NEED_QUEST)
            {
                if (nQuestID <= 0)
                {
                    continue;
                }
                S_FIX_QUEST rFixQuest = MgrGVFix.FindDataQuest(nQuestID);
                if (rFixQuest == null)
                {
                    continue;
                }
                arQName.Add(rFixQuest.QUEST_NAME);
            }

            // The message variant depends on how many names resolved: 0 uses message 3, 1 uses
            // message 2, 2 uses message 4 and 3 uses message 5. Each gets rank, card name, sea
            // name and the needed point value, followed by the names.
            if (arQName.Count == 0)
            {
                strMSG = string.Format(MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_URSCOUT_CONDITION_3), rCard.GetRareRankStr(), rCard.GetName(), rSea.NAME, rKeymapSubject.NEED_POINT);
            }
            if (arQName.Count == 1)
            {
                strMSG = string.Format(MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_URSCOUT_CONDITION_2), rCard.GetRareRankStr(), rCard.GetName(), rSea.NAME, rKeymapSubject.NEED_POINT, arQName[0]);
            }
            if (arQName.Count == 2)
            {
                strMSG = string.Format(MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_URSCOUT_CONDITION_4), rCard.GetRareRankStr(), rCard.GetName(), rSea.NAME, rKeymapSubject.NEED_POINT, arQName[0], arQName[1]);
            }
            if (arQName.Count == 3)
            {
                strMSG = string.Format(MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_URSCOUT_CONDITION_5), rCard.GetRareRankStr(), rCard.GetName(), rSea.NAME, rKeymapSubject.NEED_POINT, arQName[0], arQName[1], arQName[2]);
            }
        }

        // The dialog is confirm-only, and its callback resumes the scan through
        // FUNC_CONFIRM_KEYMAP.
        WndParamYesNo rYN = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, strMSG, DefsCol.UI);
        GVWndYesNo.Create(rYN, FUNC_CONFIRM_KEYMAP, null, true, true);

        return true;
    }
    /// <summary>
    /// Resumes without a reset, continuing from the stored m_nIndex.
    /// </summary>
    protected void FUNC_CONFIRM_KEYMAP(object _param)
    {
        CheckOfficerKeymapQuest(false);
    }

    /// <summary>
    /// Reacts to the card window's flips by changing the badge tweens. Both badges are looked up by
    /// ID because each exists only for a rare rank or a new card. Returns true for every type,
    /// including those it does not handle.
    /// </summary>
    protected bool FUNC_WND_CARD(int _type, object _param)
    {
        switch (_type)
        {
            // BACK runs a SIN tween with arguments 1.0 and 0.3 on the rare badge. It restarts the
            // new badge's loop from full alpha, with the same arguments the badge had at creation.
            case (int)GVWndOfficer.E_COM.BACK:
                {
                        //レア表示を隠す
                        {
                            WndBase rNew = MgrWnd.Find(ID_SPR_RARE);
                            if (rNew != null)
                            {
                                rNew.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.SIN, 1.0f, 0.3f, null, 0.0f);
                            }
                        }

                        //新規表示を隠す
                        {
                            WndBase rNew = MgrWnd.Find(ID_SPR_NEW);
                            if (rNew != null)
                            {
                                rNew.ClearTweenAlpha();
                                rNew.SetAlpha(1.0f);
                                rNew.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.SIN_RETURN_LOOP, 0.2f, 1.0f, null, 0.0f);
                            }
                        }
                }break;

            // FRONT runs a SIN tween with arguments 0.0 and 0.3 on the rare badge. It clears the
            // new badge's loop and replaces it with a one-shot SIN tween with those arguments.
            case (int)GVWndOfficer.E_COM.FRONT:
                {
                        //レア表示を出す
                        {
                            WndBase rNew = MgrWnd.Find(ID_SPR_RARE);
                            if (rNew != null)
                            {
                                rNew.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.SIN, 0.0f, 0.3f, null, 0.0f);
                            }
                        }

                        //新規表示を出す
                        {
                            WndBase rNew = MgrWnd.Find(ID_SPR_NEW);
                            if (rNew != null)
                            {
                                rNew.ClearTweenAlpha();
                                rNew.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.SIN, 0.0f, 0.3f, null, 0.0f);
                            }
                        }
                }break;
        }

        return true;
    }

    /// <summary>
    /// Handles only the COMMAND event: officer results post EXEC_SCOUT and every other type posts
    /// EXEC_LOT, both carrying LOT_ID. Other events return false.
    /// </summary>
    protected bool FUNC_BTN_AGAIN(int _type, object _param)
    {
        switch (_type)
        {
            case (int)E_COMMAND_TYPE.COMMAND:
                {
                    GVWPLotteryResult rParam = GetParam<GVWPLotteryResult>();
                    if (rParam.TYPE == GVWPLotteryResult.E_TYPE.OFFICER_MULTI || rParam.TYPE == GVWPLotteryResult.E_TYPE.OFFICER_SINGLE)
                    {
                        PostCommand(ID, (int)E_COM.EXEC_SCOUT, rParam.LOT_ID);
                    }
                    else
                    {
                        PostCommand(ID, (int)E_COM.EXEC_LOT, rParam.LOT_ID);
                    }
                    return true;
                }
        }

        return false;
    }

    /// <summary>
    /// Posts CLOSE on a COMMAND event, forwarding the button's own parameter rather than the
    /// lottery ID.
    /// </summary>
    protected bool FUNC_BTN_CLOSE(int _type, object _param)
    {
        switch (_type)
        {
            case (int)E_COMMAND_TYPE.COMMAND:
                {
                    PostCommand(ID, (int)E_COM.CLOSE, _param);
                    return true;
                }
        }

        return false;
    }

    /// <summary>
    /// Finds the charge point for this lottery and shows it in a modal result window. Each active
    /// charge-scout campaign contributes the first entry of its TARGET_ARRAY when that entry is
    /// above zero. The first group whose MULTI or SINGLE lottery ID equals LOT_ID supplies its
    /// point, and 0 is used when none matches.
    /// </summary>
    public void MakeChargeScoutResult()
    {
        int nWndX = 284;
        int nWndY = 171;
        int nWndW = GVWndChargeScoutResult.CalcWidth();
        int nWndH = GVWndChargeScoutResult.CalcHeight();

        GVWPLotteryResult rParam = GetParam<GVWPLotteryResult>();

        List<S_INFO_CAMPAIGN> rCampaignList =
            MgrGVPlayer.CAMPAIGN_LIST.GetActiveChargeScoutList();

        List<int> rManageGrpIDList = new List<int>();
        foreach(S_INFO_CAMPAIGN rCampaign in rCampaignList)
        {
            // Only element 0 of TARGET_ARRAY is read, so each campaign must carry at least one
            // target.
            int nManageGrpID = rCampaign.TARGET_ARRAY[0];
            if(nManageGrpID > 0)
            {
                rManageGrpIDList.Add(nManageGrpID);
            }
        }

        int nCharacgePoint = 0;
        foreach (int nScoutManageGroupID in rManageGrpIDList)
        {
            S_FIX_SCOUT_MANAGE_GROUP rScoutManageGrp =
                MgrGVFix.FindDataScoutManageGroup(nScoutManageGroupID);

            if(rScoutManageGrp == null)
            {
                continue;
            }

            if(rScoutManageGrp.MULTI == rParam.LOT_ID
                || rScoutManageGrp.SINGLE == rParam.LOT_ID)
            {
                nCharacgePoint = MgrGVPlayer.CHARGE_SCOUT.GetPoint(rScoutManageGrp.ID);
                break;
            }
        }

        // Stored on the same parameter object that becomes the modal's PARAM, so the result window
        // receives it along with the rest of the draw data.
        rParam.CHARGE_POINT = nCharacgePoint;

        InfoWnd rWndInfo = new InfoWnd(ID_WND_CHARGE_SCOUT_RESULT, nWndX, nWndY, nWndW, nWndH, this);
        rWndInfo.ANIME_TYPE = InfoWnd.E_OPEN_ANIME.STATIC;                //タイミングが少し難しいため、出現はさせない
        rWndInfo.PARAM      = rParam;
        // The sub-UI parameter covers 0, 0 to 960 by 600.
        rWndInfo.PARAM_SUBUI = new WndParamSubUI(0, 0, 960, 600, null, false);

        WndBase rResultWnd = MgrWnd.CreateModal<GVWndChargeScoutResult>(rWndInfo, null, true);
        
        //音を鳴らしたいのでエフェクトを出す
        InfoWnd rEffectInfo = new InfoWndC(MgrWnd.GetNewWindowID(), 0, 0, 0, 0, rResultWnd);
        // The font effect is a manually managed child of the result window, placed 10 above it in
        // Z; the GOOD sound effect plays right after it is created.
        rEffectInfo.PARAM = new GVWP2DEffect(GVWP2DEffect.E_KIND.EVENT, E_EFFECT.FONT, 0.0f, 0.0f);
        rEffectInfo.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL;
        rEffectInfo.Z = rResultWnd.GetZ() + 10;

        MgrWnd.CreateWindow<GVWnd2DEffect>(rEffectInfo);

        MgrGVSE.Play(E_SE.GOOD, 1.0f);
    }

    /// <summary>
    /// Opens the charge-scout result on a COMMAND event and returns true; any other event returns
    /// false. Each click builds a new modal.
    /// </summary>
    protected bool FUNC_BTN_CONFIRM_CHARGE_SCOUT(int _type, object _param)
    {
        switch(_type)
        {
            case (int)E_COMMAND_TYPE.COMMAND:
                {
                        MakeChargeScoutResult();
                        break;
                }
            default:
                {
                    return false;
                }
        }
        return true;
    }

    protected bool FUNC_WND_CHARGE_SCOUT_RESULT(int _type, object _param)
    {
        switch (_type)
        {
            // CLOSE closes the modal, marks this window for redraw through m_bInvalidate and shows
            // it again. It then either moves to the active quest scenario or posts CLOSE with the
            // modal's parameter.
            case (int)GVWndChargeScoutResult.E_COM.CLOSE:
                MgrWnd.CloseModal(true);
                m_bInvalidate = true;
                Show();
                if (MgrGVQuest.GetActiveScenario() != null)
                {
                    MgrGVQuest.MoveToScenario();
                    return true;
                }
                else
                {
                    PostCommand(ID, (int)E_COM.CLOSE, _param);
                    return true;
                }

            // EXEC_SCOUT is forwarded as this window's own EXEC_SCOUT command, carrying the
            // lottery ID the modal supplied.
            case (int)GVWndChargeScoutResult.E_COM.EXEC_SCOUT:
                // EXEC_SCOUT expects _param to be a boxed int lot ID. Any other type throws at this
                // cast.
                int lotid = (int)_param;
                PostCommand(ID, (int)E_COM.EXEC_SCOUT, lotid);
                return true;

            // Commands other than CLOSE and EXEC_SCOUT return false.
            default:
            return false;
        }
    }

    /// <summary>
    /// On a COMMAND event, asks for confirmation before retrying; a yes in either prompt goes to
    /// CB_BTN_EXEC_RETRY.
    /// </summary>
    protected bool FUNC_BTN_EXEC_RETRY(int _type, object _param)
    {
        switch (_type)
        {
            case (int)E_COMMAND_TYPE.COMMAND:
                {
                    GVWPLotteryResult rParam = GetParam<GVWPLotteryResult>();

                    //仕様変更 2014/09/03
                    {
                        S_FIX_SCOUT_MANAGE rScout =
                            MgrGVFix.FindDataScoutManage(rParam.LOT_ID);

                        // Option kind 8 quotes PRIVILEGE_RETRY_PRICE, the same prompt
                        // MakeOfficerSingle opens by itself. Any other scout, or a missing scout
                        // entry, quotes RETRY_LEFT.
                        if (rScout != null && rScout.OPTION_KIND == 8) // 特権ガチャの場合
                        {
                            string strMes =
                                MgrGVFix.GetMes(
                                    E_SYS_MES.Dispenser_MSG_URBOXSCOUT_1,
                                    rParam.PRIVILEGE_RETRY_PRICE);
                            
                            WndParamYesNo rYN =
                                new WndParamYesNo(
                                    WndParamYesNo.E_TYPE.YN_MES,
                                    strMes,
                                    DefsCol.UI);

                            GVWndYesNo.Create(
                                rYN,
                                CB_BTN_EXEC_RETRY,
                                null, false, true);
                        }
                        else
                        {
                            string strMes = MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_RETRYDSPN_EXECUTE_YN, rParam.RETRY_LEFT);
                            WndParamYesNo rYN = new WndParamYesNo(WndParamYesNo.E_TYPE.YN_MES, strMes, DefsCol.UI);
                            GVWndYesNo.Create(rYN, CB_BTN_EXEC_RETRY, null, false, true);
                        }
                    }
                    return true;
                }
        }

        return false;
    }

    /// <summary>
    /// Runs after the retry prompt is confirmed. Officer results post the bare command code 26 and
    /// other types code 27, both with LOT_ID.
    /// </summary>
    protected void CB_BTN_EXEC_RETRY(object rCommand)
    {
        GVWPLotteryResult rParam = GetParam<GVWPLotteryResult>();
        if (rParam.TYPE == GVWPLotteryResult.E_TYPE.OFFICER_MULTI || rParam.TYPE == GVWPLotteryResult.E_TYPE.OFFICER_SINGLE)
        {
            PostCommand(ID, 26, rParam.LOT_ID);
        }
        else
        {
            PostCommand(ID, 27, rParam.LOT_ID);
        }
    }

    /// <summary>
    /// Ending retry mode also needs confirmation, which goes through CB_BTN_FINISH_RETRY.
    /// </summary>
    protected bool FUNC_BTN_FINISH_RETRY(int _type, object _param)
    {
        switch (_type)
        {
            case (int)E_COMMAND_TYPE.COMMAND:
                {
                    string strMes = MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_RETRYDSPN_DEFINITE_YN);
                    WndParamYesNo rYN = new WndParamYesNo(WndParamYesNo.E_TYPE.YN_MES, strMes, DefsCol.UI);
                    GVWndYesNo.Create(rYN, CB_BTN_FINISH_RETRY, null, false, true);
                    return true;
                }
        }

        return false;
    }

    /// <summary>
    /// Posts the bare code 28 for officer results and 29 for other types, with LOT_ID.
    /// </summary>
    protected void CB_BTN_FINISH_RETRY(object rCommand)
    {
        GVWPLotteryResult rParam = GetParam<GVWPLotteryResult>();
        if (rParam.TYPE == GVWPLotteryResult.E_TYPE.OFFICER_MULTI || rParam.TYPE == GVWPLotteryResult.E_TYPE.OFFICER_SINGLE)
        {
            PostCommand(ID, 28, rParam.LOT_ID);
        }
        else
        {
            PostCommand(ID, 29, rParam.LOT_ID);
        }
    }

    /// <summary>
    /// Callback for the not-enough-jewels notice from MakeOfficerSingle; dismissing that notice
    /// triggers nothing further.
    /// </summary>
    protected void CB_BTN_PRIVILEGE_RETRY_SHORT_GOLD(object rCommand)
    {
        // 返答は不要
    }

}
