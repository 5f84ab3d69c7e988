/*
 * Hosts the PvP battle history screen. On creation it sets the footer guide text and builds a
 * GVChildPVPHistoryList child under a fixed window ID, which RefreshList later looks up to refresh
 * the list.
 */
using UnityEngine;

public class GVWndPVPHistory : WndBase {
    //--------------------------------------------------------
    // 定数
    const int LIST_X = 48;
    const int LIST_Y = 32;
    //--------------------------------------------------------
    int ID_WND_HISTORY = MgrWnd.GetNewWindowID();
    //--------------------------------------------------------
    public void Start() {
        base.Start();
    }
    public void Update() {
        base.Update();
    }

    //--------------------------------------------------------
    // コールバック
    public override void OnCreate() {
        // ガイド文言
        UpdateGuideMsg();

        // リスト生成
        MakeList();
        
        base.OnCreate();
    }
    public override void Rebuild() {
        base.Rebuild();
    }

    //--------------------------------------------------------
    // 最新リスト表示
    public void RefreshList() {
        // Refresh runs only when the window under the list ID is found and casts to
        // GVChildFriendList; otherwise nothing happens.
        GVChildFriendList wnd = MgrWnd.Find(ID_WND_HISTORY) as GVChildFriendList;
        if (null != wnd) {
            wnd.Refresh();
        }
    }

    //--------------------------------------------------------
    // 生成サイズ計算
    public static int CalcWidth() { return 912; }
    public static int CalcHeight() { return 460; }

    //--------------------------------------------------------
    // リスト生成
    protected void MakeList() {
        // Any previous list with this ID is destroyed first, so rebuilding never leaves two lists.
        MgrWnd.FindDestroy(ID_WND_HISTORY);
        InfoWnd wpHistory = new InfoWnd(ID_WND_HISTORY, LIST_X, LIST_Y, GVChildPVPHistoryList.CalcWidth(), GVChildPVPHistoryList.CalcHeight(), this);
        wpHistory.PARAM = new GVCPPVPHistoryList();
        MgrWnd.CreateWindow<GVChildPVPHistoryList>(wpHistory);
    }

    //--------------------------------------------------------
    // ガイド文字
    protected void UpdateGuideMsg() {
        // The footer is looked up by window ID 16, and its guide line is replaced with the history
        // message.
        GVWndFooter wndFooter = MgrWnd.Find(16) as GVWndFooter;
        string strMsg = MgrGVFix.GetMes(E_SYS_MES.Kr_Msg_MSG_PVP_GUIDE_COMPETITION_HISTORY_01);
        wndFooter.ChangeGuideMsg(strMsg);
    }

}
