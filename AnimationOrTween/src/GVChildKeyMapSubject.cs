/*
 * Shows the quest attached to one keymap subject in a child window, and lets the player accept,
 * cancel or report that quest. OnCreate reads the GVCPKeyMapSubject parameter and caches the quest
 * step and the keymap's state and point. It then builds a close button and a command button whose
 * label and enabled state follow the step. Last, it draws either the full quest details or a list
 * of unmet unlock conditions. Pressing the command button sends the request through MgrGVQuest,
 * with MoveToPort, ReturnToMain or ReportSubject as the callback. After a report, an optional
 * level-up production runs first; then encounter and unlock notices open, counted in
 * m_nWndYesNoCount, and the window returns once the last one closes.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// Its handlers read the fields that OnCreate fills in, so OnCreate must run before any button or
/// production command arrives.
/// </summary>
public class GVChildKeyMapSubject : WndBase {
    public enum E_COM : int {
        /// <summary>
        /// INVALID is 22, so CLOSE is 23. FUNC_WND_PRODUCT compares the production window's command
        /// type against (int)CLOSE.
        /// </summary>
        INVALID = 22,
        CLOSE,
    }

    // テキストエリア描画ウィンドウ情報
    // 座標関係
    private const int X_WINDOW = 238;
    /// <summary>
    /// X_INFO and Y_INFO equal the window origin plus a zero offset.
    /// </summary>
    private const int X_INFO = 0 + X_WINDOW;
    private const int Y_WINDOW = 94;
    private const int Y_INFO = 0 + Y_WINDOW;
    /// <summary>
    /// W_INFO and H_INFO size the background frame that both CreateQuestInfo and CreateQuestInfoTip
    /// create at 22,18.
    /// </summary>
    private const int W_INFO = 440;
    private const int H_INFO = 369;

    /// <summary>
    /// These IDs are drawn from MgrWnd when the instance is constructed, so each window gets its
    /// own. RegCommand binds them to handlers, and FUNC_BTN_COMMAND finds the button again through
    /// ID_BTN_COMMAND.
    /// </summary>
    private int ID_BTN_RETURN = MgrWnd.GetNewWindowID();
    private int ID_BTN_COMMAND = MgrWnd.GetNewWindowID();
    private int ID_WND_PRODUCT = MgrWnd.GetNewWindowID();

    // 引数情報保持用
    private int m_nSubjectID;
    /// <summary>
    /// The quest ID is copied from the parameter. m_eStep is set only when that quest is found in
    /// the player's QUEST_LIST; otherwise it keeps the enum's default value.
    /// </summary>
    private int m_nQuestID;
    private E_QUEST_STEP m_eStep;

    /// <summary>
    /// The keymap fields stay at their defaults when KEYMAP_LIST has no entry for the parameter's
    /// KEYMAP_ID. CreateQuestInfoTip and the notice checks then work with those defaults.
    /// </summary>
    private int m_nKeyMapID;
    private E_KEYMAP_STATE m_eKeyMapState;
    private int m_nKeyMapPoint;
    /// <summary>
    /// Counts the notice dialogs still open after a report. ReturnToMain(object) decrements it, and
    /// the window returns when it reaches zero.
    /// </summary>
    private int m_nWndYesNoCount;

    public GVChildKeyMapSubject() {

    }

    /// <summary>
    /// Forwards to WndBase.Start with no extra setup.
    /// </summary>
    public void Start() {
        base.Start();
    }


    // Update is called once per frame
    public void Update() {
        // Forwards to WndBase.Update each frame.
        base.Update();
    }

    public override void OnCreate() {

        // This is the object passed as PARAM in Create. It is used here without a null check.
        GVCPKeyMapSubject rParam = this.GetParam<GVCPKeyMapSubject>();

        m_nSubjectID = rParam.SUBJECT_ID;
        m_nQuestID = rParam.QUEST_ID;
        // The quest's progress comes from the player's live quest list, not from the parameter's
        // STEP.
        S_INFO_QUEST rQuest = MgrGVPlayer.QUEST_LIST.Find(m_nQuestID);
        if (rQuest != null) {
            m_eStep = rQuest.PROC;
        }

        // State and point are captured now. CheckCompleteNotify later compares the refreshed state
        // against this snapshot to detect an unlock.
        S_INFO_KEYMAP rKeyMap = MgrGVPlayer.KEYMAP_LIST.GetInfoFromID(rParam.KEYMAP_ID);
        if (rKeyMap != null) {

            m_nKeyMapID = rParam.KEYMAP_ID;
            m_eKeyMapState = rKeyMap.STATE;
            m_nKeyMapPoint = rKeyMap.POINT;
        }

        //=============================================

        // ボタン配置
        int nBtnLeft = 77;
        // Both buttons share the top 364 + 33 = 397. The close button sits at x 77 and the command
        // button at x 242, and both are given zero size.
        int nCmnLeft = 242;
        int nBtnTop = 364 + 33;
        // The close button always gets the same label and is always enabled.
        string sLabel = MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_DB_CLOSE);
        GVWndComBtn.CreateFunc(new InfoWnd(ID_BTN_RETURN, nBtnLeft, nBtnTop, 0, 0, this) {
            PARAM = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, sLabel)
        });

        //=============================================
        // 委託可能か

        bool bEnable = false;
        // The accept label is the default. Only the FINISH and COMPLETE branches replace it.
        string sLabelCom = MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_QUEST_DIALOG_ACCEPT);
        // When the subject is not acceptable, none of the branches run, so the button keeps the
        // accept label and stays disabled.
        if (rParam.SUBJECT_ACCEPT_STATE != E_KEYMAP_SUBJECT_ACCEPT_STATE.SUBJECT_NOT_ACCEPTABLE) {

            // The MENU check comes first, so a window opened from the menu never enables the
            // command, even in the FINISH or COMPLETE step.
            if (rParam.MODE == GVWndKeyMapSubject.E_MODE.MENU) {

                // Opened from the menu, the command button is always disabled, whatever the quest
                // step.
                bEnable = false;

            } else if (m_eStep == E_QUEST_STEP.INVALID) {

                // With no quest in progress, the command button is enabled only while active
                // subjects are below SUBJECT_MAX.
                bEnable = (MgrGVPlayer.KEYMAP_LIST.GetActiveSubjectNum()
                    < MgrGVPlayer.KEYMAP_LIST.SUBJECT_MAX);

            } else if (m_eStep == E_QUEST_STEP.FINISH) {

                // FINISH maps to cancel here, and FUNC_BTN_COMMAND calls QuestCancel for the same
                // step.
                bEnable = true;
                sLabelCom = MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_QUEST_DIALOG_CANCEL);

                // The quest type is read from the fixed quest table, not from the player's quest
                // entry.
                S_FIX_QUEST rFixQuest = MgrGVFix.FindDataQuest(m_nQuestID);
                if (rFixQuest != null) {
                    // In the FINISH step, cancel stays enabled when the quest data is missing, and
                    // is limited to KEYMAP quests when it is found.
                    bEnable = (rFixQuest.TYPE == E_QUEST_TYPE.KEYMAP);
                }
            } else if (m_eStep == E_QUEST_STEP.COMPLETE) {

                // 報告ラベル
                sLabelCom = MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_QUEST_DIALOG_REPORT);

                // COMPLETE maps to report, and FUNC_BTN_COMMAND calls QuestReport for this step.
                // Any other step leaves the button disabled with the accept label.
                bEnable = true;
            }
        }

        // 実行ボタン
        WndBase rComment = GVWndComBtn.CreateFunc(new InfoWnd(ID_BTN_COMMAND, nCmnLeft, nBtnTop, 0, 0, this) {
            PARAM = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, sLabelCom)
        });
        // The label is picked before the button is built, and the button is always created. Only
        // its enabled state depends on the checks above.
        rComment.SetEnable(bEnable);

        //------------------------------
        RegCommand(ID_BTN_RETURN, FUNC_BTN_RETURN);
        // The same RegCommand mechanism routes the command button's presses to FUNC_BTN_COMMAND.
        RegCommand(ID_BTN_COMMAND, FUNC_BTN_COMMAND);
        // ID_WND_PRODUCT is registered before any window with that ID exists. ReportSubject later
        // gives it to GVProductLevelUp.Emit, so that production's close command reaches
        // FUNC_WND_PRODUCT.
        RegCommand(ID_WND_PRODUCT, FUNC_WND_PRODUCT);

        //=======================================
        // クエスト回収済み(レア海図発見の静音海とか)
        bool bCleared = MgrGVPlayer.CLEARED_QUEST_LIST.IsQuestClear(m_nQuestID);

        // 遇ってない場合注意書きを出す
        if (rParam.SUBJECT_ACCEPT_STATE == E_KEYMAP_SUBJECT_ACCEPT_STATE.SUBJECT_NOT_ACCEPTABLE && !bCleared) {

            // 条件がそろってない テキスト表示
            CreateQuestInfoTip();

        } else {

            // 内容表示
            CreateQuestInfo();
        }

        // The base OnCreate is called only after all child windows and command handlers have been
        // set up.
        base.OnCreate();
    }

    public static int CalcWidth() {
        // Create uses this fixed width for the child window.
        return 484;
    }

    public static int CalcHeight() {
        // Create uses this fixed height for the child window.
        return 460;
    }

    public static GVChildKeyMapSubject Create(int nWndID, int nX, int nY, WndBase wndParent, object rParam) {

        // The window is a SLAVE child that opens with the expand animation. rParam becomes the
        // PARAM that every GetParam call in this class reads back.
        InfoWnd rInfo = new InfoWnd(nWndID, nX, nY, CalcWidth(), CalcHeight(), wndParent) {
            CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE,
            ANIME_TYPE = InfoWnd.E_OPEN_ANIME.EXPAND,
            PARAM = rParam
        };

        // The window is created through MgrWnd.CreateWindow, which is then expected to call
        // OnCreate on the new instance.
        return MgrWnd.CreateWindow<GVChildKeyMapSubject>(rInfo);
    }

    //===========================================
    /// <summary>
    /// クエスト情報ダイアログを生成する
    /// </summary>
    protected void CreateQuestInfo() {

        // The background frame is created before any data lookup, so a missing subject or quest
        // still leaves an empty frame.
        GVCPKeyMapSubject rParam = this.GetParam<GVCPKeyMapSubject>();

        // 背景
        int nX = 22;
        int nY = 18;
        int nW = W_INFO;
        int nH = H_INFO;
        InfoWnd rInfo = new InfoWnd(MgrWnd.GetNewWindowID(), MgrWnd.Inst.ATLAS, MgrWnd.Inst.PATH_FRAME_CHILD, nX, nY, nW, nH, this);
        MgrWnd.CreateWindow<WndColNull>(rInfo);

        //-----------------------------------------------------
        // データ

        S_FIX_KEYMAP_SUBJECT rFixSub = MgrGVFix.FindDataKeyMapSubject(rParam.SUBJECT_ID);
        // If the subject's fixed data is missing, only the frame is shown.
        if (rFixSub == null) {
            return;
        }

        // The fixed quest is looked up with m_nQuestID, which came from the parameter.
        S_FIX_QUEST rFixQuest = MgrGVFix.FindDataQuest(m_nQuestID);
        if (rFixQuest == null) {
            return;
        }

        //-----------------------------------------------------

        int nLeft = 42;
        int nTop = 38;
        // The title comes from the quest the subject points to. This happens before the chain walk
        // below replaces rFixQuest.
        InfoWndLbl rQName = new InfoWndLbl(rFixQuest.QUEST_NAME, DefsCol.UI, nLeft, nTop, MgrSystem.FS_W16, this);
        WndLbl.CreateFunc(rQName);

        // The three rules at y 62, 196 and 309 split the panel into title, request detail, reward
        // and status bands. The labels that follow are placed inside those bands.
        int nLineX = 30;
        int nLineY1 = 62; // タイトルとの区切線
        int nLineY2 = 196; // 現在の状況区切りとの区切線
        int nLineY3 = 309; // 現在の状況区切りとの区切線
        int nLineW = 425;   // 横幅

        //--------------------
        // 線1
        InfoWnd rLine1 = new InfoWnd(nLineX, nLineY1, nLineW, 10, this);
        GVWndHLine.CreateFunc(rLine1);

        //--------------------
        // 線2
        InfoWnd rLine2 = new InfoWnd(nLineX, nLineY2, nLineW, 10, this);
        GVWndHLine.CreateFunc(rLine2);

        //--------------------
        // 線3
        InfoWnd rLine3 = new InfoWnd(nLineX, nLineY3, nLineW, 10, this);
        GVWndHLine.CreateFunc(rLine3);


        //-----------------------------------------------
        // 詳細説明
        int nLeftDetail = 76;
        int nTopDetail = 106;
        // This label takes nLeftDetail (76) as its top coordinate.
        InfoWndLbl rDetail = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_REQUEST_CONTENT), DefsCol.UI, nLeft, nLeftDetail, MgrSystem.FS_W16, this);
        WndLbl.CreateFunc(rDetail);

        string strYomi = Util.ReplaceMsg(rFixQuest.QUEST_INFO);
        GVWndTextArea.CreateFunc(new InfoWndLbl(strYomi, DefsCol.UI, nLeft, nTopDetail, MgrSystem.FS_W16, this) {
            PARAM = new GVWPTextArea(20, -20)
        });

        //-----------------------------------------------
        // 説明
        int nTopRewardTitle = 210;
        // The status title at 323 and its text at 353 sit below the third rule at 309.
        int nTopQuest = 323;
        int nTopQTxt = 353;

        //-----------------
        // 報酬
        string sReward = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_REWARD);
        // The reward heading uses the same left edge (42) as the other section titles.
        InfoWndLbl rReward = new InfoWndLbl(sReward, DefsCol.UI, nLeft, nTopRewardTitle, MgrSystem.FS_W16, this);
        WndLbl.CreateFunc(rReward);

        // 依頼状況
        InfoWndLbl rQuest = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_QUEST_SITUATION), DefsCol.UI, nLeft, nTopQuest, MgrSystem.FS_W16, this);
        WndLbl.CreateFunc(rQuest);

        // The status text is chosen between a vital-shortage message and the step-based status
        // string.
        string strQInfo = string.Empty;
        // The vital shortage is checked against the full USE_VITAL. Any VITAL_SAVE discount is
        // applied only when the command is pressed.
        if (rParam.STEP == E_QUEST_STEP.INVALID
            && MgrGVPlayer.STATUS.WATER < rFixSub.USE_VITAL) {

            // 活力不足
            strQInfo = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_TAIEVENT_GUILDBONUS_NGMES_03);

        } else {
            // GVChildInfoQuest supplies the status string from the cached step and the fixed
            // quest.
            strQInfo = GVChildInfoQuest.GetStatusString(m_eStep, rFixQuest);
        }

        GVWndTextArea.CreateFunc(new InfoWndLbl(strQInfo, DefsCol.UI, nLeft, nTopQTxt, MgrSystem.FS_W16, this) {
            PARAM = new GVWPTextArea(20, -20)
        });

        //-----------------------------------------------
        // チェインクエストを最後までたどる
        S_FIX_QUEST rSearch = MgrGVFix.FindDataQuest(rFixQuest.NEXT);
        if (rSearch != null) {

            // The walk stops after 100 steps. If the loop ends on i == 99, rFixQuest keeps its
            // value from before the walk.
            for (int i = 0; i < 100; i++) {

                Debug.Log("CHAIN_QUEST_ID : " + rSearch.ID);

                // A NEXT that FindDataQuest cannot resolve marks the end of the chain.
                S_FIX_QUEST rNext = MgrGVFix.FindDataQuest(rSearch.NEXT);
                if (rNext == null) {
                    rFixQuest = rSearch;
                    break;
                }

                if (i == 99) {
                    UnityEngine.Debug.LogError("Too Much Chain");
                    break;
                }
                rSearch = rNext;
            }
        }

        //-----------------
        // 貢献経験点
        int nLeftQT = 120;
        int nTopReward = 210;
        // FAME is appended to the label text with plain string concatenation. It comes from the
        // last quest in the chain.
        string sRewExpText = MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_EXP) + rFixQuest.FAME;
        InfoWndLbl rRewExp = new InfoWndLbl(sRewExpText, DefsCol.UI, nLeftQT, nTopReward, MgrSystem.FS_W16, this);
        WndLbl.CreateFunc(rRewExp);

        //-------------------------
        // 報酬アイコン１

        // 画像配置左
        int nLeftImg1 = 240;

        // 画像配置上
        int nTopImg1 = 236;

        // 画像横幅
        int nWidth = 64;

        // 画像高さ
        int nHeight = 64;

        // テキスト配置左
        int nLeftTxt1 = 318;

        // テキスト配置上
        int nTopTxt1 = 242;

        // rIcon1 stays null and sText1 stays empty when neither reward branch matches. The text
        // area further down is still created.
        InfoWndSprite rIcon1 = null;
        string sText1 = string.Empty;
        // Silver takes priority over REWARD_TYPE. A nonzero REWARD_MASK hides both, and the text
        // area is then created with an empty string.
        if (rFixQuest.REWARD_SILVER > 0
            && rFixQuest.REWARD_MASK == 0) {

            // シルバーあたえる
            rIcon1 = new IWIconSpr(206, this);
            rIcon1.PARAM = new GVWPFStill(GVWPFStill.E_FRAME.NONE, true);

            // The silver reward's name is taken with the fixed reward type passed here, and its
            // amount is added on a second line through the sheets message.
            sText1 = DefsReward.GetRewardName(12, rFixQuest.REWARD_ID);
            sText1 = sText1 + "\n" + MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_SHEETS, rFixQuest.REWARD_SILVER.ToString());

        } else if (rFixQuest.REWARD_TYPE != 0
                    && rFixQuest.REWARD_MASK == 0) {

            // 報酬報酬あたえる
            rIcon1 = DefsReward.GetRewardIcon(rFixQuest.REWARD_TYPE, rFixQuest.REWARD_ID, this);
            rIcon1.PARAM = new GVWPFStill(GVWPFStill.E_FRAME.NONE, true);

            // Name and count are shown on two lines. The count is formatted through the cross
            // message.
            sText1 = DefsReward.GetRewardName(rFixQuest.REWARD_TYPE, rFixQuest.REWARD_ID);
            sText1 = sText1 + "\n" + MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_CROSS, rFixQuest.REWARD_NUM.ToString());
        }

        // The icon takes its rectangle here because the two branches build it in different ways.
        if (rIcon1 != null) {
            rIcon1.SetRect(nLeftImg1, nTopImg1, nWidth, nHeight);
            GVWndFStill.CreateFunc(rIcon1);
        }

        //---------------------
        // テキスト

        GVWndTextArea.CreateFunc(new InfoWndLbl(sText1, DefsCol.UI, nLeftTxt1, nTopTxt1, MgrSystem.FS_W16, this) {
            PARAM = new GVWPTextArea(5, -20)
        });

        //============================================
        // 解放海図表示

        // アイコン配置左
        int nLeftKeyMap = 42;

        // アイコン配置上
        int nTopKeyMap = 236;

        // 画像横幅
        int nWidthKM = 64;

        // 画像高さ
        int nHeightKM = 64;

        // テキスト配置左
        int nLeftTxtKM = 120;

        // 海図報酬の表示個数
        if (rFixSub.REWARD_TYPE != 0) {

            // The subject's own reward is drawn in the left column (x 42), beside the quest reward
            // at x 240. The subject's REWARD_TYPE alone decides whether anything is shown.
            InfoWndSprite rReKey = DefsReward.GetRewardIcon(rFixSub.REWARD_TYPE, rFixSub.REWARD_ID, this);

            rReKey.SetRect(nLeftKeyMap, nTopKeyMap, nWidthKM, nHeightKM);
            rReKey.PARAM = new GVWPFStill(GVWPFStill.E_FRAME.NONE, true);
            GVWndFStill.CreateFunc(rReKey);

            string sTextRe = DefsReward.GetRewardName(rFixSub.REWARD_TYPE, rFixSub.REWARD_ID);
            // Unlike the quest reward text, the count is joined to the name with no line break,
            // and the unlock-condition message goes on the next line.
            sTextRe = sTextRe + MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_CROSS, rFixSub.REWARD_NUM.ToString());

            // 海図解放条件
            sTextRe = sTextRe + "\n" + MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_KEYMAP_QUEST_02);
            // This text shares its top (242) with the quest reward text and starts at x 120,
            // between the two icons.
            GVWndTextArea.CreateFunc(new InfoWndLbl(sTextRe, DefsCol.UI, nLeftTxtKM, nTopTxt1, MgrSystem.FS_W16, this) {
                PARAM = new GVWPTextArea(5, -20)
            });

            // The to-quest icon is drawn only when the subject reward exists and this is not the
            // first display.
            if (!rParam.IS_FIRST) {

                int nX2 = 25;
                int nY2 = 246;
                int nW2 = 103;
                int nH2 = 52;

                // The sprite covers 25,246 to 128,298, over the subject reward icon. It is created
                // as a SLAVE through MgrWnd.CreateSpr.
                IWIconSpr rIconToQuest = new IWIconSpr(143, nX2, nY2, nW2, nH2, this);
                rIconToQuest.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;
                MgrWnd.CreateSpr(rIconToQuest);
            }
        }
    }
    //===========================================
    /// <summary>
    /// 不明クエスト状況ダイアログを生成する
    /// </summary>
    protected void CreateQuestInfoTip() {

        // Builds the text listing why the subject is not yet open. Each unmet condition adds one
        // or more lines to a single string, which fills one text area.
        GVCPKeyMapSubject rParam = this.GetParam<GVCPKeyMapSubject>();

        // 背景
        int nX = 22;
        int nY = 18;
        int nW = W_INFO;
        int nH = H_INFO;
        InfoWnd rInfo = new InfoWnd(MgrWnd.GetNewWindowID(), MgrWnd.Inst.ATLAS, MgrWnd.Inst.PATH_FRAME_CHILD, nX, nY, nW, nH, this);
        MgrWnd.CreateWindow<WndColNull>(rInfo);

        //-----------------------------------------------------
        // データ
        S_FIX_KEYMAP_SUBJECT rFixSub = MgrGVFix.FindDataKeyMapSubject(rParam.SUBJECT_ID);
        // As in CreateQuestInfo, the frame is already created when this early return happens.
        if (rFixSub == null) {
            return;
        }

        //-----------------------------------------------------
        // クエストタイトル

        int nLeft = 43;
        // The title is centred with a negative top and shifted 45 left, so it uses a different
        // origin from the InfoWndLbl labels.
        int nTop = -185;
        InfoWndLblC rQName = new InfoWndLblC(MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_UNKNOWN_QUEST_NAME), DefsCol.UI, nLeft - 45, nTop, MgrSystem.FS_W16, this);
        WndLbl.CreateFunc(rQName);

        int nLineX = 30;
        int nLineY = 62; // タイトルとの区切線
        int nLineW = 425;   // 横幅

        //--------------------
        // 線1
        InfoWnd rLine1 = new InfoWnd(nLineX, nLineY, nLineW, 10, this);
        GVWndHLine.CreateFunc(rLine1);

        //--------------------
        // 状況
        int nTopAnk = 86;
        // The condition text starts 39 pixels below the condition title, at 125.
        int nTPos = nTopAnk + 39;
        InfoWndLbl rRequest = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_UNKNOWN_QUEST_CONDITION_TITLE), DefsCol.UI, nLeft, nTopAnk, MgrSystem.FS_W18, this);
        WndLbl.CreateFunc(rRequest);

        // Unmet quests are sorted into two lists. Keymap-type quests go to rQuestChainList with
        // their sea name, and all other quests go to rQuestList.
        string strInfo = string.Empty;
        List<List<string>> rQuestChainList = new List<List<string>>();
        List<string> rQuestList = new List<string>();
        // Required quests that are cleared are skipped, and so are quests with no fixed data,
        // which add nothing to the text.
        for (int i = 0; i < rFixSub.NEED_QUEST.Length; i++) {
            // 必要なクエストの該当クエストがクリアになっていなかったら
            if (MgrGVPlayer.CLEARED_QUEST_LIST.IsQuestClear(rFixSub.NEED_QUEST[i]) == false) {
                string rSeaName = string.Empty;
                S_FIX_QUEST rFixQuest = MgrGVFix.FindDataQuest(rFixSub.NEED_QUEST[i]);
                // 最初のクエストの名前を取得
                if (rFixQuest != null) {
                    // クエストタイプが海図クエストだったら
                    if (rFixQuest.TYPE == E_QUEST_TYPE.KEYMAP || rFixQuest.TYPE == E_QUEST_TYPE.KEYMAP_TRIAL) {
                        // Keymap quests are named through the first quest of their middle-title
                        // group, which is used both for the sea name and for the known check.
                        int nFirstKMSID = rFixQuest.ID;
                        // 中クエストがあったら
                        if (rFixQuest.MIDDLE_TITLE_ID != 0) {
                            // 中クエストIDで最初のクエスト情報を取得
                            S_INFO_QUEST_GUIDE rQuestGuide = MgrGVPlayer.QUEST_GUIDE_LIST.FindByMiddleID(rFixQuest.MIDDLE_TITLE_ID);
                            if (rQuestGuide != null) {
                                // データテーブルからクエストIDで同じものを検索
                                // 最初のクエストIDを代入
                                nFirstKMSID = rQuestGuide.START_ID;
                            }
                        }
                        // 海域キーマップテーブルからクエストIDでデータを取得
                        S_FIX_KEYMAP_SUBJECT rFixKMSubject = MgrGVFix.GetArrayKeyMapSubject().FindByQuestID(nFirstKMSID);
                        // kmIDからキーマップテーブルのデータを検索
                        if (rFixKMSubject != null) {
                            S_FIX_KEYMAP rFixKeyMap = MgrGVFix.FindDataKeyMap(rFixKMSubject.KEYMAP_ID);
                            // 海図データからレアクエストがある海図名を取得
                            if (rFixKeyMap != null) {
                                // seaIDから海図テーブルのデータを検索
                                S_FIX_SEA rFixSea = MgrGVFix.FindDataSea(rFixKeyMap.SEAMAP_ID);
                                // レアクエストがある海図名を取得
                                if (rFixSea != null) {
                                    rSeaName = rFixSea.NAME;
                                }
                            }
                        }
                        // Each entry always holds two strings: index 0 is the sea name, which may
                        // be empty, and index 1 is the quest name or the unknown-quest label.
                        List<string> rQuestChainListWhenTrue = new List<string>();
                        // その海図キーマップのクエストID(先頭)が発見海図テーブルかコンプリートリストにあったら
                        if (MgrGVPlayer.KEYMAP_LIST.IsAcceptableQuest(nFirstKMSID)
                            || MgrGVPlayer.CLEARED_QUEST_LIST.IsQuestClear(nFirstKMSID)) {
                            rQuestChainListWhenTrue.Add(rSeaName);
                            rQuestChainListWhenTrue.Add(rFixQuest.QUEST_NAME);
                        } else {
                            rQuestChainListWhenTrue.Add(rSeaName);
                            rQuestChainListWhenTrue.Add(MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_UNKNOWN_QUEST_NAME));
                        }
                        rQuestChainList.Add(rQuestChainListWhenTrue);
                        // 海図クエストでない場合
                    } else {
                        // 通常クエストリストにあったら
                        if (MgrGVPlayer.QUEST_LIST.Find(rFixQuest.ID) != null) {
                            rQuestList.Add(rFixQuest.QUEST_NAME);
                        } else {
                            rQuestList.Add(MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_UNKNOWN_QUEST_NAME));
                        }
                    }
                }
            }
        }

        // クエスト条件のハテナリストがある場合
        if (rQuestChainList != null && rQuestChainList.Count > 0 || rQuestList != null && rQuestList.Count > 0) {
            strInfo += MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_UNKNOWN_QUEST_CONDITION_2);
            strInfo += "\n";

            // 通常クエスト
            foreach (string questName in rQuestList) {
                // クエスト名が格納されているクエスト名を格納するリストを表示
                strInfo += MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_UNKNOWN_QUEST_CONDITION_QUOTES, questName) + "\n";
            }

            // 海図クエスト
            foreach (List<string> rQuestLost in rQuestChainList) {
                // 発見海図名が空でない場合
                if (rQuestLost[0].Length != 0
                    && !rQuestLost[0].Equals(string.Empty)) {
                    // 海図名「のクエスト情報」
                    strInfo = strInfo + MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_UNKNOWN_QUEST_CONDITION_QUOTES_KEYMAP, rQuestLost[0]) + "\n";
                    strInfo = strInfo + MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_UNKNOWN_QUEST_CONDITION_QUOTES, rQuestLost[1]) + "\n";
                    continue;
                }
                // クエスト名「の情報」
                strInfo = strInfo + MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_UNKNOWN_QUEST_CONDITION_QUOTES, rQuestLost[1]) + "\n";
            }
        }

        // クリアポイントが条件の必要ポイントを満たしていなかったら
        if (m_nKeyMapPoint < rFixSub.NEED_POINT) {
            string strSea = string.Empty;

            S_FIX_KEYMAP rFixKeyMap = MgrGVFix.FindDataKeyMap(m_nKeyMapID);
            if (rFixKeyMap != null) {
                S_FIX_SEA rFixSea = MgrGVFix.FindDataSea(rFixKeyMap.SEAMAP_ID);
                if (rFixSea != null) {
                    strSea = rFixSea.NAME;
                    strInfo += MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_UNKNOWN_QUEST_CONDITION_1, rFixSub.NEED_POINT, strSea);
                    strInfo += "\n";
                }
            }
        }

        // 国条件があったら
        if (MgrGVPlayer.KINGDOM.ID != rFixSub.NATION) {
            string strNation = string.Empty;
            S_FIX_NATION rFixNation = MgrGVFix.FindDataNation(rFixSub.NATION);
            if (rFixNation != null) {
                strNation = rFixNation.NAME;
                strInfo += MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_UNKNOWN_QUEST_CONDITION_13, strNation);
                strInfo += "\n";
            }
        }

        // ----------
        // ※爵位
        int nKingdomIdx = Util.IDtoIDX(MgrGVPlayer.KINGDOM.ID);
        // KINGDOM.PEERAGE is indexed by the player's own kingdom, so the title compared is the one
        // held in the current nation.
        byte nPlayerPeerage = MgrGVPlayer.KINGDOM.PEERAGE[nKingdomIdx];
        // プレイヤーの自国の爵位より必要な爵位が高かったら
        if (nPlayerPeerage < rFixSub.PEERAGE) {

            // The rank name is looked up by the required peerage value, and no line is added if
            // that lookup fails.
            string strPeerage = string.Empty;
            S_FIX_PLAYER_PEERAGE rFixPeerage = MgrGVFix.FindDataPlayerPeerage(rFixSub.PEERAGE);
            if (rFixPeerage != null) {
                strPeerage = rFixPeerage.NAME;
                strInfo += MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_UNKNOWN_QUEST_CONDITION_14, strPeerage);
                strInfo += "\n";
            }
        }

        //--------------------------------------
        // ユニーク情報
        if (rFixSub.OFFICER_GID != 0) {

            // This condition is listed only while the officer is not yet in the player's album.
            // CheckUREncounterNotify, by contrast, requires the officer to be present.
            S_INFO_ALBUM_OFFICER rOfficer = MgrGVPlayer.ALBUM_LIST.FindOfficer(rFixSub.OFFICER_GID);
            if (rOfficer == null) {

                // 条件を満たしているが、ユニーク出会ってない場合
                // 情報を含めて表示
                S_FIX_CARD_GROUP rGroup = MgrGVFix.FindDataCardGroup(rFixSub.OFFICER_GID);
                // GetCardID is called on rGroup without a null check.
                S_FIX_CARD rFixCard = MgrGVFix.FindDataCard(rGroup.GetCardID(0));
                if (rFixCard != null) {
                    // The line names the first card of the officer's group, with its rarity rank
                    // and name.
                    strInfo += MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_UNKNOWN_QUEST_CONDITION_18, rFixCard.GetRareRankStr(), rFixCard.GetName());
                    strInfo += "\n";
                }
            }
        }

        // テキスト表示
        GVWndTextArea.CreateFunc(new InfoWndLbl(strInfo, DefsCol.UI, nLeft, nTPos, MgrSystem.FS_W16, this) {
            PARAM = new GVWPTextArea(20, -20)
        });

    }

    //==========================================
    /// <summary>
    /// 戻るイベント
    /// </summary>
    /// <param name="_type"></param>
    /// <param name="_param"></param>
    /// <returns></returns>
    protected bool FUNC_BTN_RETURN(int _type, object _param) {

        // Type 0 is handled as the button press. Other types return false, so the event is not
        // consumed.
        if (_type == 0) {

            // StrBtn 閉じる(音海図クエスト) C0016

            ReturnToMain();
            // Returning true marks the press as handled after ReturnToMain has run.
            return true;
        }

        return false;
    }

    //==========================================
    /// <summary>
    /// 委託の確認
    /// </summary>
    /// <param name="rParam"></param>
    protected void FUNC_BTN_CONFIRM(object rParam) {
    }

    //==========================================
    /// <summary>
    /// 委託実行ボタン
    /// </summary>
    /// <param name="_type"></param>
    /// <param name="_param"></param>
    /// <returns></returns>
    protected bool FUNC_BTN_COMMAND(int _type, object _param) {

        // As with the close button, only type 0 is acted on.
        if (_type == 0) {

            GVCPKeyMapSubject rParam = this.GetParam<GVCPKeyMapSubject>();
            // With no parameter the press is still consumed, but nothing is sent and the button
            // stays enabled.
            if (rParam == null) {
                return true;
            }

            // StrBtn 委託(音海図クエスト) C0016

            //---------------
            if (m_eStep == E_QUEST_STEP.INVALID) {

                //----------------------------------------

                // 活力チェック
                S_FIX_KEYMAP_SUBJECT rFixSub = MgrGVFix.FindDataKeyMapSubject(rParam.SUBJECT_ID);
                // A missing subject ends the press without sending anything, and the button stays
                // enabled.
                if (rFixSub == null) {
                    return true;
                }

                // The charge is USE_VITAL minus VITAL_SAVE, clamped to 0 through USE_VITAL. For
                // example, 30 - 10 gives 20, and a save of 40 gives 0.
                int nNeed = Mathf.Clamp(rFixSub.USE_VITAL - rParam.VITAL_SAVE, 0, rFixSub.USE_VITAL);
                // When vitals are short, a vital-charge dialog opens instead of accepting. The
                // early return leaves the command button enabled so the player can try again.
                if (MgrGVPlayer.STATUS.WATER < nNeed) {

                    string strMes = MgrGVFix.GetMes(E_SYS_MES.Move_MSG_MOVE_FOOD_SHORT);
                    GVChargeVital.Create(null, null, this, strMes);
                    return true;
                }

                // After a successful accept, MoveToPort changes the scene to the port.
                MgrGVQuest.Inst.QuestAccept(rParam.QUEST_ID, MoveToPort, rParam.SUBJECT_ID);

            } else if (m_eStep == E_QUEST_STEP.FINISH) {

                // クエストキャンセル
                MgrGVQuest.Inst.QuestCancel(rParam.QUEST_ID, ReturnToMain, rParam.SUBJECT_ID);

            } else if (m_eStep == E_QUEST_STEP.COMPLETE) {

                // クエスト報酬
                MgrGVQuest.Inst.QuestReport(rParam.QUEST_ID, ReportSubject, rParam.SUBJECT_ID);
            }

            // ボタン消す
            WndBase rButton = MgrWnd.Find(ID_BTN_COMMAND);
            // Disabling follows any request path, including a step that matches none of the three
            // branches, so a second press cannot send the request again.
            if (rButton != null) {
                rButton.SetEnable(false);
            }

            return true;
        }

        // Non-press types fall through here unhandled.
        return false;
    }

    //==========================================
    /// <summary>
    /// 港移動
    /// </summary>
    protected void MoveToPort() {

        // Only the next scene is set here. The scene change itself is carried out by MgrScene.
        MgrScene.SetNext((int)E_SYS_SCENE.PORT);
    }

    //==========================================
    /// <summary>
    /// リターンに通信
    /// </summary>
    protected void ReturnToMain() {

        // The parameter is read again here without a null check. The current MODE decides how the
        // window returns.
        GVCPKeyMapSubject rParam = this.GetParam<GVCPKeyMapSubject>();

        // In MAP mode, command 4 asks the owner to refresh. In MENU mode the parent is reshown and
        // this window is destroyed. Any other mode does nothing.
        if (rParam.MODE == GVWndKeyMapSubject.E_MODE.PALACE) {

            // データ更新を要求する
            PostCommand(ID, 4, rParam);

        } else if (rParam.MODE == GVWndKeyMapSubject.E_MODE.MENU) {

            // 罫線表示にもどす
            PARENT.Show();
            // The parent is shown again before this child is destroyed, so the parent view comes
            // back when the child goes.
            Destroy();
        }

    }

    /// <summary>
    /// Each notice dialog calls this once when closed. The window returns only when the last open
    /// notice is closed, so the counter must be incremented for every dialog created.
    /// </summary>
    protected void ReturnToMain(object _param) {

        // ウィンドウ数をカウント
        if (--m_nWndYesNoCount == 0) {

            // はいがウィンドウ数0だったら
            ReturnToMain();
        }
    }

    //==========================================
    /// <summary>
    /// 海図解放通知
    /// </summary>
    protected void CheckCompleteNotify() {

        // The keymap info is read again after the report, so its STATE reflects the server's
        // result and not the OnCreate snapshot.
        S_INFO_KEYMAP rInfoKeyMap = MgrGVPlayer.KEYMAP_LIST.GetInfoFromID(m_nKeyMapID);
        if (rInfoKeyMap != null) {
            // The unlock notice appears only on the transition into ENABLE_VOYAGE, compared with
            // the state saved in OnCreate.
            if (rInfoKeyMap.STATE == E_KEYMAP_STATE.ENABLE_VOYAGE
                && m_eKeyMapState != E_KEYMAP_STATE.ENABLE_VOYAGE) {

                // 解放された
                string strSeaName = string.Empty;
                // If the keymap or sea lookup fails, the notice still opens with an empty sea
                // name.
                S_FIX_KEYMAP rFixKeyMap = MgrGVFix.FindDataKeyMap(m_nKeyMapID);
                if (rFixKeyMap != null) {

                    S_FIX_SEA rFixSea = MgrGVFix.FindDataSea(rFixKeyMap.SEAMAP_ID);
                    if (rFixSea != null) {
                        strSeaName = rFixSea.NAME;
                    }
                }

                string strCategory = MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_KEYMAP_CHART_03, strSeaName);

                WndParamYesNo rParam = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, strCategory);
                // The dialog's close callback is the counting overload of ReturnToMain, which is
                // why the counter is raised right after creation.
                GVWndYesNo.Create(rParam, ReturnToMain, null, true);

                // ウィンドウ数をカウント
                m_nWndYesNoCount++;
            }
        }
    }

    //==========================================
    /// <summary>
    /// 出現通知
    /// </summary>
    protected void CheckUREncounterNotify() {

        // Checks every subject on every keymap the player holds, not only the subject shown here.
        // One report can therefore open several encounter notices.
        foreach (S_INFO_KEYMAP rInfoKeyMap in MgrGVPlayer.KEYMAP_LIST.KEYMAP_ARRAY) {

            foreach (S_INFO_KEYMAP_SUBJECT rInfoSubID in rInfoKeyMap.SUBJECTS) {

                // Subjects with no fixed data, no unique officer, or an accept state below
                // SUBJECT_COMPLETE are skipped.
                S_FIX_KEYMAP_SUBJECT rFixSub = MgrGVFix.FindDataKeyMapSubject(rInfoSubID.ID);
                if (rFixSub == null) {
                    continue;
                }

                // ユニークがない場合は出さない
                if (rFixSub.OFFICER_GID == 0) {
                    continue;
                }

                // 完了した指令じゃないと表示しない
                if (rInfoSubID.SUBJECT_ACCEPT_STATE < E_KEYMAP_SUBJECT_ACCEPT_STATE.SUBJECT_COMPLETE) {
                    continue;
                }


                bool bEnc1 = false;

                // 条件を満たしているか

                S_FIX_KEYMAP_SUBJECT rFixSubTar = MgrGVFix.FindDataKeyMapSubject(m_nSubjectID);
                if (rFixSubTar == null) {
                    continue;
                }


                // クエストIDを求める
                int nQuestID;
                // When PURPOSE_ID is nonzero, the quest matched against NEED_QUEST is the END_ID
                // of the guide that starts at m_nQuestID.
                if (rFixSubTar.PURPOSE_ID == 0) {
                    nQuestID = rFixSubTar.QUEST_ID;
                } else {
                    // With a purpose ID, the guide is found by the quest this window opened with.
                    // A missing guide skips this subject.
                    S_INFO_QUEST_GUIDE rGuideInfo = MgrGVPlayer.QUEST_GUIDE_LIST.FindByStartID(m_nQuestID);
                    if (rGuideInfo == null) {
                        continue;
                    }

                    nQuestID = rGuideInfo.END_ID;
                }

                // bEnc1 is set when the quest just reported (or its guide's end quest) is one of
                // this subject's required quests.
                foreach (int nQID in rFixSub.NEED_QUEST) {
                    if (nQuestID == nQID) {
                        bEnc1 = true;
                        break;
                    }
                }

                bool bEnc2 = false;
                // The point-threshold condition applies only to subjects on the keymap this window
                // belongs to.
                if (m_nKeyMapID == rInfoKeyMap.ID) {
                    int nNeedPoint = rFixSub.NEED_POINT;
                    int nPoint = rInfoKeyMap.POINT;
                    // bEnc2 is set when this report's CLEAR_POINT carried the keymap across
                    // NEED_POINT. For example, with need 100, point 105 and clear point 10, the
                    // previous value was 95, so it crossed.
                    int nPrePoint = nPoint - rFixSubTar.CLEAR_POINT;
                    if (nPrePoint < nNeedPoint && nPoint >= nNeedPoint) {
                        bEnc2 = true;
                    }
                }

                // Either trigger is enough. The album check below can still cancel the notice.
                if (bEnc1 || bEnc2) {

                    S_INFO_ALBUM_OFFICER rOfficer = MgrGVPlayer.ALBUM_LIST.FindOfficer(rFixSub.OFFICER_GID);
                    // The encounter notice is shown only when the officer is already in the album.
                    if (rOfficer == null) {
                        continue;
                    }

                    // The notice text names the first card of the officer's group.
                    S_FIX_CARD_GROUP rGroup = MgrGVFix.FindDataCardGroup(rFixSub.OFFICER_GID);
                    if (rGroup != null) {

                        //カード情報取得
                        S_FIX_CARD rFixCard = MgrGVFix.FindDataCard(rGroup.GetCardID(0));

                        // FindDataKeyMap's result is used without a null check.
                        S_FIX_SEA rFixSea = MgrGVFix.FindDataSea(MgrGVFix.FindDataKeyMap(rInfoKeyMap.ID).SEAMAP_ID);
                        // If the card or sea is missing, no notice is shown and the counter is not
                        // raised.
                        if (rFixCard != null && rFixSea != null) {

                            //出会い通知文
                            string sMes = string.Format(
                                MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_URSCOUT_CONDITION_1),
                                rFixCard.GetRareRankStr(),
                                rFixCard.GetName(),
                                rFixSea.NAME
                            );


                            WndParamYesNo rParamYesNo = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, sMes);
                            // Uses the counting ReturnToMain overload, matching the increment that
                            // follows.
                            GVWndYesNo.Create(rParamYesNo, ReturnToMain, null, true);

                            // ウィンドウ数をカウント
                            m_nWndYesNoCount++;
                        }
                    }

                }
            }

        }
    }

    //=================================================
    // 報告完了
    //=================================================
    protected void ReportSubject(S_RECV_QUEST_REPORT_DATA rData) {

        // Index 0 holds the value before the report and index 1 the value after it.
        int nOldLV = rData.LOG_RESULT_LEVEL[0];
        // The level and exp arrays are expected to hold at least two entries each.
        int nCurLV = rData.LOG_RESULT_LEVEL[1];
        int nOldExp = rData.LOG_RESULT_EXP[0];
        int nCurExp = rData.LOG_RESULT_EXP[1];

        // These are the vital and food values sent for a level-up. They are applied only when the
        // level actually changed.
        int nVital = rData.LV_UP_WATER_NOW;
        int nVitalMax = rData.LV_UP_WATER_MAX;
        int nFood = rData.LV_UP_FOOD_NOW;
        int nFoodMax = rData.LV_UP_FOOD_MAX;
        int nVitalCamp = rData.LV_UP_WATER_TO_RECOVER;

        if (nCurExp != nOldExp) {
            // Sends the old level, the exp gained and the old exp. For example, old exp 120 and
            // new exp 150 notify a gain of 30 starting from level nOldLV.
            GVWndExp.Notify(nOldLV, nCurExp - nOldExp, nOldExp);
        }

        // The exp notice is sent with the old level before the new level and exp are stored.
        MgrGVPlayer.STATUS.SetLevel(nCurLV, nCurExp);

        // シーズンクエストポイントをもらったかを判別
        if (rData.SEASON_CP_FLAG > 0) {

            // The season-point dialog has its own empty callback and is not counted, so it does
            // not hold back the return.
            string nTowMSG = MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_SEASON_CP_GET_ITEM);
            // This dialog uses the icon variant of the confirm message and has an extra trailing
            // flag in Create, unlike the notice dialogs.
            WndParamYesNo rTowParam = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES_WITH_ICON, nTowMSG, 348, DefsCol.UI);
            GVWndYesNo.Create(rTowParam, FUNC_YESNO_CONFIRM, null, true, true);

        }

        // レベルアップしていたら
        if (nCurLV != nOldLV) {

            // 基地帰港回数更新
            MgrGVPlayer.STATUS.SetVital(nVital, nVitalMax, nVitalCamp);
            // Vital, camp-recovery and food values from the report are stored only on level-up,
            // before the production starts.
            MgrGVPlayer.STATUS.SetFood(nFood, nFoodMax);

            // The lock taken here is released in FUNC_WND_PRODUCT when the production closes. The
            // early return below hands the notice checks over to that handler.
            MgrWnd.LockAdd();
            GVProductLevelUp.Emit(ID_WND_PRODUCT, this);

            // The status display is told to update right after the new values are stored.
            GVWndPlayerStatus.NotifyUpdate();
            return;
        }

        // 出現通知を伝える
        CheckUREncounterNotify();
        // The encounter notices are created before the unlock notice. Each created dialog adds to
        // the counter checked next.
        CheckCompleteNotify();

        // ウィンドウ数を判別
        if (m_nWndYesNoCount == 0) {

            // 通知はないので戻る
            ReturnToMain();
        }

    }

    //------------------------------
    // レベルアップ演出終了
    protected bool FUNC_WND_PRODUCT(int _type, object _param) {

        // The production window reports its end with the CLOSE command (23).
        if (_type == (int)E_COM.CLOSE) {

            // 表示終了
            MgrWnd.FindDestroy(ID_WND_PRODUCT);

            // Releases the lock taken in ReportSubject before any notices are created.
            MgrWnd.LockDel();

            // 出現通知を伝える
            CheckUREncounterNotify();
            // Runs the same notice sequence as ReportSubject's path with no level-up.
            CheckCompleteNotify();

            // This return runs only when no notice was opened; otherwise the counter callbacks
            // call ReturnToMain when the last notice closes.
            if (m_nWndYesNoCount == 0) {
                // Returns right away only when no notice was opened.
                ReturnToMain();
            }
            return true;
        }

        // Other command types from the production window are left unhandled.
        return false;
    }

    // 警告はいボタン
    protected void FUNC_YESNO_CONFIRM(object _param) {
    }

}
