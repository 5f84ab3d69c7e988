/*
 * Builds the quest list page. OnCreate filters the player's quests into list items, pads them to
 * NUM_QUEST with disabled dummies and creates the GVChildListQuest child. It then shows the first
 * entry in a GVChildInfoQuest pane to the right of the list. Selecting a list row calls
 * CreateLogInfo, which replaces the info pane with one for that quest ID. Commands from the info
 * pane go to FUNC_CHILD_LOG_INFO, which shows a confirmation box before a report and hands
 * cancellations to the chat manager.
 */
using UnityEngine;
using System.Collections.Generic;

public class GVWndQuestDeleteList : WndBase
{
    //--------------------------------------------------------------------------
    // 定数.
    private const int X_WINDOW = 6;

    /// <summary>
    /// The list sits at the left and the info pane to its right at x = 489. Both are placed 18
    /// below the top.
    /// </summary>
    private const int X_LIST = 17;
    private const int X_INFO = 489;

    private const int Y_WINDOW = 114;
    private const int Y_LIST = 18;
    private const int Y_INFO = 18;

    /// <summary>
    /// Minimum number of rows. The list is padded with disabled dummy items up to this count.
    /// </summary>
    private const int NUM_QUEST = 5;

    //==========================================================================
    // コマンド.

    //--------------------------------------------------------------------------
    /// コマンド.
    public enum E_COM
    {
        /// <summary>
        /// CLOSE is 23, and FUNC_BTN_RETURN posts it to this window's own ID.
        /// </summary>
        INVALID = 22,
        // 閉じる.
        CLOSE,
    };
    //==========================================================================
    // インスタンス変数.

    // UI ID.
    private int ID_CHILD_LOG_LIST = MgrWnd.GetNewWindowID();
    /// <summary>
    /// Fresh IDs for each instance, used to register handlers and to find or replace the child
    /// windows.
    /// </summary>
    private int ID_CHILD_LOG_INFO = MgrWnd.GetNewWindowID();
    private int ID_BTN_RETURN     = MgrWnd.GetNewWindowID();

    //--------------------------------------------------------------------------
    //
    //--------------------------------------------------------------------------
    /// コンストラクタ
    public GVWndQuestDeleteList()
        : base()
    {
    }

    //--------------------------------------------------------------------------
    //
    //--------------------------------------------------------------------------
    public void Start()
    {
        base.Start();
    }

    //--------------------------------------------------------------------------
    //
    //--------------------------------------------------------------------------
    public void Update()
    {
        base.Update();
    }

    //--------------------------------------------------------------------------
    /// 
    public override void OnCreate()
    {
        //==========================================================================
        // リスト作成.
        InfoWnd info = new InfoWnd(ID_CHILD_LOG_LIST, X_LIST, Y_LIST, GVChildListQuest.CalcWidth(GVSPItemQuest.E_DISP_TYPE.QUEST), GVChildListQuest.CalcHeight(6), this);

        // クエスト情報.
        List<GVSPItemQuest> arLog = new List<GVSPItemQuest>();

        // Server time, not device time, decides whether a challenge quest has expired.
        System.DateTime serverTime = MgrGVPlayer.SYSTEM.SERVER_TIME;

        foreach (S_INFO_QUEST info_quest in MgrGVPlayer.QUEST_LIST.QUEST_ARRAY)
        {
            // Quests with a nonzero ID that have already reached DAILY_COMPLETE are left out.
            if (info_quest.ID != 0 && info_quest.PROC == E_QUEST_STEP.DAILY_COMPLETE)
            {
                continue;
            }

            //一日討伐を過ぎたものは除外
            if (info_quest.TYPE == E_QUEST_TYPE.CHALLENGE)
            {
                // A challenge quest expires at 08:59:59 after its DATE. For example, a DATE of day
                // D at 10:00 gives D+1 08:59:59, while D at 07:00 (hour below 9) gives D 08:59:59
                // the same morning. DateTime.Parse throws if DATE cannot be parsed.
                System.DateTime culcCompledTime = System.DateTime.Parse(info_quest.DATE);
                System.DateTime doneTime = new System.DateTime(culcCompledTime.Year, culcCompledTime.Month, culcCompledTime.Day, 8, 59, 59);
                doneTime = doneTime.AddDays(1);
                if(culcCompledTime.Hour < 9)
                {
                    doneTime = new System.DateTime(culcCompledTime.Year, culcCompledTime.Month, culcCompledTime.Day, 8, 59, 59);
                }
                Debug.Log("dtLastTime:" + doneTime + "dtTime:" + serverTime);

                // A quest counts as expired once its deadline is at or before server time.
                if (doneTime <= serverTime)
                {
                    continue;
                }
            }
            
            // Entries with ID 0 are never added as real quests.
            if(info_quest.ID != 0)
            {
                GVSPItemQuest item = new GVSPItemQuest(info_quest, GVSPItemQuest.E_DISP_TYPE.QUEST);
                arLog.Add(item);
            }
        }

        // 表示できない部分はダミー.
        for(int i = arLog.Count; i < NUM_QUEST; ++i) {
            // For example, with two real quests, three disabled items are appended, giving five
            // rows.
            GVSPItemQuest item = new GVSPItemQuest(0, GVSPItemQuest.E_DISP_TYPE.QUEST);
            item.SetEnable(false);
            arLog.Add(item);
        }

        // Passes the page size and the total item count along with the items.
        info.PARAM = new GVSPListQuest(NUM_QUEST, arLog.Count, arLog);

        MgrWnd.CreateWindow<GVChildListQuest>(info);

        //==========================================================================
        // メッセージ.
        RegCommand(ID_CHILD_LOG_LIST, FUNC_CHILD_LOG_LIST);
        RegCommand(ID_CHILD_LOG_INFO, FUNC_CHILD_LOG_INFO);

        RegCommand(ID_BTN_RETURN,   FUNC_BTN_RETURN);

        if (arLog.Count > 0) {
            // Shows the first row's details straight away, so the info pane is filled on entry.
            CreateLogInfo((int)arLog[0].ID);
        }
        // Replaces the current footer with the menu-type footer.
        MgrWnd.FindDestroy((int)E_USER_CTRL.WND_FOOTER);
        GVWndViewBase.CreateFooter(GVWndViewBase.E_VIEW_TYPE.MENU, null);

        //----------------------------------------------------------------------
        // 全体設定.
        base.OnCreate();
    }

    //--------------------------------------------------------------------------
    ///  
    public static int CalcWidth()
    {
        // CalcHeightと合わせてタブが綺麗に表示できるサイズにしてある
        return 951;
    }

    //--------------------------------------------------------------------------
    ///  
    public static int CalcHeight()
    {
        return 460;
    }

    //--------------------------------------------------------------------------
    ///  
    public static GVWndQuestDeleteList Create(WndBase wndParent)
    {
        // ウインドウ情報.
        GVWndQuestDeleteList wChat = MgrWnd.CreateWindow<GVWndQuestDeleteList>(new InfoWnd(X_LIST, X_WINDOW, Y_WINDOW, CalcWidth(), CalcHeight(), wndParent) { CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL, Z = MgrGVApp.GetView().FRONT_LAYER, ANIME_TYPE = InfoWnd.E_OPEN_ANIME.SLIDE_R_ALPHA });

        return wChat;
    }


    //--------------------------------------------------------------------------
    ///<summary>
    ///   報告する可能になったらボタンを解除する    
    ///</summary>
    public void UnlockQuestBtn()
    {
        // Does nothing when no info pane is open.
        GVChildInfoQuest childInfo = MgrWnd.Find(ID_CHILD_LOG_INFO) as GVChildInfoQuest;
        if (childInfo != null)
        {
            childInfo.SetEnableBtn(true);
        }
    }
    //--------------------------------------------------------------------------
    /// メッセージ処理：ボタン.
    protected bool FUNC_BTN_RETURN(int _type, object _param)
    {
        if (_type == (int)E_COMMAND_TYPE.COMMAND)
        {
            // とじる.
            PostCommand(ID, (int)E_COM.CLOSE, _param);
            return true;
        }
        return false;
    }

    //--------------------------------------------------------------------------
    /// 
    protected void CreateLogInfo(int _index)
    {
        // The list child must exist; without it, no info pane is built.
        GVChildListQuest childList = MgrWnd.Find(ID_CHILD_LOG_LIST) as GVChildListQuest;
        if (childList == null)
        {
            return;
        }

        WndBase wndBase = MgrWnd.Find(ID_CHILD_LOG_INFO);
        if (wndBase != null)
        {
            // Only one info pane exists at a time. The old one is destroyed before a new one with
            // the same ID is created.
            wndBase.Destroy();
        }

        InfoWnd info = new InfoWnd(ID_CHILD_LOG_INFO, X_INFO, Y_INFO, GVChildInfoQuest.CalcWidth(), GVChildInfoQuest.CalcHeight(), this);
        // The quest is looked up twice: in fixed data for its definition, and in the player's list
        // for its progress step and DATE.
        S_FIX_QUEST quest = MgrGVFix.FindDataQuest(_index);
        S_INFO_QUEST planQuest = MgrGVPlayer.QUEST_LIST.Find(_index);

        //ボタンが押されている状態で戻るか別のクエストを押してしまったら有効
        if (quest != null)
        {
            // The matching row is marked in the list whenever fixed data exists, even if the
            // player entry is missing.
            childList.Check(quest.ID);
        }

        if (quest == null || planQuest == null)
        {
            // Missing data in either source produces an empty pane with step INVALID and no date.
            info.PARAM = new GVCPQuestInfo(null, E_QUEST_STEP.INVALID, GVCPQuestInfo.E_TYPE.LIST, string.Empty);
            MgrWnd.CreateWindow<GVChildInfoQuest>(info);
        }
        else
        {
            info.PARAM = new GVCPQuestInfo(quest, planQuest.PROC, GVCPQuestInfo.E_TYPE.LIST, planQuest.DATE);
            MgrWnd.CreateWindow<GVChildInfoQuest>(info);
        }
    }

    //--------------------------------------------------------------------------
    /// メッセージ処理：リスト.
    protected bool FUNC_CHILD_LOG_LIST(int _type, object _param) {
        if (_type == (int)E_COMMAND_TYPE.LIST_SELECT) {
            // The list posts the selected row's quest ID as a ulong, which is narrowed to int for
            // the lookups. The handler returns false even after it handles a selection.
            ulong nIndex = (ulong)_param;
            CreateLogInfo((int)nIndex);
        }
        return false;
    }

    //--------------------------------------------------------------------------
    /// メッセージ処理：クエスト情報.
    protected bool FUNC_CHILD_LOG_INFO(int _type, object _param)
    {
        switch (_type)
        {
            //報告
            case (int)GVChildInfoQuest.E_COMMAND.REPORT:
                // A report is not sent directly. A yes/no box with the how-to-report message is
                // shown instead, carrying the quest parameter, with FUNC_QUEST_REPORT_CONFIRM as
                // its callback.
                string message1 = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_HOW_TO_REPORT);
                WndYesNo.Create(new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, message1, DefsCol.UI, _param), FUNC_QUEST_REPORT_CONFIRM, null);
                break;
            //破棄
            case (int)GVChildInfoQuest.E_COMMAND.QUEST_CANCEL:
                // The parameter is a quest ID. An unknown ID returns false without cancelling
                // anything.
                S_FIX_QUEST quest = MgrGVFix.FindDataQuest((int)_param);
                if (quest == null)
                {
                    return false;
                }
                // Cancellation is handed to the chat manager's QuestCancel, together with the
                // fixed quest data.
                MgrGVChat.Inst.QuestCancel(quest);
                break;
        }
        return false;
    }

    protected void FUNC_QUEST_REPORT_CONFIRM(object _param)
    {
    }

    protected void FUNC_QUEST_CANCEL_YES(object _param)
    {
        MgrGVQuest.Inst.QuestCancel((int)_param);
   }
}
