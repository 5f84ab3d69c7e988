/*
 * Builds a window listing beginner-invite support targets from the invite list data given at
 * creation, with explanation texts, a close button and a support button. The support button starts
 * disabled once the player has already supported or the list has no IDs. Pressing it sends a
 * BEGINNER_INVITE_SUPPORT request. The registered callback then recreates the button, disabled
 * when the response's RECV_FLAG is set, rebuilds the list and shows a confirmation dialog.
 * Pressing close posts the CLOSE command under this window's ID.
 */
using UnityEngine;

/// <summary>
/// 初心者招待キャンペーン用ウィンドウクラス
/// </summary>
public class GVWndBeginnerInviteSupport : WndBase
{
    /// <summary>
    /// コマンド
    /// </summary>
    public enum E_COM
    {
        /// <summary>
        /// CLOSE takes the next value, 23, and is the only command this window posts.
        /// </summary>
        INVALID = 22,
        CLOSE
    }

    protected const int LIST_X = 46;
    protected const int LIST_Y = 58;

    /// <summary>
    /// Each ID is drawn per instance as the field initialisers run. The list, close button and
    /// support button keep these IDs for the window's lifetime, which lets FindDestroy and
    /// RegCommand refer to them later.
    /// </summary>
    protected int ID_WND_LIST = MgrWnd.GetNewWindowID();
    protected int ID_BTN_CLOSE = MgrWnd.GetNewWindowID();
    protected int ID_BTN_SUPPORT = MgrWnd.GetNewWindowID();

    #region MonoBehaviour継承メソッド
    
    public void Start()
    {
        base.Start();
    }

    public void Update()
    {
        base.Update();
    }

    #endregion

    #region システムメソッド

    /// <summary>
    /// 作成時処理
    /// </summary>
    public override void OnCreate()
    {

        // フッター差し替え
        GVWndFooter kFooter = MgrWnd.Find(16) as GVWndFooter;
        // The window found under that fixed ID is cast to GVWndFooter and used without a check, so
        // it must already exist as a footer when this window is created.
        kFooter.ChangeGuideMsg(MgrGVFix.GetMes(E_SYS_MES.Tc_Msg_MSG_FRIEND_INVITE_FOOTER_MSG3));

        // 戻るボタン
        int PARTS_ID_BTN_CLOSE = 21;
        IWBtnBtnR kClose = new IWBtnBtnR(ID_BTN_CLOSE, PARTS_ID_BTN_CLOSE, -24, -27, 57, 60, this);
        MgrWnd.CreateBtn(kClose);

        // Texts and the support button are created before the list, and commands are registered
        // before base.OnCreate.
        OpenInviteList();
        MakeList();

        // コマンド
        RegCommand(ID_BTN_CLOSE, new CmdTable(FUNC_BTN_CLOSE));
        RegCommand(ID_BTN_SUPPORT, new CmdTable(FUNC_BTN_SUPPORT));

        MgrGVProtcol.RegCallBack(E_PROTO.BEGINNER_INVITE_SUPPORT, new MgrGVProtcol.CallBackProtocol(CB_BEGINNER_INVITE_SUPPORT_S), null);

        base.OnCreate();
    }

    /// <summary>
    /// 再作成
    /// </summary>
    public override void Rebuild()
    {
        base.Rebuild();
    }

    /// <summary>
    /// リスト更新
    /// </summary>
    public void RefreshList()
    {
        // Nothing happens when no window has the list ID or it is not a GVChildFriendList, because
        // the as cast then yields null.
        GVChildFriendList kList = MgrWnd.Find(ID_WND_LIST) as GVChildFriendList;
        if (null != kList)
        {
            kList.Refresh();
        }
    }

    public static int CalcWidth()
    {
        // 541 + 174 gives a width of 715 pixels, while the height is fixed at 426.
        return 541 + 174;
    }

    public static int CalcHeight()
    {
        return 426;
    }

    /// <summary>
    /// 説明 初心者応援一覧作成
    /// </summary>
    protected void OpenInviteList()
    {
        // 応援ボタン配置
        int nX = 555;
        int nY = 426;

        int X_TEXT = 0;
        // The main explanation label is passed Y -180 and X 0, while the detail label below uses
        // 40, 390.
        int Y_TEXT = 0 - 180;

        int X_DETAIL = 40;
        int Y_DETAIL = 400 - 10;

        // INIT_INFO.PARAM must hold the invite list data; it is dereferenced without a null check.
        S_RECV_BEGINNER_INVITE_LIST_DATA rData = INIT_INFO.PARAM as S_RECV_BEGINNER_INVITE_LIST_DATA;
        string kExplain = MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_NEW_PLAYER_RECEIVED);

        GVWndTextArea.CreateFunc(new InfoWndLblC(
                kExplain, DefsCol.UI, X_TEXT, Y_TEXT, 
                MgrSystem.FS_W18, this)
            { PARAM = new GVWPTextArea(48, MgrWnd.E_INNER_PIVOT.LEFT) }
        );

        kExplain = MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_NEW_PLAYER_RECEIVED_EXPLAIN);
        GVWndTextArea.CreateFunc(new InfoWndLbl(
                kExplain, DefsCol.UI, X_DETAIL, Y_DETAIL,
                MgrSystem.FS_W18, this)
            { PARAM = new GVWPTextArea(48, MgrWnd.E_INNER_PIVOT.LEFT) }
            );
        
        string kName = MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_NEW_PLAYER_RECEIVED_HELP_1);
        GVWndComBtn kButton = GVWndComBtn.CreateFunc(new InfoWnd(
                ID_BTN_SUPPORT, nX, nY, 0,0, this)
            { PARAM = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, kName) }
        );

        // ACTと応答値から有効か無効か
        if (rData.BEGINNER_INVITE_LIST_SUPPORT_FLAG != 0 ||
            rData.BEGINNER_INVITE_LIST_ID.Length == 0)
        {
            kButton.SetEnable(false);
        }
    }

    /// <summary>
    /// ボタン再作成
    /// </summary>
    protected void RefreshButton(S_RECV_BEGINNER_INVITE_SUPPORT_DATA rParam)
    {
        // The old button is destroyed and recreated with the same ID, so the registered command
        // still routes to FUNC_BTN_SUPPORT.
        MgrWnd.FindDestroy(ID_BTN_SUPPORT);

        // 応援ボタン
        int nX = 575 + 20;
        int nY = 426;
        string kName = MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_NEW_PLAYER_RECEIVED_HELP_1);
        GVWndComBtn kButton = GVWndComBtn.CreateFunc(new InfoWnd(
                ID_BTN_SUPPORT, nX, nY, 0, 0, this)
            { PARAM = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, kName) }
        );

        // ACTと応答値から有効か無効か
        if (rParam.RECV_FLAG != 0)
        {
            kButton.SetEnable(false);
        }
    }

    /// <summary>
    /// 応援一覧作成
    /// </summary>
    protected void MakeList()
    {
        // Destroying any existing list first lets the same method build the first list and also
        // replace it after a support response.
        MgrWnd.FindDestroy(ID_WND_LIST);

        S_RECV_BEGINNER_INVITE_LIST_DATA recvData = INIT_INFO.PARAM as S_RECV_BEGINNER_INVITE_LIST_DATA;

        InfoWnd kInfo = new InfoWnd(
                ID_WND_LIST, LIST_X, LIST_Y, 
                GVChildBeginnerInviteSupport.CalcWidth(), GVChildBeginnerInviteSupport.CalcHeight(), 
                this);
        // The child gets the same receive data object as its PARAM.
        kInfo.PARAM = recvData;
        MgrWnd.CreateWindow<GVChildBeginnerInviteSupport>(kInfo);
    }


    #endregion


    #region コールバック

    /// <summary>
    /// 戻る
    /// </summary>
    protected bool FUNC_BTN_CLOSE(int _type, object _param)
    {
        switch (_type)
        {
            // Only type 0 is handled, and any other type returns false.
            case 0:
                {
                    PostCommand(ID, (int)E_COM.CLOSE, _param);
                }
                return true;
        }
        return false;
    }

    /// <summary>
    /// 応援ボタン応答
    /// </summary>
    protected bool FUNC_BTN_SUPPORT(int _type, object _param)
    {
        switch (_type)
        {
            case 0:
                // The request carries an empty JSON body; the result arrives in
                // CB_BEGINNER_INVITE_SUPPORT_S.
                MgrGVProtcol.Send(E_PROTO.BEGINNER_INVITE_SUPPORT, new JSONPack());
                return true;
        }
        return false;
    }

    /// <summary>
    /// 応援応答
    /// </summary>
    protected bool CB_BEGINNER_INVITE_SUPPORT_S(E_PROTO _proto, object _param)
    {
        // The response goes unchecked to RefreshButton, which reads RECV_FLAG, so the parameter
        // must be support response data.
        S_RECV_BEGINNER_INVITE_SUPPORT_DATA kData = _param as S_RECV_BEGINNER_INVITE_SUPPORT_DATA;
        RefreshButton(kData);
        // The list is rebuilt from INIT_INFO.PARAM, the data given at creation, not from this
        // response.
        MakeList();

        // 応援に成功しました
        string kMessage = MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_NEW_PLAYER_RECEIVED_HELP_2);
        // The dialog is a message-only confirmation whose callback, FUNC_IDLE, does nothing, so
        // closing it has no further effect.
        GVWndYesNo.Create(
            new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, kMessage, DefsCol.UI),
            FUNC_IDLE);

        return true;
    }

    /// <summary>
    /// はい・いいえ（なにもなし）
    /// </summary>
    protected void FUNC_IDLE(object _param)
    {
    }

    #endregion
}
