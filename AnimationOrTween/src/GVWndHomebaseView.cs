/*
 * Drives the homebase screen. It decides from player data whether the player is creating a base,
 * relocating, or standing at the base. It then plays a queued officer dialogue, builds the tab
 * footer and opens the window for the current tab. Control runs OnCreate or Rebuild, then
 * InitInternal, MakeQueue, NextTalkEmit and MakeOfficerTalk. Each NPC text callback sets
 * m_bNextEmit so that Update takes the next talk entry, and the END entry calls CB_TALK to show
 * the tabs. Child windows report back through handlers registered by window ID. Several of these
 * set m_bDestroyForce with m_bInvalidate, and the next Rebuild then closes children without
 * animation and reruns InitInternal.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class GVWndHomebaseView : GVWndViewBase
{
    // インスタンス
    public enum E_MODE
    {
        /// <summary>
        /// InitInternal sets INVALID when the fleet point lookup fails, and then returns without
        /// footers, talk or tab windows.
        /// </summary>
        INVALID,	//!< 不正値

        /// <summary>
        /// CREATE is set when the homebase point lookup fails; only HOMEBASE mode gets tab buttons
        /// in MakeFooter.
        /// </summary>
        CREATE,		//!< 作成モード
        RELOCATE,	//!< 移動モード
        HOMEBASE,	//!< 拠点モード
    }

    public enum E_COM
    {
        /// <summary>
        /// Numbering starts at 22, so UPDATE is 23, ADJUTANT is 24 and CONQUEST_RESULT is 25.
        /// FUNC_WND_ORGANIZE, FUNC_WND_CONQUEST and FUNC_WND_RECEPTION test the raw values 23 and
        /// 24, which equal UPDATE and ADJUTANT.
        /// </summary>
        INVALID = 22,	//!< 不正値
        UPDATE,		//!< アップデート
        ADJUTANT,	//!< 副官
        CONQUEST_RESULT,    //!< 先行調査からのメッセージを表示するためのメッセージ
    }

    public enum E_TRANSIT
    {
        /// <summary>
        /// Declaration order matters: ChangeTransit compares members numerically to pick the slide
        /// direction. INFO is 0, so an unassigned m_eTransit starts on the info tab.
        /// </summary>
        INFO,
        FACILITY,
        CONQUEST,
    }

    public enum E_TALK_TYPE
    {
        /// <summary>
        /// These are the entries of m_arTalkQueue. MakeQueue always ends a queue with END, and
        /// NextTalkEmit picks which officer's card speaks from the entry type.
        /// </summary>
        HELLO,
        APPOINT,		//!< 副官を任命してきたとき
        APPOINT_DIRECTOR,		//!< 管長を任命してきたとき
        APPOINT_SUPPLIER,		//!< 工員長を任命してきたとき
        APPOINT_RECEPTIONIST,   //!< 受付を任命してきたとき
        VISITOR,	//!< 見知らぬ来訪者
        END,		//!< 終了
    }


    /// <summary>
    /// Each view instance draws its own IDs from MgrWnd when it is constructed. They key both the
    /// RegCommand handlers and the MgrWnd Find and FindDestroy calls, so a child created under one
    /// of these IDs reports to the matching FUNC_ handler.
    /// </summary>
    private int ID_BTN_INFO			= MgrWnd.GetNewWindowID();
    private int ID_BTN_FACILITY		= MgrWnd.GetNewWindowID();
    private int ID_BTN_CONQUEST		= MgrWnd.GetNewWindowID();
    private int ID_WND_INFO			= MgrWnd.GetNewWindowID();
    private int ID_WND_FACILITY		= MgrWnd.GetNewWindowID();
    private int ID_WND_CONQUEST		= MgrWnd.GetNewWindowID();
    private int ID_WND_ORGANIZE		= MgrWnd.GetNewWindowID();
    private int ID_WND_ADJUTANT_DETAIL	= MgrWnd.GetNewWindowID();
    private int ID_WND_RECEPTION		= MgrWnd.GetNewWindowID();

    /// <summary>
    /// Every path of InitInternal overwrites this before it is first read.
    /// </summary>
    private E_MODE m_eMode = E_MODE.HOMEBASE;
    private E_TRANSIT m_eTransit;
    /// <summary>
    /// Chooses the appointment line that MakeQueue queues once the greeting has played.
    /// SetAppointMessageType sets it; CB_TALK resets it to HELLO, which matches no appointment
    /// case, so a later queue holds only END.
    /// </summary>
    private E_HOMEBASE_CAP_MESSEGE m_eMsgType = E_HOMEBASE_CAP_MESSEGE.CAP_MES_HB_HELLO;
    /// <summary>
    /// Copied from the visitor event in OpenReception so FUNC_CHAT_CALLBACK can find the matching
    /// reception window. It is reset to INVALID when that window reports 23.
    /// </summary>
    private E_HOMEBASE_VISITOR_EVENT_TYPE m_eEventType;
    /// <summary>
    /// Officer slot being viewed or appointed, taken from the info window's ADJUTANT parameter. It
    /// is passed to the organize window and used by NextTalkEmit for appointment talk.
    /// </summary>
    private E_HOMEBASE_OFFICER_TYPE m_eOfficerType = E_HOMEBASE_OFFICER_TYPE.ADJUTANT;

    /// <summary>
    /// Set by child window events so the next Rebuild closes children without the hide animation;
    /// Rebuild clears it.
    /// </summary>
    private bool m_bDestroyForce;
    /// <summary>
    /// Once set, the greeting and visitor talk are not queued again for this view instance.
    /// </summary>
    private bool m_bSayHello;
    /// <summary>
    /// Set when an organize window confirms with 23, and never cleared in this class. It suppresses
    /// the report lines in the greeting and makes SetAppointMessageType pick the adjutant
    /// appointment line.
    /// </summary>
    private bool m_bIsOrganize;
    /// <summary>
    /// Raised by FUNC_COM_TEXT and consumed in Update, so the next talk step runs in a later frame
    /// instead of inside the NPC callback.
    /// </summary>
    private bool m_bNextEmit;

    /// <summary>
    /// NPC portrait child, created lazily by MakeOfficerTalk and reused for later lines.
    /// </summary>
    private GVChildNPCTop m_rNPCTop;
    private Queue<E_TALK_TYPE> m_arTalkQueue;

    /// <summary>
    /// Card ID that the NPC child currently shows, starting at 0. MakeOfficerTalk compares against
    /// it so the portrait is refreshed only when the card changes.
    /// </summary>
    private int m_nNpcID;
    /// <summary>
    /// Card chosen for the next line. OnCreate sets it from the adjutant and UpdateNPC sets it per
    /// slot, with 0 when the slot has no card.
    /// </summary>
    private int m_nNPCCardID;

    /** function
    */
    public GVWndHomebaseView()
    {
    }

    /** MonoBehaviour
    */
    private void	Start()
    {
        base.Start();
    }

    /** MonoBehaviour
    */
    private void	Update()
    {
        base.Update();

        if (m_bNextEmit)
        {
            // Cleared before NextTalkEmit runs, so a flag raised again during that call is handled
            // on a later frame.
            m_bNextEmit = false;
            NextTalkEmit();
        }
    }

    /** WndBase
        ウィンドウを作る

        @param  なし
        @retval なし
    */
    public override void OnCreate()
    {
        // 画面作成
        int nX = 0;
        int nY = 0;
        int nWidth = GVWndViewBase.CalcWidth();
        int nHeight = GVWndViewBase.CalcHeight();
        MakeView(GVWndViewBase.E_VIEW_TYPE.HOMEBASE, new Rect(nX, nY, nWidth, nHeight));

        // Primes the speaking card with the adjutant before InitInternal may start the talk.
        m_nNPCCardID = MgrGVPlayer.HOMEBASE.GetAdjutantCardID();
        InitInternal();

        RegCommand(ID_BTN_INFO, new CmdTable(FUNC_BTN_INFO));
        RegCommand(ID_BTN_CONQUEST, new CmdTable(FUNC_BTN_CONQUEST));
        RegCommand(ID_BTN_FACILITY, new CmdTable(FUNC_BTN_FACILITY));
        RegCommand(ID_WND_INFO, new CmdTable(FUNC_WND_INFO));
        // The facility window's events go to FUNC_WND_INFO, the same handler as the info window.
        RegCommand(ID_WND_FACILITY, new CmdTable(FUNC_WND_INFO));
        RegCommand(ID_WND_ORGANIZE, new CmdTable(FUNC_WND_ORGANIZE));
        RegCommand(ID_WND_CONQUEST, new CmdTable(FUNC_WND_CONQUEST));
        RegCommand(ID_WND_RECEPTION, new CmdTable(FUNC_WND_RECEPTION));

        // The footer stays hidden while the talk plays; CB_TALK shows it again for tabs other than
        // INFO.
        GVWndFooter.Visible(false);

        base.OnCreate();
    }

    /** WndBase
        ウィンドウ再構築

        @param	なし
        @retval	なし
    */
    public override void Rebuild()
    {
        base.Rebuild();

        // 先行調査完了時の処理
        if (m_bDestroyForce)
        {
            MgrWnd.FindDestroy(ID_WND_INFO);
            MgrWnd.FindDestroy(ID_WND_ORGANIZE);
            MgrWnd.FindDestroy(ID_WND_FACILITY);
            MgrWnd.FindDestroy(ID_WND_CONQUEST);
        }
        else
        {
            // The normal path closes the tab and organize windows with the hide animation, which
            // the forced path above skips.
            MgrWnd.FindDestroyWithAnime(ID_WND_INFO, GetHideAnime());
            MgrWnd.FindDestroyWithAnime(ID_WND_ORGANIZE, GetHideAnime());
            MgrWnd.FindDestroyWithAnime(ID_WND_FACILITY, GetHideAnime());
            MgrWnd.FindDestroyWithAnime(ID_WND_CONQUEST, GetHideAnime());
        }
        // Cleared before InitInternal, which recomputes the mode from current player data and then
        // restarts the talk or reopens the tab window.
        m_bDestroyForce = false;
        InitInternal();
    }

    /// <summary>
    /// Fixed view size in pixels; OpenAdjutantDetail uses these values for the detail's sub-UI
    /// area.
    /// </summary>
    public static int CalcWidth()
    {
        return 960;
    }

    public static int CalcHeight()
    {
        return 600;
    }

    /// <summary>
    /// Chooses the mode and starts the screen. Example: with base point 5, relocation target 8 and
    /// the fleet at base point 8, the mode is HOMEBASE; with the fleet at point 3 it is RELOCATE.
    /// Talk plays only in HOMEBASE mode on the INFO tab; otherwise the NPC is removed and CB_TALK
    /// opens the tab directly.
    /// </summary>
    protected void InitInternal()
    {
        // 拠点の有効性確認
        S_FIX_POINT_BASE homebasePoint = MgrGVFix.FindDataPointBase(MgrGVPlayer.HOMEBASE.POINT_ID);
        if (homebasePoint == null)
        {
            m_eMode = E_MODE.CREATE;
            // CREATE mode still runs CB_TALK, but MakeFooter adds no tab buttons outside HOMEBASE
            // mode.
            CB_TALK();
            return;	//!< まだ拠点が作られてない
        }

        // 拠点移動用データがあるか見る
        S_FIX_POINT_BASE moveHomebasePoint = null;
        if (MgrGVPlayer.HOMEBASE.RELOCATE_POINT_ID != 0)	// 1 から始まるので、条件が逆ではない点に気をつける
        {
            moveHomebasePoint = MgrGVFix.FindDataPointBase(MgrGVPlayer.HOMEBASE.RELOCATE_POINT_ID);
        }

        // 艦隊の有効性確認
        S_FIX_POINT fleetPoint = MgrGVFix.FindDataPoint(MgrGVPlayer.FLEET.POINT_ID);
        if (fleetPoint == null)
        {
            m_eMode = E_MODE.INVALID;
            Debug.LogError("FLEET point is invalid. ID:" + MgrGVPlayer.FLEET.POINT_ID + ", HOMEBASE's PointID:" + MgrGVPlayer.HOMEBASE.POINT_ID);
            return;	//!< 不正値
        }

        // 艦隊の位置から拠点モードか移動モードか
        if (homebasePoint.ID == fleetPoint.POINT_BASE_ID)
        {
            m_eMode = E_MODE.HOMEBASE;
        }
        // 移動先の拠点位置と同じなら拠点モード
        else if (moveHomebasePoint != null && moveHomebasePoint.ID == fleetPoint.POINT_BASE_ID)
        {
            m_eMode = E_MODE.HOMEBASE;
        }
        else
        {
            m_eMode = E_MODE.RELOCATE;
        }

        // キュー受付
        m_arTalkQueue = new Queue<E_TALK_TYPE>();

        // クエストで遷移してくる時用の初期実装
        if (m_eMode == E_MODE.HOMEBASE && m_eTransit == E_TRANSIT.INFO)
        {
            MakeQueue();
        }
        else
        {
            DestoryOfficerStill();
            CB_TALK();
        }
    }

    protected void MakeFooter()
    {
        // Old buttons are destroyed first so that repeated calls after Rebuild or at the end of
        // talk do not stack duplicates.
        MgrWnd.FindDestroy(ID_BTN_INFO);
        MgrWnd.FindDestroy(ID_BTN_FACILITY);
        MgrWnd.FindDestroy(ID_BTN_CONQUEST);

        // ホームベースでなけらばフッターを表示しない
        if (m_eMode != E_MODE.HOMEBASE)
        {
            return;
        }

        // arID, arTransit and arTitle are parallel arrays: index i describes one tab, in INFO,
        // FACILITY, CONQUEST order.
        int[] arID = {	ID_BTN_INFO, 
                        ID_BTN_FACILITY,
                        ID_BTN_CONQUEST };
        E_TRANSIT[] arTransit = {	E_TRANSIT.INFO,
                                    E_TRANSIT.FACILITY,
                                    E_TRANSIT.CONQUEST };
        string[] arTitle = {	MgrGVFix.GetMes(E_SYS_MES.Homebase_MSG_HOMEBASE_COMMAND_INFO),
                                MgrGVFix.GetMes(E_SYS_MES.Homebase_MSG_HOMEBASE_COMMAND_EQUIP),
                                MgrGVFix.GetMes(E_SYS_MES.Homebase_MSG_HOMEBASE_COMMAND_EXPEND) };

        for (int i = 0; i < arID.Length; ++i)
        {
            GVWndComBtn wndBtn = CreateTab(arID, arTitle, i);
            ChangeTabState(wndBtn, arTransit, i);
            // When HOMEBASE.STATE equals 2, the facility and conquest buttons are disabled after
            // their normal state has been applied, so info is the only tab not disabled here.
            if (MgrGVPlayer.HOMEBASE.STATE == 2)
            {
                if (arID[i] == ID_BTN_FACILITY ||
                    arID[i] == ID_BTN_CONQUEST)
                {
                    wndBtn.SetEnable(false, true);
                }
            }
        }
    }

    protected void ChangeTabState(GVWndComBtn wndBtn, E_TRANSIT[] arTransit, int nIndex)
    {
        // 現在のタブか？
        if (m_eTransit == arTransit[nIndex])
        {
            wndBtn.SetSelected();
            return;
        }
        // タブとして使われてる常設UI
        if (IsEnableBtn(arTransit[nIndex]) == false)
        {
            wndBtn.SetEnable(false, true);
            return;
        }
        // 通常状態
        wndBtn.SetNormal();
    }

    /// <summary>
    /// Does nothing while the tabs are locked or when the tab is already current. Otherwise it
    /// locks the tabs, records the slide direction and flags the view invalid. Example: INFO (0) to
    /// CONQUEST (2) slides RIGHT; CONQUEST to FACILITY (1) slides LEFT.
    /// </summary>
    protected void ChangeTransit(E_TRANSIT eTransit)
    {
        if (IsTabLock())
        {
            return;	//!< ロック中になにもしない
        }
        if (m_eTransit == eTransit)
        {
            return;
        }
        LockTab();

        m_eNext = (m_eTransit < eTransit)
                    ? E_NEXT.RIGHT
                    : E_NEXT.LEFT;
        m_eTransit = eTransit;
        m_bInvalidate = true;
    }

    protected void OpenTransit(E_TRANSIT eTransit)
    {
        // CB_TALK calls this with the current tab each time a talk ends.
        switch (eTransit)
        {
        case E_TRANSIT.INFO:
            OpenInfoWnd();
            break;
        case E_TRANSIT.FACILITY:
            OpenFacilityWnd();
            break;
        case E_TRANSIT.CONQUEST:
            OpenConquestWnd();
            break;

        default:
            break;
        }
    }

    protected bool IsEnableBtn(E_TRANSIT eTransit)
    {
        // Returns true for any tab other than the current one, and false for the current tab and
        // for values outside the three tabs.
        switch (eTransit)
        {
        case E_TRANSIT.INFO:
            return m_eTransit != E_TRANSIT.INFO;

        case E_TRANSIT.FACILITY:
            return m_eTransit != E_TRANSIT.FACILITY;

        case E_TRANSIT.CONQUEST:
            return m_eTransit != E_TRANSIT.CONQUEST;
        }
        return false;
    }

    /// <summary>
    /// Rebuilds the queue from scratch and plays its first entry at once. Example: a first visit
    /// with a visitor event gives HELLO, VISITOR, END; after appointing a supplier it gives
    /// APPOINT_SUPPLIER, END.
    /// </summary>
    protected void MakeQueue()
    {
        m_arTalkQueue = new Queue<E_TALK_TYPE>();
        if (!m_bSayHello)
        {
            // 初回
            m_arTalkQueue.Enqueue(E_TALK_TYPE.HELLO);
            m_bSayHello = true;

            // 今のところ一番初めに喋るのしか見たことない
            if (MgrGVPlayer.HOMEBASE.IsVisitorEvent())
            {
                m_arTalkQueue.Enqueue(E_TALK_TYPE.VISITOR);
            }
        }
        else
        {
            // An m_eMsgType with no case here, such as HELLO, queues nothing, so the queue is just
            // END.
            switch (m_eMsgType)
            {
            case E_HOMEBASE_CAP_MESSEGE.CAP_MES_HB_CAP_APPOINT:
                m_arTalkQueue.Enqueue(E_TALK_TYPE.APPOINT);
                break;

            case E_HOMEBASE_CAP_MESSEGE.CAP_MES_HB_CAP_APPOINT_DIRECTOR:
                m_arTalkQueue.Enqueue(E_TALK_TYPE.APPOINT_DIRECTOR);
                break;

            case E_HOMEBASE_CAP_MESSEGE.CAP_MES_HB_CAP_APPOINT_SUPPLIER:
                m_arTalkQueue.Enqueue(E_TALK_TYPE.APPOINT_SUPPLIER);
                break;

            case E_HOMEBASE_CAP_MESSEGE.CAP_MES_HB_CAP_APPOINT_RECEPTIONIST:
                m_arTalkQueue.Enqueue(E_TALK_TYPE.APPOINT_RECEPTIONIST);
                break;
            }
        }

        m_arTalkQueue.Enqueue(E_TALK_TYPE.END);
        NextTalkEmit();
    }

    // ダイアログが終了したのでしゃべるダイアログを終了させて
    // シーンを進める
    protected void NextTalkEmit()
    {
        // 終了
        if (m_arTalkQueue == null || m_arTalkQueue.Count == 0)
        {
            CB_TALK();
            return;
        }
        // 後処理（生成・削除）が終ってなければちょっと待つ
        if (MgrWnd.Inst.NEED_REFRESH_SUBUI)
        {
            // Invoke finds the method by name, so renaming NextTalkEmit breaks this retry. The
            // entry stays queued until the sub-UI refresh finishes.
            Invoke("NextTalkEmit", 0.2f);
            return;
        }

        // 次のメッセージへ進める
        E_TALK_TYPE type = m_arTalkQueue.Dequeue();
        // UpdateNPC must run before MakeOfficerTalk, which reads the m_nNPCCardID it sets.
        // Greeting and end use the adjutant, appointments use the slot being appointed, and
        // visitors use the receptionist.
        switch (type)
        {
        // 副官の任命
        case E_TALK_TYPE.HELLO:
        case E_TALK_TYPE.END:
            UpdateNPC(E_HOMEBASE_OFFICER_TYPE.ADJUTANT);
            break;

        case E_TALK_TYPE.APPOINT:
        case E_TALK_TYPE.APPOINT_DIRECTOR:
        case E_TALK_TYPE.APPOINT_SUPPLIER:
        case E_TALK_TYPE.APPOINT_RECEPTIONIST:
            UpdateNPC(m_eOfficerType);
            break;

        case E_TALK_TYPE.VISITOR:
            UpdateNPC(E_HOMEBASE_OFFICER_TYPE.RECEPTIONIST);
            break;
        }
        MakeOfficerTalk(type);
    }

    /// <summary>
    /// Resolves the speaker, builds the message lines for eType and hands them with a callback to
    /// the NPC child. FUNC_COM_TEXT advances the queue after the last line. CB_ORGANIZE_END and
    /// OpenReception leave the END entry queued and act on their own.
    /// </summary>
    protected void MakeOfficerTalk(E_TALK_TYPE eType)
    {
        int cardID = 0;
        byte officer_card_character = 0;
        int officer_layer_id = 230;     // イラスト表示仕様なので未設定場合はデフォルトのイラスト表示
        GVCPNPCTop.E_MODE eMode = GVCPNPCTop.E_MODE.NPC;
        S_FIX_CARD fc = MgrGVFix.FindDataCard(m_nNPCCardID);
        // If the card is not in fixed data, the NPC child shows card 2001 in NPC mode. Otherwise
        // it shows the real card in CARD mode, with character and layer taken from the officer
        // record when that record exists.
        if (fc == null)
        {
            // 存在しないカード
            cardID = 2001;
            eMode = GVCPNPCTop.E_MODE.NPC;
        }
        else
        {
            cardID = m_nNPCCardID;
            eMode = GVCPNPCTop.E_MODE.CARD;

            S_FIX_OFFICER fo = MgrGVFix.FindDataOfficer(fc.OFFICER_ID);
            if (fo != null)
            {
                officer_card_character = fo.CHARACTER;
                officer_layer_id = fo.ID;
            }
        }///~エラーケア

        // ＮＰＣ生成
        if (m_rNPCTop == null)
        {
            // Created only once; later calls reuse it and only swap the card below.
            m_rNPCTop = GVChildNPCTop.Create(cardID, this, eMode, false);
        }
        GVChildNPCTop.NpcTopCallBack eCalback = FUNC_COM_TEXT;
        //メッセージがかぶってる状態では話しかけないようにするため、背景生成前にメッセージをいれる
        string msg = string.Empty;
        List<string> lstMsg = new List<string>();
        switch (eType)
        {
        case E_TALK_TYPE.HELLO:
            msg = MgrGVFix.GetArrayHomebaseCaptainTalk().GetMsg(
                (byte)E_HOMEBASE_CAP_MESSEGE.CAP_MES_HB_HELLO, officer_card_character, officer_layer_id);
            lstMsg.Add(msg);

            // Report lines are skipped once an organize has been confirmed in this view.
            if (MgrGVPlayer.HOMEBASE.IsConquestFinish() && !m_bIsOrganize)
            {
                msg = MgrGVFix.GetArrayHomebaseCaptainTalk().GetMsg(
                    (byte)E_HOMEBASE_CAP_MESSEGE.CAP_MES_HB_CONQ_REPORT, officer_card_character, officer_layer_id);
                lstMsg.Add(msg);
            }

            if (MgrGVPlayer.HOMEBASE.IsFactoryHasResult() && !m_bIsOrganize)
            {
                msg = MgrGVFix.GetArrayHomebaseCaptainTalk().GetMsg(
                    (byte)E_HOMEBASE_CAP_MESSEGE.CAP_MES_HB_FACTORY_REPORT, officer_card_character, officer_layer_id);
                lstMsg.Add(msg);
            }

            break;

        case E_TALK_TYPE.APPOINT:
            msg = MgrGVFix.GetArrayHomebaseCaptainTalk().GetMsg(
                (byte)E_HOMEBASE_CAP_MESSEGE.CAP_MES_HB_CAP_APPOINT, officer_card_character, officer_layer_id);
            lstMsg.Add(msg);
            eCalback = CB_ORGANIZE_END;
            break;

        case E_TALK_TYPE.APPOINT_DIRECTOR:
            msg = MgrGVFix.GetArrayHomebaseCaptainTalk().GetMsg(
                (byte)E_HOMEBASE_CAP_MESSEGE.CAP_MES_HB_CAP_APPOINT_DIRECTOR, officer_card_character, officer_layer_id);
            lstMsg.Add(msg);
            eCalback = CB_ORGANIZE_END;
            break;

        case E_TALK_TYPE.APPOINT_SUPPLIER:
            msg = MgrGVFix.GetArrayHomebaseCaptainTalk().GetMsg(
                (byte)E_HOMEBASE_CAP_MESSEGE.CAP_MES_HB_CAP_APPOINT_SUPPLIER, officer_card_character, officer_layer_id);
            lstMsg.Add(msg);
            eCalback = CB_ORGANIZE_END;
            break;

        case E_TALK_TYPE.APPOINT_RECEPTIONIST:
            msg = MgrGVFix.GetArrayHomebaseCaptainTalk().GetMsg(
                (byte)E_HOMEBASE_CAP_MESSEGE.CAP_MES_HB_CAP_APPOINT_RECEPTIONIST, officer_card_character, officer_layer_id);
            lstMsg.Add(msg);
            eCalback = CB_ORGANIZE_END;
            break;

        case E_TALK_TYPE.VISITOR:
            {

                E_HOMEBASE_CAP_MESSEGE eMsg = E_HOMEBASE_CAP_MESSEGE.CAP_MES_HB_VISITOR;
                // EMPTY_EVENT swaps in the failure line and keeps FUNC_COM_TEXT as the callback,
                // so the queue moves on to END. Any other event opens the reception window
                // instead.
                if (MgrGVPlayer.HOMEBASE.VISITOR_EVENT.TYPE == E_HOMEBASE_VISITOR_EVENT_TYPE.EMPTY_EVENT)
                {
                    eMsg = E_HOMEBASE_CAP_MESSEGE.CAP_MES_HB_VISITOR_FAIL;
                }

                if (MgrGVPlayer.HOMEBASE.IsReceptionistDaVinci() && MgrGVPlayer.HOMEBASE.VISITOR_EVENT.TYPE == E_HOMEBASE_VISITOR_EVENT_TYPE.DA_VINCI)
                {//受付をダ・ヴィンチに任命したのに再度ダ・ヴィンチと出会った場合は特別なセリフ
                    msg = MgrGVFix.GetMes(E_SYS_MES.Homebase_MSG_VINCI_CHANCE_PROLOGUE);
                }
                else
                {
                    msg = MgrGVFix.GetArrayHomebaseCaptainTalk().GetMsg(
                                                (byte)eMsg, officer_card_character, officer_layer_id);
                }

                lstMsg.Add(msg);
                if (MgrGVPlayer.HOMEBASE.VISITOR_EVENT.TYPE != E_HOMEBASE_VISITOR_EVENT_TYPE.EMPTY_EVENT)
                {
                    eCalback = OpenReception;
                }
            }
            break;

        case E_TALK_TYPE.END:
            // 終了
            CB_TALK();
            break;

        default:
            break;
        }

        // NPC更新
        if (m_nNpcID != cardID)
        {
            // Portrait refresh and DelCheek run only when the card differs from the one already
            // shown.
            m_rNPCTop.UpdateNPC(cardID, eMode);
            m_rNPCTop.DelCheek();
            m_nNpcID = cardID;
        }

        if (eType != E_TALK_TYPE.END)
        {
            //生成時用引数が無いのでこの場でセットする
            m_rNPCTop.SetMessage(lstMsg);
            m_rNPCTop.SetCallBack(eCalback);
        }
    }

    protected void DestoryOfficerStill()
    {
        // InitInternal calls this when no talk will play, and the info-tab organize path calls it
        // before opening the organize window.
        if (m_rNPCTop != null) { m_rNPCTop.Destroy(); }
    }

    protected void OpenInfoWnd()
    {
        // Each Open*Wnd method first destroys any window under the same ID, so only one exists.
        // Only the info window receives m_eMode as its parameter.
        MgrWnd.FindDestroy(ID_WND_INFO);

        int nWidth = GVWndHomebaseMenuBase.CalcWidth();
        int nHeight = GVWndHomebaseMenuBase.CalcHeight();

        InfoWnd info = new InfoWnd(   ID_WND_INFO,
                                        0,
                                        0,
                                        nWidth,
                                        nHeight,
                                        this);
        info.PARAM = m_eMode;
        info.ANIME_TYPE = GetShowAnime();
        MgrWnd.CreateWindow<GVWndHomebaseInfoMenu>(info);
    }

    protected void OpenFacilityWnd()
    {
        MgrWnd.FindDestroy(ID_WND_FACILITY);

        int nWidth = GVWndHomebaseMenuBase.CalcWidth();
        int nHeight = GVWndHomebaseMenuBase.CalcHeight();

        InfoWnd info = new InfoWnd(   ID_WND_FACILITY,
                                        0,
                                        0,
                                        nWidth,
                                        nHeight,
                                        this);
        info.ANIME_TYPE = GetShowAnime();
        MgrWnd.CreateWindow<GVWndHomebaseFacilityMain>(info);
    }

    protected void OpenConquestWnd()
    {
        MgrWnd.FindDestroy(ID_WND_CONQUEST);

        int nWidth = GVWndHomebaseMenuBase.CalcWidth();
        int nHeight = GVWndHomebaseMenuBase.CalcHeight();

        InfoWnd info = new InfoWnd(   ID_WND_CONQUEST,
                                        0,
                                        0,
                                        nWidth,
                                        nHeight,
                                        this);
        info.ANIME_TYPE = GetShowAnime();
        MgrWnd.CreateWindow<GVWndHomebaseConquestMenu>(info);
    }

    /// <summary>
    /// Shows the appointed officer's detail as a modal at (130, 69), with a sub-UI area the size of
    /// this view. Its handler is registered after creation, and FUNC_HOMEBASE_ADJUTANT_DETAIL
    /// reopens organize on event 30.
    /// </summary>
    protected void OpenAdjutantDetail(E_FLAG_PARAM_OD _flag, S_INFO_CARD rCard)
    {
        int nFlag = (int)_flag;
        nFlag |= 0x10000000;	// 拠点のBACKボタンを無効化

        int nX = 130;
        int nY = 69;
        int nWidth = GVChildOfficerDetail.CalcWidth();
        int nHeight = GVChildOfficerDetail.CalcHeight();
        InfoWnd info = new InfoWnd(   ID_WND_ADJUTANT_DETAIL,
                                        nX,
                                        nY,
                                        nWidth,
                                        nHeight,
                                        this);
        GVCPOfficerDetail cpParam = new GVCPOfficerDetail(nFlag);
        cpParam.SetCardData(rCard);
        cpParam.FLAG |= 0x200;
        info.PARAM = cpParam;
        info.PARAM_SUBUI = new WndParamSubUIC(0, 0, GVWndHomebaseView.CalcWidth(), GVWndHomebaseView.CalcHeight());

        MgrWnd.CreateModal<GVChildOfficerDetail>(info, null, false);

        // 上位ウィンドウで受ける
        RegCommand(ID_WND_ADJUTANT_DETAIL, new CmdTable(FUNC_HOMEBASE_ADJUTANT_DETAIL));
    }

    protected void OpenAdjutantOrganize()
    {
        // Hides the current tab window instead of destroying it, so organize event 24 can Show it
        // again. Tabs other than INFO and FACILITY open nothing.
        switch (m_eTransit)
        {
        case E_TRANSIT.INFO:
            WndBase infoWnd = MgrWnd.Find<WndBase>(ID_WND_INFO);
            if (infoWnd) { infoWnd.Hide(); }    //!< sorttypeの保存をおこなうためにdestroyではなくhideを呼ぶ

            //!< 副官がいない場合に副官を生成している為、infoから移動する場合は一度消す
            DestoryOfficerStill();
            break;

        case E_TRANSIT.FACILITY:
            MgrWnd.Find(ID_WND_FACILITY).Hide();     //!< sorttypeの保存をおこなうためにdestroyではなくhideを呼ぶ
            break;

        default:
            return;
        }
        MgrWnd.FindDestroy(ID_WND_ORGANIZE);

        int nX = 6;
        int nY = 114;
        int nWidth = GVWndHomebaseAdjutantOrganize.CalcWidth();
        int nHeight = GVWndHomebaseAdjutantOrganize.CalcHeight();
        InfoWnd info = new InfoWnd(   ID_WND_ORGANIZE,
                                        nX,
                                        nY,
                                        nWidth,
                                        nHeight,
                                        this);
        // FUNC_WND_ORGANIZE reads an officer slot back from _param on event 23.
        info.PARAM = (int)m_eOfficerType;
        MgrWnd.CreateWindow<GVWndHomebaseAdjutantOrganize>(info);
    }

    /// <summary>
    /// Callback for the visitor talk: hides the NPC, replaces any reception window and opens the
    /// one that matches the event. ADD_OFFICER, CARPENTER and DA_VINCI are handled; other types
    /// open nothing.
    /// </summary>
    protected void OpenReception()
    {
        m_rNPCTop.Hide();
        MgrWnd.FindDestroy(ID_WND_RECEPTION);
        m_eEventType = MgrGVPlayer.HOMEBASE.VISITOR_EVENT.TYPE;
        switch (m_eEventType)
        {
        case E_HOMEBASE_VISITOR_EVENT_TYPE.ADD_OFFICER:
            OpenReceptionWndAddOfficer();
            break;

        case E_HOMEBASE_VISITOR_EVENT_TYPE.CARPENTER:
            OpenReceptionWndCarpenter();
            break;

        case E_HOMEBASE_VISITOR_EVENT_TYPE.DA_VINCI:
            OpenReceptionWndDaVinci();
            break;
        }
    }

    protected void OpenReceptionWndAddOfficer()
    {
        // The three reception openers differ only in window class; each uses the menu size at the
        // origin under ID_WND_RECEPTION.
        int nWidth = GVWndHomebaseMenuBase.CalcWidth();
        int nHeight = GVWndHomebaseMenuBase.CalcHeight();
        InfoWnd info = new InfoWnd(ID_WND_RECEPTION,
                                    0,
                                    0,
                                    nWidth,
                                    nHeight,
                                    this);
        MgrWnd.CreateWindow<GVWndHomebaseReceptionAddOfficer>(info);
    }

    protected void OpenReceptionWndCarpenter()
    {
        int nWidth = GVWndHomebaseMenuBase.CalcWidth();
        int nHeight = GVWndHomebaseMenuBase.CalcHeight();
        InfoWnd info = new InfoWnd(ID_WND_RECEPTION,
                                    0,
                                    0,
                                    nWidth,
                                    nHeight,
                                    this);
        MgrWnd.CreateWindow<GVWndHomebaseReceptionCarpenter>(info);
    }

    protected void OpenReceptionWndDaVinci()
    {
        int nWidth = GVWndHomebaseMenuBase.CalcWidth();
        int nHeight = GVWndHomebaseMenuBase.CalcHeight();
        InfoWnd info = new InfoWnd(ID_WND_RECEPTION,
                                    0,
                                    0,
                                    nWidth,
                                    nHeight,
                                    this);
        MgrWnd.CreateWindow<GVWndHomebaseReceptionDaVinci>(info);
    }

    #region ボタンクリック bool FUNC_BTN(int _type, object _param)
    protected bool FUNC_BTN_INFO(int _type, object _param)
    {
        // The button handlers act only on _type 0 and always return false.
        if (_type == 0)
        {
            ChangeTransit(E_TRANSIT.INFO);
        }
        return false;
    }

    protected bool FUNC_BTN_CONQUEST(int _type, object _param)
    {
        if (_type == 0)
        {
            ChangeTransit(E_TRANSIT.CONQUEST);
        }
        return false;
    }

    protected bool FUNC_BTN_FACILITY(int _type, object _param)
    {
        if (_type == 0)
        {	// 施設
            ChangeTransit(E_TRANSIT.FACILITY);
        }
        return false;
    }
    #endregion

    #region ウィンドウイベント bool FUNC_WND_NAME()
    protected bool FUNC_WND_INFO(int _type, object _param)
    {
        switch ((E_COM)_type)
        {
        case E_COM.UPDATE:
            m_bInvalidate = true;
            m_bDestroyForce = true;
            break;

        case E_COM.ADJUTANT:
            // _param carries an officer slot. An appointed officer opens the detail modal; an
            // empty slot opens organize directly.
            m_eOfficerType = (E_HOMEBASE_OFFICER_TYPE)(int)_param;
            // 副官が着任しているかチェック
            S_INFO_CARD findCard = MgrGVPlayer.CARD_LIST.FindHomebase(MgrGVPlayer.HOMEBASE.GetOfficerUID(m_eOfficerType));
            if (findCard != null)
            {
                OpenAdjutantDetail(E_FLAG_PARAM_OD.HOMEBASE_ADJUTANT, findCard);
            }
            else
            {
                OpenAdjutantOrganize();
            }
            break;

        case E_COM.CONQUEST_RESULT:
            // Removes the NPC and hides the info window.
            DestoryOfficerStill();
            WndBase info = MgrWnd.Find(ID_WND_INFO);
            if (info != null)
            {
                info.Hide();
            }
            break;

        default:
            // Types that are not handled return false; handled ones return true.
            return false;
        }
        return true;
    }

    protected bool FUNC_HOMEBASE_ADJUTANT_DETAIL(int _type, object _param)
    {
        switch (_type)
        {
        case 30:
            {
                // 副官再任命
                OpenAdjutantOrganize();
            }
            break;

        default:
            return false;
        }
        return true;
    }

    protected bool FUNC_WND_ORGANIZE(int _type, object _param)
    {
        switch (_type)
        {
        case 23:
            MgrWnd.FindDestroy(ID_WND_ORGANIZE);
            // m_bIsOrganize must be set before SetAppointMessageType, whose ADJUTANT branch reads
            // it. MakeQueue then plays the appointment line only if the greeting has already
            // played; otherwise it queues HELLO instead.
            m_bIsOrganize = true;

            E_HOMEBASE_OFFICER_TYPE eOfficerType = (E_HOMEBASE_OFFICER_TYPE)(int)_param;
            SetAppointMessageType(eOfficerType);
            UpdateNPC(eOfficerType);

            GVWndFooter.Visible(false);
            MakeQueue();
            break;

        case 24:
            // Restores the hidden tab window. Only the INFO tab replays the queue, which after
            // CB_TALK holds just END. Tabs other than INFO and FACILITY return true and leave
            // organize open.
            switch (m_eTransit)
            {
            case E_TRANSIT.INFO:
                WndBase infoWnd = MgrWnd.Find(ID_WND_INFO);
                if (infoWnd != null) { infoWnd.Show(); }
                MakeQueue();
                break;
            case E_TRANSIT.FACILITY:
                WndBase facilityWnd = MgrWnd.Find(ID_WND_FACILITY);
                if (facilityWnd != null) { facilityWnd.Show(); }
                break;
            default:
                return true;
            }
            MgrWnd.FindDestroy(ID_WND_ORGANIZE);
            break;
        }
        return false;
    }

    protected bool FUNC_WND_CONQUEST(int _type, object _param)
    {
        // Every event returns true; 23 requests a forced rebuild.
        switch (_type)
        {
        case 23:
            m_bInvalidate = true;
            m_bDestroyForce = true;
            break;
        default:
            break;
        }
        return true;
    }

    protected bool FUNC_WND_RECEPTION(int _type, object _param)
    {
        switch (_type)
        {
        case 23:
            m_bInvalidate = true;
            m_bDestroyForce = true;
            // Resetting this makes FUNC_CHAT_CALLBACK log instead of forwarding to the closed
            // window.
            m_eEventType = E_HOMEBASE_VISITOR_EVENT_TYPE.INVALID;
            break;

        default:
            break;
        }
        return true;
    }
    #endregion

    #region ウィンドウコールバック
    /// <summary>
    /// GVCPNPCTop通常コールバック
    /// </summary>
    protected void CB_TALK()
    {
        // Ends the talk: builds the tabs and common footer, opens the current tab's window, and
        // resets the message type so the next MakeQueue queues no appointment.
        MakeFooter();
        MakeCommonFooter();
        OpenTransit(m_eTransit);

        m_eMsgType = E_HOMEBASE_CAP_MESSEGE.CAP_MES_HB_HELLO;	// メッセージタイプ

        // The info tab keeps the footer hidden.
        GVWndFooter.Visible(m_eTransit != E_TRANSIT.INFO);
    }

    protected void SetAppointMessageType(E_HOMEBASE_OFFICER_TYPE eOfficerType)
    {
        switch (eOfficerType)
        {
        case E_HOMEBASE_OFFICER_TYPE.ADJUTANT:
            m_eMsgType = m_bIsOrganize ? E_HOMEBASE_CAP_MESSEGE.CAP_MES_HB_CAP_APPOINT : E_HOMEBASE_CAP_MESSEGE.CAP_MES_HB_HELLO;
            break;

        case E_HOMEBASE_OFFICER_TYPE.DIRECTOR:
            m_eMsgType = E_HOMEBASE_CAP_MESSEGE.CAP_MES_HB_CAP_APPOINT_DIRECTOR;
            break;

        case E_HOMEBASE_OFFICER_TYPE.SUPPLIER:
            m_eMsgType = E_HOMEBASE_CAP_MESSEGE.CAP_MES_HB_CAP_APPOINT_SUPPLIER;
            break;

        case E_HOMEBASE_OFFICER_TYPE.RECEPTIONIST:
            m_eMsgType = E_HOMEBASE_CAP_MESSEGE.CAP_MES_HB_CAP_APPOINT_RECEPTIONIST;
            break;

        default:
            // Unknown slots log an error and fall back to the adjutant appointment line.
            Debug.LogError("[SetAppointMessageType] Add case : " + eOfficerType);
            m_eMsgType = E_HOMEBASE_CAP_MESSEGE.CAP_MES_HB_CAP_APPOINT;
            break;
        }
    }

    protected void UpdateNPC(E_HOMEBASE_OFFICER_TYPE eType)
    {
        // Looks up the card appointed to the slot. With no card, m_nNPCCardID becomes 0, and
        // MakeOfficerTalk looks that value up as a card.
        S_INFO_UID stUID = MgrGVPlayer.HOMEBASE.GetOfficerUID(eType);
        S_INFO_CARD stCard = MgrGVPlayer.CARD_LIST.FindHomebase(stUID);

        // カード情報無いので
        if (stCard == null)
        {
            m_nNPCCardID = 0;
            return;
        }
        m_nNPCCardID = stCard.ID;
    }

    /// <summary>
    /// メッセージ切り替わり時
    /// </summary>
    protected void FUNC_COM_TEXT()
    {
        // 背景生成はクリック時にフレーム更新を挟んでから生成したかったので
        // コールバック時に生成ではなくUpdateで
        m_bNextEmit = true;
    }
    #endregion

    /// <summary>
    /// Forwards chat choices to the open reception window chosen by m_eEventType; ADD_OFFICER and
    /// other types only log.
    /// </summary>
    public void FUNC_CHAT_CALLBACK(E_CHAT_TYPE _eChat, int _nMenuID)
    {
        switch (m_eEventType)
        {
        case E_HOMEBASE_VISITOR_EVENT_TYPE.CARPENTER:
            GVWndHomebaseReceptionCarpenter carpenter = MgrWnd.Find<GVWndHomebaseReceptionCarpenter>(ID_WND_RECEPTION);
            if (carpenter != null)
            {
                carpenter.FUNC_CHAT_CALLBACK(_eChat, _nMenuID);
            }
            break;

        case E_HOMEBASE_VISITOR_EVENT_TYPE.DA_VINCI:
            GVWndHomebaseReceptionDaVinci vinci = MgrWnd.Find<GVWndHomebaseReceptionDaVinci>(ID_WND_RECEPTION);
            if (vinci != null)
            {
                vinci.FUNC_CHAT_CALLBACK(_eChat, _nMenuID);
            }
            break;

        default:
            Debug.LogError("Add case : " + m_eEventType);
            break;
        }
    }

    /// <summary>
    /// Callback after an appointment line. When the facility tab is current it asks to switch to
    /// INFO, which ChangeTransit ignores while tabs are locked; CB_TALK then opens whichever tab is
    /// current.
    /// </summary>
    protected void CB_ORGANIZE_END()
    {
        if (m_eTransit == E_TRANSIT.FACILITY)
        {
            ChangeTransit(E_TRANSIT.INFO);
        }
        CB_TALK();
    }
}
