/*
 * Builds the screen shown when the player's fleet cannot enter a port, as a 960×600 sub-UI whose
 * E_TYPE travels in info.PARAM. Create calls MgrWnd.LockAdd, and OnCreate dispatches on the type:
 * most types send the port guard NPC one chat message, while SELECT opens GVChildSneakSelect,
 * whose choice reaches FUNC_BTN_SELECT. That handler checks stamina (WATER) and silver, asks for
 * confirmation, and FUNC_BTN_YES sends CHALLENGE_SNEAK after recording the choice in
 * m_eTypeNextWnd. The callback calls LockDel, updates silver, stamina and PORTINFO, destroys this
 * window, and either recreates it with the chosen type to show the outcome or, for RETIRE, posts
 * command 1 to itself.
 */
using System.Collections.Generic;

/// <summary>
///   <para>
///     Portに入れない場所にいる.
///   </para>
/// </summary>
public class GVChildPortDisableEnter : ChildBase
{
    /// <summary>
    ///   <para>
///     E_POST_TYPE.
///   </para>
    /// </summary>
    public enum E_POST_TYPE : int
    {
        /// <summary>
        ///   <para>
///     DECIDE.
///   </para>
        /// </summary>
        DECIDE,
        /// <summary>
        ///   <para>
///     FORPORT.
///   </para>
        /// </summary>
        FORPORT,
    }

    /// <summary>
    ///   <para>
///     E_TYPE.
///   </para>
    /// </summary>
    public enum E_TYPE : int
    {
        /// <summary>
        ///   <para>
///     THREATEN.
///   </para>
        /// </summary>
        THREATEN,
        /// <summary>
        ///   <para>
///     HIDE.
///   </para>
        /// </summary>
        HIDE,
        /// <summary>
        ///   <para>
///     NEGOTIATE.
///   </para>
        /// </summary>
        NEGOTIATE,
        /// <summary>
        ///   <para>
///     GIVE_MONEY.
///   </para>
        /// </summary>
        GIVE_MONEY,
        /// <summary>
        ///   <para>
///     RETIRE.
///   </para>
        /// </summary>
        RETIRE,
        /// <summary>
        ///   <para>
///     SELECT.
///   </para>
        /// </summary>
        SELECT,
        /// <summary>
        ///   <para>
///     DISABLE.
///   </para>
        /// </summary>
        DISABLE,
        /// <summary>
        ///   <para>
///     DEPOT.
///   </para>
        /// </summary>
        DEPOT,
    }


    /// <summary>
    ///   <para>
///     必要スタミナ
///     スニーク判定AではNEED_VITAL消費する.
///   </para>
    /// </summary>
    private const int NEED_VITAL = 10;

    /// <summary>
    ///   <para>
///     必要金額
///     スニーク判定DではNEED_MONEY消費する.
///   </para>
    /// </summary>
    private const int NEED_MONEY = 1000;

    /// <summary>
    /// Registered in MakeSelectWnd, so the choice child's commands are routed to FUNC_BTN_SELECT.
    /// </summary>
    private int ID_SNEAK_SELECT = MgrWnd.GetNewWindowID();	// スニーク選択肢

    /// <summary>
    /// Overwritten from INIT_INFO.PARAM in OnCreate. The DISABLE default applies only before that.
    /// </summary>
    private GVChildPortDisableEnter.E_TYPE m_eType = GVChildPortDisableEnter.E_TYPE.DISABLE;
    /// <summary>
    ///   <para>
///     表示させるメッセージのタイプを保管.
///   </para>
    /// </summary>
    public E_TYPE TYPE
    {
        get
        {
            return m_eType;
        }
    }

    /// <summary>
    /// Set just before the sneak request is sent and read in the callback, where it chooses both
    /// the sound branch and the window shown next.
    /// </summary>
    private GVChildPortDisableEnter.E_TYPE m_eTypeNextWnd = GVChildPortDisableEnter.E_TYPE.DISABLE;

    /// <summary>
    /// <para> Use this for initialization. </para>
    /// </summary>
    private void Start()
    {
        base.Start();
    }

    /// <summary>
    /// <para> Update is called once per frame. </para>
    /// </summary>
    private void Update()
    {
        base.Update();
    }

    /// <summary>
    /// <para>生成時の処理.</para>
    /// </summary>
    public override void OnCreate()
    {
        // INIT_INFO.PARAM holds the boxed E_TYPE stored by Create. RETIRE has no case below, so
        // that type builds nothing.
        m_eType = (E_TYPE)INIT_INFO.PARAM;

        // マッチング用の文言作成
        switch (m_eType)
        {
        case E_TYPE.DISABLE:
            MakeDisableWnd();
            break;
        case E_TYPE.DEPOT:
            MakeDisableDepot();
            break;
        case E_TYPE.SELECT:
            MakeSelectWnd();
            break;
        case E_TYPE.THREATEN:
            MakeThreatenWnd();
            break;
        case E_TYPE.HIDE:
            MakeHideWnd();
            break;
        case E_TYPE.NEGOTIATE:
            MakeNegotiateWnd();
            break;
        case E_TYPE.GIVE_MONEY:
            MakeGiveMoneyWnd();
            break;
        }

        // The base OnCreate runs after the type-specific content has been built.
        base.OnCreate();
    }

    /// <summary>
    /// <para>横幅.</para>
    /// </summary>
    public static int CalcWidth()
    {
        return 960;
    }

    /// <summary>
    /// <para>高さ.</para>
    /// </summary>
    public static int CalcHeight()
    {
        return 600;
    }

    /// <summary>
    ///   <para>生成</para>
    /// </summary>
    /// <param name="info">インフォ</param>
    /// <param name="eType">番号</param>
    /// <returns> </returns>
    public static GVChildPortDisableEnter Create(InfoWnd info, E_TYPE eType)
    {
        // Increments the window lock; CB_SNEAK_CALLBACK_S is where LockDel is called.
        MgrWnd.LockAdd();
        info.PARAM = eType;
        // オーバーライド用にあえて初期化で対策
        info.PARAM_SUBUI = new WndParamSubUI(0, 0, 960, 600, null, false);
        return MgrWnd.CreateSubUI<GVChildPortDisableEnter>(info, 2);
    }

    /// <summary>
    /// <para>処理.</para>
    /// </summary>
    protected void MakeDisableWnd()
    {
        // Each name defaults to empty when its lookup returns null, so the message is still
        // formatted, just with blanks.
        string wAllyName = string.Empty;
        // The peerage needed to enter comes from the current port info and is resolved to a
        // display name below.
        int wPeerageId = MgrGVPlayer.PORTINFO.NEED_PEERAGE;
        S_FIX_NATION wNationData = MgrGVFix.FindDataNation(MgrGVPlayer.PORTINFO.ALLY_NATION_ID);
        if (wNationData != null)
        {
            wAllyName = wNationData.NAME;
        }

        string wMyNationName = string.Empty;
        S_FIX_NATION wMyNationData = MgrGVFix.FindDataNation(MgrGVPlayer.KINGDOM.ID);
        if (wMyNationData != null)
        {
            wMyNationName = wMyNationData.NAME;
        }

        string wPeerageName = string.Empty;
        S_FIX_PEERAGE wPeRageData = MgrGVFix.FindDataPeerage(wPeerageId);
        if(wPeRageData != null)
        {
            wPeerageName = wPeRageData.NAME;
        }
        List<string> wStrList = new List<string>();
        string wMes = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_PORT_ENEMY_GETOUT
            , wAllyName
            , wMyNationName
            , wPeerageName);
        wStrList.Add(wMes);

        // The message is posted as chat from the guard NPC chosen for the fleet's current point.
        MgrGVChat.Inst.SetChatMessage(E_CHAT_TYPE.DISABLE_ENTER, 0, GetGuardianNPCID(), 0, wStrList);
    }

	/// <summary>
	/// <para>敵対ポート.</para>
    /// </summary>
    protected void MakeDisableDepot()
    {
        string wNationName = string.Empty;
        int wNationId = 0;
        // The nation named in the message is one of the alliance nations of the point's base. It
        // stays 0 if either the point or its base lookup fails.
        int wPointId = MgrGVPlayer.FLEET.POINT_ID;
        S_FIX_POINT wPointData = MgrGVFix.FindDataPoint(wPointId);
        if (wPointData != null)
        {
            S_FIX_POINT_BASE wPointBaseData = MgrGVFix.FindDataPointBase(wPointData.POINT_BASE_ID);
            if (wPointBaseData != null)
            {
                wNationId = wPointBaseData.GetOneOfAllianceNation();
            }
        }
        S_FIX_NATION wNationData = MgrGVFix.FindDataNation(wNationId);
        if (wNationData != null)
        {
            wNationName = wNationData.NAME;
        }

        string wMyNationName = string.Empty;
        S_FIX_NATION wMyNationData = MgrGVFix.FindDataNation(MgrGVPlayer.KINGDOM.ID);
        if (wMyNationData != null)
        {
            wMyNationName = wMyNationData.NAME;
        }

        List<string> wStrList = new List<string>();
        string wMes = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_PORT_ENEMY_GETOUT2
            , wNationName
            , wMyNationName);
        wStrList.Add(wMes);

        MgrGVChat.Inst.SetChatMessage(E_CHAT_TYPE.DISABLE_ENTER, 0, GetGuardianNPCID(), 0, wStrList);
    }

    /// <summary>
    ///   <para>冒険者ならこっちになる</para>
    /// </summary>
    protected void MakeSelectWnd()
    {
        // The command is registered before the child exists, so the child's first command is
        // already routed here.
        RegCommand(ID_SNEAK_SELECT, FUNC_BTN_SELECT);

        int w = GVChildSneakSelect.CalcWidth();
        int h = GVChildSneakSelect.CalcHeight();
        InfoWnd childInfo = new InfoWnd(ID_SNEAK_SELECT, w, h, this);
        MgrWnd.CreateWindow<GVChildSneakSelect>(childInfo);
    } 

    /// <summary>
    /// <para>スニークA脅す.</para>
    /// </summary>
    protected void MakeThreatenWnd()
    {
        List<string> wStrList = new List<string>();
        string wMes = string.Empty;
        // PERMIT_ENTER was just overwritten by CB_SNEAK_CALLBACK_S from the server result before
        // this window was recreated, so each of these four builders reports that outcome.
        if (MgrGVPlayer.PORTINFO.PERMIT_ENTER)
        {
            wMes = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_PORT_SNEAK_A_SUCCESS);
        }
        else
        {
            wMes = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_PORT_SNEAK_A_FAILED);
        }
        wStrList.Add(wMes);
        MgrGVChat.Inst.SetChatMessage(E_CHAT_TYPE.DISABLE_ENTER, 0, GetGuardianNPCID(), 0, wStrList);
    }

    /// <summary>
    /// <para>スニークB撹乱.</para>
    /// </summary>
    protected void MakeHideWnd()
    {
        List<string> wStrList = new List<string>();
        string wMes = string.Empty;
        if (MgrGVPlayer.PORTINFO.PERMIT_ENTER)
        {
            wMes = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_PORT_SNEAK_B_SUCCESS);
        }
        else
        {
            wMes = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_PORT_SNEAK_B_FAILED);
        }
        wStrList.Add(wMes);
        MgrGVChat.Inst.SetChatMessage(E_CHAT_TYPE.DISABLE_ENTER, 0, GetGuardianNPCID(), 0, wStrList);
    }

    /// <summary>
    /// <para>スニークC交渉.</para>
    /// </summary>
    protected void MakeNegotiateWnd()
    {
        List<string> wStrList = new List<string>();
        string wMes = string.Empty;
        if (MgrGVPlayer.PORTINFO.PERMIT_ENTER)
        {
            wMes = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_PORT_SNEAK_C_SUCCESS);
        }
        else
        {
            wMes = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_PORT_SNEAK_C_FAILED);
        }
        wStrList.Add(wMes);
        MgrGVChat.Inst.SetChatMessage(E_CHAT_TYPE.DISABLE_ENTER, 0, GetGuardianNPCID(), 0, wStrList);
    }

    /// <summary>
    /// <para>スニークD賄賂.</para>
    /// </summary>
    protected void MakeGiveMoneyWnd()
    {
        List<string> wStrList = new List<string>();
        string wMes = string.Empty;
        if (MgrGVPlayer.PORTINFO.PERMIT_ENTER)
        {
            wMes = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_PORT_SNEAK_D_SUCCESS);
        }
        else
        {
            wMes = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_PORT_SNEAK_D_FAILED);
        }
        wStrList.Add(wMes);
        MgrGVChat.Inst.SetChatMessage(E_CHAT_TYPE.DISABLE_ENTER, 0, GetGuardianNPCID(), 0, wStrList);
    }

    /// <summary>
    /// <para>メッセージタイプ選択肢処理.</para>
    /// </summary>
    /// <param name="_type">インフォメッセージのタイプ.</param>
    /// <param name="_param">WndParam.</param>
    /// <returns>bool</returns>
    protected bool FUNC_BTN_SELECT(int _type, object _param)
    {
        if (_type == 0)
        {
            string wMessage = string.Empty;
            WndParamYesNo wPara = null;

            // スタミナ参照
            if((int)_param != (int)GVChildPortDisableEnter.E_TYPE.RETIRE)
            {
                // With WATER below 10, a confirm-only dialog is shown and nothing is sent.
                if (MgrGVPlayer.STATUS.WATER < NEED_VITAL)
                {
                    wMessage = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_PORT_SNEAK_CANNOT_STAMINA);
                    wPara = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, wMessage, DefsCol.UI, _param);
                    GVWndYesNo.Create(wPara, FUNC_BTN_NO, null, false, true);
                    return true;
                }
            }
            
            // 資金参照
            switch ((int)_param)
            {
                case (int)GVChildPortDisableEnter.E_TYPE.THREATEN:
                    wMessage = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_PORT_SNEAK_A_YN);
                    break;
                case (int)GVChildPortDisableEnter.E_TYPE.HIDE:
                    wMessage = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_PORT_SNEAK_B_YN);
                    break;
                case (int)GVChildPortDisableEnter.E_TYPE.NEGOTIATE:
                    wMessage = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_PORT_SNEAK_C_YN);
                    break;
                case (int)GVChildPortDisableEnter.E_TYPE.GIVE_MONEY:
                    // Bribery also needs at least 1000 SILVER; below that, a confirm-only dialog
                    // is shown and nothing is sent.
                    if (MgrGVPlayer.STATUS.SILVER < NEED_MONEY)
                    {
                        wMessage = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_PORT_SNEAK_CANNOT_MONEY);
                        wPara = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, wMessage, DefsCol.UI, _param);
                        GVWndYesNo.Create(wPara, FUNC_BTN_NO, null, false, true);
                        return true;
                    }
                    wMessage = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_PORT_SNEAK_D_YN);
                    break;
                // RETIRE sends at once without confirmation. Kind 5 equals (int)RETIRE 4 plus 1,
                // the same rule FUNC_BTN_YES uses.
                case (int)GVChildPortDisableEnter.E_TYPE.RETIRE:
                    S_SEND_CHALLENGE_SNEAK_DATA sendRetire = new S_SEND_CHALLENGE_SNEAK_DATA();
                    sendRetire.SNEAK_KIND = 5;
                    m_eTypeNextWnd = GVChildPortDisableEnter.E_TYPE.RETIRE;
                    MgrGVProtcol.RegCallBack(E_PROTO.CHALLENGE_SNEAK, CB_SNEAK_CALLBACK_S, null);
                    MgrGVProtcol.Send(E_PROTO.CHALLENGE_SNEAK, sendRetire);
                    return true;
            }
            wPara = new WndParamYesNo(WndParamYesNo.E_TYPE.YN_MES, wMessage, DefsCol.UI, _param);
            // No sound plays on the yes click; the callback plays GOOD or BAD once the result is
            // back.
            wPara.PLAY_SE_YES = false; // Yes時のSEスキップ
            GVWndYesNo.Create(wPara, FUNC_BTN_YES, FUNC_BTN_NO, false, true);
            return true;
        }
        return false;
    }

    /// <summary>
    /// <para>メッセージタイプ選択肢の「はい」.</para>
    /// </summary>
    /// <param name="_param">WndParam.</param>
    protected void FUNC_BTN_YES(object _param)
    {
        S_SEND_CHALLENGE_SNEAK_DATA send = new S_SEND_CHALLENGE_SNEAK_DATA();
        // 選択肢の値+1をサーバに送信
        send.SNEAK_KIND = (byte)((int)_param + 1);
        m_eTypeNextWnd = (GVChildPortDisableEnter.E_TYPE)_param;
        // The callback is registered before Send, so it is in place when the CHALLENGE_SNEAK reply
        // arrives.
        MgrGVProtcol.RegCallBack(E_PROTO.CHALLENGE_SNEAK, CB_SNEAK_CALLBACK_S, null);
        MgrGVProtcol.Send(E_PROTO.CHALLENGE_SNEAK, send);
    }

    /// <summary>
    /// <para>メッセージタイプ選択肢の「いいえ」.</para>
    /// </summary>
    /// <param name="_param">WndParam.</param>
    protected void FUNC_BTN_NO(object _param)
    {
    }

    /// <summary>
    ///   <para>スニークのコールバック</para>
    /// </summary>
    /// <param name="_proto">
    ///   <para>戻りプロトコル</para>
    /// </param>
    /// <param name="_param">
    ///   <para>受信データ</para>
    /// </param>
    protected bool CB_SNEAK_CALLBACK_S(E_PROTO _proto, object _param)
    {
        // Releases the lock taken by Create, before the replacement window's Create takes a new
        // one.
        MgrWnd.LockDel();
        S_RECV_CHALLENGE_SNEAK_DATA data = _param as S_RECV_CHALLENGE_SNEAK_DATA;
        // 資金・スタミナの表示を更新
        MgrGVPlayer.STATUS.SetSilver(data.SILVER);
        MgrGVPlayer.STATUS.SetVital((int)data.SYNC_WATER_NOW, (int)data.SYNC_WATER_MAX, data.SYNC_WATER_TO_RECOVER);

        // ポートインフォ更新
        // 判定を結果で置き換える
        bool bResult = false;
        // Any RESULT above 0 grants entry.
        if (data.RESULT > 0)
        {
            bResult = true;
        }
        MgrGVPlayer.PORTINFO.PERMIT_ENTER = bResult;
        // スニーク済にするため
        MgrGVPlayer.PORTINFO.SNEAK = false;

        // 全滅以外のとき
        if (m_eTypeNextWnd != GVChildPortDisableEnter.E_TYPE.RETIRE)
        {
            // 結果によって音分岐
            if (data.RESULT == 1)
            {
                // Only RESULT 1 plays GOOD. Any other value, including one above 1 that still
                // grants entry, plays BAD.
                MgrGVSE.Play(E_SE.GOOD, 1f);
            }
            else
            {
                MgrGVSE.Play(E_SE.BAD, 1f);
            }
        }

        // 子削除
        InfoWnd info = new InfoWnd(
              48,
              0, 0,
              CalcWidth(),
              CalcHeight(),
              PARENT);

        // The replacement's InfoWnd was built from this window's PARENT and size before Destroy,
        // so the new window takes the same place.
        Destroy();
        // RETIRE creates no replacement. It posts command 1 with the received data to this
        // window's own ID.
        if (m_eTypeNextWnd == GVChildPortDisableEnter.E_TYPE.RETIRE)
        {
            // スニーク全滅は自家用コマンド
            PostCommand(ID, 1, _param);
            return true;
        }
        
        // Recreating with the chosen type shows the matching success or failure message, based on
        // the PERMIT_ENTER value set above.
        Create(info, m_eTypeNextWnd);
        return true;
    }

    /// <summary>
    ///   <para>港を管理するNPCのIDを国ごとに返す.</para>
    /// </summary>
    /// <returns>NPCのID.</returns>
    protected int GetGuardianNPCID()
    {
        // The NPC ID is picked by region checks in the order China, Taiwan, Korea, Japan. 2007 is
        // returned when the point lookup fails or no check matches.
        S_FIX_POINT wFixPoint = MgrGVFix.FindDataPoint(MgrGVPlayer.FLEET.POINT_ID);
        if (wFixPoint != null)
        {
            // 国ごとに分岐
            if (wFixPoint.IsChina())
            {
                return 2059;
            }
            else if (wFixPoint.IsTaiwan())
            {
                return 2062;
            }
            else if (wFixPoint.IsKorea())
            {
                return 2068;
            }
            else if (wFixPoint.IsJapan())
            {
                return 2080;
            }
        }
        // そうでない場合 海賊等
        return 2007;
    }
}
