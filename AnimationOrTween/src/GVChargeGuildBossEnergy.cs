/// <summary>
/// A confirmation modal that spends one of item 164 to raise the guild boss energy. Create shows a
/// message and returns null when energy is already at the maximum. When none of item 164 is held,
/// it instead shows a shop prompt and registers the SHOP_READY callback. Otherwise it opens the
/// modal, whose OnCreate builds before/after rows, yes/no buttons and the recovery protocol
/// callbacks. On success, CB_CHARGE_S writes the new energy and item list, refreshes the view,
/// calls the charge callback and posts CLOSE.
/// </summary>
public class GVChargeGuildBossEnergy : GVChargeBase
{
    #region アクション関数の定数
    // アクションにセットされるコマンド
    public enum E_COM
    {
        /// <summary>
        /// Command values start at 22, so CLOSE is 23. CB_CHARGE_S posts CLOSE to this window's ID.
        /// </summary>
        INVALID = 22,
        CLOSE,
    }
    #endregion
#region MonoBehaviour methods
    public void Start()
    {
    }

    public void Update()
    {
        base.Update();
    }
#endregion

    public override void OnCreate()
    {
        {
            // イベントポイント
            // 後ろボタンの名前を取得する
            string mes_line = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_R_ARROW);
            
            InfoWndLbl info_lbl_beforetitle_energy1 = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.General_MSG_RECOVER_ITEM_NUMBER), DefsCol.UI, MgrSystem.FS_W16, this);
            // The before/after item row assumes one of item 164 is used, so it shows count and
            // count-1. This matches ITEM_CNT = 1 in FUNC_BTN_CHARGE.
            int firstenergy = MgrGVPlayer.ITEM_LIST.GetItemCount(164);
            InfoWndLbl info_lbl_before_energy1 = new InfoWndLbl(firstenergy.ToString(), DefsCol.UI, MgrSystem.FS_W16, this);
            InfoWndLbl info_lbl_titleline_energy1 = new InfoWndLbl(mes_line, DefsCol.UI, MgrSystem.FS_W16, this);
            InfoWndLbl info_lbl_after_energy1 = new InfoWndLbl((firstenergy - 1).ToString(), DefsCol.UI, MgrSystem.FS_W16, this);

            // 体力
            InfoWndLbl info_lbl_beforetitle_hp = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_GUILD_BOSS_CHALLENGE_POWER), DefsCol.UI, MgrSystem.FS_W16, this);
            int hpmax = DefsLimit.DATA_GUILD_BOSS_ENERGY_MAX;
            int hp_a = MgrGVPlayer.GUILD_BOSS.ENERGY_NUM;
            // The predicted energy adds 6 and is capped at the maximum. With a maximum of 10 and 7
            // held, it shows 10, not 13.
            int hp_b = hp_a + 6;
            if (hp_b > hpmax)
            {
                hp_b = hpmax;
            }

            InfoWndLbl info_lbl_before_hp = new InfoWndLbl(hp_a.ToString(), DefsCol.UI, MgrSystem.FS_W16, this);
            InfoWndLbl info_lbl_titleline_hp = new InfoWndLbl(mes_line, DefsCol.UI, MgrSystem.FS_W16, this);
            InfoWndLbl info_lbl_after_hp = new InfoWndLbl(hp_b.ToString(), DefsCol.UI, MgrSystem.FS_W16, this);

            InfoWnd wnd_info_line_sep = new InfoWnd(340, 10, this);

            string eventtitle = GVWndPlayerStatus.GetPlayerStatusVitalRecoveryTime();
            InfoWndLbl info_lbl_title_confirm;
            info_lbl_title_confirm = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_GUILD_BOSS_CHALLENGE_POWER_CONFIRM), DefsCol.UI, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL);

            /*--- ウィンドウ生成 ---*/
            m_Sizer = new WndSizer();
            m_Sizer.BeginVertical();

            m_Sizer.BeginHorizontal();
            {
                m_Sizer.InsertHBlank(91);
                m_Sizer.Insert(WndLbl.CreateFunc, info_lbl_beforetitle_energy1);
                m_Sizer.InsertFlexR(WndLbl.CreateFunc, info_lbl_before_energy1, 194);
                m_Sizer.Insert(WndLbl.CreateFunc, info_lbl_titleline_energy1);
                m_Sizer.InsertFlexR(WndLbl.CreateFunc, info_lbl_after_energy1, 246);
            }
            m_Sizer.EndHorizontal();

            m_Sizer.BeginHorizontal();
            {
                m_Sizer.InsertHBlank(91);
                m_Sizer.Insert(WndLbl.CreateFunc, info_lbl_beforetitle_hp);
                m_Sizer.InsertFlexR(WndLbl.CreateFunc, info_lbl_before_hp, 194);
                m_Sizer.Insert(WndLbl.CreateFunc, info_lbl_titleline_hp);
                m_Sizer.InsertFlexR(WndLbl.CreateFunc, info_lbl_after_hp, 246);
            }
            m_Sizer.EndHorizontal();


            m_Sizer.InsertVBlank(10);
            m_Sizer.Insert(GVWndHLine.CreateFunc, wnd_info_line_sep);
            m_Sizer.InsertVBlank(15);

            m_Sizer.BeginHorizontal();
            m_Sizer.InsertHBlank(201);
            m_Sizer.Insert(WndLbl.CreateFunc, info_lbl_title_confirm);
            m_Sizer.EndHorizontal();

            // Both label rows start 91 pixels in, and the confirmation text is placed at 201 in
            // its own row.
            m_Sizer.EndVertical();
            // 上部余白
            m_Sizer.Create(21, 27);
        }

        {
            int x = 37;
            int y = 160;
            
            // Yes is at x 37 and no at x 237, and both sit at y 160 in the 450x226 window.
            InfoWnd info_btn_next = new InfoWnd(ID_BTN_CHARGE, x, y, 0, 0, this);
            GVWPComBtn info_com_btn_next = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_YES));
            info_btn_next.PARAM = info_com_btn_next;
            GVWndComBtn btn_next = GVWndComBtn.CreateFunc(info_btn_next);
            BtnCommonSetting(btn_next);
        }

        {
            int x = 237;
            int y = 160;
            
            InfoWnd info_btn_back = new InfoWnd(ID_BTN_CANCEL, x, y, 0, 0, this);
            GVWPComBtn info_com_btn_back = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_NO));
            info_btn_back.PARAM = info_com_btn_back;
            GVWndComBtn btn_back = GVWndComBtn.CreateFunc(info_btn_back);
            BtnCommonSetting(btn_back);
        }

        // 管理アクション追加
        RegCommand(ID_BTN_CHARGE, FUNC_BTN_CHARGE);
        // The recovery callbacks are registered on every creation. Create registers SHOP_READY
        // only on the path with no items.
        RegCommand(ID_BTN_CANCEL, FUNC_BTN_CANCEL);
        MgrGVProtcol.RegCallBack(E_PROTO.USE_RECOVER_VITAL_ITEM, CB_CHARGE_S, CB_CHARGE_F);

        // 親クラスの処理を呼ぶ
        base.OnCreate();
    }

    #region static methods
    public static int CalcWidth()
    {
        return 450;
    }

    public static int CalcHeight()
    {
        return 226;
    }
    #endregion

    /// <summary>
    /// Returns null for both full energy and no item 164, after showing a message. Only when
    /// neither applies does it open the modal under the parent.
    /// </summary>
    public static GVChargeGuildBossEnergy Create(ChargeCallBack _charge, ChargeCallBack _cancel, WndBase _parent)
    {

        // 満タンの場合
        int hpmax = DefsLimit.DATA_GUILD_BOSS_ENERGY_MAX;

        int hp_a = MgrGVPlayer.GUILD_BOSS.ENERGY_NUM;
        if (hp_a >= hpmax)
        {
            // 体力が満タンです
            string mes_enough = MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_GUILD_BOSS_CHALLENGE_POWER_FAIL);
            WndParamYesNo param_enough = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, mes_enough, DefsCol.UI);
            GVWndYesNo.Create(param_enough, FUNC_ENOUGH_CHARGE_CALLBACK, null, false);
            return null;
        }

        const int EVPOINT_MAX = 0;

        // With EVPOINT_MAX set to 0, this path runs only when exactly none of item 164 is held.
        int num_evpoint = MgrGVPlayer.ITEM_LIST.GetItemCount(164);

        // ポイントがなく、ソーマの実も持っていない
        if (num_evpoint == EVPOINT_MAX)
        {
            // Registered here because no window instance exists on this path. The shop dialog's
            // go-to-shop choice goes to FUNC_GOTO_SHOP_CALLBACK.
            MgrGVProtcol.RegCallBack(E_PROTO.SHOP_READY, CB_SHOP_READY_S, null);

            string shop_line = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_COMMAND_TO_SHOP);
            string back_line = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_COMMAND_RETURN);
            string mes = MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_GUILD_BOSS_CHALLENGE_POWER_NO);

            WndParamYesNo param = new WndParamYesNo(WndParamYesNo.E_TYPE.CUSTOM, mes, shop_line, back_line, DefsCol.UI);
            GVWndYesNo.Create(param, FUNC_GOTO_SHOP_CALLBACK, FUNC_ENOUGH_CHARGE_CALLBACK, false);
            return null;
        }


        // ウィンドウ作成
        InfoWnd wnd_info = new InfoWnd((int)E_USER_CTRL.CHARGE_GUILD_BOSS_ENERGY, 0, 0, CalcWidth(), CalcHeight(), _parent);
        wnd_info.ANIME_TYPE = InfoWnd.E_OPEN_ANIME.EXPAND;
        wnd_info.PARAM_SUBUI = new WndParamSubUIC(0, 0, CalcWidth(), CalcHeight());

        // The callbacks are stored on the new instance. CB_CHARGE_S calls m_FuncCharge, and
        // FUNC_BTN_CANCEL calls m_FuncCancel.
        GVChargeGuildBossEnergy instance = MgrWnd.CreateModal<GVChargeGuildBossEnergy>(wnd_info);
        instance.SetOnCharge(_charge);
        instance.SetOnCancel(_cancel);

        return instance;
    }

    /// <summary>
    /// Empty on purpose: the full-energy message and the return choice of the shop dialog only
    /// dismiss.
    /// </summary>
    protected static void FUNC_ENOUGH_CHARGE_CALLBACK(object _param)
    {
    }

    #region アクション関数
    /*-- 回復するボタン --*/
    protected bool FUNC_BTN_CHARGE(int _type, object _param)
    {

        if (_type == (int)E_COMMAND_TYPE.COMMAND)
        {
            S_SEND_USE_RECOVER_VITAL_ITEM_DATA sending = new S_SEND_USE_RECOVER_VITAL_ITEM_DATA();
            sending.ITEM_ID = (ushort)164;
            // Always requests exactly one item 164, matching the count-1 shown in OnCreate.
            sending.ITEM_CNT = 1;
            
            MgrGVProtcol.Send(E_PROTO.USE_RECOVER_VITAL_ITEM, sending);
            return true;
        }

        return false;
    }

    /*-- キャンセルボタン --*/
    protected bool FUNC_BTN_CANCEL(int _type, object _param)
    {
        switch (_type)
        {
            case (int)E_COMMAND_TYPE.COMMAND:
                Close();
                if (m_FuncCancel != null)
                {
                    m_FuncCancel();
                }
                return true;
        }

        return false;
    }

    // 体力回復
    protected bool CB_CHARGE_S(E_PROTO _proto, object _param)
    {
        // Closes first. The local state and the view are updated from the response afterwards.
        Close();

        S_RECV_USE_RECOVER_VITAL_ITEM_DATA recv_data = _param as S_RECV_USE_RECOVER_VITAL_ITEM_DATA;
        // The server's energy value replaces the local one instead of adding 6 locally.
        MgrGVPlayer.GUILD_BOSS.SetEnergyNum(recv_data.GUILD_BOSS_ENERGY);

        MgrGVPlayer.ITEM_LIST.Clear();
        // The item list is rebuilt from the response's parallel ID and count arrays so it matches
        // the server.
        MgrGVPlayer.ITEM_LIST.Init(recv_data.ITEM_ID, recv_data.ITEM_NUM);



        // The view is refreshed only when one exists. It may be null.
        GVWndViewBase view = MgrGVApp.GetView();
        if (null != view)
        {
            view.RefreshByDigPointCharge();
        }


        // 挑戦できる
        if (m_FuncCharge != null)
        {
            m_FuncCharge();
        }
        // The charge callback runs before CLOSE is posted, with the response as the command
        // parameter.
        PostCommand(ID, (int)E_COM.CLOSE, _param);

        return true; 
    }

    protected bool CB_CHARGE_F(E_PROTO _proto, object _param)
    {
        S_RECV_USE_RECOVER_VITAL_ITEM_DATA recv_data = _param as S_RECV_USE_RECOVER_VITAL_ITEM_DATA;

        // Result 46 shows an error message and keeps the window open until that message is
        // dismissed. Any other failure closes at once.
        if (recv_data.PROTO_RESULT == 46)
        {
            string mes = MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_GUILD_BOSS_BATTLE_ERROR);
            WndParamYesNo param = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, mes, DefsCol.UI);
            GVWndYesNo.Create(param, FUNC_BATTLE_END_CALLBACK, null, false);

            return true;
        }
        
        Close();
        return true;
    }

    /// <summary>
    /// Closes this window once the result-46 message is dismissed.
    /// </summary>
    protected  void FUNC_BATTLE_END_CALLBACK(object _param)
    {
        Close();
    }

    #endregion
}
