/*
 * Handles the client side of quest requests and replies. The public request methods build a send
 * structure and pass it to MgrGVProtcol.Send. Replies return through CB_QUEST_S, which Init
 * registers for all eight quest protocols, and each reply handler first reloads
 * MgrGVPlayer.QUEST_LIST from the reply. Accept, cancel and report replies run the one-shot
 * callback stored by the matching request; otherwise they fall back to scene routing or chat.
 * Clear replies queue level-up and chart-mission flashes in m_dictFlash, which CallNextFlash plays
 * one per call before MoveToNextScene chooses the next scene from tutorial state, scenario quests
 * and the current scene.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

public class MgrGVQuest : MonoBehaviour
{
    /// <summary>
    /// Stored by SetScenarioCallback. MoveToScenario invokes it once, with the quest's ID and step,
    /// only when the scenario scene is already current, and then clears it.
    /// </summary>
    public delegate void OnScenarioCallback(int next_id, E_QUEST_STEP next_proc);

    public delegate void OnQuestAcceptCallback();
    public delegate void OnQuestCancelCallback();
    public delegate void OnQuestReportCallback(S_RECV_QUEST_REPORT_DATA rData);
    /// <summary>
    /// Each callback slot holds one delegate, so a second request sent before the first reply
    /// arrives replaces the first callback. The handlers null a slot after invoking it, so every
    /// callback fires at most once. QuestAccept and QuestAcceptTutorial share the accept slot.
    /// </summary>
    private OnScenarioCallback m_onScenarioCallback;
    private OnQuestAcceptCallback m_onQuestAcceptCallback;
    private OnQuestCancelCallback m_onQuestCancelCallback;
    private OnQuestReportCallback m_onQuestReportCallback;

    int ID_WND_MAIN = MgrWnd.GetNewWindowID();

    /// <summary>
    /// FIFO queue of quest IDs. It is filled from accept replies through SetClearQuestID and by
    /// AddQuestChatOther. Nothing in this class dequeues; consumers take entries through
    /// CLEAR_QUEST_ID.
    /// </summary>
    Queue<int> m_arClearQuestID = new Queue<int>();
    /// <summary>
    /// Filled from the CANCEL_ID array of achieve replies and read through CANCEL_QUEST_ID.
    /// </summary>
    Queue<int> m_arCancelQuestID = new Queue<int>();
    /// <summary>
    /// Holds pending flash effects, keyed by type, so each type can be pending at most once.
    /// Dictionary.Add throws on an existing key, so CallNextFlash must remove an entry before a
    /// later clear reply queues the same type again.
    /// </summary>
    Dictionary<E_FLASH, int> m_dictFlash = new Dictionary<E_FLASH, int>();

    /// <summary>
    /// CallNextFlash handles whichever entry the dictionary enumerates first; these numeric values
    /// do not set a play order.
    /// </summary>
    enum E_FLASH : int
    {
        LV_UP = 0,
        CHART_M_COMPLETE
    }

    public bool m_bProtectSeaMap = false;

    /// <summary>
    /// Set to true by clear and report replies when the server's present count exceeds the stored
    /// one. It can also be toggled through InPBFlagOn and InPBFlagOff, and is read through
    /// IN_PB_FLAG.
    /// </summary>
    private bool m_bPresentBox = false;

    /// <summary>
    /// Changed only through DaliyChatFlagON and DaliyChatFlagOFF, and read through
    /// DAILY_CLEAR_CHAT_FLAG.
    /// </summary>
    private bool m_bDailyQuestClearChatFlag = false;

    static MgrGVQuest _Inst = null;
    /// <summary>
    /// Lazy singleton. It first reuses a component already in the scene, then tries the prefab at
    /// Resources path MgrApp/MgrGVQuest, and finally creates a bare GameObject. Because Unity's ==
    /// null is also true for destroyed objects, a destroyed instance is resolved again on the next
    /// access.
    /// </summary>
    public static MgrGVQuest Inst
    {
        get
        {
            if (_Inst == null)
            {
                _Inst = GameObject.FindObjectOfType(typeof(MgrGVQuest)) as MgrGVQuest;
                if (_Inst == null)
                {
                    // If the prefab exists but lacks a MgrGVQuest component, GetComponent returns
                    // null and the bare-object fallback below replaces it.
                    GameObject gameObject = (GameObject)Instantiate(Resources.Load("MgrApp/MgrGVQuest"));
                    if (gameObject != null)
                    {
                        _Inst = gameObject.GetComponent<MgrGVQuest>();
                    }
                    if (_Inst == null)
                    {
                        gameObject = new GameObject("MgrGVQuest");
                        _Inst = gameObject.AddComponent<MgrGVQuest>();
                    }

                    // A new instance is parented under a shared Managers root so that it survives
                    // scene loads. DontDestroyOnLoad is applied only when this code creates that
                    // root.
                    GameObject obj = GameObject.Find("Managers");
                    if (obj == null)
                    {
                        obj = new GameObject("Managers");
                        GameObject.DontDestroyOnLoad(obj);
                    }
                    _Inst.transform.parent = obj.transform;
                }
                // InitInternal runs each time the instance is resolved. Protocol registration is
                // in Init, which this getter does not call, so Init must be called separately
                // before any quest reply can be handled.
                _Inst.InitInternal();
            }
            return _Inst;
        }
    }

    /// <summary>
    /// Returns the live queue rather than a copy, so dequeuing here consumes the entries.
    /// </summary>
    public Queue<int> CLEAR_QUEST_ID
    {
        get { return m_arClearQuestID; }
    }

    public Queue<int> CANCEL_QUEST_ID
    {
        get { return m_arCancelQuestID; }
    }

    public bool IN_PB_FLAG
    {
        get { return m_bPresentBox; }
    }

    public bool DAILY_CLEAR_CHAT_FLAG
    {
        get { return m_bDailyQuestClearChatFlag; }
    }

    public void Start()
    {
    }

    public void Update()
    {

    }

    /// <summary>
    /// All eight protocols route to the same dispatcher, CB_QUEST_S, with null as the third
    /// argument.
    /// </summary>
    public void Init()
    {
        MgrGVProtcol.RegCallBack(E_PROTO.QUEST_ACCEPT, CB_QUEST_S, null);
        MgrGVProtcol.RegCallBack(E_PROTO.QUEST_ACCEPT_TUTORIAL, CB_QUEST_S, null);
        MgrGVProtcol.RegCallBack(E_PROTO.QUEST_ACHIEVE, CB_QUEST_S, null);
        MgrGVProtcol.RegCallBack(E_PROTO.QUEST_CANCEL, CB_QUEST_S, null);
        MgrGVProtcol.RegCallBack(E_PROTO.QUEST_START, CB_QUEST_S, null);
        MgrGVProtcol.RegCallBack(E_PROTO.QUEST_CLEAR, CB_QUEST_S, null);
        MgrGVProtcol.RegCallBack(E_PROTO.QUEST_REPORT, CB_QUEST_S, null);
        MgrGVProtcol.RegCallBack(E_PROTO.ACCEPT_DAILY_QUEST, CB_QUEST_S, null);
    }

    /// <summary>
    /// The callback runs only after a successful reply names a known quest. _sbjID is narrowed to
    /// ushort, which in the default unchecked context wraps values above 65535 (65536 becomes 0).
    /// </summary>
    public void QuestAccept(int _id, OnQuestAcceptCallback _callback, int _sbjID = 0)
    {
        m_onQuestAcceptCallback = _callback;
        S_SEND_QUEST_ACCEPT_DATA param = new S_SEND_QUEST_ACCEPT_DATA();
        param.ID = _id;
        param.KEYMAP_SUBJECT_ID = (ushort)_sbjID;
        MgrGVProtcol.Send(E_PROTO.QUEST_ACCEPT, param);
    }

    /// <summary>
    /// Uses the same callback slot as QuestAccept and sends no subject ID. The reply also ends in
    /// the callback or in MoveToNextScene.
    /// </summary>
    public void QuestAcceptTutorial(int _id, OnQuestAcceptCallback _callback)
    {
        m_onQuestAcceptCallback = _callback;
        S_SEND_QUEST_ACCEPT_TUTORIAL_DATA param = new S_SEND_QUEST_ACCEPT_TUTORIAL_DATA();
        param.ID = _id;
        MgrGVProtcol.Send(E_PROTO.QUEST_ACCEPT_TUTORIAL, param);
    }

    /// <summary>
    /// Takes no callback. RecvDailyQuestAccept reloads the quest list and player status, closes
    /// window 49 and shows the port parts.
    /// </summary>
    public void DailyQuestAccept(int _select_id)
    {
        S_SEND_ACCEPT_DAILY_QUEST_DATA param = new S_SEND_ACCEPT_DAILY_QUEST_DATA();
        param.QUEST_ID = _select_id;
        MgrGVProtcol.Send(E_PROTO.ACCEPT_DAILY_QUEST, param);
    }

    /// <summary>
    /// With a callback, the reply also reloads the keymap list before invoking it. Without one, the
    /// reply goes to MgrGVChat.QuestCancelYes with the quest ID and the keymap list is left alone.
    /// </summary>
    public void QuestCancel(int _id, OnQuestCancelCallback _callback = null, int _sbjID = 0)
    {
        m_onQuestCancelCallback = _callback;
        S_SEND_QUEST_CANCEL_DATA param = new S_SEND_QUEST_CANCEL_DATA();
        param.ID = _id;
        param.KEYMAP_SUBJECT_ID = (ushort)_sbjID;
        MgrGVProtcol.Send(E_PROTO.QUEST_CANCEL, param);
    }

    /// <summary>
    /// The reply reloads quests and officer album data and, if the quest ID has master data,
    /// continues with MoveToNextScene.
    /// </summary>
    public void QuestStart(int _id, byte _is_skip)
    {
        S_SEND_QUEST_START_DATA param = new S_SEND_QUEST_START_DATA();
        param.ID = _id;
        param.SKIP = _is_skip;
        MgrGVProtcol.Send(E_PROTO.QUEST_START, param);
    }

    public void QuestAchieve(int _id)
    {
        S_SEND_QUEST_ACHIEVE_DATA param = new S_SEND_QUEST_ACHIEVE_DATA();
        param.ID = _id;
        MgrGVProtcol.Send(E_PROTO.QUEST_ACHIEVE, param);
    }

    /// <summary>
    /// For quest IDs 1 and 23, the MgrGVApp hooks run locally before the request is sent, without
    /// waiting for the server reply.
    /// </summary>
    public void QuestClear(int _id, byte _is_skip)
    {
        switch (_id)
        {
            case 1:
                MgrGVApp.OnClearOP();
                break;

            case 23:
                MgrGVApp.OnClearTutorial();
                break;
        }

        S_SEND_QUEST_CLEAR_DATA param = new S_SEND_QUEST_CLEAR_DATA();
        param.ID = _id;
        param.SKIP = _is_skip;

        MgrGVProtcol.Send(E_PROTO.QUEST_CLEAR, param);
    }

    /// <summary>
    /// The callback receives the whole report reply, and keymap data is synced from that reply only
    /// when a callback is set.
    /// </summary>
    public void QuestReport(int _id, OnQuestReportCallback _callback = null, int _sbjID = 0)
    {
        m_onQuestReportCallback = _callback;
        S_SEND_QUEST_REPORT_DATA param = new S_SEND_QUEST_REPORT_DATA();
        param.ID = _id;
        param.KEYMAP_SUBJECT_ID = (ushort)_sbjID;
        MgrGVProtcol.Send(E_PROTO.QUEST_REPORT, param);
    }

    /// <summary>
    /// Maps a quest's current step to the next request. CONTRACT sends QuestStart, and FINISH or
    /// ACHIEVE sends QuestClear, both passing the quest's skip flag. Any other step sends nothing.
    /// </summary>
    public void QuestReaded(S_INFO_QUEST _quest)
    {
        if (_quest.PROC == E_QUEST_STEP.CONTRACT)
        {
            QuestStart(_quest.ID, _quest.IS_SKIP);
        }
        else if (_quest.PROC == E_QUEST_STEP.FINISH || _quest.PROC == E_QUEST_STEP.ACHIEVE)
        {
            QuestClear(_quest.ID, _quest.IS_SKIP);
        }
    }

    public void SetScenarioCallback(OnScenarioCallback _callback)
    {
        m_onScenarioCallback = _callback;
    }

    /// <summary>
    /// OTHER and any lineage not listed share the ETC message, so this method always returns a
    /// message lookup result.
    /// </summary>
    public string GetKindString(E_QUEST_LINEAGE _lineage)
    {
        string res = string.Empty;
        switch (_lineage)
        {
            case E_QUEST_LINEAGE.EXPLORE://探索
                res = MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_AP);
                break;

            case E_QUEST_LINEAGE.BATTLE://海戦
                res = MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_BP);
                break;

            case E_QUEST_LINEAGE.TRADE://交易
                res = MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_CP);
                break;
            
            case E_QUEST_LINEAGE.OTHER://その他
            default:
                res = MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_ETC);
                break;
        }
        return res;
    }

    public S_INFO_QUEST ClientCheck( E_SYS_SCENE _scene )
    {
        foreach (S_INFO_QUEST quest in MgrGVPlayer.QUEST_LIST.QUEST_ARRAY)
        {
            if (quest.ID == 0)
                continue;
            S_FIX_QUEST fix_quest = MgrGVFix.FindDataQuest(quest.ID);
            if (fix_quest == null)
                continue;
        }

        return null;
    }

    /// <summary>
    /// クエストタイプからクエストデータを返却
    /// </summary>
    public static S_FIX_QUEST FindQuestData(E_QUEST_TYPE _type)
    {
        // Returns the first master record, in quest-list order, whose TYPE matches. The comparison
        // uses the master data's TYPE, not the player entry's. ID 0 slots are skipped, and IDs
        // without master data are logged and skipped.
        foreach (S_INFO_QUEST quest in MgrGVPlayer.QUEST_LIST.QUEST_ARRAY)
        {
            if (quest.ID == 0) 
                continue;
            S_FIX_QUEST fix_quest = MgrGVFix.FindDataQuest(quest.ID);
            if (fix_quest == null)
            {
                Debug.LogError("Quest data not found ID=" + quest.ID);
                continue;
            }
            if (fix_quest.TYPE == _type)
                return fix_quest;
        }
        return null;
    }

    // チャレンジクエストの達成チェック
    public static bool IsEnableReport(bool bKeyMapSubject=false)
    {
        // Challenge deadlines are compared against server time, not the device clock.
        DateTime date_time = MgrGVPlayer.SYSTEM.SERVER_TIME;

        foreach (S_INFO_QUEST quest in MgrGVPlayer.QUEST_LIST.QUEST_ARRAY)
        {
            if (quest.ID == 0)
                continue;
            // The flag picks one of two disjoint sets. True checks only KEYMAP and KEYMAP_TRIAL
            // quests, and false checks every other type.
            if (bKeyMapSubject)
            {
                if (quest.TYPE != E_QUEST_TYPE.KEYMAP && quest.TYPE != E_QUEST_TYPE.KEYMAP_TRIAL)
                    continue;
            }
            else
            {
                if (quest.TYPE == E_QUEST_TYPE.KEYMAP || quest.TYPE == E_QUEST_TYPE.KEYMAP_TRIAL)
                    continue;
            }
            // A challenge quest counts only before its deadline: 08:59:59 on the day after DATE,
            // or on the same day when DATE is before 09:00. For example, DATE at 10:00 on day D
            // gives D+1 08:59:59, and DATE at 07:30 on D gives D 08:59:59. Once server time
            // reaches the deadline, the quest is skipped.
            if( quest.TYPE == E_QUEST_TYPE.CHALLENGE)
            {
                // DateTime.Parse uses the current culture and throws FormatException when DATE
                // cannot be parsed.
                DateTime dtTime=DateTime.Parse(quest.DATE);
                DateTime dtLastTime = new DateTime(dtTime.Year, dtTime.Month, dtTime.Day, 8, 59, 59);
                dtLastTime = dtLastTime.AddDays(1);
                if (dtTime.Hour < 9)
                {
                    dtLastTime = new DateTime(dtTime.Year, dtTime.Month, dtTime.Day, 8, 59, 59);
                }
                Debug.Log("dtLastTime:" + dtLastTime + "dtTime:" + date_time);
                if( dtLastTime <= date_time)
                {
                    continue;
                }
            }
            // Returns true at the first quest that passes the filters and is at COMPLETE;
            // otherwise it returns false.
            if (quest.PROC == E_QUEST_STEP.COMPLETE)
                return true;
        }

        return false;
    }

    /// <summary>
    /// シナリオ開始前後のクエストを返却
    /// </summary>
    public static S_INFO_QUEST GetInfoWithScenario()
    {
        // Returns the first quest in list order that is either at CONTRACT with a prologue or at
        // ACHIEVE with an epilogue, and null when none matches.
        foreach (S_INFO_QUEST quest in MgrGVPlayer.QUEST_LIST.QUEST_ARRAY)
        {
            S_FIX_QUEST fix_quest = MgrGVFix.FindDataQuest(quest.ID);
            if (fix_quest == null)
                continue;
            switch (quest.PROC)
            {
                case E_QUEST_STEP.CONTRACT:
                    if (fix_quest.IsHavePrologue() == true)
                    {
                        return quest;
                    }
                    break;

                case E_QUEST_STEP.ACHIEVE:
                    if (fix_quest.IsHaveEpilogue() == true)
                    {
                        return quest;
                    }
                    break;
            }
        }
        return null;
    }

    /// <summary>
    /// シナリオ表示条件に当てはまる
    /// </summary>
    public static S_INFO_QUEST GetActiveScenario()
    {
        // MoveToNextScene calls this to decide whether to route to the scenario, and
        // MoveToScenario looks the quest up again, getting the same result while the quest list is
        // unchanged.
        S_INFO_QUEST quest_info = GetInfoWithScenario();
        if (quest_info == null)
        {
            return null;
        }

        return quest_info;
    }

    public static void MoveToScenario()
    {
        S_INFO_QUEST quest_info = GetActiveScenario();
        if (quest_info == null)
        {
            return;
        }

        // When another scene is current, this only requests the scenario scene, and the stored
        // callback is left in place. When the scenario scene is current, the callback fires once
        // and is cleared. If no callback is stored, nothing happens.
        if (MgrScene.Inst.NOW != (int)E_SYS_SCENE.SCENARIO)
        {
            MgrScene.SetNext((int)E_SYS_SCENE.SCENARIO);
        }
        else if (Inst.m_onScenarioCallback != null)
        {
            Inst.m_onScenarioCallback(quest_info.ID, quest_info.PROC);
            Inst.m_onScenarioCallback = null;
        }
    }

    /// <summary>
    /// 報告が可能なクエストリストを取得
    /// </summary>
    public List<int> GetCompletableQuestID(int nSceneID)
    {
        // Collects, in list order, the IDs of quests at ACHIEVE that have master data.
        List<int> ret = new List<int>();
        foreach (S_INFO_QUEST quest in MgrGVPlayer.QUEST_LIST.QUEST_ARRAY)
        {
            if (quest.PROC != E_QUEST_STEP.ACHIEVE)
                continue;
            S_FIX_QUEST fix_quest = MgrGVFix.FindDataQuest(quest.ID);
            if (fix_quest == null)
                continue;
            ret.Add(quest.ID);
        }
        return ret;
    }

    /// <summary>
    /// 達成可能なクエストリストを取得
    /// </summary>
    public List<S_FIX_QUEST> GetAchivableQuestData(int nSceneID)
    {
        // Collects the master records of quests at FINISH, in list order, skipping IDs without
        // master data.
        List<S_FIX_QUEST> ret = new List<S_FIX_QUEST>();
        foreach (S_INFO_QUEST quest in MgrGVPlayer.QUEST_LIST.QUEST_ARRAY)
        {
            if (quest.PROC != E_QUEST_STEP.FINISH)
                continue;
            S_FIX_QUEST fix_quest = MgrGVFix.FindDataQuest(quest.ID);
            if (fix_quest == null)
                continue;
            ret.Add(fix_quest);
        }
        return ret;
    }

    /// <summary>
    /// Appends in array order after the existing entries. Duplicates are not filtered, so an ID can
    /// be queued more than once.
    /// </summary>
    public void SetClearQuestID(int[] _arClearQuestID)
    {
        for (int i = 0; i < _arClearQuestID.Length; ++i)
        {
            m_arClearQuestID.Enqueue(_arClearQuestID[i]);
        }
    }

    public void SetCancelQuestID(int[] _arCancelQuestID)
    {
        for (int i = 0; i < _arCancelQuestID.Length; ++i)
        {
            m_arCancelQuestID.Enqueue(_arCancelQuestID[i]);
        }
    }

    /// <summary>
    /// Queues quests the fleet can act on at its current point, skipping quests already at ACHIEVE
    /// or COMPLETE. The points are those that GetArrayByPointBaseID lists for the quest's TARGET_B.
    /// Repeated calls can enqueue the same ID again.
    /// </summary>
    public void AddQuestChatOther(bool _bEach = false)
    {
        int sea_map = MgrGVPlayer.FLEET.POINT_ID;
        List<S_INFO_QUEST> quests = MgrGVPlayer.QUEST_LIST.QUEST_ARRAY;
        for (int i = 0; i < quests.Count; i++)
        {
            S_FIX_QUEST fix_quest = MgrGVFix.FindDataQuest(quests[i].ID);
            if (fix_quest == null)
                continue;
            if (quests[i].PROC == E_QUEST_STEP.ACHIEVE || quests[i].PROC == E_QUEST_STEP.COMPLETE)
                continue;

            if (fix_quest.KIND == E_QUEST_KIND.TRADE)
            {
                // Trade quests are considered only when _bEach is false, and are queued when the
                // fleet's point is among those points.
                if (_bEach == false)
                {
                    List<S_FIX_POINT> fix_points = new List<S_FIX_POINT>();
                    MgrGVFix.GetArrayPoint().GetArrayByPointBaseID(ref fix_points, fix_quest.TARGET_B);
                    for (int j = 0; j < fix_points.Count; j++)
                    {
                        if (fix_points[j].ID == sea_map)
                        {
                            m_arClearQuestID.Enqueue(quests[i].ID);
                            break;
                        }
                    }
                }
            }
            else if (fix_quest.KIND == E_QUEST_KIND.FUND_LOAN)
            {
                // A fund-loan quest needs TARGET_A silver or more. It is queued when "fleet is at
                // one of the points" equals _bEach. So a call with false queues loans payable away
                // from those points, and a call with true queues the ones there.
                if (fix_quest.TARGET_A <= MgrGVPlayer.STATUS.SILVER)
                {
                    bool bOK = false;
                    List<S_FIX_POINT> fix_points = new List<S_FIX_POINT>();
                    MgrGVFix.GetArrayPoint().GetArrayByPointBaseID(ref fix_points, fix_quest.TARGET_B);
                    for (int j = 0; j < fix_points.Count; j++)
                    {
                        if (fix_points[j].ID == sea_map)
                        {
                            bOK = true;
                            break;
                        }
                    }
                    if (bOK == _bEach)
                    {
                        m_arClearQuestID.Enqueue(quests[i].ID);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Takes the first source found, in priority order: the player's quest entry, the player's
    /// point-base data for TARGET_A, then the master point-base data. Each step uses integer
    /// division and the result is capped at 10. For example, PARAM 7 gives (7+2)/3 = 3, CITY_LV 5
    /// gives 8/3 = 2, and LEVEL 40 gives 43/3 = 14, capped to 10. If no source is found, the result
    /// is 0.
    /// </summary>
    static public int GetInvestDifficulty( S_FIX_QUEST _rFixQuest )
    { 
        int result = 0;

        S_INFO_QUEST rQuest = MgrGVPlayer.QUEST_LIST.Find(_rFixQuest.ID);
        if (rQuest != null)
        {
            // クエスト
            result = (rQuest.PARAM + 2) / 3;
        }
        else
        {
            S_INFO_POINT_BASE rInfoPointBase = MgrGVPlayer.POINT_BASE_LIST.FindFromPoint(_rFixQuest.TARGET_A);
            if (rInfoPointBase != null)
            {
                result = (rInfoPointBase.CITY_LV + 3) / 3;
                
            }
            else
            {
                S_FIX_POINT_BASE rFixPointBase = MgrGVFix.FindDataPointBase(_rFixQuest.TARGET_A);
                if (rFixPointBase != null)
                {
                    result = (rFixPointBase.LEVEL + 3) / 3;
                }
            }
        }

        if (result > 10) result = 10;
        return result;
    }

    public void InPBFlagOn()
    {
        m_bPresentBox = true;
    }

    public void InPBFlagOff()
    {
        m_bPresentBox = false;
    }

    public void DaliyChatFlagON()
    {
        m_bDailyQuestClearChatFlag = true;
    }

    public void DaliyChatFlagOFF()
    {
        m_bDailyQuestClearChatFlag = false;
    }

    // インターナルメソッド

    protected void InitInternal()
    {
    }

    /// <summary>
    /// Routes each registered protocol to its reply handler. It returns true for every protocol,
    /// including unknown ones, which are only logged.
    /// </summary>
    protected bool CB_QUEST_S(E_PROTO _proto, object _param)
    {
        switch (_proto)
        {
            case E_PROTO.QUEST_ACCEPT:
                RecvQuestAccept(_param);
                break;

            case E_PROTO.QUEST_ACCEPT_TUTORIAL:
                RecvQuestAcceptTutorial(_param);
                break;

            case E_PROTO.QUEST_ACHIEVE:
                RecvQuestAchieve( _param);
                break;

            case E_PROTO.QUEST_CANCEL:
                RecvQuestCancel(_param);
                break;

            case E_PROTO.QUEST_START:
                RecvQuestStart(_param);
                break;

            case E_PROTO.QUEST_CLEAR:
                RecvQuestClear(_param);
                break;

            case E_PROTO.QUEST_REPORT:
                RecvQuestReport(_param);
                break;

            case E_PROTO.ACCEPT_DAILY_QUEST:
				RecvDailyQuestAccept(_param);
                break;

            default:
                Debug.LogError("unknown_proto_type:" + _proto);
                break;
        }
        return true;
    }

    protected void FUNC_CONFIRM(object _param)
    {
    }


    protected bool CALLBACK_QUEST_FAILED(E_PROTO _proto, object _param)
    {
        MgrWnd.LockDel();
        return true;
    }

    protected void RecvQuestAccept(object _param)
    {
        S_RECV_QUEST_ACCEPT_DATA recv = _param as S_RECV_QUEST_ACCEPT_DATA;

        // Silver, vital, quest list and clear-ID queue are all synced before the callback or scene
        // change, so either one sees the updated state.
        MgrGVPlayer.STATUS.SetSilver(recv.MONEY);
        MgrGVPlayer.STATUS.SetVital(recv.GET_SYNC_WATER());
        MgrGVPlayer.QUEST_LIST.Init(recv.GET_QUEST(), false);
        Inst.SetClearQuestID(recv.QUEST_CLEAR_ID);

        // For an unknown quest ID, the method returns after the sync without consuming the stored
        // callback, and the next accept request overwrites it.
        S_FIX_QUEST fix_quest = MgrGVFix.FindDataQuest(recv.ID);
        if (fix_quest == null)
        {
            Debug.LogError("unknown_quest=" + recv.ID);
            return;
        }

        // The callback, when present, replaces scene routing entirely; only one of the two ever
        // happens.
        if (m_onQuestAcceptCallback != null)
        {
            m_onQuestAcceptCallback();
            m_onQuestAcceptCallback = null;
        }
        else
        {
            MoveToNextScene();
        }
    }

    protected void RecvQuestAcceptTutorial(object _param)
    {
        S_RECV_QUEST_ACCEPT_TUTORIAL_DATA recv = _param as S_RECV_QUEST_ACCEPT_TUTORIAL_DATA;

        MgrGVPlayer.QUEST_LIST.Init(recv.GET_QUEST(), false);

        S_FIX_QUEST fix_quest = MgrGVFix.FindDataQuest(recv.ID);
        if (fix_quest == null)
        {
            Debug.LogError("unknown_quest=" + recv.ID);
            return;
        }

        if (m_onQuestAcceptCallback != null)
        {
            m_onQuestAcceptCallback();
            m_onQuestAcceptCallback = null;
        }
        else
        {
            MoveToNextScene();
        }
    }

    protected void RecvQuestAchieve(object _param)
    {
        S_RECV_QUEST_ACHIEVE_DATA recv = _param as S_RECV_QUEST_ACHIEVE_DATA;

        MgrGVPlayer.QUEST_LIST.Init(recv.GET_QUEST(), false);

        MgrGVPlayer.STATUS.SetSilver(recv.MONEY);
        GVWndPlayerStatus.NotifyUpdate();

        // The cancelled IDs from the reply are queued before any of the early returns below, so
        // they are recorded in every case.
        Inst.SetCancelQuestID(recv.CANCEL_ID);
        List<string> mes = new List<string>();
        string strClearMes = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_QUEST_CLEAR);

        // QUEST_PROC is read at the same index as QUEST_ID. Only fund-loan quests that reached
        // ACHIEVE in this reply change the outcome. The first of those with SCE_NUM2 > 0 hands off
        // to CallQuestClearChat and returns, skipping the port signal and the chat message below.
        // Otherwise the message becomes the loan-payment text and the loop stops at that quest.
        for (int i = 0; i < recv.QUEST_ID.Length; ++i)
        {
            S_FIX_QUEST fix_quest = MgrGVFix.FindDataQuest(recv.QUEST_ID[i]);
            if (fix_quest == null)
                continue;

            if (fix_quest.KIND == E_QUEST_KIND.FUND_LOAN)
            {
                if (recv.QUEST_PROC[i] != (int)E_QUEST_STEP.ACHIEVE)
                    continue;

                if (fix_quest.SCE_NUM2 > 0)
                {
                    MgrGVChat.Inst.CallQuestClearChat();
                    return;
                }
                else
                {
                    strClearMes = MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_QUET_SUPPLY_PAY_MONEY);
                    break;
                }
            }
        }

        mes.Add(strClearMes);

        // The quest signal is refreshed only when the current view is the port view.
        GVWndViewBase base_var = MgrGVApp.GetView();
        if (base_var != null && base_var.VIEW_TYPE == GVWndViewBase.E_VIEW_TYPE.PORT)
        {
            GVWndPortView port_view = base_var as GVWndPortView;
            if (port_view != null)
            {
                port_view.UpdateQuestSignal();
            }
        }

        MgrGVChat.Inst.SetChatMessage(E_CHAT_TYPE.QUEST_CLEAR, 0, 2001, 0, mes);
    }

    protected void RecvQuestCancel(object _param)
    {
        // The keymap list is reloaded only on the callback path; the chat path leaves it
        // unchanged.
        S_RECV_QUEST_CANCEL_DATA recv = _param as S_RECV_QUEST_CANCEL_DATA;

        MgrGVPlayer.QUEST_LIST.Init(recv.GET_QUEST(), false);

        if (m_onQuestCancelCallback != null)
        {
            MgrGVPlayer.KEYMAP_LIST.Init(recv.GET_KEYMAP(), false);
            m_onQuestCancelCallback();
            m_onQuestCancelCallback = null;
        }
        else
        {
            MgrGVChat.Inst.QuestCancelYes(recv.ID);
        }
    }

    protected void RecvQuestStart( object _param )
    {
        S_RECV_QUEST_START_DATA recv = _param as S_RECV_QUEST_START_DATA;

        // Officer album data from the reply is applied before scene routing.
        MgrGVPlayer.QUEST_LIST.Init(recv.GET_QUEST(), false);
        MgrGVPlayer.ALBUM_LIST.InitOfficer(recv.GET_ALBUM_OFFICER());

        S_FIX_QUEST fix_quest = MgrGVFix.FindDataQuest(recv.ID);
        if (fix_quest == null)
        {
            Debug.LogError("unknown_quest=" + recv.ID);
            return;
        }

        MoveToNextScene();
    }

    /// <summary>
    /// GOLD is narrowed to ushort before SetMoney. A card is added only when CARD_UID is nonzero,
    /// and it is built from master data with a count of 1.
    /// </summary>
    protected void SyncReward(S_UT_REWARD rReward)
    {
        MgrGVPlayer.STATUS.SetMoney((ushort)rReward.GOLD, null, rReward.SILVER);
        MgrGVPlayer.STATUS.SetLottery(rReward.LOT_POINT);
        MgrGVPlayer.STATUS.SetMaterialShip(rReward.MATERIAL);

        if (rReward.CARD_UID != 0)
        {
            S_INFO_CARD rInfoCard = new S_INFO_CARD();
            S_INFO_UID uid = new S_INFO_UID(rReward.CARD_UID);
            rInfoCard.SetDataFromFix(uid, rReward.CARD_ID, 1);
            MgrGVPlayer.CARD_LIST.AddCommision(rInfoCard);
        }

        GVWndPlayerStatus.NotifyUpdate();
    }

    protected void RecvQuestClear(object _param)
    {
        S_RECV_QUEST_CLEAR_DATA recv = _param as S_RECV_QUEST_CLEAR_DATA;

        // Quest list, cleared-quest record, kingdom, player status, rewards and officer album are
        // all applied before any flash is queued, so the flash and scene code sees the final
        // state.
        MgrGVPlayer.QUEST_LIST.Init(recv.GET_QUEST(), false );
        MgrGVPlayer.CLEARED_QUEST_LIST.AddClearQuest(recv.ID, recv.CLEAR_TIME);
        MgrGVPlayer.KINGDOM.Init(recv.GET_PL_KINGDOM());
        MgrGVPlayer.STATUS.Init( recv.GET_PLAYER() );

        SyncReward(recv.GET_REWARD());
        MgrGVPlayer.ALBUM_LIST.InitOfficer(recv.GET_ALBUM_OFFICER());

        // The stored present count is compared before SetPresentNum overwrites it. The flag is
        // only ever raised here; it is lowered only by InPBFlagOff.
        if (MgrGVPlayer.STATUS.PRESENT_NUM < recv.PRESENT_NUM)
        {
            m_bPresentBox = true;
        }
        MgrGVPlayer.STATUS.SetPresentNum(recv.PRESENT_NUM);

        GVWndPlayerStatus.NotifyUpdate();

        // ===================================================================================
        // フラッシュを実行
        MgrGVSE.Stop();

        if (recv.CHART_MISSION == 2)// CHART_MISSIONの値が2だったら"シーカードクエストコンプリート"のフラッシュを管理リストに保存。
        {
            // The quest ID stored here later selects the chart in GetMissionChartID.
            m_dictFlash.Add(E_FLASH.CHART_M_COMPLETE, recv.ID);
        }

        if (recv.LV_UP_LEVEL != 0)// レベルアップチェック
        {
            MgrGVPlayer.STATUS.SetLevel(recv.LV_UP_LEVEL, recv.FAME_GAIN, 0);
            MgrGVPlayer.STATUS.SetVital(recv.LV_UP_WATER_NOW, recv.LV_UP_WATER_MAX, recv.LV_UP_WATER_TO_RECOVER);
            MgrGVPlayer.STATUS.SetFood(recv.LV_UP_FOOD_NOW, recv.LV_UP_FOOD_MAX);
            GVWndPlayerStatus.NotifyUpdate();
            // The value stored with LV_UP is never read; only the key matters.
            m_dictFlash.Add(E_FLASH.LV_UP, 0);
        }

        //フラッシュがあればここでフラッシュ実行して終わる。
        CallNextFlash();
    }

    protected int GetMissionChartID(int nQuestID, S_FIX_POINT rFixPoint)
    {
        // Quest 30176 uses a fixed chart lookup with 19 and 1. Every other quest uses the current
        // point's SEAMAP_ID and IDENTIFY.
        if(nQuestID == 30176)
        {
            return MgrGVFix.GetArrayChart().FindChartIDByID(19, 1);
        }

        return MgrGVFix.GetArrayChart().FindChartIDByID(rFixPoint.SEAMAP_ID, rFixPoint.IDENTIFY);
    }

    protected void RecvQuestReport(object _param)
    {
        S_RECV_QUEST_REPORT_DATA recv = _param as S_RECV_QUEST_REPORT_DATA;

        // The daily stamp is updated together with the quest list.
        MgrGVPlayer.QUEST_LIST.Init(recv.GET_QUEST(), false);
        MgrGVPlayer.QUEST_LIST.SetDailyStamp(recv.DAILY_STAMP, null);

        MgrGVPlayer.CLEARED_QUEST_LIST.AddClearQuest(recv.ID, recv.CLEAR_TIME);

        SyncReward(recv.GET_REWARD());

        // Same present-box check as for clear replies; it must run before SetPresentNum.
        if (MgrGVPlayer.STATUS.PRESENT_NUM < recv.PRESENT_NUM)
        {
            m_bPresentBox = true;
        }
        MgrGVPlayer.STATUS.SetPresentNum(recv.PRESENT_NUM);

        GVWndPlayerStatus.NotifyUpdate();

        // コールバック設定があればそちらへ
        if (m_onQuestReportCallback != null)
        {
            // Keymap, keymap bonus, command step and keymap officers are synced only when a
            // callback was supplied, and before it runs, so the callback sees them.
            MgrGVPlayer.KEYMAP_LIST.Init(recv.GET_KEYMAP(), false);
            MgrGVPlayer.KEYMAP_BONUS.Init(recv.GET_KEYMAP_BONUS());
            MgrGVPlayer.STATUS.SetKeyMapCommandStep((E_KEYMAP_COMMAND_STEP)recv.KEYMAP_COMMAND_STEP);
            MgrGVPlayer.KEYMAP_OFFICER.Init(recv.GET_KEYMAP_OFFICER());
            m_onQuestReportCallback(recv);
            m_onQuestReportCallback = null;
        }

        // Treasure map and sea search data are synced for every report, with or without a
        // callback.
        MgrGVPlayer.TREASURE_MAP_LIST.Init(recv.GET_TREASURE_MAP());
        MgrGVPlayer.SEA_SEARCH.Init(recv.GET_SEA_SEARCH());

        GVWndQuestList wnd = MgrWnd.Find(17) as GVWndQuestList;//トレジャーマップ報告管理を持たせていたので、チュートリアル時にトレジャーマップの報告メッセージが出ないように。
        if (!TBL_TUTORIAL.IsTutorialFromID(recv.ID))
        {
            if (wnd != null)
            {
                wnd.ReportQuest(recv);
                wnd.NotifyExp(recv);
            }
        }

        // When window 17 is not open, the treasure map fields below are not recorded.
        if (wnd == null)
            return;

        wnd.m_nTreasureMapID = recv.GET_TREASURE_MAP_ID;

        // Looks up the chart and quest IDs for the map the reply names. If no entry matches, the
        // window keeps its previous values.
        foreach (S_INFO_TREASURE_MAP rInfo in MgrGVPlayer.TREASURE_MAP_LIST.TREASURE_MAP)
        {
            if (rInfo == null)
            {
                continue;
            }

            if (rInfo.TREASURE_MAP_ID == wnd.m_nTreasureMapID)
            {
                wnd.m_nTreasureMapChartID = rInfo.TREASURE_MAP_CHART_ID;
                wnd.m_nQuestID = rInfo.QUEST_ID;
                break;
            }
        }

        // トレジャーマップダイアログ表示
        if (recv.GET_TREASURE_MAP_STATUS == 1)
        {
            // トレジャーマップ取得
            wnd.m_bDispGetTreasureMap = true;
        }
        else if (recv.GET_TREASURE_MAP_STATUS == 2)
        {
            // トレジャーマップ整理
            wnd.m_bDispOrganizeTreasureMap = true;
        }
    }

    protected void RecvDailyQuestAccept(object _param)
    {
        // Quest list and player status are reloaded before the displays are refreshed.
        S_RECV_ACCEPT_DAILY_QUEST_DATA recv = _param as S_RECV_ACCEPT_DAILY_QUEST_DATA;

        MgrGVPlayer.QUEST_LIST.Init(recv.GET_QUEST(), false);
        MgrGVPlayer.STATUS.Init(recv.GET_PLAYER());

        // 表示更新
        GVWndPlayerStatus.NotifyUpdate();
        GVWndEventInfo wndEventInfo = MgrWnd.Find(50) as GVWndEventInfo;
        if (wndEventInfo != null)
            wndEventInfo.NotifyRebuild();

        // デイリークエスト選択画面破棄
        MgrWnd.LockDel();
        // Window 49 is destroyed right after the lock release.
        MgrWnd.FindDestroy(49);

        // 港のパーツを表示して終了
        GVWndViewBase viev = MgrGVApp.GetView();
        // The port parts are shown only when a current view exists.
        if (viev != null)
            viev.ShowPortParts();
    }

    /// <summary>
    /// フラッシュが無い場合にシナリオ等に飛ばすメソッド
    /// </summary>
    public void CallNextFlash()
    {
        // Any flash window left from a previous pass is destroyed first; these IDs are the same
        // ones passed to Emit below.
        MgrWnd.FindDestroy(64);
        MgrWnd.FindDestroy(57);

        // The scenario window (ID 51) may be null and is passed as is to either flash.
        GVWndScenario GV_Wnd_Scenario = MgrWnd.Find(51) as GVWndScenario;
        // Removing from m_dictFlash while a foreach runs over it makes the enumerator throw on its
        // next MoveNext, so each pass may safely handle only one entry and must then leave the
        // loop.
        foreach (KeyValuePair<E_FLASH, int> FlashEnum in m_dictFlash)
        {
            E_FLASH eFlashType = FlashEnum.Key;
            int nNum = FlashEnum.Value;
            // The entry is removed before it is acted on, so it is never replayed.
            m_dictFlash.Remove(eFlashType);

            switch (eFlashType)
            {
                case E_FLASH.CHART_M_COMPLETE:
                    int nID = MgrGVPlayer.FLEET.POINT_ID;
                    S_FIX_POINT point = MgrGVFix.FindDataPoint(nID);
                    // When the fleet's point has no master data, the chart flash is dropped with
                    // no effect. The trailing break then leaves the loop and the remaining entries
                    // are checked below.
                    if (point == null)
                        break;

                    MgrWnd.LockAdd();
                    int nChartID = GetMissionChartID(nNum, point);
                    GVProductChartMission.Emit(64, GV_Wnd_Scenario, nChartID);
                    // Plays one flash and returns. The remaining entries stay queued until
                    // CallNextFlash runs again.
                    return;

                case E_FLASH.LV_UP:
                    MgrWnd.LockAdd();
                    GVProductLevelUp.Emit(57, GV_Wnd_Scenario);
                    return;
            }
            break;
        }

        // For example, with both flashes queued, the first call plays one, the next call plays the
        // other, and a third call finds the dictionary empty and moves on to MoveToNextScene.
        if (m_dictFlash.Count > 0)
        {
            CallNextFlash();
        }
        else
        {
            MoveToNextScene();
        }

    }

    /// <summary>
    /// Checks in priority order: name input, invite code, an active scenario quest, then the
    /// tutorial's next scene, and finally a return to port when the scenario scene is current. When
    /// none applies, no scene change is requested.
    /// </summary>
    public void MoveToNextScene()
    {
        if (TBL_TUTORIAL.IsNeedName() == true)
        {
            MgrScene.SetNext((int)E_SYS_SCENE.INPUT_NAME);

            return;
        }

        if (TBL_TUTORIAL.IsNeedInviteCode() == true)
        {
            MgrScene.SetNext((int)E_SYS_SCENE.INPUT_INVITE_CODE);

            return;
        }

        // シナリオが入っているか
        S_INFO_QUEST quest_info = GetActiveScenario();
        if (quest_info != null)
        {
            MoveToScenario();
            return;
        }

        E_SYS_SCENE next_scene = TBL_TUTORIAL.GetNextScene();
        if (next_scene != E_SYS_SCENE.INVALID)
        {
            MgrScene.SetNext((int)next_scene);

            return;
        }
        else if (MgrScene.Inst.NOW == (int)E_SYS_SCENE.SCENARIO)
        {
            MgrScene.SetNext((int)E_SYS_SCENE.PORT);

            return;
        }
    }
}
