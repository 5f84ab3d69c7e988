/*
 * Provides the shared base for modal charge dialogs. It stores a confirm callback and a cancel
 * callback, which subclasses invoke. It allocates one window ID per button, closes the modal and
 * styles buttons. It also holds the static shop handoff: FUNC_GOTO_SHOP_CALLBACK sends a
 * SHOP_READY request, and CB_SHOP_READY_S, once registered for SHOP_READY, loads the reply into
 * player state and switches scenes. That callback has to be registered before the request goes
 * out.
 */
using System;
using UnityEngine;
using Ionic.Zlib;


public class GVChargeBase : WndBase
{
    public delegate void ChargeCallBack();

    /// <summary>
    /// Either callback can stay null, so every caller checks it before invoking.
    /// </summary>
    protected ChargeCallBack m_FuncCharge;
    protected ChargeCallBack m_FuncCancel;

    /// <summary>
    /// Each instance draws fresh IDs when it is constructed, so RegCommand can route button clicks
    /// for this dialog without clashing with other windows.
    /// </summary>
    protected int ID_BTN_CHARGE = MgrWnd.GetNewWindowID();
    protected int ID_BTN_CANCEL = MgrWnd.GetNewWindowID();

	public GVChargeBase(){
	}

	public void	Start(){
		return;
	}
	
	public void	Update(){
		base.Update();
		return;
	}


    public override void OnCreate()
    {
        base.OnCreate();
    }

    public void SetOnCharge(ChargeCallBack _charge)
    {
        m_FuncCharge = _charge;
        return;
    }

    public void SetOnCancel(ChargeCallBack _cancel)
    {
        m_FuncCancel = _cancel;
        return;
    }

    /// <summary>
    /// These sizes are static, so subclasses hide them with `new`. Which size is used depends on
    /// the class named at the call site.
    /// </summary>
    public static int CalcWidth()
    {
        return 400;
    }

    public static int CalcHeight()
    {
        return 300;
    }

    protected void Close()
    {
        MgrWnd.CloseModal();
        return;
    }

    /// <summary>
    /// A null button is skipped, so a failed button creation leaves the dialog usable.
    /// </summary>
    protected void BtnCommonSetting(GVWndComBtn wndBtn)
    {
        if (null != wndBtn)
        {
            wndBtn.ExpandColSize(1.0f, 2.0f);
        }
        return;
    }

    //ショップ
    protected static void FUNC_GOTO_SHOP_CALLBACK(System.Object _param)
    {
        //通信
        MgrGVProtcol.Send(E_PROTO.SHOP_READY, new JSONPack());

        return;
    }

    ///	ショップ準備	サーバ → クライアント
    protected static Boolean CB_SHOP_READY_S(E_PROTO _proto, System.Object _param)
    {
        // The `as` cast gives null if _param is of another type, and every following `data.`
        // access relies on it being S_RECV_SHOP_READY_DATA.
        S_RECV_SHOP_READY_DATA data = _param as S_RECV_SHOP_READY_DATA;
        //	支払いサービス
        MgrGVPlayer.PAYMENT.Init(
            data.LIMIT_FEE,	//	課金リミットサービス
            data.MONTH_FEE,	//	月額料金
            data.PORTAL_POINT,	//	ポータルポイント
            data.SALE_ID,		//	特別ステータスサービス
            data.JEWELPACK_REMAIN_DAYS,//	宝石パック残り日数
            data.JEWPACK_STATUS,//	宝石パックステータス
            data.JEWPACK_TYPE);	//	宝石パックタイプ

        //	プレイヤー基本情報
        MgrGVPlayer.STATUS.SetJewel(data.JEWEL_FREE, data.JEWEL_PURCHASED);

        //	アイテム
        MgrGVPlayer.ITEM_LIST.Clear();
        // The list is cleared first, so after Init it holds only the items in this reply.
        MgrGVPlayer.ITEM_LIST.Init(data.ITEM_ID, data.ITEM_NUM);

        //	システムのON OFF
        MgrGVPlayer.SYSTEM.Init(data.GET_SYSTEM());
        //	宝石店
        MgrGVPlayer.PAYMENT.InitJewel(data.GET_JEWEL_SHOP());
        //	宝石店アイテム制限 
        MgrGVPlayer.PAYMENT.InitLimitItem(data.LIMIT_ITEM_LIST, data.LIMIT_ITEM_COUNT);
        //	キャンペーン
        MgrGVPlayer.CAMPAIGN_LIST.Init(data.GET_TOOLCAMPAIGN());
        //	アカウント情報
        MgrGVPlayer.ACCOUNT.Init(data.GET_ACCOUNT());
        //	更新通知
        GVWndPlayerStatus.NotifyUpdate();
        // 予約
        MgrGVApp.ReserveCom(E_COM_RESERVE.SHOP_ITEM);

        MgrScene.SetNext(22);
        // Returning true reports the reply as handled once the scene switch is queued.
        return true;
    }
}
