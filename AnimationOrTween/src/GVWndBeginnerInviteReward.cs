/*
 * Shows the beginner-invite campaign rewards as a list with a fixed height of three rows, plus a
 * close button and a notice label. OnCreate builds the list from the sorted fixed invite data and
 * the cached ready data. It then registers the close command and a callback for the reward-receive
 * response. When that response arrives, the player status is reinitialised and the list is
 * destroyed and rebuilt with the response's receive flags. After the rebuild, a confirm-only
 * message opens.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 初心者招待キャンペーン用ウィンドウクラス
/// </summary>
public class GVWndBeginnerInviteReward : WndBase
{
    /// <summary>
    /// コマンド
    /// </summary>
    public enum E_COM
    {
        /// <summary>
        /// Command values start at 22, so CLOSE is 23; FUNC_BTN_CLOSE posts it to this window's own
        /// ID.
        /// </summary>
        INVALID = 22,
        CLOSE,
    }

    #region 定数

    protected const int X_LIST = 48;
    protected const int Y_LIST = 50;

    protected const int X_TIPS = 40;
    protected const int Y_TIPS = 420;

    /// <summary>
    /// The list is sized for this many rows, and rows beyond the fixed-data count are padded with
    /// disabled placeholders.
    /// </summary>
    protected const int NUM_SUBJECT = 3;

    #endregion

    #region メンバ変数

    /// <summary>
    /// MakeParts destroys the window under this ID before a rebuild, so the new list replaces the
    /// old one instead of stacking.
    /// </summary>
    protected int ID_WND_REWARD_LIST = MgrWnd.GetNewWindowID();

    protected int ID_BTN_CLOSE = MgrWnd.GetNewWindowID();

    #endregion

    #region MonoBehaviour継承メソッド
    
    public void Start()
    {
        base.Start();
    }

    public void Update()
    {
    }

    #endregion

    #region システムメソッド

    public static int CalcWidth()
    {
        return 705;
    }

    public static int CalcHeight()
    {
        return 460;
    }

    /// <summary>
    /// 作成時処理
    /// </summary>
    public override void OnCreate()
    {
        // Called without a parameter here, so MakeParts skips the destroy step and takes every
        // receive flag from the cached ready data.
        MakeParts();

        // 戻るボタン
        int PARTS_ID_BTN_CLOSE = 21;
        IWBtnBtnR kClose = new IWBtnBtnR(ID_BTN_CLOSE, PARTS_ID_BTN_CLOSE, -24, -27, 57, 60, this);
        MgrWnd.CreateBtn(kClose);

        // リンクお知らせ
        string kLinkNotice = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_LINKNOTICE_1);
        // The notice label sits below the list: the list starts at Y_LIST 50 and the label at
        // Y_TIPS 420.
        GVWndTextArea.CreateFunc(new InfoWndLbl(
                kLinkNotice, DefsCol.UI, X_TIPS, Y_TIPS, 
                MgrSystem.FS_W16, this)
            {PARAM = new GVWPTextArea(X_LIST, MgrWnd.E_INNER_PIVOT.LEFT)}
        );

        // コマンド
        RegCommand(ID_BTN_CLOSE, new CmdTable(FUNC_BTN_CLOSE));

        // プロトコル
        MgrGVProtcol.RegCallBack(E_PROTO.BEGINNER_INVITE_REWARD_RECV, new MgrGVProtcol.CallBackProtocol(CB_RECV_REWARD_S), null);
    }

    #endregion



    #region システムメソッド

    /// <summary>
    /// 部品作成
    /// </summary>
    protected void MakeParts(S_RECV_BEGINNER_INVITE_REWARD_RECV_DATA rParam = null)
    {
        // A non-null parameter only comes from the receive callback, meaning a list already exists
        // and must be removed first.
        if (rParam != null)
        {
            MgrWnd.FindDestroy(ID_WND_REWARD_LIST);
        }

        // 初心者招待情報
        S_RECV_BEGINNER_INVITE_READY_DATA kReady = MgrGVRecv.GetBeginnerInviteReady();

        // for 情報テーブル
        List<GVSPItemBeginnerInviteTargetInfo> ltvParam = new List<GVSPItemBeginnerInviteTargetInfo>();
        // Each fixed entry's ID is used 1-based to index the ready arrays, so ID 1 reads index 0.
        List<S_FIX_BEGINNER_INVITE> arFix = MgrGVFix.GetArrayBeginnerInvite().SortAsc();
        int nLOOP = arFix.Count;
        for (int i = 0; i < nLOOP; ++i)
        {
            GVSPItemBeginnerInviteTargetInfo.CONTENT_TYPE eType = GVSPItemBeginnerInviteTargetInfo.CONTENT_TYPE.TARGET_REWARD;
            int nID = arFix[i].ID;
            // The completion count always comes from the cached ready data; on a rebuild only the
            // receive flag is replaced from the response.
            int nCompleteNum = kReady.COMPLETE_NUM[nID - 1];
            int nRecvFlag = kReady.RECV_FLAG[nID - 1];

            if (rParam != null)
            {
                // 受取った結果を元に情報を更新
                nRecvFlag = rParam.RECV_FLAG[nID - 1];
            }

            GVSPItemBeginnerInviteTargetInfo one = new GVSPItemBeginnerInviteTargetInfo(nID, nCompleteNum, nRecvFlag, nID, eType);
            ltvParam.Add(one);
        }

        int nLoop = NUM_SUBJECT;
        // Padding example: with 2 fixed entries, i runs from 2 to 2, adding one disabled item so
        // there are 3; with 3 or more entries nothing is added.
        for (int i = ltvParam.Count; i < nLoop; ++i)
        {
            GVSPItemBeginnerInviteTargetInfo one = new GVSPItemBeginnerInviteTargetInfo(0);
            one.SetEnable(false);
            ltvParam.Add(one);
        }

        // setup parameter
        InfoWndR kInfo = new InfoWndR(
                ID_WND_REWARD_LIST, X_LIST, Y_LIST,
                GVChildListBeginnerInviteTargetInfo.CalcWidth(GVSPItemBeginnerInviteTargetInfo.CONTENT_TYPE.TARGET_REWARD),
                GVChildListBeginnerInviteTargetInfo.CalcHeight(
                    NUM_SUBJECT, 
                    GVSPItemBeginnerInviteTargetInfo.CONTENT_TYPE.TARGET_REWARD), 
                this);
        // The visible row count is NUM_SUBJECT, while the item count is ltvParam.Count, which is
        // never below NUM_SUBJECT after padding.
        kInfo.PARAM = new GVSPListBeginnerInviteTargetInfo(NUM_SUBJECT, ltvParam.Count, ltvParam, GVSPItemBeginnerInviteTargetInfo.CONTENT_TYPE.TARGET_REWARD);

        MgrWnd.CreateWindow<GVChildListBeginnerInviteTargetInfo>(kInfo);
    }

    #endregion


    #region コールバック

    /// <summary>
    /// 戻る
    /// </summary>
    protected bool FUNC_BTN_CLOSE(int _type, object _param)
    {
        // Only type 0 posts CLOSE and returns true; any other type returns false.
        switch (_type)
        {
            case 0:
                {
                    PostCommand(ID, (int)E_COM.CLOSE, _param);
                }
                return true;
        }
        return false;
    }

    /// <summary>
    /// 報酬受取応答
    /// </summary>
    protected bool CB_RECV_REWARD_S(E_PROTO _proto, object _param)
    {
        S_RECV_BEGINNER_INVITE_REWARD_RECV_DATA kData = _param as S_RECV_BEGINNER_INVITE_REWARD_RECV_DATA;
        
        // プレイヤー情報を更新
        MgrGVPlayer.STATUS.Init(kData.GET_PLAYER());
        // Runs after STATUS.Init so the status display picks up the values from the response.
        GVWndPlayerStatus.NotifyUpdate();

        // ウィンドウを作り直す
        MakeParts(kData);

        // 報酬を受取に成功しました
        string kMessage = MgrGVFix.GetMes(E_SYS_MES.Presentbox_MSG_PBOX_SENDMES_ONLY);
        // FUNC_IDLE is empty, so dismissing this message triggers nothing further.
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
