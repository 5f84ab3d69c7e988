/*
 * Builds a reward window for match scores. OnCreate reads the match-ready data passed as the
 * window parameter and shows a title and the current battle score. It then calls MakeList to build
 * a child grid of reward items and adds a close button. MakeList turns the reward info into
 * present items, marks each as gained when the score reaches its threshold, and pads the list to
 * six cells. Without parameter data, only the base creation runs.
 */
using System.Collections.Generic;
using UnityEngine;

// スコアランキング報酬確認UI(Btl専用)
public class GVWndMatchScoreReward : WndBase
{
    public enum E_COM
    {
        INVALID = 22,
        /// <summary>
        /// CLOSE follows INVALID, so its value is 23; FUNC_BTN_CLOSE posts it to this window's own
        /// ID.
        /// </summary>
        CLOSE,
    }

    private const int X_GRID = 28;
    private const int X_CLOSE = 748;
    private const int Y_GRID = 48;
    private const int Y_CLOSE = 429;
    private const int COL_NUM = 2;
    private const int ROW_NUM = 3;

    /// <summary>
    /// Each instance takes fresh IDs when constructed, so the button and child list IDs are unique
    /// per window.
    /// </summary>
    private int ID_BTN_CLOSE = MgrWnd.GetNewWindowID();
    private int ID_CHILD_LIST = MgrWnd.GetNewWindowID();

    //---------------------------------.
    public GVWndMatchScoreReward() {}

    //---------------------------------.
    private void Start() {}

    //---------------------------------.
    private void Update()
    {
        // 基底
        base.Update();
    }

    // 初期化
    public override void OnCreate()
    {
        // パラメータ取得
        S_RECV_MATCH_READY_DATA _data = GetParam<S_RECV_MATCH_READY_DATA>();
        if (_data == null)
        {
            // 基底
            base.OnCreate();
            return;
        }

        // ウィンドウタイトル
        string sz_title = MgrGVFix.GetMes(E_SYS_MES.Bar_master_MSG_BAR_DAILY_REWARD_TITLE); // 報酬
        InfoWndLbl lbl_title = new InfoWndLbl(sz_title, DefsCol.UI, 16, 16, MgrSystem.FS_W16, this);
        MgrWnd.CreateLbl(lbl_title);

        // 現在のスコア
        string sz_score = MgrGVFix.GetMes(E_SYS_MES.Bar_master_MSG_BAR_DAILY_CURRENT_SCORE); // 現在のスコア：
        // The battle score is appended as text after the localized prefix message.
        sz_score += _data.GET_MATCH_BASIC().BTL_SCORE;
        InfoWndLbl lbl_score = new InfoWndLbl(sz_score, DefsCol.UI, 400, 16, MgrSystem.FS_W16, this);
        MgrWnd.CreateLbl(lbl_score);

        // 報酬リスト
        MakeList();

        // 閉じる
        {
            int posx = X_CLOSE;
            int posy = Y_CLOSE;
            GVWndComBtn.CreateFunc(new InfoWnd(ID_BTN_CLOSE, posx, posy, 0, 0, this) {
                PARAM = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_DB_CLOSE)) });
        }
        // 関数登録
        RegCommand(ID_BTN_CLOSE, new WndBase.CmdTable(FUNC_BTN_CLOSE));

        // 基底
        base.OnCreate();
    }

    // 幅取得
    public static int CalcWidth()
    {
        return(911);
    }

    // 高さ取得
    public static int CalcHeight()
    {
        return(430);
    }

    // リスト作成
    protected void MakeList()
    {
        // 破棄
        MgrWnd.FindDestroy(ID_CHILD_LIST);

        // パラメータ取得
        S_RECV_MATCH_READY_DATA _data = GetParam<S_RECV_MATCH_READY_DATA>();
        // The existing child list has already been destroyed at this point, so an early return
        // leaves the window with no list rather than a stale one.
        if (_data == null ||
            _data.GET_REWARD_INFO() == null)
        {
            return;
        }

        // 報酬情報
        S_UT_REWARD_INFO setting_data = _data.GET_REWARD_INFO();
        if (setting_data.TYPE == null)
        {
            return;
        }

        // 現在のスコア
        int score = _data.GET_MATCH_BASIC().BTL_SCORE;

        // 報酬情報
        List<GVSPItemPresent> list = new List<GVSPItemPresent>();
        // TYPE, ID, NUM and VAR1 are read as parallel arrays by the same index, so the other three
        // must be at least as long as TYPE.
        for (int i=0; i<setting_data.TYPE.Length; i++)
        {
            // A TYPE of zero marks an empty slot and is skipped, but i + 1 still records the
            // original slot number, so skipped slots leave gaps in numbering.
            if (setting_data.TYPE[i] == 0)
            {
                continue;
            }
            S_INFO_REWARD item = new S_INFO_REWARD((byte)setting_data.TYPE[i],
                (ushort)setting_data.ID[i],
                setting_data.NUM[i],
                (ushort)setting_data.VAR1[i]);

            GVSPItemPresent valid_item = new GVSPItemPresent(item, i + 1, GVSPItemPresent.E_FLAG.MATCH_REWARD);
            // VAR1 doubles as the score threshold: with score 500 and VAR1 300, GAIN is true; with
            // VAR1 800 it is false.
            valid_item.GAIN = (score >= setting_data.VAR1[i]) ? true : false;
            list.Add(valid_item);
        }

        // 規定の個数にする
        for (int i=6, j=list.Count; j<i; j++)
        {
            // Placeholders are disabled items; a list already holding six or more entries gets
            // none.
            GVSPItemPresent item = new GVSPItemPresent(0);
            item.SetEnable(false);
            list.Add(item);
        }

        // 列数を万能に(アイテムの個数 / 2)
        int cool_num = (list.Count + 1) / COL_NUM;

        // 生成
        int x = X_GRID;
        int y = Y_GRID;
        // cool_num is (count + 1) / 2, so six items give 3 and seven give 4, giving an odd count
        // an extra column.
        int w = GVChildGridPresent.CalcWidth(COL_NUM, ROW_NUM, cool_num);
        int h = GVChildGridPresent.CalcHeight(ROW_NUM, COL_NUM, COL_NUM);
        MgrWnd.CreateWindow<GVChildGridPresent>(new InfoWnd(ID_CHILD_LIST, x, y, w, h, this) {
            PARAM = new GVSPGridPresent(2, COL_NUM, ROW_NUM, cool_num, list)
            });
    }

    // [ボタン]閉じる
    protected bool FUNC_BTN_CLOSE(int _type, System.Object _param)
    {
        // Only COMMAND-type events close the window; returning false leaves other event types
        // unhandled.
        if (_type == (int)E_COMMAND_TYPE.COMMAND)
        {
            PostCommand(ID, (int)E_COM.CLOSE, 0);
            return(true);
        }
        return(false);
    }
}
