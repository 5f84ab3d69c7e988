/*
 * Builds an information window for the ruin the fleet is investigating at its current point. It
 * shows the ruin name and progress gauge, the excavation-point count with a button that opens
 * GVChargeDigPoint, the AP power total with four ordered captain cards and an optional rental
 * card, and, while gold rush holds, a countdown. All content is built once in OnCreate from
 * MgrGVPlayer and MgrGVFix data. Only the countdown label changes afterwards: ShowCountDown
 * re-arms itself through a half-second tween callback until the end time passes.
 */
using UnityEngine;
using System;
public class GVWndRuinInfo : WndBase
{
    /// <summary>
    /// Each window ID is taken from MgrWnd when the instance is constructed, so every open copy of
    /// this window gets its own; the dig-point button ID also keys its registered command.
    /// </summary>
    private int ID_BTN_DIG_POINT = MgrWnd.GetNewWindowID();
    // 선공노림 윈도우 ID
    private int ID_LBL_GOLDRASH_TITLE = MgrWnd.GetNewWindowID();
    /// <summary>
    /// Lets ShowCountDown find the remaining-time label on later ticks and update or replace it
    /// instead of creating another one.
    /// </summary>
    private int ID_LBL_GOLDRASH_LIMIT = MgrWnd.GetNewWindowID();

    void Start()
    {
    }

    // 갱신
    void Update()
    {
        base.Update();
    }

    /// <summary>
    /// Fixed window dimensions, independent of content.
    /// </summary>
    public static int CalcWidth()
    {
        return 504;
    }

    public static int CalcHeight()
    {
        return 304;
    }

    /// <summary>
    /// Returns the same fixed height whatever the flag, so callers get one size with or without the
    /// gold-rush row.
    /// </summary>
    public static int CalcHeight(bool bGoldRash)
    {
        return CalcHeight();
    }

    // WND 초기화
    public override void OnCreate()
    {
        int nPosX = 22;
        int nValuePosX = 140;
        int nValueRightPosX = 320;


        int nDigValuePosX = 140;

        // Three label rows 30 px apart: name at 24, progress at 54, excavation points at 84; the
        // gold-rush row continues the pattern at 114.
        int nPosY = 24;
        int nPosY2 = 54;
        int nPosY3 = 84;
        // 스탯 :::::::::::::::::::

        // 유적명
        string strName = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_UNDER_INVESTIGATION);
        InfoWndLbl wi0 = new InfoWndLbl(strName, DefsCol.UI, nPosX, nPosY, MgrSystem.FS_W16, this);
        MgrWnd.CreateLbl(wi0);

        // 진행유적명
        string strRuinName = MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_NOTHING);
        // Defaults apply when no ruin is in progress at the fleet's point or its base data is
        // missing: the name stays the 'nothing' message and the rate stays 0, giving an empty
        // gauge and 0 percent.
        int nRate = 0;
        int nPointID = MgrGVPlayer.FLEET.POINT_ID;

        S_INFO_RUIN info = MgrGVPlayer.RUIN_LIST.GetProgressRuin(nPointID);
        if (info != null)
        {
            nRate = info.PROGRESS;

            S_FIX_RUIN_BASE sData = MgrGVFix.FindDataRuinBase(info.ID);
            if (sData != null)
                strRuinName = sData.NAME;
        }

        InfoWndLbl wi = new InfoWndLbl(strRuinName, DefsCol.UI, nValuePosX, nPosY, MgrSystem.FS_W16, this);
        MgrWnd.CreateLbl(wi);

        // 진행율
        string strRate = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_PROGRESS_RATE);
        InfoWndLbl wi2 = new InfoWndLbl(strRate, DefsCol.UI, nPosX, nPosY2, MgrSystem.FS_W16, this);
        MgrWnd.CreateLbl(wi2);

        // 게이지 출력
        InfoWndBar wi3 = new InfoWndBar(MgrWnd.GetNewWindowID(), nValuePosX, nPosY2 + 8, 117, 15, 0, nRate, 100, this);
        GVWndBarLarge.CreateFunc(wi3);

        // 진행율 게이지우 출력
        string strRate2 = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_X_PERCENT, nRate.ToString());
        // Right-pivoted, so the percentage text ends at x 320 however many digits it has.
        InfoWndLbl wi5 = new InfoWndLbl(strRate2, DefsCol.UI, nValueRightPosX, nPosY2, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.RIGHT);
        MgrWnd.CreateLbl(wi5);

        // 발굴점
        string strEventPoint = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_EXCAVATION_PT);
        InfoWndLbl wi6 = new InfoWndLbl(strEventPoint, DefsCol.UI, nPosX, nPosY3, MgrSystem.FS_W16, this);
        MgrWnd.CreateLbl(wi6);

        // Both raw values go through integer division by 18, which truncates: a DIG_POINT of 35
        // shows as 1.
        int nMaxPoint = MgrGVPlayer.STATUS.GetMaxDigPoint(0) / 18;
        int nNowPoint = MgrGVPlayer.STATUS.DIG_POINT / 18;
        string strEventPoint2 = string.Format("{0}/{1}", nNowPoint, nMaxPoint);

        InfoWndLbl wi7 = new InfoWndLbl(strEventPoint2, DefsCol.UI, nDigValuePosX, nPosY3, MgrSystem.FS_W16, this);
        MgrWnd.CreateLbl(wi7);

        // 버튼
        InfoWnd ia0_0 = new InfoWnd(ID_BTN_DIG_POINT, 242, 78, 0, 0, this);
        GVWPComBtn wpb0_0 = new GVWPComBtn(E_SYS_BTN.GENERIC_BLOCK, MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_RECOVERY_BUTTON));
        wpb0_0.SetSize(110, 36);
        wpb0_0.SetFontColor(DefsCol.UI);
        ia0_0.PARAM = wpb0_0;
        GVWndComBtn.CreateFunc(ia0_0);

        // Binds the button's ID to FUNC_BTN_DIG_POINT so presses are routed there.
        RegCommand(ID_BTN_DIG_POINT, FUNC_BTN_DIG_POINT);

        // 파티 (루인 스태틱과 동일)
        {
            int nX = 23;
            int nY = 143;

            int nAddX = 448;
            int nAddY = 143;

            int nPowPadX = 14;
            int nPowPadY = 7;

            int nPowBgWidth = 140;
            int nPowBgHeight2 = 40;

            int nPowIconX = 10;
            int nPowIconY = 8;

            int nPowValueRightX = 130;
            int nPowValueRightY = 11;


            // AP 출력
            InfoWnd ia0 = new InfoWnd(MgrWnd.GetNewWindowID(), MgrWnd.Inst.ATLAS, MgrWnd.Inst.PATH_FRAME_CHILD, nX, nY, nAddX, nAddY, this, null, null);
            // Frame window that parents the power panel and all card slots; the positions below
            // are given relative to it.
            WndBase wnd0 = MgrWnd.CreateWindow<WndBase>(ia0);

            // 파워출력
            InfoWnd ia0_1 = new InfoWnd(MgrWnd.GetNewWindowID(), MgrWnd.Inst.ATLAS, MgrWnd.PATH_FUDDATION, nPowPadX, nPowPadY, nPowBgWidth, nPowBgHeight2, wnd0, null, null);
            WndBase wnd1 = MgrWnd.CreateWindow<WndColNull>(ia0_1);
            wnd1.SetColor(DefsCol.AP, true);

            // 파워 이미지
            IWIconSpr_SP wiIcon = new IWIconSpr_SP((int)E_SYS_ICON.GEN_ADV, nPowIconX, nPowIconY, wnd1);
            MgrWnd.CreateSpr(wiIcon);

            // 파워 수치
            int nShipPow = MgrGVPlayer.FLEET.GetTotalPower(E_OFFICER_POW_KIND.AP, true);
            string strPow = Util.PowVal(nShipPow);
            InfoWndLbl wiPow = new InfoWndLbl(strPow, DefsCol.UI, nPowValueRightX, nPowValueRightY, MgrSystem.FS_W16, wnd1, MgrWnd.E_INNER_PIVOT.RIGHT);
            MgrWnd.CreateLbl(wiPow);

            // 좌표
            int nCardPosX = 52;
            int nCardPosY = 80;
            int nCardPosY2 = 80;
            // Four captain slots in order 1 to 4, stepped 85 px: x is 15, 100, 185 and 270 for i =
            // 0 to 3.
            for (int i = 0; i < 4; i++)
            {
                int nOrder = i + 1;
                S_INFO_UID uidCard = MgrGVPlayer.FLEET.GetCaptainUIDByOrder(E_OFFICER_POW_KIND.AP, nOrder);

                int nCardHave = 15 + 85 * i;

                S_INFO_CARD sCard = MgrGVPlayer.CARD_LIST.Find(uidCard);

                // A missing card still gets a blank placeholder window in its slot, so the row
                // keeps its spacing.
                if (sCard == null)
                {
                    InfoWnd ia1 = new InfoWnd(MgrWnd.GetNewWindowID(), MgrWnd.Inst.ATLAS, MgrWnd.PATH_BLANK, nCardHave, nCardPosX, nCardPosY, nCardPosY2, wnd0, null, null);
                    MgrWnd.CreateWindow<WndColNull>(ia1);
                    continue;
                }

                InfoWnd ia1_0 = new InfoWnd(nCardHave, nCardPosX, nCardPosY, nCardPosY2, wnd0);
                // The face shows image, rarity, level and slot number i + 1; the break count is
                // set on the same parameter object before the window is created from it.
                ia1_0.PARAM = new GVWPFFace(sCard.GetImageID(), sCard.GetRarity(), sCard.LV, i + 1, true, false, E_BATTLE_SIDE.INVALID);
                ((GVWPFFace)ia1_0.PARAM).SetBreakCount(sCard.BREAK_COUNT);
                GVWndFFace.CreateFunc(ia1_0);
            }

            // 원정대
            int nExpeditionPosX = 355;
            // The rental card fills a fifth slot at x 355, numbered 5, only when rental is active
            // and its AP card ID is nonzero; otherwise a blank placeholder takes the slot.
            if (MgrGVPlayer.RENTAL.IsACTIVE == true && MgrGVPlayer.RENTAL.AP.ID != 0)
            {
                S_INFO_CARD sCard = MgrGVPlayer.RENTAL.AP;
                InfoWnd ia1_0 = new InfoWnd(nExpeditionPosX, nCardPosX, nCardPosY, nCardPosY2, wnd0);
                ia1_0.PARAM = new GVWPFFace(sCard.GetImageID(), sCard.GetRarity(), sCard.LV, 5, true, false, E_BATTLE_SIDE.INVALID);
                ((GVWPFFace)ia1_0.PARAM).SetBreakCount(sCard.BREAK_COUNT);
                GVWndFFace.CreateFunc(ia1_0);
            }
            else
            {
                InfoWnd ia1 = new InfoWnd(MgrWnd.GetNewWindowID(), MgrWnd.Inst.ATLAS, MgrWnd.PATH_BLANK, nExpeditionPosX, nCardPosX, nCardPosY, nCardPosY2, wnd0, null, null);
                MgrWnd.CreateWindow<WndColNull>(ia1);
            }
        }
        // 선공노림 정보
        {
            // Gold-rush rows are added only while the status reports it; the title sits in the
            // fourth row at y 114.
            bool bGoldRash = MgrGVPlayer.STATUS.IsGoldRash(true);
            if (bGoldRash == true)
            {
                // 선제공격 노림
                string strGoldRash = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_GOLD_RUSH);
                // The title uses a fixed ID beside the countdown label; ShowCountDown is then
                // called directly so the remaining time appears at once rather than after the
                // first half-second tick.
                InfoWndLbl wiGold = new InfoWndLbl(ID_LBL_GOLDRASH_TITLE, strGoldRash, DefsCol.UI, nPosX, 114, MgrSystem.FS_W16, this);
                MgrWnd.CreateLbl(wiGold);

                // 선제공격 노림 남은시간
                ShowCountDown(this, 0.0f);
            }
        }

        base.OnCreate();
    }

    // 버튼 조회
    protected bool FUNC_BTN_DIG_POINT(int _type, object _param)
    {
        // Only type 0 opens GVChargeDigPoint with this window passed in and returns true; any
        // other type returns false.
        if (_type == 0)
        {
            GVChargeDigPoint.Create(null, null, this);
            return true;
        }

        return false;
    }

    // 남은 시간 보여주기
    protected void ShowCountDown(WndBase wndTarget, float fParam)
    {
        int nPosX = 202;
        int nPosY = 114;
        // Runs on every tick, since the method is its own tween callback; the previous tween
        // transition is cleared before a new one is set.
        wndTarget.ClearTweenTrans();
        if (MgrGVPlayer.STATUS.FEVER_END_DATE > MgrGVPlayer.SYSTEM.SERVER_TIME)
        {
            // 남은시간
            string strMessage = MgrGVFix.GetMes(E_SYS_MES.Adventure_MSG_ADV_DIG_GOLDRUSH_TIME);
            TimeSpan tSpan = MgrGVPlayer.STATUS.FEVER_END_DATE - MgrGVPlayer.SYSTEM.SERVER_TIME;

            // The whole remaining minutes are shown once at least a minute remains, hours folded
            // in, so 1 h 5 min reads as 65 minutes. Seconds appear only in the final minute.
            if ((int)tSpan.TotalMinutes > 0)
                strMessage += string.Format("{0:D2}", (int)tSpan.TotalMinutes) + MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_MINUTE);
            else
                strMessage += string.Format("{0:D2}", tSpan.Seconds) + MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_SECOND);

            // Updates the label in place when it exists and creates it under wndTarget on the
            // first tick.
            WndLbl wl = (WndBase)MgrWnd.Find(ID_LBL_GOLDRASH_LIMIT) as WndLbl;

            if (wl == null)
                MgrWnd.CreateLbl(new InfoWndLbl(ID_LBL_GOLDRASH_LIMIT, strMessage, DefsCol.UI, nPosX, nPosY, MgrSystem.FS_W16, wndTarget));
            else
                wl.SetText(strMessage);

            // A zero-offset linear tween used as a 0.5 s timer whose callback is ShowCountDown, so
            // the text refreshes twice a second until the end time passes.
            wndTarget.SetTweenTrans(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, Vector2.zero, 0.5f, ShowCountDown, 0);
        }
        else
        {
            // When time is up the label is destroyed and recreated with the time-up text; no tween
            // is set, so the refresh loop ends here.
            MgrWnd.FindDestroy(ID_LBL_GOLDRASH_LIMIT);
            string strMessage = MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_QUEST_TIME_LIMIT) + MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_QUET_TIMEUP_MENU);
            MgrWnd.CreateLbl(new InfoWndLbl(ID_LBL_GOLDRASH_LIMIT, strMessage, DefsCol.UI, nPosX, nPosY, MgrSystem.FS_W16, wndTarget));
        }
    }
}
