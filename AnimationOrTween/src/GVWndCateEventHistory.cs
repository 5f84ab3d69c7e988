/*
 * Shows the cooking history as a modal: OnCreate passes the history list received as its window
 * parameter to a list child and adds a close button. Close shuts the modal and posts E_COM.CLOSE
 * to the parent under this window's ID, and the cooking screen handles that by destroying the
 * window.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 料理履歴
/// </summary>
public class GVWndCateEventHistory : WndBase
{
    //---------------------------------------------------
    // 定数定義
    //---------------------------------------------------
    // ウィンドウ座標
    private const int LIST_X = 26;
    private const int LIST_Y = 29;

    //---------------------------------------------------
    // メンバー変数宣言
    //---------------------------------------------------
    // リスト
    private int ID_WND_LIST = MgrWnd.GetNewWindowID();
    // 閉じるボタン
    private int ID_BTN_CLOSE = MgrWnd.GetNewWindowID();

    //---------------------------------------------------
    // 共通コメンド
    //---------------------------------------------------
    public enum E_COM
    {
        /// <summary>
        /// INVALID is pinned to 22, so CLOSE is 23; the parent's FUNC_WND_HISTORY matches this
        /// value.
        /// </summary>
        INVALID = 22,
        CLOSE,      // 閉じる
    };

    //---------------------------------------------------
    // 関数宣言
    //---------------------------------------------------
    public GVWndCateEventHistory() {}
    public void Start()
    {
        base.Start();
    }

    public void Update()
    {
        base.Update();
    }

    public override void OnCreate()
    {
        // Any list already registered under this instance's list ID is removed before a new one is
        // created.
        MgrWnd.FindDestroy(ID_WND_LIST);
        // The opener sets this list; it is passed to the child as is, and it can be empty.
        List<S_INFO_EVENT_CATE_HISTORY> arHistory = GetParam<List<S_INFO_EVENT_CATE_HISTORY>>();

        // 閉じるボタン
        {
            int _x = 783;
            // The negative Y puts the close button above the window's top edge.
            int _y = -45;
            string strMes = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_COMMAND_RETURN);
            InfoWnd rInfo = new InfoWnd(ID_BTN_CLOSE, _x, _y, 0, 0, this);
            rInfo.PARAM = new GVWPComBtn(E_SYS_BTN.GENERIC_CIR, strMes);
            GVWndComBtn.CreateFunc(rInfo);
        }
        RegCommand(ID_BTN_CLOSE,        FUNC_BTN_CLOSE);

        // 料理履歴リスト
        {
            int w = GVChildCateEventHistory.CalcWidth();
            int h = GVChildCateEventHistory.CalcHeight();
            InfoWnd rInfo = new InfoWnd(ID_WND_LIST, LIST_X, LIST_Y, w, h, this);
            rInfo.PARAM = arHistory;

            MgrWnd.CreateWindow<GVChildCateEventHistory>(rInfo);
        }

        base.OnCreate();
    }

    /// <summary>
    /// 再表示
    /// </summary>
    public void RefreshList()
    {
        GVChildCateEventHistory rRef = MgrWnd.Find(ID_WND_LIST) as GVChildCateEventHistory;
        // If the list child is not found, the call does nothing.
        if (null != rRef)
        {
            rRef.Refresh();
        }
    }

    // 画面サイズ計算
    static public int CalcWidth()
    {
        return 915; // リアルサイズ
    }

    // 画面サイズ計算
    static public int CalcHeight()
    {
        return 461; // リアルサイズ
    }

    /// <summary>
	/// 閉じるボタン押下
	/// </summary>
	protected bool FUNC_BTN_CLOSE(int _type, object _param)
    {
        switch (_type)
        {
            case 0:
                {
                    // The modal is closed before the parent is notified; the parent then destroys
                    // this window by its ID.
                    MgrWnd.CloseModal(true);

                    // 上へ通知
                    PostCommand(ID, (int)E_COM.CLOSE, _param);
                }
                return true;
        }
        return false;
	}
}
