/*
 * Runs an NPC menu screen. On creation it hides the footer, opens an NPC top widget with a random
 * greeting and builds a column of command buttons. MakeButton is the one place that builds the
 * column: it destroys every menu button ID, collects the commands and labels for a pattern
 * (NORMAL, SECOND or TALK), creates the buttons that IsOpen allows, enables them by IsEnableBtn
 * and registers a handler for every button and child window ID. Handlers rebuild the column with
 * another pattern, hide this screen to open a child window or change scene, or post a chat line.
 * Child windows report back through FUNC_BTN_CHILD, which either restores the menu or rebuilds a
 * child in place. The player's KEYMAP_COMMAND_STEP, compared as an int, decides which commands
 * appear.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Start and Update only forward to ChildBase; all setup happens in OnCreate.
/// </summary>
public class GVChildPalaceKeyMap : ChildBase
{
    //========================================================================================
    // ● 定数
    //========================================================================================
    /// <summary>
    /// ボタン配置パターン
    /// </summary>
    public enum E_BTN_PATTERN
    {
        /// <summary>
        /// 通常
        /// </summary>
        NORMAL,

        /// <summary>
        /// 通常 第2ステップ以上
        /// </summary>
        SECOND,

        /// <summary>
        /// 会話(辺境クエスト導入らへんから追加)
        /// </summary>
        TALK
    };

    /// <summary>
    /// コマンド ※ボタン作る時に毎回値増えるので必ず末尾に追加
    /// </summary>
    public enum E_PALACE_COMMAND
    {
        /// <summary>
        /// モット
        /// </summary>
        RETURN = 0,

        /// <summary>
        /// 1
        /// </summary>
        KEYMAP_NONE,

        /// <summary>
        /// 2
        /// </summary>
        KEYMAP_SUBJECT,

        /// <summary>
        /// 3
        /// </summary>
        KEYMAP_SUBJECT_DETAIL,

        /// <summary>
        /// 4
        /// </summary>
        KEYMAP_SUBJECT_REBUILD,

        /// <summary>
        /// 5
        /// </summary>
        KEYMAP_GET,

        /// <summary>
        /// 6
        /// </summary>
        KEYMAP_GET_NO,
        
        /// <summary>
        /// 7
        /// </summary>
        KEYMAP_BONUS,

        /// <summary>
        /// 8
        /// </summary>
        KEYMAP_BONUS_REBUILD,
       
        /// <summary>
        /// 9
        /// </summary>
        KEYMAP_TALK,

        /// <summary>
        /// 10
        /// </summary>
        KEYMAP_TALK_KEYMAP,
       
        /// <summary>
        /// 11
        /// </summary>
        KEYMAP_TALK_SURVEY,
        
        /// <summary>
        /// 12
        /// </summary>
        KEYMAP_TALK_BONUS,

        /// <summary>
        /// 13
        /// </summary>
        KEYMAP_TALK_UR,

        /// <summary>
        /// 14
        /// </summary>
        KEYMAP_TALK_CANCEL,

        /// <summary>
        /// 15
        /// </summary>
        CHANGE_TO_PALACE,

        /// <summary>
        /// 16
        /// </summary>
        NEXT,

        /// <summary>
        /// 17
        /// </summary>
        BACK,

        /// <summary>
        /// 18
        /// </summary>
        KEYMAP_UR_SCOUT,

        /// <summary>
        /// 19
        /// </summary>
        JIRENSEKI_SWAP
    };

    /// <summary>
    /// Used to create the NPC top widget and again as the speaker ID for every talk line sent to
    /// chat.
    /// </summary>
    private const int NPC_ID = 3070;		// NPCID

    //========================================================================================
    // ● メンバ変数
    //========================================================================================
    private GVChildNPCTop m_rNPCTop = null;	// NPCトップウィジェット

    /// <summary>
    /// Each ID field is set from MgrWnd.GetNewWindowID when the instance is built, and MakeButton
    /// destroys and recreates buttons under these same IDs on every rebuild.
    /// </summary>
    private int ID_BTN_SUBJECT = MgrWnd.GetNewWindowID();
    private int ID_BTN_GET = MgrWnd.GetNewWindowID();
    private int ID_BTN_BONUS = MgrWnd.GetNewWindowID();
    private int ID_BTN_TALK = MgrWnd.GetNewWindowID();
    private int ID_BTN_PALACE = MgrWnd.GetNewWindowID();
    private int ID_BTN_UR_SCOUT = MgrWnd.GetNewWindowID();
    private int ID_BTN_NEXT = MgrWnd.GetNewWindowID();
    private int ID_BTN_BACK = MgrWnd.GetNewWindowID();
    /// <summary>
    /// These five IDs are used only by the TALK pattern; four of them share FUNC_BTN_TALK_EXEC.
    /// </summary>
    private int ID_BTN_TALK_KEYMAP = MgrWnd.GetNewWindowID();
    private int ID_BTN_TALK_SURVEY = MgrWnd.GetNewWindowID();
    private int ID_BTN_TALK_BONUS = MgrWnd.GetNewWindowID();
    private int ID_BTN_TALK_CANCEL = MgrWnd.GetNewWindowID();
    private int ID_BTN_TALK_UR_SCOUT = MgrWnd.GetNewWindowID();
    /// <summary>
    /// Child window IDs; all five are registered to FUNC_BTN_CHILD, which also destroys them when a
    /// child closes.
    /// </summary>
    private int ID_WND_SUBJECT = MgrWnd.GetNewWindowID();
    private int ID_WND_SUBJECT_DETAIL = MgrWnd.GetNewWindowID();
    private int ID_WND_GET = MgrWnd.GetNewWindowID();
    private int ID_WND_BONUS = MgrWnd.GetNewWindowID();
    private int ID_WND_UR_SELECT = MgrWnd.GetNewWindowID();
    /// <summary>
    /// The list window and the detail child share Y 114; the detail sits at X 238 to the right of
    /// the list at X 6.
    /// </summary>
    private int X_WND_SUBJECT = 6;
    private int Y_WND_SUBJECT = 114;
    private int X_CHILD_SUBJECT = 238;
    private int Y_CHILD_SUBJECT = 114;
    /// <summary>
    /// Used both when the bonus window first opens and when FUNC_BTN_CHILD rebuilds it in place, so
    /// both appear at the same spot.
    /// </summary>
    private int X_WND_BONUS = 97;
    private int Y_WND_BONUS = 114;

    public void Start()
    {
        base.Start();
    }

    public void Update()
    {
        base.Update();
    }

    /// <summary>
    /// パレス - キーマップのお手伝い の 生成時処理.
    /// </summary>
    public override void OnCreate()
    {
        // カラーフィルタ透明化
        SetColTransparent(false);

        // フッタ非表示
        GVWndFooter wndFooter = MgrWnd.Find(16) as GVWndFooter;
        // The 'as' cast gives null when the window under that ID is missing or is not a
        // GVWndFooter, and hiding is then skipped.
        if (wndFooter != null)
        {
            wndFooter.Hide();
        }

        // ボタン生成
        MakeButton();

        // NPCトップ
        m_rNPCTop = GVChildNPCTop.Create(NPC_ID, this, GVCPNPCTop.E_MODE.NPC, false);
        // SetMessage takes a list, so the single greeting is wrapped. GetFirstMessage returns
        // string.Empty when the talk table is missing.
        List<string> lstMes = new List<string>();
        lstMes.Add(GetFirstMessage());
        m_rNPCTop.SetMessage(lstMes);

        base.OnCreate();
    }

    /// <summary>
    /// Both sizes are the system maximum, so the screen takes the whole window area.
    /// </summary>
    public static int CalcWidth()
    {
        return MgrSystem.MAX_WINDOW_WIDTH;
    }

    public static int CalcHeight()
    {
        return MgrSystem.MAX_WINDOW_HEIGHT;
    }

    /// <summary>
    /// ボタンが表示可能か判定.
    /// </summary>
    /// <param name="_com">コマンド</param>
    /// <returns>表示可能のとき true</returns>
    private bool IsOpen(E_PALACE_COMMAND _com)
    {
        // Controls visibility only. MakeButton skips a command that returns false without moving
        // posY, so hidden commands leave no gap in the column.
        switch (_com)
        {
            // These three commands are shown at every progress step.
            case E_PALACE_COMMAND.KEYMAP_SUBJECT:           // 依頼一覧
            case E_PALACE_COMMAND.KEYMAP_TALK_CANCEL:       // キャンセル
            case E_PALACE_COMMAND.CHANGE_TO_PALACE:         // パレスへ帰る
                {
                    return true;
                }
            // Example: at step GET, KEYMAP_GET is shown, but KEYMAP_BONUS appears only once the
            // step reaches BONUS.
            case E_PALACE_COMMAND.KEYMAP_GET:   // 依頼受注
                {
                    // These checks compare the player's progress step as ints, so the
                    // E_KEYMAP_COMMAND_STEP values must rise in the order in which the features unlock.
                    return ((int)MgrGVPlayer.STATUS.KEYMAP_COMMAND_STEP >= (int)E_KEYMAP_COMMAND_STEP.GET);
                }
            case E_PALACE_COMMAND.KEYMAP_BONUS: // 達成報告
                {
                    return ((int)MgrGVPlayer.STATUS.KEYMAP_COMMAND_STEP >= (int)E_KEYMAP_COMMAND_STEP.BONUS);
                }
            case E_PALACE_COMMAND.KEYMAP_TALK:  // おはなし
            case E_PALACE_COMMAND.KEYMAP_TALK_KEYMAP:
                {
                    return ((int)MgrGVPlayer.STATUS.KEYMAP_COMMAND_STEP >= (int)E_KEYMAP_COMMAND_STEP.HELP);
                }
            case E_PALACE_COMMAND.KEYMAP_TALK_SURVEY:   // 調査攻略のコツ
                {
                    return ((int)MgrGVPlayer.STATUS.KEYMAP_COMMAND_STEP >= (int)E_KEYMAP_COMMAND_STEP.HELP_SURVEY);
                }
            case E_PALACE_COMMAND.KEYMAP_TALK_BONUS:    // ボーナス取得のコツ
                {
                    return ((int)MgrGVPlayer.STATUS.KEYMAP_COMMAND_STEP >= (int)E_KEYMAP_COMMAND_STEP.HELP_BONUS);
                }
            // Talk about frontier survey, NEXT, BACK and the survey scene button all unlock
            // together at UR_SCOUT.
            case E_PALACE_COMMAND.KEYMAP_TALK_UR:
            // Because NEXT and KEYMAP_UR_SCOUT are added to NORMAL unconditionally, this test
            // alone keeps them out of the column until the step reaches UR_SCOUT.
            case E_PALACE_COMMAND.NEXT:         // 次へ
            case E_PALACE_COMMAND.BACK:         // 戻る
            case E_PALACE_COMMAND.KEYMAP_UR_SCOUT:  // 辺境調査へ行く
                {
                    return ((int)MgrGVPlayer.STATUS.KEYMAP_COMMAND_STEP >= (int)E_KEYMAP_COMMAND_STEP.UR_SCOUT);
                }
        }

        // Any command not listed above, such as RETURN, KEYMAP_NONE or JIRENSEKI_SWAP, is never
        // shown as a button.
        return false;
    }

    /// <summary>
    /// ボタンが押下可能か判定.
    /// </summary>
    /// <param name="_com">コマンド</param>
    /// <returns>押下可能のとき true</returns>
    private bool IsEnableBtn(E_PALACE_COMMAND _com)
    {
        // Decides whether a visible button can be pressed; MakeButton passes the result to
        // SetEnable, so a false result leaves the button shown but disabled.
        switch (_com)
        {
            case E_PALACE_COMMAND.KEYMAP_SUBJECT:   // 依頼一覧
                {
                    // The scan returns on the first entry in a matching state; an empty
                    // KEYMAP_ARRAY gives false and disables the list button.
                    foreach (S_INFO_KEYMAP info in MgrGVPlayer.KEYMAP_LIST.KEYMAP_ARRAY)
                    {
                        if (info.STATE == E_KEYMAP_STATE.ENABLE_SURVEY || info.STATE == E_KEYMAP_STATE.ENABLE_VOYAGE)
                        {
                            return true;
                        }
                    }
                    return false;
                }
            case E_PALACE_COMMAND.KEYMAP_GET:   // 依頼受注
                {
                    // Order reception is pressable only while at least one entry is in ENABLE_GET;
                    // no match or an empty array disables it.
                    foreach (S_INFO_KEYMAP info in MgrGVPlayer.KEYMAP_LIST.KEYMAP_ARRAY)
                    {
                        if (info.STATE == E_KEYMAP_STATE.ENABLE_GET)
                        {
                            return true;
                        }
                    }
                    return false;
                }
            case E_PALACE_COMMAND.KEYMAP_BONUS: // 達成報告
                {
                    // The sum is zero only when both collections are empty. Example: counts 0 and
                    // 2 give 2, so the button is enabled.
                    return (!(MgrGVPlayer.KEYMAP_BONUS.BONUS_ID.Count + MgrGVPlayer.KEYMAP_BONUS.ENABLE_BONUS_ID.Count == 0));
                }
            // Navigation and talk commands are pressable whenever they are shown.
            case E_PALACE_COMMAND.KEYMAP_TALK:  // お話
            case E_PALACE_COMMAND.KEYMAP_TALK_KEYMAP:   // キーマップのお手伝い図鑑
            case E_PALACE_COMMAND.KEYMAP_TALK_SURVEY:   // 調査攻略のコツ
            case E_PALACE_COMMAND.KEYMAP_TALK_BONUS:    // ボーナスのコツ
            case E_PALACE_COMMAND.KEYMAP_TALK_UR:       // 辺境調査
            case E_PALACE_COMMAND.KEYMAP_TALK_CANCEL:   // キャンセル
            case E_PALACE_COMMAND.CHANGE_TO_PALACE:     // パレスへ帰る
            case E_PALACE_COMMAND.NEXT:         // 次へ
            case E_PALACE_COMMAND.BACK:         // 戻る
            case E_PALACE_COMMAND.KEYMAP_UR_SCOUT:  // 辺境調査へ行く
                {
                    return true;
                }
        }

        // Every command IsOpen can approve is listed above, so MakeButton never reaches this
        // fallback.
        return false;
    }

    /// <summary>
    /// ボタン作成.
    /// </summary>
    protected void MakeButton(E_BTN_PATTERN ePtn = E_BTN_PATTERN.NORMAL)
    {
        // Buttons stack downward from (488, 154), each 324 by 51 with a 5 pixel gap. posY grows by
        // 56 per created button, so the third visible button starts at 154 + 2 × 56 = 266.
        int posX = 488;
        int posY = 154;
        int sizeX = 324;
        int padY = 5;
        int sizeY2 = 51;

        int fs_s = MgrSystem.FS_W16;

        // 生成済みのボタンを破棄
        MgrWnd.FindDestroy(ID_BTN_SUBJECT);
        // Every menu button ID is destroyed, whichever pattern was shown, because the new pattern
        // reuses these same IDs.
        MgrWnd.FindDestroy(ID_BTN_GET);
        MgrWnd.FindDestroy(ID_BTN_BONUS);
        MgrWnd.FindDestroy(ID_BTN_TALK);
        MgrWnd.FindDestroy(ID_BTN_PALACE);
        MgrWnd.FindDestroy(ID_BTN_TALK_KEYMAP);
        MgrWnd.FindDestroy(ID_BTN_TALK_SURVEY);
        MgrWnd.FindDestroy(ID_BTN_TALK_BONUS);
        MgrWnd.FindDestroy(ID_BTN_TALK_CANCEL);
        MgrWnd.FindDestroy(ID_BTN_UR_SCOUT);
        MgrWnd.FindDestroy(ID_BTN_NEXT);
        MgrWnd.FindDestroy(ID_BTN_BACK);
        MgrWnd.FindDestroy(ID_BTN_TALK_UR_SCOUT);


        // The two maps must have the same keys: the creation loop reads each label with the
        // indexer, which throws KeyNotFoundException for a command that has no label.
        Dictionary<E_PALACE_COMMAND, int> dicCom = new Dictionary<E_PALACE_COMMAND, int>();	// ボタンに割り当てるコマンド
        Dictionary<E_PALACE_COMMAND, string> dicMes = new Dictionary<E_PALACE_COMMAND, string>();

        // The return-to-palace label depends on the scene that opened this screen. For a scene
        // value other than BAR or PALACE, neither case runs and strPal keeps its initial value.
        string strPal = string.Empty;
        switch (MgrGVPlayer.KEYMAP_OFFICER.SCENE_BACK)
        {
            case S_INFO_KEYMAP_OFFICER.E_REQUEST_SCENE.BAR:
                {
                    // 止まっているポイントがイスラム圏の都市かどうかで取得文言が異なる
                    var point = MgrGVFix.FindDataPoint(MgrGVPlayer.FLEET.POINT_ID);
                    // A null point, meaning no data for the fleet's POINT_ID, takes the else
                    // branch and uses the non-Islam bar message.
                    if (point != null && point.IsIslam())
                    {
                        // イスラム圏の都市の場合
                        strPal = MgrGVFix.GetMes(E_SYS_MES.Bar_master_MSG_BAR_IDLE_COM_GO_MASTER_ISLAM);
                    }
                    else
                    {
                        // イスラム圏の都市ではない
                        strPal = MgrGVFix.GetMes(E_SYS_MES.Bar_master_MSG_BAR_IDLE_COM_GO_MASTER);
                    }
                }
                break;
            case S_INFO_KEYMAP_OFFICER.E_REQUEST_SCENE.PALACE:
                {
                    strPal = MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_KEYMAP_SAINTGERMAIN_MENU_07);
                }
                break;
        }

        switch (ePtn)
        {
            // 通常メニュー
            case E_BTN_PATTERN.NORMAL:
                {
                    dicCom.Add(E_PALACE_COMMAND.KEYMAP_SUBJECT, ID_BTN_SUBJECT);
                    dicCom.Add(E_PALACE_COMMAND.KEYMAP_GET, ID_BTN_GET);
                    dicCom.Add(E_PALACE_COMMAND.KEYMAP_BONUS, ID_BTN_BONUS);
                    // 7.5.0より前の問題で、ユニークな依頼見る機能を解放するまではおはなしを出す
                    if ((int)MgrGVPlayer.STATUS.KEYMAP_COMMAND_STEP < (int)E_KEYMAP_COMMAND_STEP.UR_SCOUT)
                    {
                        dicCom.Add(E_PALACE_COMMAND.KEYMAP_TALK, ID_BTN_TALK);
                        dicCom.Add(E_PALACE_COMMAND.CHANGE_TO_PALACE, ID_BTN_PALACE);
                    }
                    // Below UR_SCOUT, IsOpen hides these two and the column shows talk and
                    // return-to-palace. At or above it, those two are left out here and are
                    // reached through NEXT, which opens the SECOND pattern.
                    dicCom.Add(E_PALACE_COMMAND.KEYMAP_UR_SCOUT, ID_BTN_UR_SCOUT);
                    dicCom.Add(E_PALACE_COMMAND.NEXT, ID_BTN_NEXT);

                    // The same step test is repeated for the labels so that dicMes gets exactly
                    // the keys that dicCom got.
                    dicMes.Add(E_PALACE_COMMAND.KEYMAP_SUBJECT, MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_KEYMAP_SAINTGERMAIN_MENU_02));
                    dicMes.Add(E_PALACE_COMMAND.KEYMAP_GET, MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_KEYMAP_SAINTGERMAIN_MENU_03));
                    dicMes.Add(E_PALACE_COMMAND.KEYMAP_BONUS, MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_KEYMAP_SAINTGERMAIN_MENU_04));
                    // パレスへ帰るについても同様の処理
                    if ((int)MgrGVPlayer.STATUS.KEYMAP_COMMAND_STEP < (int)E_KEYMAP_COMMAND_STEP.UR_SCOUT)
                    {
                        dicMes.Add(E_PALACE_COMMAND.KEYMAP_TALK, MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_KEYMAP_SAINTGERMAIN_MENU_06));
                        dicMes.Add(E_PALACE_COMMAND.CHANGE_TO_PALACE, strPal);
                    }
                    dicMes.Add(E_PALACE_COMMAND.KEYMAP_UR_SCOUT, MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_KEYMAP_SAINTGERMAIN_MENU_05));
                    dicMes.Add(E_PALACE_COMMAND.NEXT, MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_KEYMAP_SAINTGERMAIN_MENU_09));
                }
                break;

            // 2ステップ目 ※パレスへ帰る or 戻る
            case E_BTN_PATTERN.SECOND:
                {
                    // This pattern is reached from NEXT, and from talk cancel once the step is at
                    // least UR_SCOUT. BACK returns to NORMAL.
                    dicCom.Add(E_PALACE_COMMAND.KEYMAP_TALK, ID_BTN_TALK);
                    dicCom.Add(E_PALACE_COMMAND.CHANGE_TO_PALACE, ID_BTN_PALACE);
                    dicCom.Add(E_PALACE_COMMAND.BACK, ID_BTN_BACK);

                    dicMes.Add(E_PALACE_COMMAND.KEYMAP_TALK, MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_KEYMAP_SAINTGERMAIN_MENU_06));
                    dicMes.Add(E_PALACE_COMMAND.CHANGE_TO_PALACE, strPal);
                    dicMes.Add(E_PALACE_COMMAND.BACK, MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_KEYMAP_SAINTGERMAIN_MENU_10));
                }
                break;

            // おはなし
            case E_BTN_PATTERN.TALK:
                {
                    // Each talk command gets its own window ID, but all except cancel go to
                    // FUNC_BTN_TALK_EXEC, which tells topics apart by the command value.
                    dicCom.Add(E_PALACE_COMMAND.KEYMAP_TALK_KEYMAP, ID_BTN_TALK_KEYMAP);
                    dicCom.Add(E_PALACE_COMMAND.KEYMAP_TALK_SURVEY, ID_BTN_TALK_SURVEY);
                    dicCom.Add(E_PALACE_COMMAND.KEYMAP_TALK_BONUS, ID_BTN_TALK_BONUS);
                    dicCom.Add(E_PALACE_COMMAND.KEYMAP_TALK_UR, ID_BTN_TALK_UR_SCOUT);
                    dicCom.Add(E_PALACE_COMMAND.KEYMAP_TALK_CANCEL, ID_BTN_TALK_CANCEL);

                    dicMes.Add(E_PALACE_COMMAND.KEYMAP_TALK_KEYMAP, MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_KEYMAP_HELP_01));
                    dicMes.Add(E_PALACE_COMMAND.KEYMAP_TALK_SURVEY, MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_KEYMAP_HELP_02));
                    dicMes.Add(E_PALACE_COMMAND.KEYMAP_TALK_BONUS, MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_KEYMAP_HELP_03));
                    dicMes.Add(E_PALACE_COMMAND.KEYMAP_TALK_UR, MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_KEYMAP_HELP_05));
                    dicMes.Add(E_PALACE_COMMAND.KEYMAP_TALK_CANCEL, MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_KEYMAP_HELP_04));
                }
                break;
        }

        // 条件を満たしたメニューボタン生成
        foreach (KeyValuePair<E_PALACE_COMMAND, int> kv in dicCom)
        {
            // Hidden commands are skipped before posY advances, so the remaining buttons close up.
            if (IsOpen(kv.Key) == false)
            {
                continue;
            }

            // Throws if a command added to dicCom has no matching label in dicMes.
            string sMsg = dicMes[kv.Key];
            // Each button window is parented to this screen at the current column position.
            InfoWnd info = new InfoWnd(kv.Value, posX, posY, sizeX, sizeY2, this);
            GVWPComBtn prm = new GVWPComBtn(E_SYS_BTN.GENERIC_LIST_COM, sMsg);
            prm.SetSize(sizeX, sizeY2);
            prm.SetFontSize(fs_s);
            prm.SetFontColor(Color.black);
            info.PARAM = prm;

            GVWndComBtn wnd = GVWndComBtn.CreateFunc(info);
            // The command stored by SetParam identifies the button; FUNC_BTN_TALK_EXEC casts its
            // _param back to E_PALACE_COMMAND to choose a topic.
            wnd.SetEnable(IsEnableBtn(kv.Key), true);
            wnd.SetParam(kv.Key);

            // Advances only after a button is actually created.
            posY += padY + sizeY2;
        }

        // Every handler is registered on each rebuild, including IDs whose buttons this pattern
        // did not create and all five child window IDs.
        RegCommand(ID_BTN_SUBJECT, FUNC_BTN_SUBJECT);
        RegCommand(ID_BTN_GET, FUNC_BTN_GET);
        RegCommand(ID_BTN_BONUS, FUNC_BTN_BONUS);
        RegCommand(ID_BTN_TALK, FUNC_BTN_TALK);
        RegCommand(ID_BTN_NEXT, FUNC_BTN_NEXT);
        RegCommand(ID_BTN_BACK, FUNC_BTN_BACK);
        RegCommand(ID_BTN_PALACE, FUNC_BTN_PALACE_KEYMAP);
        RegCommand(ID_BTN_TALK_KEYMAP, FUNC_BTN_TALK_EXEC);
        RegCommand(ID_BTN_TALK_SURVEY, FUNC_BTN_TALK_EXEC);
        RegCommand(ID_BTN_TALK_BONUS, FUNC_BTN_TALK_EXEC);
        RegCommand(ID_BTN_TALK_UR_SCOUT, FUNC_BTN_TALK_EXEC);
        RegCommand(ID_BTN_TALK_CANCEL, FUNC_BTN_TALK_CANCEL);
        RegCommand(ID_BTN_UR_SCOUT, FUNC_BTN_UR_SCOUT);
        RegCommand(ID_WND_SUBJECT, FUNC_BTN_CHILD);
        RegCommand(ID_WND_SUBJECT_DETAIL, FUNC_BTN_CHILD);
        RegCommand(ID_WND_GET, FUNC_BTN_CHILD);
        RegCommand(ID_WND_BONUS, FUNC_BTN_CHILD);
        RegCommand(ID_WND_UR_SELECT, FUNC_BTN_CHILD);
    }

    /// <summary>
    /// 依頼一覧.
    /// </summary>
    protected bool FUNC_BTN_SUBJECT(int _type, object _param)
    {
        // Every handler here acts only on E_COMMAND_TYPE.COMMAND and returns false for any other
        // type.
        if (_type == (int)E_COMMAND_TYPE.COMMAND)
        {
            // The menu is hidden while the list window is open; FUNC_BTN_CHILD rebuilds the
            // buttons and calls Show when the child closes.
            Hide();

            // The list opens at the first displayed ID from the player's keymap list. The
            // remaining arguments fix it to palace mode with ordering not acceptable and no quest
            // step.
            int dispFirstId = MgrGVPlayer.KEYMAP_LIST.GetDispFirstID();
            GVCPKeyMapSubject child = new GVCPKeyMapSubject(
                    dispFirstId,
                    0,
                    0,
                    false,
                    E_KEYMAP_SUBJECT_ACCEPT_STATE.SUBJECT_NOT_ACCEPTABLE,
                    E_QUEST_STEP.INVALID,
                    GVWndKeyMapSubject.E_MODE.PALACE
            );

            // Opened with the EXPAND animation; rebuilds in FUNC_BTN_CHILD use STATIC for the same
            // window ID.
            GVWndKeyMapSubject.Create(ID_WND_SUBJECT, this, X_WND_SUBJECT, Y_WND_SUBJECT, child, InfoWnd.E_OPEN_ANIME.EXPAND);

            return true;
        }
        return false;
    }

    /// <summary>
    /// 依頼受注.
    /// </summary>
    protected bool FUNC_BTN_GET(int _type, object _param)
    {
        if (_type == (int)E_COMMAND_TYPE.COMMAND)
        {
            // Same hide-then-open flow as the list; closing the window comes back through
            // FUNC_BTN_CHILD.
            Hide();
            GVWndKeyMapGet.Create(ID_WND_GET, this, InfoWnd.E_OPEN_ANIME.EXPAND);

            return true;
        }
        return false;
    }

    /// <summary>
    /// 達成報告.
    /// </summary>
    protected bool FUNC_BTN_BONUS(int _type, object _param)
    {
        if (_type == (int)E_COMMAND_TYPE.COMMAND)
        {
            // Uses the same ID and position that FUNC_BTN_CHILD uses when it rebuilds this window
            // for KEYMAP_BONUS_REBUILD.
            Hide();
            GVWndKeyMapBonus.Create(ID_WND_BONUS, this, X_WND_BONUS, Y_WND_BONUS, GVWndKeyMapSubject.E_MODE.PALACE, InfoWnd.E_OPEN_ANIME.EXPAND);

            return true;
        }
        return false;
    }

    /// <summary>
    /// おはなし.
    /// </summary>
    protected bool FUNC_BTN_TALK(int _type, object _param)
    {
        if (_type == (int)E_COMMAND_TYPE.COMMAND)
        {
            // Only swaps the button column to the TALK pattern; the screen stays visible and the
            // NPC widget is kept.
            MakeButton(E_BTN_PATTERN.TALK);

            return true;
        }
        return false;
    }

    /// <summary>
    /// おはなし 実行(おはなしメニューのボタン押下時の共通処理)
    /// </summary>
    protected bool FUNC_BTN_TALK_EXEC(int _type, object _param)
    {
        if (_type == (int)E_COMMAND_TYPE.COMMAND)
        {
            List<string> lstMes = new List<string>();
            S_FIX_ARRAY_KEYMAP_TALK talk = MgrGVFix.GetArrayKeyMapTalk();
            // Without a talk table the handler returns false and posts nothing to chat.
            if (talk == null)
            {
                return false;
            }

            // A command with no case leaves lstMes empty, and the list is still passed to
            // SetChatMessage.
            switch ((E_PALACE_COMMAND)_param)
            {
                // キーマップのお手伝い図鑑
                case E_PALACE_COMMAND.KEYMAP_TALK_KEYMAP:
                    {
                        lstMes.Add(talk.GetRandomTalk(E_KEYMAP_SAINTGERMAIN_TALK.KEYMAP_HELP));
                    }
                    break;

                // 調査攻略のコツ
                case E_PALACE_COMMAND.KEYMAP_TALK_SURVEY:
                    {
                        lstMes.Add(talk.GetRandomTalk(E_KEYMAP_SAINTGERMAIN_TALK.SURVEY_HELP));
                    }
                    break;

                // ボーナス取得のコツ
                case E_PALACE_COMMAND.KEYMAP_TALK_BONUS:
                    {
                        lstMes.Add(talk.GetRandomTalk(E_KEYMAP_SAINTGERMAIN_TALK.BONUS_HELP));
                    }
                    break;

                // 辺境調査
                case E_PALACE_COMMAND.KEYMAP_TALK_UR:
                    {
                        lstMes.Add(talk.GetRandomTalk(E_KEYMAP_SAINTGERMAIN_TALK.UR_HELP));
                    }
                    break;

                default:
                    break;
            }
            // The command's int value is passed as the second argument; for example
            // KEYMAP_TALK_SURVEY sends 11 with NPC_ID as the speaker.
            MgrGVChat.Inst.SetChatMessage(E_CHAT_TYPE.DIRECT, (int)_param, NPC_ID, 0, lstMes);
            return true;
        }
        return false;
    }

    /// <summary>
    /// おはなし キャンセル.
    /// </summary>
    protected bool FUNC_BTN_TALK_CANCEL(int _type, object _param)
    {
        if (_type == (int)E_COMMAND_TYPE.COMMAND)
        {
            // 7.5.0の機能を全部出したあとは初期メニューにしない
            if ((int)MgrGVPlayer.STATUS.KEYMAP_COMMAND_STEP >= (int)E_KEYMAP_COMMAND_STEP.UR_SCOUT)
            {
                MakeButton(E_BTN_PATTERN.SECOND);
            }
            else
            {
                MakeButton(E_BTN_PATTERN.NORMAL);
            }
            return true;
        }
        return false;
    }

    /// <summary>
    /// 次へ.
    /// </summary>
    protected bool FUNC_BTN_NEXT(int _type, object _param)
    {
        if (_type == (int)E_COMMAND_TYPE.COMMAND)
        {
            // NEXT is shown only at or past UR_SCOUT, so SECOND is reached only from that step
            // onward.
            MakeButton(E_BTN_PATTERN.SECOND);
            return true;
        }
        return false;
    }

    /// <summary>
    /// 戻る.
    /// </summary>
    protected bool FUNC_BTN_BACK(int _type, object _param)
    {
        if (_type == (int)E_COMMAND_TYPE.COMMAND)
        {
            // Calls MakeButton with its default argument, which rebuilds the NORMAL pattern.
            MakeButton();
            return true;
        }
        return false;
    }

    /// <summary>
    /// 辺境調査へ行く
    /// </summary>
    protected bool FUNC_BTN_UR_SCOUT(int _type, object _param)
    {
        if (_type == (int)E_COMMAND_TYPE.COMMAND)
        {
            // The menu is hidden before SetNext requests the survey scene; nothing here shows it
            // again.
            Hide();

            // 辺境調査へシーン遷移
            MgrScene.SetNext((int)E_SYS_SCENE.UR_SCOUT);
            return true;
        }
        return false;
    }

    /// <summary>
    /// パレス.
    /// </summary>
    protected bool FUNC_BTN_PALACE_KEYMAP(int _type, object _param)
    {
        if (_type == (int)E_COMMAND_TYPE.COMMAND)
        {
            // Forwards the command to this screen's own ID with the same parameter. The method
            // returns false whether or not it posts.
            PostCommand(ID, (int)E_COMMAND_TYPE.COMMAND, _param);
        }

        return false;
    }

    /// <summary>
    /// 子供ウィンドウ呼び出し.
    /// </summary>
    protected bool FUNC_BTN_CHILD(int _type, object _param)
    {
        // _type is compared with both E_COMMAND_TYPE and E_PALACE_COMMAND values in order, so the
        // first branch whose int value matches wins.
        if (_type == (int)E_COMMAND_TYPE.COMMAND)
        {
            // A closed child destroys all five child windows, rebuilds the NORMAL column and shows
            // the menu again.
            MgrWnd.FindDestroy(ID_WND_SUBJECT);
            MgrWnd.FindDestroy(ID_WND_SUBJECT_DETAIL);
            MgrWnd.FindDestroy(ID_WND_GET);
            MgrWnd.FindDestroy(ID_WND_BONUS);
            MgrWnd.FindDestroy(ID_WND_UR_SELECT);

            MakeButton();

            Show();
            return true;
        }
        else if (_type == (int)E_PALACE_COMMAND.KEYMAP_BONUS_REBUILD)
        {
            // 達成報告
            MgrWnd.FindDestroy(ID_WND_BONUS);
            // Rebuilds the bonus window in place with STATIC animation while the menu stays
            // hidden.
            GVWndKeyMapBonus.Create(ID_WND_BONUS, this, X_WND_BONUS, Y_WND_BONUS, GVWndKeyMapSubject.E_MODE.PALACE, InfoWnd.E_OPEN_ANIME.STATIC);

            return true;
        }
        else if (_type == (int)E_COMMAND_TYPE.LIST_SELECT)
        {
            // A list selection replaces the list and any previous detail with a detail child built
            // from the selected _param.
            MgrWnd.FindDestroy(ID_WND_SUBJECT);
            MgrWnd.FindDestroy(ID_WND_SUBJECT_DETAIL);

            // 依頼詳細
            GVChildKeyMapSubject.Create(ID_WND_SUBJECT_DETAIL, X_CHILD_SUBJECT, Y_CHILD_SUBJECT, this, _param);

            return true;
        }
        else if (_type == (int)E_PALACE_COMMAND.KEYMAP_SUBJECT_REBUILD)
        {
            // Recreates the list from _param with STATIC animation and calls HoldVScroll on it.
            MgrWnd.FindDestroy(ID_WND_SUBJECT);
            MgrWnd.FindDestroy(ID_WND_SUBJECT_DETAIL);

            // 依頼一覧
            GVWndKeyMapSubject wnd = GVWndKeyMapSubject.Create(ID_WND_SUBJECT, this, X_WND_SUBJECT, Y_WND_SUBJECT, _param, InfoWnd.E_OPEN_ANIME.STATIC);
            wnd.HoldVScroll();

            return true;
        }
        else if (_type == (int)E_PALACE_COMMAND.JIRENSEKI_SWAP)
        {
            // Same rebuild as KEYMAP_SUBJECT_REBUILD, but HoldVScroll is not called.
            MgrWnd.FindDestroy(ID_WND_SUBJECT);
            MgrWnd.FindDestroy(ID_WND_SUBJECT_DETAIL);

            // 辺境石交換
            GVWndKeyMapSubject.Create(ID_WND_SUBJECT, this, X_WND_SUBJECT, Y_WND_SUBJECT, _param, InfoWnd.E_OPEN_ANIME.STATIC);

            return true;
        }

        // Any other type is not handled here.
        return false;
    }

    /// <summary>
    /// 開始メッセージ.
    /// </summary>
    /// <returns>挨拶メッセージ</returns>
    protected string GetFirstMessage()
    {
        // Returns string.Empty when the talk table is missing, so OnCreate always has a string to
        // show.
        S_FIX_ARRAY_KEYMAP_TALK talk = MgrGVFix.GetArrayKeyMapTalk();
        if (talk == null)
        {
            return string.Empty;
        }

        return talk.GetRandomTalk(E_KEYMAP_SAINTGERMAIN_TALK.GREETING);
    }
}
