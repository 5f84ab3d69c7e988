/*
 * Shows a guide window for the first jewel charge pack: a framed panel with a title, rule text, an
 * expiry time and two buttons. One button opens the jewel shop and the other closes the window.
 * Create centers the window and hides the view's port parts. OnCreate then builds the children,
 * lays out the labels with a WndSizer, and registers the button commands and the SHOP_READY
 * callback. Pressing the shop button sends SHOP_READY, and when the reply arrives CB_SHOP_READY_S
 * refreshes player payment, jewel, item and system data before moving to the next scene.
 */
using UnityEngine;
using System;

//===================================================
// ファーストジュエルチャージパック案内ウインドウ
//===================================================
public class GVWndFirstCharge : WndBase
{
    //===================================================
    // Public enum
    //===================================================
    public enum E_COM
    {
        /// <summary>
        /// Commands start at 22, after the codes WndBase itself sends (0-21), so they cannot clash; new codes go after CANCEL.
        /// </summary>
        INVALID = 22,
        CONFIRM,
        CANCEL,
    }

    //===================================================
    // Private Pram
    //===================================================
    private int ID_BTN_SYS_SHOP = MgrWnd.GetNewWindowID();
    private int ID_BTN_CANCEL = MgrWnd.GetNewWindowID();

    /// <summary>
    /// Passed as the payload of every CANCEL command this window posts.
    /// </summary>
    private int m_nQuestID;

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        base.Update();
    }

    public static int CalcWidth()
    {
        // The window is 484 wide; Create subtracts this from 960 to center the window
        // horizontally.
        return 440 + 44;
    }

    public static int CalcHeight()
    {
        // The window is 460 high, which leaves room below the 360-high inner frame for the close
        // button.
        return 370 + 90;
    }

    //---------------------------------------------------
    // ウインドウ構築
    //---------------------------------------------------
    public override void OnCreate()
    {
        // The inner frame sits 27,22 into the window and is 430 wide, the same width the title
        // centering below divides.
        int FISH_X = 27;
        int FISH_Y = 22;
        int FISH_W = 430;
        int FISH_H = 360;
        InfoWnd FISH_INFO = new InfoWnd(MgrWnd.GetNewWindowID(),
            MgrWnd.Inst.ATLAS, MgrWnd.Inst.PATH_FRAME_CHILD,
            FISH_X, FISH_Y, FISH_W, FISH_H, this);
        WndBase FISH_WND = MgrWnd.CreateWindow<WndBase>(FISH_INFO);

        int BTN_SYS_SHOP_X = 107;
        int BTN_SYS_SHOP_Y = 232;
        int BTN_CANCEL_X = 162;
        int BTN_CANCEL_Y = 397;
        int BTN_SYS_SHOP_W = 218;
        int BTN_SYS_SHOP_H = 78;
        // The shop button is a child of the frame, not of the window, so its 107,232 position is
        // relative to the frame.
        IWBtnBtn SYS_SHOP_INFO = new IWBtnBtn(ID_BTN_SYS_SHOP, (int)E_SYS_BTN.GENERIC_SQU,
            BTN_SYS_SHOP_X, BTN_SYS_SHOP_Y, BTN_SYS_SHOP_W, BTN_SYS_SHOP_H, FISH_WND);
        WndBase WND_SYS_SHOP = MgrWnd.CreateBtn(SYS_SHOP_INFO);

        //ジュエルショップで賄います。
        string _msg = MgrGVFix.GetMes(E_SYS_MES.Tc_Msg_MSG_NEW_PLAYER_JEWEL_CP_BUTTON);
        // The label is parented to the shop button, so its 0,-3 offset is relative to that button.
        InfoWndLblC SYSSHOP_INFO = new InfoWndLblC(_msg, DefsCol.UI,
            0, -3, MgrSystem.FS_W22, WND_SYS_SHOP);
        WndLbl.CreateFunc(SYSSHOP_INFO);

        //閉じるボタン
        InfoWnd BTN_CANCEL_INFO = new InfoWnd(ID_BTN_CANCEL, BTN_CANCEL_X, BTN_CANCEL_Y, 0, 0, this);
        BTN_CANCEL_INFO.PARAM = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_DB_CLOSE));
        GVWndComBtn.CreateFunc(BTN_CANCEL_INFO);

        //タイトル
        string _msg_title = MgrGVFix.GetMes(E_SYS_MES.Tc_Msg_MSG_NEW_PLAYER_JEWEL_CP_TITLE);
        // This is a character count, not a pixel width; hbk below turns it into a width by
        // multiplying by the font width.
        int _title_len = _msg_title.Length;
        InfoWndLbl LBL_TITLE_INFO = new InfoWndLbl(
            _msg_title, DefsCol.UI, MgrSystem.FS_W18, this);

        //ルール説明
        string _msg_first_charge = MgrGVFix.GetMes(E_SYS_MES.Tc_Msg_MSG_NEW_PLAYER_JEWEL_CP_RULE);
        InfoWndLbl LBL_RULE_INFO = new InfoWndLbl(
            _msg_first_charge, DefsCol.UI, MgrSystem.FS_W16, this);
        LBL_RULE_INFO.PARAM = new GVWPTextArea(20, -20);

        // 有効期限：プレーヤー作成から3日後
        string _cp_start_day = MgrGVPlayer.STATUS.PLAYER_CREATE_TIME; //プレーヤー作成時間load
        // The pack expires three days after player creation: the stored timestamp string is
        // parsed, shifted by three days and shown in the fixed yyyy/MM/dd HH:mm:ss format after
        // the time-limit message.
        DateTime _cp_startday = Util.StrToDate(_cp_start_day);
        DateTime _cp_limitday = _cp_startday.AddDays(3);
        string _cp_limittime = _cp_limitday.ToString("yyyy/MM/dd HH:mm:ss");

        InfoWndLbl LBL_PERIOD_INFO = new InfoWndLbl(
            MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_QUEST_TIME_LIMIT) + _cp_limittime, DefsCol.UI, MgrSystem.FS_W16, this);

        InfoWnd H_INFO_1 = new InfoWnd(390, 10, this);
        InfoWnd H_INFO_2 = new InfoWnd(390, 10, this);
        InfoWnd H_INFO_3 = new InfoWnd(390, 10, this);
        m_Sizer = new WndSizer();
        // Left blank that centers the title in the 430-wide frame. For example, a 10-character
        // title with a font width of 18 gives (430-180)/2=125. A title wider than the frame gives
        // a negative blank.
        int hbk = (FISH_W - _title_len * MgrSystem.FS_W18) / 2;
        // Vertical stack: the centered title, a line, the rule text, two flexible gaps separated
        // by lines, then the expiry label. Create(43,48) places the whole stack.
        m_Sizer.BeginVertical();
        m_Sizer.BeginHorizontal();
        m_Sizer.InsertHBlank(hbk);
        m_Sizer.InsertVBlank(10); //10
        m_Sizer.Insert(new MgrWnd.CreateFunc(WndLbl.CreateFunc), LBL_TITLE_INFO);
        m_Sizer.EndHorizontal();
        m_Sizer.Insert(new MgrWnd.CreateFunc(GVWndHLine.CreateFunc), H_INFO_1); //line
        m_Sizer.InsertVBlank(10); //10
        m_Sizer.BeginHorizontal();
        m_Sizer.InsertHBlank(-5);
        m_Sizer.Insert(new MgrWnd.CreateFunc(GVWndTextArea.CreateFunc), LBL_RULE_INFO);
        m_Sizer.EndHorizontal();
        m_Sizer.InsertFlexVBlank(186);
        m_Sizer.Insert(new MgrWnd.CreateFunc(GVWndHLine.CreateFunc), H_INFO_2); //line
        m_Sizer.InsertFlexVBlank(290);
        m_Sizer.Insert(new MgrWnd.CreateFunc(GVWndHLine.CreateFunc), H_INFO_3); //line
        m_Sizer.InsertVBlank(10); //10
        m_Sizer.Insert(new MgrWnd.CreateFunc(WndLbl.CreateFunc), LBL_PERIOD_INFO);
        m_Sizer.EndVertical();
        m_Sizer.Create(43, 48);

        // Commands and the protocol callback are registered before base.OnCreate. SHOP_READY gets
        // a success callback only, with null for failure.
        RegCommand(ID_BTN_SYS_SHOP, new CmdTable(FUNC_BTN_SYS_SHOP)); //ジュエルショップへ
        RegCommand(ID_BTN_CANCEL, new CmdTable(FUNC_BTN_CANCEL)); //閉じる
        MgrGVProtcol.RegCallBack(E_PROTO.SHOP_READY, new MgrGVProtcol.CallBackProtocol(CB_SHOP_READY_S), null);

        base.OnCreate();
    }

    //---------------------------------------------------
    /// <summary>
    /// ウインドウ生成
    /// </summary>
    //---------------------------------------------------
    public static GVWndFirstCharge Create()
    {
        // 画面
        GVWndViewBase rView = MgrGVApp.GetView();
        if (null != rView)
        {
            rView.HidePortParts();
        }
        // Centers the 484-wide window in a 960-wide view: (960-484)/2=238.
        int POS_X = (960 - 484) / 2; //238
        int POS_Y = 94;
        int WND_W = CalcWidth();
        int WND_H = CalcHeight();
        // The window is parented to the current view, which is null when no view exists, and it
        // opens with the EXPAND animation.
        GVWndFirstCharge LOW = MgrWnd.CreateWindow<GVWndFirstCharge>(new InfoWnd((int)E_USER_CTRL.WND_FIRST_CHARGE, POS_X, POS_Y, WND_W, WND_H, rView)
        {
            ANIME_TYPE = InfoWnd.E_OPEN_ANIME.EXPAND,
        });
        return LOW;
    }

    //===================================================
    // Private
    //===================================================
    //---------------------------------------------------
    // 報酬確定OK選択
    //---------------------------------------------------
    protected static void FUNC_CONFIRM_CALLBACK(object _param)
    {
    }

    //--------------------------------------------
    // ジュエルショップへ
    //--------------------------------------------
    protected bool FUNC_BTN_SYS_SHOP( int _type, object _param )
    {
        switch( _type )
        {
        case (int)E_COMMAND_TYPE.COMMAND:
        {
            //現在地を確認
            GVWndViewBase rView = MgrGVApp.GetView();
            // Returns true without sending when there is no view or the player is already on the
            // shop view. Only the remaining path sends SHOP_READY and falls through to return
            // false; other command types also return false.
            if( null == rView )
            {
                return true;
            }

            //ショップ画面では押せないようにする
            if( rView.VIEW_TYPE == GVWndViewBase.E_VIEW_TYPE.SHOP )
            {
                return true;
            }

            //ジュエルショップページを開く
            MgrGVProtcol.Send(E_PROTO.SHOP_READY, new JSONPack());
        }
        return false;
        }
        return false;
    }

    //--------------------------------------------
    // ショップ準備完了
    //--------------------------------------------
    protected bool CB_SHOP_READY_S(E_PROTO _proto, object _param)
    {
        // Copies the reply into player state in this order: payment, jewels, items, system, jewel
        // shop and limited items. It then refreshes the status window before the scene change, so
        // the next scene starts with the new data.
        S_RECV_SHOP_READY_DATA _data = _param as S_RECV_SHOP_READY_DATA;
        MgrGVPlayer.PAYMENT.Init(
            _data.LIMIT_FEE,
            _data.MONTH_FEE,
            _data.PORTAL_POINT,
            _data.SALE_ID,
            _data.JEWELPACK_REMAIN_DAYS,
            _data.JEWPACK_STATUS,
            _data.JEWPACK_TYPE);
        MgrGVPlayer.STATUS.SetJewel(
            (ushort?)_data.JEWEL_FREE
            , (ushort?)_data.JEWEL_PURCHASED
        );

        //System、ItemはShopReadyのタイミングで更新
        MgrGVPlayer.ITEM_LIST.Clear();
        MgrGVPlayer.ITEM_LIST.Init(_data.ITEM_ID, _data.ITEM_NUM);
        MgrGVPlayer.SYSTEM.Init(_data.GET_SYSTEM());
        MgrGVPlayer.PAYMENT.InitJewel(_data.GET_JEWEL_SHOP());
        MgrGVPlayer.PAYMENT.InitLimitItem(
            _data.LIMIT_ITEM_LIST,
            _data.LIMIT_ITEM_COUNT
        );
        GVWndPlayerStatus.NotifyUpdate();

        MgrScene.SetNext(22 /*Shop画面へ*/);
        return true;
    }

    //--------------------------------------------
    // キャンセル選択
    //--------------------------------------------
    protected bool FUNC_BTN_CANCEL( int _type, object _param )
    {
        switch( _type )
        {
        case (int)E_COMMAND_TYPE.COMMAND:
        {
            // Returns true for COMMAND and false for any other command type.
            PostCommand( ID, (int)E_COM.CANCEL, m_nQuestID );
        }
        return true;
        }
        return false;
    }

    //--------------------------------------------
    // 閉じるボタン
    //--------------------------------------------
    protected void FUNC_CLOSE_CALLBACK( object _param )
    {
        PostCommand( ID, (int)E_COM.CANCEL, m_nQuestID );
    }
}
