/*
 * Shows a confirmation dialog for spending recovery items to restore dig points. Create checks the
 * player first: full points give a notice, and having no items offers the shop; otherwise it opens
 * this modal. OnCreate lays out the before and after values and the two buttons, and it registers
 * the server reply handlers. The charge button sends USE_RECOVER_VITAL_ITEM. On success the
 * handler stores the returned dig points and items, refreshes the view and calls the charge
 * callback; on failure it only closes. The check `VIP_LEVEL > 2 && !IsFreeDigRecv()` recurs
 * throughout and selects a mode in which no item count is shown and points go straight to max.
 */
using System;
using System.IO;
using UnityEngine;
using Ionic.Zlib;

public class GVChargeDigPoint : GVChargeBase
{
    public GVChargeDigPoint()
    {

    }

    public void Start()
    {
        return;
    }

    public void Update()
    {
        base.Update();
        return;
    }

    public override void OnCreate()
    {
        // This text is placed between each before value and its after value.
        String flair = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_R_ARROW);
        //「回復アイテム」
        InfoWndLbl info_meg_item = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.General_MSG_RECOVER_ITEM_NUMBER),
            DefsCol.UI, MgrSystem.FS_W16, this);
        Int32 item = MgrGVPlayer.ITEM_LIST.GetItemCount((UInt16)21);
        InfoWndLbl val_meg_item = new InfoWndLbl(item.ToString(), DefsCol.UI, MgrSystem.FS_W16, this);
        InfoWndLbl info_flair1 = new InfoWndLbl(flair, DefsCol.UI, MgrSystem.FS_W16, this);
        InfoWndLbl val_flair1;
        // In the VIP mode the item count is shown unchanged. Otherwise it drops by one, so 4 is
        // shown as 4 → 3.
        if ((MgrGVPlayer.STATUS.VIP_LEVEL > 2) && (!MgrGVPlayer.STATUS.IsFreeDigRecv()))
        {
            val_flair1 = new InfoWndLbl(item.ToString(), DefsCol.UI, MgrSystem.FS_W16, this);
        }
        else
        {
            val_flair1 = new InfoWndLbl((item - 1).ToString(), DefsCol.UI, MgrSystem.FS_W16, this);
        }

        //「発掘ポイント」
        InfoWndLbl info_meg_point = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_EXCAVATION_PT),
            DefsCol.UI, MgrSystem.FS_W16, this);
        // Points are integer-divided by 18 before display, so a DIG_POINT of 95 shows as 5.
        Int32 max = MgrGVPlayer.STATUS.GetMaxDigPoint() / 18;
        Int32 cur = MgrGVPlayer.STATUS.DIG_POINT / 18;
        // The after value is cur + 5, capped at max. With max 10, cur 3 gives 8 and cur 8 gives
        // 10. The VIP mode below overrides it to max.
        Int32 after = cur + 5;
        if (after > max)
        {
            after = max;
        }
        if ((MgrGVPlayer.STATUS.VIP_LEVEL > 2) && (!MgrGVPlayer.STATUS.IsFreeDigRecv()))
        {
            after = max;
        }
        InfoWndLbl val_cur = new InfoWndLbl(cur.ToString(), DefsCol.UI, MgrSystem.FS_W16, this);
        InfoWndLbl info_flair2 = new InfoWndLbl(flair, DefsCol.UI, MgrSystem.FS_W16, this);
        InfoWndLbl val_after = new InfoWndLbl(after.ToString(), DefsCol.UI, MgrSystem.FS_W16, this);

        InfoWnd wnd_ln = new InfoWnd(340, 10, this);

        InfoWndLbl msg_confirm;
        String countdown = GVWndPlayerStatus.GetPlayerStatusVitalRecoveryTime();
        if ((MgrGVPlayer.STATUS.VIP_LEVEL > 2) && (!MgrGVPlayer.STATUS.IsFreeDigRecv()))
        {
            msg_confirm = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Tc_Msg_MSG_VIP_DAILY_SERVERS_CONFIRM),
                DefsCol.UI, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL);
        }
        else
        {
            msg_confirm = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.General_MSG_DISCOVERY_PT_RECOVER_ITEM_YN_LAND),
                DefsCol.UI, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL);
        }

        m_Sizer = new WndSizer();
        m_Sizer.BeginVertical();
        m_Sizer.BeginHorizontal();
        m_Sizer.InsertHBlank(91);
        // This is the exact negation of the VIP-mode test. The item row appears only when an item
        // is spent, and a blank takes its place otherwise.
        if ((MgrGVPlayer.STATUS.VIP_LEVEL < 3) || (MgrGVPlayer.STATUS.IsFreeDigRecv()))
        {
            m_Sizer.Insert(WndLbl.CreateFunc, info_meg_item);
            m_Sizer.InsertFlexR(WndLbl.CreateFunc, val_meg_item, 194);
            m_Sizer.Insert(WndLbl.CreateFunc, info_flair1);
            m_Sizer.InsertFlexR(WndLbl.CreateFunc, val_flair1, 246);
        }
        else
        {
            m_Sizer.InsertFlexVBlank(10);
        }
        m_Sizer.EndHorizontal();

        m_Sizer.BeginHorizontal();
        m_Sizer.InsertHBlank(91);
        m_Sizer.Insert(WndLbl.CreateFunc, info_meg_point);
        m_Sizer.InsertFlexR(WndLbl.CreateFunc, val_cur, 194);
        m_Sizer.Insert(WndLbl.CreateFunc, info_flair2);
        m_Sizer.InsertFlexR(WndLbl.CreateFunc, val_after, 246);
        m_Sizer.EndHorizontal();

        m_Sizer.InsertVBlank(10);
        m_Sizer.Insert(GVWndHLine.CreateFunc, wnd_ln);
        m_Sizer.InsertVBlank(15);

        m_Sizer.BeginHorizontal();
        m_Sizer.InsertHBlank(201);
        m_Sizer.Insert(WndLbl.CreateFunc, msg_confirm);
        m_Sizer.EndHorizontal();

        m_Sizer.EndVertical();

        // The rows queued between BeginVertical and EndVertical become child windows here.
        m_Sizer.Create(21, 27);

        //決定
        InfoWnd btn_sure = new InfoWnd(this.ID_BTN_CHARGE, 37, 160, 0, 0, this);
        GVWPComBtn btn_sure_param = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_YES));
        btn_sure.PARAM = btn_sure_param;
        GVWndComBtn btn_sure_wnd = GVWndComBtn.CreateFunc(btn_sure);
        BtnCommonSetting(btn_sure_wnd);
        //キャンセル
        InfoWnd btn_cancel = new InfoWnd(this.ID_BTN_CANCEL, 237, 160, 0, 0, this);
        GVWPComBtn btn_cancel_param = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_NO));
        btn_cancel.PARAM = btn_cancel_param;
        GVWndComBtn btn_cancel_wnd = GVWndComBtn.CreateFunc(btn_cancel);
        BtnCommonSetting(btn_cancel_wnd);


        // Each button ID from the base class is bound to its handler.
        RegCommand(this.ID_BTN_CHARGE, FUNC_BTN_CHARGE);
        RegCommand(this.ID_BTN_CANCEL, FUNC_BTN_CANCEL);

        //回復アイテム使用　サーバ → クライアント
        MgrGVProtcol.RegCallBack(E_PROTO.USE_RECOVER_VITAL_ITEM, CB_CHARGE_S, CB_CHARGE_F);
        base.OnCreate();
        return;
    }

    /// <summary>
    /// Create calls CalcWidth and CalcHeight unqualified, so they resolve to these hiding versions
    /// and give 450 by 226.
    /// </summary>
    public new static int CalcWidth()
    {
        return 450;
    }
    public new static int CalcHeight()
    {
        return 226;
    }


    //作成
    public static GVChargeDigPoint Create(ChargeCallBack _charge, ChargeCallBack _cancel, WndBase _parent)
    {

        // Both early exits return null without opening the dialog, so callers must handle null.
        Int32 cur = MgrGVPlayer.STATUS.DIG_POINT / 18;
        Int32 val = MgrGVPlayer.STATUS.GetMaxDigPoint() / 18;
        if (cur >= val)
        {
            String msg = MgrGVFix.GetMes(E_SYS_MES.General_MSG_DISCOVERY_PT_RECOVER_ENOUGH);
            WndParamYesNo param = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, msg, DefsCol.UI);
            GVWndYesNo.Create(param, FUNC_ENOUGH_CHARGE_CALLBACK, null, false, true);
            return null;
        }

        // The shop offer applies only outside the VIP mode and only when the item count is zero.
        if ((MgrGVPlayer.STATUS.VIP_LEVEL < 3) || (MgrGVPlayer.STATUS.IsFreeDigRecv()))
        {
            if (0 == MgrGVPlayer.ITEM_LIST.GetItemCount((UInt16)21))
            {
                //ショップ移行
                MgrGVProtcol.RegCallBack(E_PROTO.SHOP_READY, CB_SHOP_READY_S, null);

                // The variable `no` holds the go-to-shop text and `yes` holds the return text. The
                // first button therefore leads to FUNC_GOTO_SHOP_CALLBACK.
                String no = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_COMMAND_TO_SHOP);
                String yes = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_COMMAND_RETURN);
                String msg = MgrGVFix.GetMes(E_SYS_MES.General_MSG_DISCOVERY_PT_RECOVER_ITEM_CANNOT);
                WndParamYesNo param = new WndParamYesNo(WndParamYesNo.E_TYPE.CUSTOM, msg, no, yes, DefsCol.UI);
                GVWndYesNo.Create(param, FUNC_GOTO_SHOP_CALLBACK, FUNC_ENOUGH_CHARGE_CALLBACK, false, true);
                return null;
            }
        }

        InfoWnd info = new InfoWnd(67, 0, 0, CalcWidth(), CalcHeight(), _parent);
        info.ANIME_TYPE = InfoWnd.E_OPEN_ANIME.EXPAND;
        info.PARAM_SUBUI = new WndParamSubUIC(0, 0, CalcWidth(), CalcHeight());

        GVChargeDigPoint charge = MgrWnd.CreateModal<GVChargeDigPoint>(info);
        charge.SetOnCharge(_charge);
        charge.SetOnCancel(_cancel);

        return charge;
    }

    /// <summary>
    /// This is a no-op, so dismissing the notice only closes it.
    /// </summary>
    protected static void FUNC_ENOUGH_CHARGE_CALLBACK(System.Object _param)
    {
        return;
    }


    //回復アイテム　クライアント → サーバ
    protected Boolean FUNC_BTN_CHARGE(Int32 _type, System.Object _param)
    {
        // Only COMMAND events are handled; any other type returns false.
        if (_type == (int)E_COMMAND_TYPE.COMMAND)
        {
            S_SEND_USE_RECOVER_VITAL_ITEM_DATA send = new S_SEND_USE_RECOVER_VITAL_ITEM_DATA();
            send.ITEM_ID = 21;
            // The VIP mode sends a count of 1. Otherwise the full current count of item 21 is
            // sent.
            if ((MgrGVPlayer.STATUS.VIP_LEVEL > 2) && (!MgrGVPlayer.STATUS.IsFreeDigRecv()))
            {
                send.ITEM_CNT = 1;
            }
            else
            {
                send.ITEM_CNT = (UInt16)MgrGVPlayer.ITEM_LIST.GetItemCount((UInt16)21);
            }
            MgrGVProtcol.Send(E_PROTO.USE_RECOVER_VITAL_ITEM, send);
            return true;
        }

        return false;
    }

    protected Boolean FUNC_BTN_CANCEL(Int32 _type, System.Object _param)
    {
        switch (_type)
        {
            case (int)E_COMMAND_TYPE.COMMAND:
                // The dialog is closed before the cancel callback runs, so the callback sees it
                // already gone.
                Close();
                if (null != m_FuncCancel)
                {
                    m_FuncCancel();
                }
                return true;
        }
        return false;
    }

    protected Boolean CB_CHARGE_S(E_PROTO _proto, System.Object _param)
    {
        // The dialog closes first, and then the server's values replace the local dig points and
        // item list.
        Close();
        S_RECV_USE_RECOVER_VITAL_ITEM_DATA data = _param as S_RECV_USE_RECOVER_VITAL_ITEM_DATA;

        MgrGVPlayer.STATUS.SetDigPoint(data.PLAYER_DIG_POINT);

        MgrGVPlayer.ITEM_LIST.Clear();
        MgrGVPlayer.ITEM_LIST.Init(data.ITEM_ID, data.ITEM_NUM);

        GVWndViewBase view = MgrGVApp.GetView();
        if (null != view)
        {
            // The current view, if there is one, redraws using the new dig points.
            view.RefreshByDigPointCharge();
        }

        if (null != m_FuncCharge)
        {
            m_FuncCharge();
        }

        return true;
    }

    protected Boolean CB_CHARGE_F(E_PROTO _proto, System.Object _param)
    {
        // A failed reply only closes the dialog. Neither m_FuncCharge nor m_FuncCancel is called.
        Close();

        return true;
    }
}
