/*===================================================
    概要：キーマップ調査画面
===================================================*/
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Shows one key map: its sea chart with a fog overlay chosen by exploration progress, point and
/// ratio labels, and a list of up to three subject quests, with a combo button for switching to
/// another key map. OnCreate builds the list of selectable key map IDs, then creates the combo, the
/// return button, the chart (MakeKeyMap) and the quest list (MakeContents), registers one callback
/// per child window ID, and may set a campaign message in the footer. Choosing a key map in the
/// modal opened by the combo changes m_nDispKeyMapID and sets the invalidate flag; Rebuild redraws
/// the chart, list and combo for whatever ID is current. E_MODE decides the exits: PALACE reposts
/// selections and the return command under this window's own ID, while MENU hides or destroys this
/// window and opens or shows other windows. The quest list scroll position is kept in a static
/// field, so it is shared by every instance.
/// </summary>
public class GVWndKeyMapSubject : WndBase
{
    //■定数定義＞
    //霧イメージのマスク率
    private const int FOG_LEVEL0 = 30;
    /// <summary>
    /// These are exclusive upper bounds in percent, tested in ascending order in MakeKeyMap. For
    /// example, a ratio of 45 is not below 30 but is below 60, so it gets fog image 1.
    /// </summary>
    private const int FOG_LEVEL1 = 60;
    private const int FOG_LEVEL2 = 90;
    private const int FOG_LEVEL3 = 100;
    //コンボボックス
    private const int X_COMBO = 59;
    private const int Y_COMBO = 21;
    //共通ボタン(もどるボタン)
    private const int X_RETURN = 764;
    private const int Y_RETURN = 398;
    //共通ボタン(ボーナスボタン)
    private const int X_BONUS = 441;
    private const int Y_BONUS = 343;
    //海図
    private const int X_CHART = -256;
    private const int Y_CHART = 14;
    //海図ウィンドウ座標
    private const int X_WINDOW = 6;
    private const int X_WINDOW_CHILD = 232;
    private const int X_WINDOW_BONUS = 61;
    private const int X_LIST = 419;
    private const int X_INFO = X_LIST + 70; //489(ある程度のブレあり,70は霧の部分的な補正)
    private const int Y_WINDOW = 114;
    private const int Y_WINDOW_CHILD = -10;
    private const int Y_LIST = 85;
    private const int Y_INFO = Y_WINDOW - 96;  //18

    //歴史上の海の位置関係
    private const int X_LBL_SRV_PT = X_INFO - 52; //437
    private const int Y_LBL_SRV_PT = Y_INFO + 22; //40
    private const int X_LBL_RATIO = X_WINDOW + 698; //704
    private const int X_LBL_SRV_NUM = X_LBL_SRV_PT - 1; //436
    private const int Y_LBL_SRV_NUM = 349;
    private const int X_LBL_HAVE_PT = X_LBL_SRV_NUM + 229; //665
    /// <summary>
    /// Each frame sits a few pixels left of its label and 9 pixels above it, because the frame
    /// constants are derived from the label constants. Moving a label constant therefore moves its
    /// frame with it.
    /// </summary>
    private const int X_FRM_SRV_PT = X_LBL_SRV_PT - 18; //419
    private const int Y_FRM_SRV_PT = Y_LBL_SRV_PT - 9;  //31
    private const int X_FRM_RATIO = X_WINDOW + 682; //688
    private const int X_FRM_SRV_NUM = X_FRM_SRV_PT -1; //418
    private const int Y_FRM_SRV_NUM = Y_LBL_SRV_NUM - 9; //340
    private const int X_FRM_HAVE_PT = X_FRM_SRV_NUM + 229;  //647
    private const int W_FRM_SRV_PT = 232;
    private const int W_FRM_RATIO = 172;
    private const int W_FRM_SRV_NUM = 192;
    /// <summary>
    /// This frame is 232 + 10 = 242 wide.
    /// </summary>
    private const int W_FRM_HAVE_PT = W_FRM_SRV_PT + 10;
    private const int H_FRM = 40;
    //クエストリスト表示数
    private const int NUM_QUEST = 3;


    //モード
    private E_MODE m_eMode = E_MODE.PALACE;

    //ウィンドウ識別子＞
    readonly int ID_COMBO_KEYMAP = MgrWnd.GetNewWindowID();

    /// <summary>
    /// Each ID is taken from MgrWnd once per instance, when the field initializes. The FindDestroy,
    /// Find and RegCommand calls below all rely on these same values for the life of the window.
    /// </summary>
    readonly int ID_BTN_RETURN = MgrWnd.GetNewWindowID();
    readonly int ID_BTN_BONUS = MgrWnd.GetNewWindowID();
    readonly int ID_CHILD_QUEST_LIST = MgrWnd.GetNewWindowID();
    readonly int ID_SPR_CHART = MgrWnd.GetNewWindowID();
    readonly int ID_SPR_FOG = MgrWnd.GetNewWindowID();
    //目的地の歴史上の海の情報
    readonly int ID_LBL_SURVEY_PT = MgrWnd.GetNewWindowID();
    readonly int ID_LBL_SURVEY_RATIO = MgrWnd.GetNewWindowID();
    readonly int ID_LBL_SURVEY_NUM = MgrWnd.GetNewWindowID();
    readonly int ID_LBL_HAVE_PT = MgrWnd.GetNewWindowID();

    readonly int ID_WND_BONUS = MgrWnd.GetNewWindowID();

    //目的地リスト用
    readonly int ID_CHILD_KEYMAP_LIST = MgrWnd.GetNewWindowID();

    /// <summary>
    /// This key map is shown when no init parameter overrides it. It is replaced when an entry is
    /// chosen in the key map selection modal.
    /// </summary>
    private int m_nDispKeyMapID = 1;
    /// <summary>
    /// This is set only from a list selection in FUNC_CHILD_KEYMAP_LIST_SP, and it is copied
    /// straight into m_nDispKeyMapID.
    /// </summary>
    private int m_nTargetID;

    /// <summary>
    /// These are the selectable key map IDs, with no duplicates. OnCreate fills the list once, and
    /// both combo paths read it.
    /// </summary>
    private List<int> m_arKeyMapID = null;
    /// <summary>
    /// Because the field is static, a position saved by one instance can be restored by another
    /// through HoldVScroll.
    /// </summary>
    private static float m_fListVScrollPos = 0;

    public void Start()
    {
        base.Start();
    }
    public void Update()
    {
        base.Update();
    }

    // ウィンドウ生成
    public override void OnCreate()
    {
        // The list is created before the init parameter is read, so the parameter's key map ends
        // up first in the list.
        m_arKeyMapID = new List<int>();

        // Without a parameter the default ID 1 is displayed, but it is added to m_arKeyMapID only
        // if the player list below yields it.
        if (INIT_INFO.PARAM != null)
        {
            GVCPKeyMapSubject preAddParam = INIT_INFO.PARAM as GVCPKeyMapSubject;
            m_nDispKeyMapID = preAddParam.KEYMAP_ID;
            m_eMode = preAddParam.MODE;

            m_arKeyMapID.Add(m_nDispKeyMapID);
        }

        //リスト作成
        foreach (S_INFO_KEYMAP keyMapInfo in MgrGVPlayer.KEYMAP_LIST.KEYMAP_ARRAY)
        {
            // Key maps in the INVALID or ENABLE_GET state are never offered for selection.
            if (keyMapInfo.STATE == E_KEYMAP_STATE.INVALID)
            {
                continue;
            }

            if (keyMapInfo.STATE == E_KEYMAP_STATE.ENABLE_GET)
            {
                continue;
            }

            // This skips the ID already added from the init parameter. For example, with parameter
            // ID 5 and player IDs 3, 5, 7, the list becomes [5, 3, 7].
            if (m_arKeyMapID.Contains(keyMapInfo.ID))
            {
                continue;
            }

            m_arKeyMapID.Add(keyMapInfo.ID);
        }

        //コンボボックス
        MakeComButton();

        // Registering this ID routes the select and close commands from the modal opened in
        // FUNC_CHILD_COMBO to FUNC_CHILD_KEYMAP_LIST_SP.
        RegCommand(ID_CHILD_KEYMAP_LIST, FUNC_CHILD_KEYMAP_LIST_SP);

        // 「もどる」ボタン
        E_SYS_BTN eBtnBmp = E_SYS_BTN.GENERIC_SQU;
        int nBtnX = X_RETURN;
        int nBtnY = Y_RETURN;


        // In MENU mode the return button moves to (809, -50) and uses the round bitmap instead of
        // the square one.
        if (m_eMode == E_MODE.MENU)
        {
            nBtnX = 809;
            nBtnY = -50;
            eBtnBmp = E_SYS_BTN.GENERIC_CIR;
        }

        // Any existing window with this ID is removed first, so running this again leaves exactly
        // one return button.
        MgrWnd.FindDestroy(ID_BTN_RETURN);
        string strReturn = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_COMMAND_RETURN);
        InfoWnd iw = new InfoWnd(ID_BTN_RETURN, nBtnX, nBtnY, 0, 0, this);
        iw.PARAM = new GVWPComBtnFlex(eBtnBmp, strReturn, GVWPComBtnFlex.E_SIZE.SP);
        GVWndComBtn jumpBtn = GVWndComBtn.CreateFunc(iw);
        jumpBtn.ExpandColSize(1f, 1.5f);

        // キーマップの作成
        MakeKeyMap();

        MakeContents();

        //------------------------------------------------
        // コールバック関数導線＞
        //------------------------------------------------
        RegCommand(ID_CHILD_QUEST_LIST, FUNC_CHILD_QUEST_LIST);
        RegCommand(ID_COMBO_KEYMAP, FUNC_CHILD_COMBO);
        RegCommand(ID_BTN_RETURN, FUNC_BTN_RETURN);
        RegCommand(ID_BTN_BONUS, FUNC_BTN_BONUS);

        RegCommand(ID_WND_BONUS, FUNC_BTN_CHILD);

        // A campaign message is shown only when a key map campaign is active and the window with
        // ID 16 is found as a GVWndFooter.
        S_INFO_CAMPAIGN campaignInfo = MgrGVPlayer.CAMPAIGN_LIST.GetActiveKeyMapCampaign();
        if (campaignInfo != null)
        {
            GVWndFooter instFooter = MgrWnd.Find(16) as GVWndFooter;
            if (instFooter != null)
            {
                GVWndFooter.Visible(true);

                // Index 0 is treated as the point target and index 1 as the stamina target. Both
                // above 0 selects the double message. Only the point target, for example 20 with
                // stamina 0, selects the point message filled with "20". If neither is above 0,
                // strBonus stays null when passed to ChangeGuideMsg.
                int nTargetPt = campaignInfo.TARGET_ARRAY[0];
                int nTargetSta = campaignInfo.TARGET_ARRAY[1];
                string strBonus = null;
                if (nTargetPt > 0 && nTargetSta > 0)
                {
                    strBonus = MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_KEYMAP_CAMPAIGN_DOUBLE_BOUNUS);
                }
                else if (nTargetPt > 0)
                {
                    strBonus = MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_KEYMAP_CAMPAIGN_POINT_BOUNUS, nTargetPt.ToString());
                }
                else if (nTargetSta > 0)
                {
                    strBonus = MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_KEYMAP_CAMPAIGN_STAMINA_BOUNUS);
                }

                instFooter.ChangeGuideMsg(strBonus, DefsCol.UI_BLUE);
            }
        }


        base.OnCreate();
    }


    /// <summary>
    /// Rebuild recreates the chart, the quest list and the combo from the current m_nDispKeyMapID.
    /// The scroll then goes back to the top instead of the saved position, because the list may now
    /// hold a different key map's subjects.
    /// </summary>
    public override void Rebuild()
    {
        MakeKeyMap();
        MakeContents();
        MakeComButton();

        GVChildListQuest childList = MgrWnd.Find(ID_CHILD_QUEST_LIST) as GVChildListQuest;
        if (childList != null) { childList.SetScroll(0.0f); }

        base.Rebuild();
    }

    /// <summary>
    /// HoldVScroll restores the scroll position that FUNC_CHILD_QUEST_LIST saved when a list entry
    /// was selected.
    /// </summary>
    public void HoldVScroll()
    {
        GVChildListQuest childList = MgrWnd.Find(ID_CHILD_QUEST_LIST) as GVChildListQuest;
        childList.SetScroll(m_fListVScrollPos);
    }

    /// <summary>
    /// Both lookups happen before FindDestroy, so if the fixed key map or sea data is missing, the
    /// previous combo stays as it was.
    /// </summary>
    public void MakeComButton()
    {
        S_FIX_KEYMAP keyMapBaseInfo = MgrGVFix.FindDataKeyMap(m_nDispKeyMapID);

        if (keyMapBaseInfo == null) { return; }

        S_FIX_SEA seaMapBaseInfo = MgrGVFix.FindDataSea(keyMapBaseInfo.SEAMAP_ID);

        if (seaMapBaseInfo == null) { return; }

        MgrWnd.FindDestroy(ID_COMBO_KEYMAP);

        //コンボボックスの作成
        IWBtnBtn iwBtn = new IWBtnBtn(ID_COMBO_KEYMAP, 1, X_COMBO, Y_COMBO, 323, 57, this);
        // The combo's label is the sea name, reached through the key map's SEAMAP_ID and not
        // through the key map itself.
        iwBtn.TITLE = seaMapBaseInfo.NAME;

        GVWndIconLblBtn combo = (GVWndIconLblBtn)GVWndIconLblBtn.CreateFunc(iwBtn);
    }

    public static int CalcWidth()
    {
        return 951;
    }

    public static int CalcHeight()
    {
        return 460;
    }

    /// <summary>
    /// The window gets the fixed size 951 x 460 and is created as a SLAVE child of wndParent.
    /// OnCreate expects rParam to be a GVCPKeyMapSubject, which supplies the initial key map and
    /// the mode.
    /// </summary>
    public static GVWndKeyMapSubject Create(int nID, WndBase wndParent, int nX, int nY, object rParam = null, InfoWnd.E_OPEN_ANIME eAnime = InfoWnd.E_OPEN_ANIME.EXPAND)
    {
        int nWidth = CalcWidth();
        int nHeight = CalcHeight();

        return MgrWnd.CreateWindow<GVWndKeyMapSubject>(
        new InfoWnd(nID, nX, nY, nWidth, nHeight, wndParent)
        {
            CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE,
            ANIME_TYPE = eAnime,
            PARAM = rParam,
        });
    }

    /// <summary>
    /// The quest list for the displayed key map is rebuilt from player subject data. New subjects
    /// are marked acceptable and the player key map data is saved.
    /// </summary>
    public void MakeContents()
    {
        Debug.Log(m_nDispKeyMapID);

        // The old list is destroyed before the data check, so an unknown key map ID leaves no list
        // at all.
        MgrWnd.FindDestroy(ID_CHILD_QUEST_LIST);
        InfoWnd iw = new InfoWnd(ID_CHILD_QUEST_LIST, X_LIST, Y_LIST,
                                 GVChildListQuest.CalcWidth(GVSPItemQuest.E_DISP_TYPE.KEYMAP_SUBJECT),
                                 GVChildListQuest.CalcHeight(NUM_QUEST), this);

       List<GVSPItemQuest> arItem = new List<GVSPItemQuest>();

       S_INFO_KEYMAP keyMapInfo = MgrGVPlayer.KEYMAP_LIST.GetInfoFromID(m_nDispKeyMapID);

       if (keyMapInfo == null)
       {
           return;
       }
       
       //海図ボーナス表示を整える
        int PI = MgrGVPlayer.KEYMAP_BONUS.GetBonusValueSingle(E_KEYMAP_BONUS_KIND.POINT_INCREASE, MgrGVPlayer.RENTAL.IsACTIVE);
        // Both bonus values are looked up once per call, using the rental active flag, and are
        // then applied to every subject's parameter.
        int VS = MgrGVPlayer.KEYMAP_BONUS.GetBonusValueSingle(E_KEYMAP_BONUS_KIND.VITAL_SAVE, MgrGVPlayer.RENTAL.IsACTIVE);

        // Subjects whose quest has no fixed data are skipped, so they create no row and no
        // parameter.
        for (int i = 0; i < keyMapInfo.SUBJECTS.Count; i++)
        {
            S_FIX_QUEST fixQuest = MgrGVFix.FindDataQuest(keyMapInfo.SUBJECTS[i].QUEST_ID);
            if (fixQuest == null)
            {
                continue;
            }

            S_INFO_QUEST infoQuest = new S_INFO_QUEST();
            // This S_INFO_QUEST is built locally from the subject's quest ID and state, only to
            // feed the list item.
            infoQuest.SetForKeyMapSubject(keyMapInfo.SUBJECTS[i].QUEST_ID, keyMapInfo.SUBJECTS[i].STATE);

            GVSPItemQuest item = new GVSPItemQuest(infoQuest, GVSPItemQuest.E_DISP_TYPE.KEYMAP_SUBJECT);

            GVCPKeyMapSubject param = new GVCPKeyMapSubject(m_nDispKeyMapID, keyMapInfo.SUBJECTS[i].ID, keyMapInfo.SUBJECTS[i].QUEST_ID, keyMapInfo.SUBJECTS[i].IS_FIRST, keyMapInfo.SUBJECTS[i].SUBJECT_ACCEPT_STATE, keyMapInfo.SUBJECTS[i].STATE, m_eMode);
            param.SetPtIncrease(PI);
            param.SetVitalSave(VS);

            item.SetKeyMapParam(param);
            item.SetQuestClearFlag(MgrGVPlayer.CLEARED_QUEST_LIST.IsQuestClear(keyMapInfo.SUBJECTS[i].QUEST_ID));

            arItem.Add(item);

            //新規のクエストは受注可能にして新規から外す
            if (MgrGVPlayer.KEYMAP_LIST.NEW_QUEST.Contains(keyMapInfo.SUBJECTS[i].QUEST_ID))
            {
                // The accept state passed to param above was read before this call. Whatever this
                // call changes is therefore not reflected in the item built on this pass.
                MgrGVPlayer.KEYMAP_LIST.ChangeCompareQuestAccept(keyMapInfo.SUBJECTS[i].QUEST_ID, E_KEYMAP_SUBJECT_ACCEPT_STATE.SUBJECT_ACCEPTABLE);
                MgrGVPlayer.KEYMAP_LIST.StoreDeleteNew(keyMapInfo.SUBJECTS[i].QUEST_ID);
            }
        }

        // Player key map data is saved once per call, after the loop, even when no subject was
        // new.
        MgrGVPlayer.KEYMAP_LIST.StoreSave();

        //3つ未満の場合に対策
        for (int j = arItem.Count; j < NUM_QUEST; j++)
        {
            // The list is padded with disabled placeholder rows up to NUM_QUEST. For example, 1
            // subject gives 2 placeholders for 3 rows, and with 3 or more subjects none are added.
            GVSPItemQuest item = new GVSPItemQuest(0, GVSPItemQuest.E_DISP_TYPE.KEYMAP_SUBJECT);
            item.SetEnable(false);
            arItem.Add(item);
        }

        // The visible row count is NUM_QUEST, while the total count includes any placeholders.
        iw.PARAM = new GVSPListQuest(NUM_QUEST, arItem.Count, arItem);

        iw.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;

        MgrWnd.CreateWindow<GVChildListQuest>(iw);
    }


    // キーマップの作成
    protected void MakeKeyMap()
    {
        // 削除
        MgrWnd.FindDestroy(ID_SPR_CHART);
        // Only the ID-based chart, fog and label windows are removed here. The frame windows get
        // new IDs on every call.
        MgrWnd.FindDestroy(ID_SPR_FOG);
        MgrWnd.FindDestroy(ID_LBL_SURVEY_PT);
        MgrWnd.FindDestroy(ID_LBL_SURVEY_RATIO);
        MgrWnd.FindDestroy(ID_LBL_SURVEY_NUM);
        MgrWnd.FindDestroy(ID_LBL_HAVE_PT);

        //------------------------------------------------
        // 海図の作成＞
        //------------------------------------------------
        S_FIX_KEYMAP keyMapBaseInfo = MgrGVFix.FindDataKeyMap(m_nDispKeyMapID);
        // Without fixed key map data, nothing is drawn after the removals above.
        if (keyMapBaseInfo == null) { return; }

        // The chart sprite is chosen by the key map's sea map ID and placed at (-256, 14).
        IWChartSprC keyMap = new IWChartSprC(ID_SPR_CHART, (int)keyMapBaseInfo.SEAMAP_ID, 101, X_CHART, Y_CHART, this);
        WndBase chart = MgrWnd.CreateSpr(keyMap);

        //探索項目用の海図霧
        int nImgID = 0;
        S_INFO_KEYMAP keyMapInfo = MgrGVPlayer.KEYMAP_LIST.GetInfoFromID(m_nDispKeyMapID);

        // Without player data, the chart is shown but gets no fog and no labels.
        if (keyMapInfo == null)
        {
            return;
        }

        // This is integer percent progress. POINT 45 with POINT_COMPLETE 150 gives 4500 / 150 =
        // 30, which is not below 30 but below 60, so image 1 is used. Points above the completion
        // value give more than 100, and no fog is drawn.
        int nMaskRatio = keyMapInfo.POINT * 100 / keyMapBaseInfo.POINT_COMPLETE;

        if (nMaskRatio < FOG_LEVEL0) { nImgID = 0; }
        else if (nMaskRatio < FOG_LEVEL1) { nImgID = 1; }
        else if (nMaskRatio < FOG_LEVEL2) { nImgID = 2; }
        else if (nMaskRatio < FOG_LEVEL3) { nImgID = 3; }
        else { nImgID = 4; } //100以上の場合は表示しない

        if (nImgID <= 3) //4:非表示(完全に探索した場合)
        {
            // The fog is created as a child of the chart at (0, 0), so it follows the chart's
            // position.
            IWChartFogSprC iwFog = new IWChartFogSprC(ID_SPR_FOG, nImgID, 0, 0, chart);
            iwFog.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;
            // The fog is scaled by the chart size divided by the fog image size, so it covers the
            // chart exactly whatever its source size.
            WndBase fog = MgrWnd.CreateSpr(iwFog);
            // 画像サイズを合わせる
            fog.SetScale((float)keyMap.WIDTH / iwFog.WIDTH, (float)keyMap.HEIGHT / iwFog.HEIGHT);
        }

        // 歴史上の海：探索ポイント
        string strBuf = MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_KEYMAP_POINT_01, keyMapInfo.POINT);
        InfoWndLbl iwProgressString = new InfoWndLbl(ID_LBL_SURVEY_PT, strBuf, DefsCol.UI, X_LBL_SRV_PT, Y_LBL_SRV_PT, MgrSystem.FS_W16, this);
        MgrWnd.CreateLbl(iwProgressString);

        InfoWnd iwProgressFrame = new InfoWnd(MgrWnd.GetNewWindowID(), MgrWnd.Inst.ATLAS, MgrWnd.Inst.PATH_FRAME_CHILD, X_FRM_SRV_PT, Y_FRM_SRV_PT, W_FRM_SRV_PT, H_FRM, this);
        MgrWnd.CreateWindow<WndColNull>(iwProgressFrame);

        // 歴史上の海：探索率
        strBuf = MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_KEYMAP_HISTORY_01, Mathf.Min(nMaskRatio, FOG_LEVEL3));
        // The ratio label is capped at 100, so 130 percent progress is shown as 100.
        InfoWndLbl iwProgress = new InfoWndLbl(ID_LBL_SURVEY_RATIO, strBuf, DefsCol.UI, X_LBL_RATIO, Y_LBL_SRV_PT, MgrSystem.FS_W16, this);
        MgrWnd.CreateLbl(iwProgress);

        InfoWnd iwProgressFrame2 = new InfoWnd(MgrWnd.GetNewWindowID(), MgrWnd.Inst.ATLAS, MgrWnd.Inst.PATH_FRAME_CHILD, X_FRM_RATIO, Y_FRM_SRV_PT, W_FRM_RATIO, H_FRM, this);
        MgrWnd.CreateWindow<WndColNull>(iwProgressFrame2);

        // PALACE shows the active subject count over SUBJECT_MAX. MENU shows a bonus button in
        // that area instead.
        if (m_eMode == E_MODE.PALACE)
        {
            //歴史上の海：発見状態
            strBuf = MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_KEYMAP_HISTORY_02, MgrGVPlayer.KEYMAP_LIST.GetActiveSubjectNum(), MgrGVPlayer.KEYMAP_LIST.SUBJECT_MAX);
            InfoWndLbl iwSurveyNum = new InfoWndLbl(ID_LBL_SURVEY_NUM, strBuf, DefsCol.UI, X_LBL_SRV_NUM, Y_LBL_SRV_NUM, MgrSystem.FS_W16, this);
            MgrWnd.CreateLbl(iwSurveyNum);

            InfoWnd iwSurveyFrame = new InfoWnd(MgrWnd.GetNewWindowID(), MgrWnd.Inst.ATLAS, MgrWnd.Inst.PATH_FRAME_CHILD, X_FRM_SRV_NUM, Y_FRM_SRV_NUM, W_FRM_SRV_NUM, H_FRM, this);
            MgrWnd.CreateWindow<WndColNull>(iwSurveyFrame);
        }
        else if (m_eMode == E_MODE.MENU)
        {
            // Any old bonus button is removed first, because MakeKeyMap runs again on Rebuild.
            MgrWnd.FindDestroy(ID_BTN_BONUS);

            // ボーナスボタン
            string strBonus = MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_KEYMAP_BONUS_01);
            InfoWnd jwBonus = new InfoWnd(ID_BTN_BONUS, X_BONUS, Y_BONUS, 0, 0, this);
            jwBonus.PARAM = new GVWPComBtnFlex(E_SYS_BTN.GENERIC_SQU, strBonus, GVWPComBtnFlex.E_SIZE.SP);
            GVWndComBtn bonusBtn = GVWndComBtn.CreateFunc(jwBonus);
            bonusBtn.ExpandColSize(1f, 1.5f);
        }

        // 歴史上の海：所持ポイント
        strBuf = MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_KEYMAP_POINT_02, MgrGVPlayer.KEYMAP_BONUS.HAVE_POINT);
        // The held points label is shown in both modes, on the same row as the subject count or
        // the bonus button.
        InfoWndLbl iwPointHave = new InfoWndLbl(ID_LBL_HAVE_PT, strBuf, DefsCol.UI, X_LBL_HAVE_PT, Y_LBL_SRV_NUM, MgrSystem.FS_W16, this);
        MgrWnd.CreateLbl(iwPointHave);

        InfoWnd iwPointHaveFrame = new InfoWnd(MgrWnd.GetNewWindowID(), MgrWnd.Inst.ATLAS, MgrWnd.Inst.PATH_FRAME_CHILD, X_FRM_HAVE_PT, Y_FRM_SRV_NUM, W_FRM_HAVE_PT, H_FRM, this);
        MgrWnd.CreateWindow<WndColNull>(iwPointHaveFrame);
    }

    /// <summary>
    /// Only LIST_SELECT is handled, and it returns true. Every other command type returns false.
    /// </summary>
    protected bool FUNC_CHILD_QUEST_LIST(int _type, object _param)
    {
        switch (_type)
        {
            case (int)E_COMMAND_TYPE.LIST_SELECT:       
                {
                    GVChildListQuest listQuest = MgrWnd.Find(ID_CHILD_QUEST_LIST) as GVChildListQuest;
                    // The scroll position is saved before this window is hidden or handed off, so
                    // HoldVScroll can restore it later.
                    m_fListVScrollPos = listQuest.GetScroll();

                    //調査行動のときはそのまま返す
                    if(m_eMode == E_MODE.PALACE)
                    {
                        this.PostCommand(ID, (int)E_COMMAND_TYPE.LIST_SELECT,_param);
                    }

                    //小窓閲覧の場合は閉じて新しいウィンドウを開く
                    else if (m_eMode == GVWndKeyMapSubject.E_MODE.MENU)
                    {
                        this.Hide();
                        // MENU mode hides this window and opens the subject detail window as its
                        // child, passing the selected entry's parameter through.
                        GVChildKeyMapSubject.Create(81, X_WINDOW_CHILD, Y_WINDOW_CHILD, this, _param);
                    }
                                                          
                    return true;
                }
        }
        return false;
    }


    // 海図ボタン
    protected bool FUNC_CHILD_COMBO(int _type, object _param)
    {
        switch (_type)
        {
            // 入力待ち受け
            case (int)E_COMMAND_TYPE.COMMAND:

                List<int> keydIDs = new List<int>();
                keydIDs.Add(m_nDispKeyMapID);

                foreach (int ID in m_arKeyMapID)
                {
                    if (ID == m_nDispKeyMapID) { continue; }
                    keydIDs.Add(ID);
                }

                MgrWnd.CreateModal<GVWndKeyMapSelectSP>(
                new InfoWndC(ID_CHILD_KEYMAP_LIST, 0, 100, GVWndKeyMapSelectSP.CalcWidth(), GVWndKeyMapSelectSP.CalcHeight(), this)
                {
                    CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE,
                    ANIME_TYPE = InfoWnd.E_OPEN_ANIME.STATIC,
                    PARAM = keydIDs,
                    PARAM_SUBUI = new WndParamSubUIC(0, 0, 960, 600),
                }, null, false);

                return true;
        }

        return false;
    }




    /// <summary>
    /// A selection closes the modal, switches the displayed key map and sets the invalidate flag.
    /// The parameter is parsed as an int from its text, and a non-numeric value makes int.Parse
    /// throw. A close command also closes the modal but returns false.
    /// </summary>
    protected bool FUNC_CHILD_KEYMAP_LIST_SP(int _type, object _param)
    {
        switch (_type)
        {
            //選択
            case (int)E_COMMAND_TYPE.LIST_SELECT:
                {
                    MgrWnd.CloseModal(true);
                    m_nTargetID = int.Parse(_param.ToString());
                    m_nDispKeyMapID = m_nTargetID;
                    m_bInvalidate = true;
                    return true;
                }
            //閉じる
            case (int)E_COMMAND_TYPE.COMMAND:
                {
                    MgrWnd.CloseModal(true);
                    break;
                }
        }
        return false;
    }


    /// <summary>
    /// The footer is hidden in both modes. PALACE reposts the command under this window's ID, while
    /// MENU shows the parent and destroys this window.
    /// </summary>
    protected bool FUNC_BTN_RETURN(int _type, object _param)
    {
        switch (_type)
        {
            // ボタン入力
            case (int)E_COMMAND_TYPE.COMMAND:
                {
                    GVWndFooter.Visible(false);

                    if(m_eMode == E_MODE.PALACE)
                    {
                        //返事を返す
                        PostCommand(ID, (int)E_COMMAND_TYPE.COMMAND, _param);
                    }
                    else if (m_eMode == GVWndKeyMapSubject.E_MODE.MENU)
                    {
                        PARENT.Show();
                        this.Destroy();
                    }
                    
                    return true;
                }
        }
        return false;
    }

    /// <summary>
    /// PALACE mode reports this command as unhandled. MENU removes the combo, hides this window and
    /// opens the bonus window under ID_WND_BONUS, whose commands go to FUNC_BTN_CHILD.
    /// </summary>
    protected bool FUNC_BTN_BONUS(int _type, object _param)
    {
        switch (_type)
        {
            // ボタン入力
            case (int)E_COMMAND_TYPE.COMMAND:
                {
                    if (m_eMode == E_MODE.PALACE)
                    {
                        return false;
                    }

                    else if (m_eMode == GVWndKeyMapSubject.E_MODE.MENU)
                    {
                        MgrWnd.FindDestroy(ID_COMBO_KEYMAP);
                        this.Hide();

                        GVWndKeyMapBonus.Create(ID_WND_BONUS, this, X_WINDOW_BONUS, Y_WINDOW_CHILD, E_MODE.MENU,  InfoWnd.E_OPEN_ANIME.EXPAND);
                    }
                    return true;
                }
        }
        return false;
    }

    protected void FUNC_BTN_CONFIRM(object rParam)
    {

    }

    /// <summary>
    /// Closing the bonus window undoes FUNC_BTN_BONUS: the combo is recreated if it is missing, and
    /// this window is shown again.
    /// </summary>
    protected bool FUNC_BTN_CHILD(int _type, object _param)
    {
        switch (_type)
        {
            case (int)E_COMMAND_TYPE.COMMAND:
                {
                    MgrWnd.FindDestroy(ID_WND_BONUS);

                    WndBase combo = MgrWnd.Find(ID_COMBO_KEYMAP);

                    if(combo == null)
                    {
                        // The rebuilt combo is seeded with the chart currently displayed.
                        GVWndUtilCombo.CreateKeyMapComboBox(ID_COMBO_KEYMAP, X_COMBO, Y_COMBO, this, m_arKeyMapID, m_nDispKeyMapID);
                    }

                    this.Show();

                    return true;
                }
        }
        return false;
    }



    // サブ
    //-------------------------------------------------
    // Key定義＞
    //-------------------------------------------------
    public enum E_BONUS
    {
        RETURN = 0,
    }

    /// <summary>
    /// PALACE hands selections and the return command back under this window's ID. MENU opens child
    /// windows itself and replaces the subject count label with a bonus button.
    /// </summary>
    public enum E_MODE
    {
        PALACE,
        MENU,
    }
}
