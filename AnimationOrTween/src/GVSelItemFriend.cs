/*
 * Builds one friend-list row: a centered name and level, an online icon, an optional invite-state
 * label and an overlord mark, plus action buttons placed on the row's layer button. MakeContents
 * stores the friend record and registers the profile reply callback. MakeLayerButton creates a
 * row-sized slave button and hands it to MakeButton, which picks friend and block buttons by the
 * friend's status and always adds profile and chat buttons. Friend and block clicks are forwarded
 * to the owner with PostCommand. The profile button sends a request whose reply, in
 * CB_PROFILE_READY_S, opens the profile window only when the current view is the friend view, and
 * the chat button opens a private-chat modal for the stored friend.
 */
using UnityEngine;

public class GVSelItemFriend : SelItemBase {
    /// <summary>
    /// Each instance takes its own window IDs from MgrWnd, so two rows never share button IDs;
    /// MakeButton destroys and re-creates windows by these IDs.
    /// </summary>
    private int ID_BTN1 = MgrWnd.GetNewWindowID();
    private int ID_BTN2 = MgrWnd.GetNewWindowID();
    private int ID_BTN_PROFILE = MgrWnd.GetNewWindowID();
    private int ID_BTN_CHAT_SYSTEM = MgrWnd.GetNewWindowID();
    /// <summary>
    /// Not a const because MakeContents moves it 60 to the right when an invite-state label takes
    /// the space before the name.
    /// </summary>
    private int NAME_X = 50;

    /// <summary>
    /// Set in MakeContents only for a friend with a player ID above 0; the chat handler reads its
    /// ID and name.
    /// </summary>
    private S_INFO_FRIEND m_infoFriend;

    private const int ICON_X = 11;
    private const int ICON_Y = 20;
    private const int ICON_SIZE = 32;
    private const int NAME_Y = 27;
    private const int NAME_W = 180;
    private const int LV_X = 290;
    private const int LV_W = 45;
    private const int WIN_PRIVATE_X = 118;
    private const int WIN_PRIVATE_Y = 300;

    public GVSelItemFriend() {
    }

    public void Start() {
    }

    public void Update() {
        base.Update();
    }

    public static int CalcWidth() {
        return 850;
    }

    public static int CalcHeight() {
        return 70;
    }

    protected override void MakeContents() {
        GVSPItemFriend param = this.GetParam<GVSPItemFriend>();
        // A row with no friend or a player ID of 0 or less gets no icon or labels, but ChangeBack
        // and the callback registration below still run.
        if (param.FRIEND != null && param.FRIEND.PLAYER_ID > 0)
        {
            m_infoFriend = param.FRIEND;

            // Described here but only created further down, when the friend is online.
            IWIconSpr infoWnd = new IWIconSpr(75, ICON_X, ICON_Y, ICON_SIZE, ICON_SIZE, this);

            // INVITE_STATE of -1 or lower shows no label, 0 shows the not-yet message, and any
            // value above 0 shows the done message.
            if (param.FRIEND.INVITE_STATE > -1)
            {
                string testMes = MgrGVFix.GetMes(E_SYS_MES.Tc_Msg_MSG_GENERAL_MISSION_NOTYET);
                if (param.FRIEND.INVITE_STATE > 0)
                {
                    testMes = MgrGVFix.GetMes(E_SYS_MES.Tc_Msg_MSG_GENERAL_MISSION_DONE);
                }
                InfoWndLbl test = new InfoWndLbl(testMes, DefsCol.UI, NAME_X - 40, NAME_Y, MgrSystem.FS_W16, this);
                // Centers the label in a 144-wide span; with NAME_X 50, ICON_Y 20 and a text 100
                // wide, X = 50 - 20 + (144 - 100) / 2 = 52.
                test.X = NAME_X - ICON_Y + (144 - (int)test.SIZE.x) / 2;
                WndLbl.CreateFunc(test);

                NAME_X += 60;
            }
            InfoWndLbl infoWndName = new InfoWndLbl(param.FRIEND.NAME, DefsCol.UI, NAME_X, NAME_Y, MgrSystem.FS_W16, this);
            InfoWndLbl infoWndLv = new InfoWndLbl(param.FRIEND.LV.ToString(), DefsCol.UI, LV_X, NAME_Y, MgrSystem.FS_W16, this);
            // Centers each text in its column: a name 120 wide lands at NAME_X + 30, and a level
            // 15 wide at 290 + 15 = 305.
            infoWndName.X = NAME_X + (NAME_W - (int)infoWndName.SIZE.x) / 2;
            infoWndLv.X = LV_X + (LV_W - (int)infoWndLv.SIZE.x) / 2;

            if (param.FRIEND.IS_ONLINE)
            {
                WndSprite.CreateFunc(infoWnd);
            }
            // The created label window is kept so the overlord icon can be attached to it.
            WndBase lblBase = WndLbl.CreateFunc(infoWndName);
            if (MgrGVPlayer.GUILD_BOSS.IsInOverLordList(param.FRIEND.PLAYER_ID))
            {
                MgrGVPlayer.GUILD_BOSS.SetOverLordIcon(lblBase);
            }
            WndLbl.CreateFunc(infoWndLv);
        }

        ChangeBack();

        // The reply to the request sent by FUNC_BTN_PROFILE arrives through this registration.
        MgrGVProtcol.RegCallBack(E_PROTO.OTHER_PROFILE_READY, new MgrGVProtcol.CallBackProtocol(CB_PROFILE_READY_S));
    }

    protected void MakeButton(WndBase wndParent) {

        // Clearing the four IDs first means a rebuild replaces the earlier buttons instead of
        // adding more windows with the same IDs.
        MgrWnd.FindDestroy(ID_BTN1);
        MgrWnd.FindDestroy(ID_BTN2);
        MgrWnd.FindDestroy(ID_BTN_PROFILE);
        MgrWnd.FindDestroy(ID_BTN_CHAT_SYSTEM);

        // Both status buttons share one handler; the action they stand for travels in the
        // GVTPFriendBtn param set on each button.
        RegCommand(ID_BTN1, new CmdTable(FUNC_BTN_FRIEND));
        RegCommand(ID_BTN2, new CmdTable(FUNC_BTN_FRIEND));
        RegCommand(ID_BTN_PROFILE, new CmdTable(FUNC_BTN_PROFILE));
        RegCommand(ID_BTN_CHAT_SYSTEM, new CmdTable(FUNC_BTN_CHAT_SYSTEM));

        int x = 533;
        int y = 375;
        int x2 = 790;
        int y2 = 9;
        int x3 = 691;
        int y3 = 12;

        int btnW = 148;
        int btnH = 56;

        GVSPItemFriend param = this.GetParam<GVSPItemFriend>();
        // Statuses not listed get no friend or block button, only profile and chat.
        switch (param.FRIEND.STATUS)
        {
            case E_FRIEND_STATUS.INVALID:
                IWBtnBtn btn1 = new IWBtnBtn(ID_BTN1, 1, y, y2, btnW, btnH, wndParent);
                btn1.TITLE = MgrGVFix.GetMes(E_SYS_MES.General_MSG_FRIEND_APPLY);
                WndBase _base1 = GVWndIconLblBtn.CreateFunc(btn1);
                _base1.SetParam(new GVTPFriendBtn(E_FRIEND_REQUEST.FRIEND_REQUEST, param.FRIEND.PLAYER_ID, param.FRIEND.NAME));
                // With 100 or more friends the apply button is shown disabled, so at exactly 100
                // it cannot be pressed.
                if (MgrGVPlayer.FRIEND_LIST.GetFriendCount() >= 100)
                {
                    _base1.SetEnable(false);
                }

                // BLOCK_FLAG adds a block button at x 533; here it is disabled once the block list
                // holds 200 or more entries.
                if (param.BLOCK_FLAG)
                {
                    IWBtnBtn btn_block1 = new IWBtnBtn(ID_BTN2, 1, x, y2, btnW, btnH, wndParent);
                    btn_block1.TITLE = MgrGVFix.GetMes(E_SYS_MES.General_MSG_BLOCK_02);
                    WndBase _base_block1 = GVWndIconLblBtn.CreateFunc(btn_block1);
                    _base_block1.SetParam(new GVTPBlockBtn(param.FRIEND.PLAYER_ID, param.FRIEND.NAME, E_BLOCK_REQUEST_TYPE.BLOCK_ADD));
                    if (MgrGVPlayer.BLOCK_LIST.Count() >= 200)
                    {
                        _base_block1.SetEnable(false);
                    }
                }
                break;
            case E_FRIEND_STATUS.FRIEND:
                IWBtnBtn btn2 = new IWBtnBtn(ID_BTN1, 1, y, y2, btnW, btnH, wndParent);
                btn2.TITLE = MgrGVFix.GetMes(E_SYS_MES.General_MSG_FRIEND_DELETE);
                WndBase _base2 = GVWndIconLblBtn.CreateFunc(btn2);
                _base2.SetParam(new GVTPFriendBtn(E_FRIEND_REQUEST.FRIEND_REMOVE, param.FRIEND.PLAYER_ID, param.FRIEND.NAME));

                if (param.BLOCK_FLAG)
                {
                    IWBtnBtn btn_block = new IWBtnBtn(ID_BTN2, 1, x, y2, btnW, btnH, wndParent);
                    btn_block.TITLE = MgrGVFix.GetMes(E_SYS_MES.General_MSG_BLOCK_02);
                    WndBase _base_block = GVWndIconLblBtn.CreateFunc(btn_block);
                    _base_block.SetParam(new GVTPBlockBtn(param.FRIEND.PLAYER_ID, param.FRIEND.NAME, E_BLOCK_REQUEST_TYPE.BLOCK_ADD));
                }
                break;

            case E_FRIEND_STATUS.PENDING:
                IWBtnBtn btn3 = new IWBtnBtn(ID_BTN1, 1, y, y2, btnW, btnH, wndParent);
                btn3.TITLE = MgrGVFix.GetMes(E_SYS_MES.General_MSG_FRIEND_WITHDRAW);
                WndBase _base3 = GVWndIconLblBtn.CreateFunc(btn3);
                _base3.SetParam(new GVTPFriendBtn(E_FRIEND_REQUEST.CANCLE_REQUEST, param.FRIEND.PLAYER_ID, param.FRIEND.NAME));

                if (param.BLOCK_FLAG)
                {
                    IWBtnBtn btn_block = new IWBtnBtn(ID_BTN2, 1, x, y2, btnW, btnH, wndParent);
                    btn_block.TITLE = MgrGVFix.GetMes(E_SYS_MES.General_MSG_BLOCK_02);
                    WndBase _base_block = GVWndIconLblBtn.CreateFunc(btn_block);
                    _base_block.SetParam(new GVTPBlockBtn(param.FRIEND.PLAYER_ID, param.FRIEND.NAME, E_BLOCK_REQUEST_TYPE.BLOCK_ADD));
                }
                break;

            // A player who sent a request gets accept and deny buttons whatever BLOCK_FLAG is.
            case E_FRIEND_STATUS.BEEN_REQUESTED:
                IWBtnBtn btn4 = new IWBtnBtn(ID_BTN1, 1, y, y2, btnW, btnH, wndParent);
                btn4.TITLE = MgrGVFix.GetMes(E_SYS_MES.General_MSG_FRIEND_ACCEPT);
                WndBase _base4 = GVWndIconLblBtn.CreateFunc(btn4);
                _base4.SetParam(new GVTPFriendBtn(E_FRIEND_REQUEST.ACCEPT, param.FRIEND.PLAYER_ID, param.FRIEND.NAME));

                IWBtnBtn btn5 = new IWBtnBtn(ID_BTN2, 1, x, y2, btnW, btnH, wndParent);
                btn5.TITLE = MgrGVFix.GetMes(E_SYS_MES.General_MSG_FRIEND_DENY);
                WndBase _base5 = GVWndIconLblBtn.CreateFunc(btn5);
                _base5.SetParam(new GVTPFriendBtn(E_FRIEND_REQUEST.REFUSE, param.FRIEND.PLAYER_ID, param.FRIEND.NAME));

                break;
        }

        // The player ID stored as the button param is cast back to int by FUNC_BTN_PROFILE.
        IWBtnBtn btnprofile1 = new IWBtnBtn(ID_BTN_PROFILE, 1, x3, y2, 94, btnH, wndParent);
        btnprofile1.TITLE = MgrGVFix.GetMes(E_SYS_MES.General_MSG_FRIEND_SEE_PROFILE);
        WndBase _baseprofile1 = GVWndIconLblBtn.CreateFunc(btnprofile1);
        _baseprofile1.SetParam(param.FRIEND.PLAYER_ID);

        IWBtnBtn btn_chat1 = new IWBtnBtn(ID_BTN_CHAT_SYSTEM, 143, x2, y3, wndParent);
        btn_chat1.LAYER_TYPE = InfoWnd.E_LAYER_TYPE.FRONT;
        WndBtn wnd_btnchat1 = MgrWnd.CreateBtn(btn_chat1);
        wnd_btnchat1.SetColor(Color.cyan);
    }

    /// <summary>
    /// Uses the same valid-friend check as MakeContents, so the action buttons exist only when
    /// m_infoFriend has been set there.
    /// </summary>
    protected override void MakeLayerButton() {
        GVSPItemFriend param = this.GetParam<GVSPItemFriend>();
        if (param.FRIEND != null && param.FRIEND.PLAYER_ID > 0) 
        {
            InfoWnd infoWnd = new InfoWnd(ID_LAYER_BUTTON, MgrWnd.Inst.ATLAS, MgrWnd.Inst.PATH_FRAME_NULL, 0, 0, m_infoInit.WIDTH, m_infoInit.HEIGHT, this);
            infoWnd.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;
            WndBtn btn = MgrWnd.CreateBtn(infoWnd);
            btn.EnableOffset(false);
            btn.SetParam(this.m_objParam);
            MakeButton(btn);
        }
    }

    /// <summary>
    /// Passes the click type and the button's param to the owner under this row's ID and always
    /// reports the command handled.
    /// </summary>
    protected bool FUNC_BTN_FRIEND(int _type, object _param) {
        PostCommand(ID, _type, _param);
        return true;
    }

    protected bool FUNC_BTN_PROFILE(int _type, object _param) 
    {
        // Only type 0 sends a request; other types are ignored but still return true.
        if (_type == 0) {
            S_SEND_OTHER_PROFILE_READY_DATA send = new S_SEND_OTHER_PROFILE_READY_DATA();
            send.TARGET_ID = (int)_param;
            MgrGVProtcol.Send(E_PROTO.OTHER_PROFILE_READY, send);
        }
        return true;
    }

    protected bool CB_PROFILE_READY_S(E_PROTO _proto, object _param)
    {
        S_RECV_OTHER_PROFILE_READY_DATA profileData = _param as S_RECV_OTHER_PROFILE_READY_DATA;

        GVWndViewBase scrollView = MgrGVApp.GetView();

        // With no current view, or a view of another type, the reply is dropped.
        if (scrollView == null)
        {
            return true;
        }

        switch(scrollView.VIEW_TYPE)
        {
            case GVWndViewBase.E_VIEW_TYPE.FRIEND:
                // The cast follows the VIEW_TYPE check, which is what selects the friend view.
                GVWndFriendView wndView = (object)scrollView as GVWndFriendView;
                wndView.ShowProfileWnd(profileData);

                break;
            default:
                break;
        }

        return true;
    }

    protected bool FUNC_BTN_CHAT_SYSTEM(int _type, object _param)
    {
        // On type 0, a private-chat modal opens at (118, 300) for the stored friend, sized by
        // GVWndChatPrivate, with a 960x600 sub-UI area and m_bChatOpen false.
        if (_type == 0)
        {
            S_UI_CHAT_PRIVATE data = new S_UI_CHAT_PRIVATE();
            data.m_TargetID = (ulong)this.m_infoFriend.PLAYER_ID;
            data.m_strName = this.m_infoFriend.NAME;
            data.m_bChatOpen = false;

            InfoWnd chatWnd = new InfoWnd(77, WIN_PRIVATE_X, WIN_PRIVATE_Y, GVWndChatPrivate.CalcWidth(), GVWndChatPrivate.CalcHeight(), this);
            chatWnd.PARAM = data;
            chatWnd.PARAM_SUBUI = new WndParamSubUI(0, 0, 960, 600, null, false);
            MgrWnd.CreateModal<GVWndChatPrivate>(chatWnd, null, false);
        }
        return true;
    }
}
