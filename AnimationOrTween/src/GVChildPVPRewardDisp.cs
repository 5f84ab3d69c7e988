/*
 * Shows the weekly PvP reward for the rank bracket that contains the player's ranking: a rule
 * sentence naming the bracket, a divider, three reward lines and a confirm button that closes the
 * view. The ranking and reward arrays arrive in a GVCPPVPRewardDisp parameter, and the bracket is
 * found by scanning the fixed ranking reward table in order.
 */
using UnityEngine;
using System.Collections.Generic;

public class GVChildPVPRewardDisp : ChildBase {
    //------------------------------------------------------
    // 関数
    private int ID_BTN_CONFIRM = MgrWnd.GetNewWindowID();

    private int Y_RULE = 55;
    private int X_LINE = 62;
    private int Y_LINE = 132;
    private int W_LINE = 324;
    private int X_LIST = 88;
    private int Y_LIST = 158;
    private int X_BTN = 146;
    private int Y_BTN = 252;
    private int W_BTN = 165;
    private int H_BTN = 48;

    //-----------------------------------------------------------
    public void Start() {
        base.Start();
    }
    public void Update () {
        base.Update();
	}

    //-----------------------------------------------------------
    // コールバック
    public override void OnCreate() {
        ///------------------------------------------
        // パラメータ取得
        GVCPPVPRewardDisp param = GetParam<GVCPPVPRewardDisp>();

        // Table ranks are read as bracket upper bounds, and nMin tracks one past the previous
        // bound. With bounds 1, 3 and 10 and ranking 5, nMin becomes 2 and then 4, and bound 10
        // ends the scan, giving 4 to 10; ranking 1 gives 1 to 1. Null entries are skipped.
        int nRanking = param.RANKING;
        int nMin = 1;
        int nMax = 1;
        foreach(S_FIX_PVP_RANKING_REWARD i in MgrGVFix.GetArrayPVPRankingReward()) {
            if(i == null) {
                continue;
            }
            if(nRanking <= i.RANK) {
                nMax = i.RANK;
                break;
            }
            nMin = i.RANK + 1;
        }

        ///------------------------------------------
        // ルール
        string strMsg = string.Empty;
        // A one-rank bracket uses the single-value message; otherwise the range message takes both
        // ends.
        if(nMin == nMax) {
            // UnityFormatだと、6だけのなら{6}とする必要があるとわかった
            strMsg = MgrGVFix.GetMes(E_SYS_MES.Kr_Msg_MSG_PVP_WEEKLY_RANK_BATTLE_01, nMin);
        } else {
            strMsg = MgrGVFix.GetMes(E_SYS_MES.Kr_Msg_MSG_PVP_WEEKLY_RANK_BATTLE_02, nMin, nMax);
        }
        // The rule text is anchored at half the width and centered there.
        GVWndTextArea.CreateFunc(new InfoWndLbl(strMsg, DefsCol.UI, CalcWidth() / 2, Y_RULE, MgrSystem.FS_W16, this) {
            PARAM = new GVWPTextArea(24, MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL)
        });

        ///------------------------------------------
        // 横線
        InfoWnd wpLine = new InfoWnd(X_LINE, Y_LINE, W_LINE, 10, this);
        GVWndHLine.CreateFunc(wpLine);

        ///------------------------------------------
        // リストデータ
        List<InfoWndLbl> rList = new List<InfoWndLbl>();
        // Only the first three entries of each reward array are read, so every array must hold at
        // least three.
        for (int i = 0; i < 3; ++i) {
            string strReward = DefsReward.GetRewardNameWithNum(param.REWARD_TYPE[i], param.REWARD_ID[i], param.REWARD_NUM[i], false);
            InfoWndLbl wpLbl = new InfoWndLbl(strReward, DefsCol.UI, MgrSystem.FS_W16, this);
            rList.Add(wpLbl);
        }
        WndSizer rSizer = new WndSizer();
        rSizer.BeginVertical();
        // Stacks the labels vertically, with a gap of 5 after the first line and 2 after each of
        // the others.
        for(int i = 0; i < rList.Count; ++i) {
            rSizer.Insert(WndLbl.CreateFunc, rList[i]);
            if(i == 0) {
                // トラブル防止ウィンドウキャストの加味
                rSizer.InsertVBlank(5);
            } else {
                rSizer.InsertVBlank(2);
            }
        }
        rSizer.EndVertical();
        rSizer.Create(X_LIST, Y_LIST);

        ///------------------------------------------
        // 確認ボタン
        InfoWnd wp = new InfoWnd(ID_BTN_CONFIRM, X_BTN, Y_BTN, W_BTN, H_BTN, this);
        wp.PARAM = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_CONFIRM));
        GVWndComBtn.CreateFunc(wp);
        RegCommand(ID_BTN_CONFIRM, FUNC_CONFIRM);

        base.OnCreate();
    }

    //-----------------------------------------------------------
    // ウィンドウのサイズ計算
    public static int CalcWidth() {
        return 450;
    }
    public static int CalcHeight() {
        return 318;
    }

    //-----------------------------------------------------------
    // 確認
    protected bool FUNC_CONFIRM(int _type, object _param) {
        if (_type == 0) {
            // Confirm destroys this view and releases the window lock.
            Destroy();
            MgrWnd.LockDel();
            return true;
        } else {
            // なし
        }
        return false;
    }
}

//-----------------------------------------------------------
// パラメータ
public class GVCPPVPRewardDisp {
    /// <summary>
    /// REWARD_TYPE, REWARD_ID and REWARD_NUM are parallel arrays: the same index across all three
    /// describes one reward. The arrays are stored by reference as passed in.
    /// </summary>
    int m_nRanking;
    int[] m_nRewardType;
    int[] m_nRewardID;
    int[] m_nRewardNum;


    public GVCPPVPRewardDisp(int nRanking, int[] _nRewardType, int[] _nRewardID, int[] _nRewardNum) {
        m_nRanking = nRanking;
        m_nRewardType = _nRewardType;
        m_nRewardID = _nRewardID;
        m_nRewardNum = _nRewardNum;
    }

    public int RANKING { get { return m_nRanking; } }
    public int[] REWARD_TYPE { get { return m_nRewardType; } }
    public int[] REWARD_ID { get { return m_nRewardID; } }
    public int[] REWARD_NUM { get { return m_nRewardNum; } }
}
