/*
 * Shows the ladder PVP ranking reward table and lets the player claim the current reward. OnCreate
 * draws the title, the claim button (disabled when the reward flag is false), the column headings
 * and a list child window filled from the fixed ranking reward array, then sets the footer guide
 * message. Pressing the button registers CB_REWARD_GET_S and sends LADDER_PVP_REWARD_GET. The
 * reply updates player status, clears the reward flag and disables the button. When the returned
 * ranking falls into a reward tier, the reply also closes this modal and opens a popup showing
 * that tier's reward.
 */
using System.Collections.Generic;
using UnityEngine;

public class GVWndLadderPVPRankingReward : WndBase
{
    private int ID_CHILD_LIST = MgrWnd.GetNewWindowID();
    /// <summary>
    /// CB_REWARD_GET_S also uses this ID to find the button again through MgrWnd.Find.
    /// </summary>
    private int ID_BTN_REWARD_GET = MgrWnd.GetNewWindowID();

    /// <summary>
    /// The smallest row count for the reward list; shorter tables are padded with blank rows up to
    /// this.
    /// </summary>
    public const int SHOW_MAX = 8;

    private int X_TITLE = 440;
    private int Y_TITLE = 28;
    private int Y_LBL = 72;
    private int X_LBL_POINT = 136;
    private int X_LBL_REWARD = 446;
    private int X_REWARD_BTN = 733;
    private int Y_REWARD_BTN = 26;
    private int W_REWARD_BTN = 168;
    private int H_REWARD_BTN = 45;

    private int X_LIST = 24;
    private int Y_LIST = 96;

    public GVWndLadderPVPRankingReward() : base() { }

    public void Start() { base.Start(); }
    public void Update() { base.Update(); }

    public override void OnCreate()
    {
        ////////////////////
        // タイトル
        int fontReward = MgrSystem.FS_W26;
        string title = MgrGVFix.GetMes(E_SYS_MES.Kr_Msg_MSG_PVP_RANKING_REWARD_LIST);
        InfoWndLbl iwlTitle01 = new InfoWndLbl(
                                        title
                                    , DefsCol.UI
                                    , X_TITLE
                                    , Y_TITLE
                                    , fontReward
                                    , this
                                    , MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL
                                );
        MgrWnd.CreateLbl(iwlTitle01);

        /////////////////////
        // 報酬獲得ボタン
        GVWndIconLblBtn iwlBtn = GVWndIconLblBtn.CreateFunc(
                        new IWBtnBtn(
                                ID_BTN_REWARD_GET
                            , 1
                            , X_REWARD_BTN
                            , Y_REWARD_BTN
                            , W_REWARD_BTN
                            , H_REWARD_BTN
                            , this
                    ) { TITLE = MgrGVFix.GetMes(E_SYS_MES.Kr_Msg_MSG_PVP_REWARD_GET)
                        , PARAM = (int)0
                      }
                ) as GVWndIconLblBtn;

        // With no pending reward the button is still created, only disabled, so it stays visible.
        if (MgrGVPlayer.LADDER_PVP.REWARD_FLAG == false)
        {
            iwlBtn.SetEnable(false, true);
        }
        RegCommand(ID_BTN_REWARD_GET, new CmdTable(this.FUNC_BTN_REWARD_GET));

        MakeRewardList();

        UpdateGuideMsg();

        base.OnCreate();
    }
    public static int CalcWidth()	{	return 923;	    }
    public static int CalcHeight()	{	return 456;	    }

    protected void UpdateGuideMsg()
    {
        // Expects the window found under 16 to be a GVWndFooter; otherwise the as-cast gives null
        // and ChangeGuideMsg throws.
        GVWndFooter win = MgrWnd.Find(16) as GVWndFooter;
        //  ガイドメッセージを取得
        string guideMsg = MgrGVFix.GetMes(E_SYS_MES.Kr_Msg_MSG_LADDER_PVP_FOOTER_REWARD);
        win.ChangeGuideMsg(guideMsg);
    }


    protected void MakeRewardList()
    {
        int fontRewardLbl = MgrSystem.FS_W16;

        InfoWndLbl iwlTitle01 = new InfoWndLbl(
                                        MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_GENERAL_ORDER)
                                    , DefsCol.UI
                                    , X_LBL_POINT
                                    , Y_LBL
                                    , fontRewardLbl
                                    , this
                                    , MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL
                                );
        MgrWnd.CreateLbl(iwlTitle01);

        // 報酬
        InfoWndLbl iwlTitle03 = new InfoWndLbl(
                                        MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_GENERAL_REWARD)
                                    , DefsCol.UI
                                    , X_LBL_REWARD
                                    , Y_LBL
                                    , fontRewardLbl
                                    , this
                                    , MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL
                                );
        MgrWnd.CreateLbl(iwlTitle03);

        ///////////////
        // リスト表示
        int width = GVChildListEvent.CalcWidth(4096);
        int height = GVChildListEvent.CalcHeight(4096, 8);
        InfoWnd iw = new InfoWnd(ID_CHILD_LIST, X_LIST, Y_LIST, width, height, this);

        List<GVSPItemEvent> arItem = new List<GVSPItemEvent>();
        S_FIX_ARRAY_LADDER_PVP_RANKING_REWARD arReward = MgrGVFix.GetArrayLadderPVPRankingReward();
        // Null entries in the fixed table are skipped and take no row.
        foreach (S_FIX_LADDER_PVP_RANKING_REWARD reward in arReward)
        {
            if (reward == null)
            {
                continue;
            }

            GVSPItemEvent iric = new GVSPItemEvent(reward.ID, 4096);
            // Every row is disabled, so the list is for display only.
            iric.SetEnable(false);
            arItem.Add(iric);
        }

        // Pads up to SHOW_MAX with ID 0 rows: with 3 reward rows, 5 blank ones follow for 8 in
        // total; with 10 rows none are added and all 10 are listed.
        for (int i = arItem.Count; i < SHOW_MAX; i++)
        {
            GVSPItemEvent iric = new GVSPItemEvent(0, 4096);
            iric.SetEnable(false);
            arItem.Add(iric);
        }

        // The first argument matches SHOW_MAX and the 8 used for the height above, while the item
        // count is the padded count.
        iw.PARAM = new GVSPListEvent(8, arItem.Count, arItem, 4096);

        MgrWnd.CreateWindow<GVChildListEvent>(iw);
    }

    protected bool FUNC_BTN_REWARD_GET(int _type, object _param)
    {
        switch (_type)
        {
            case (int)E_COMMAND_TYPE.COMMAND:
                // The callback is registered before Send so the reply is routed to
                // CB_REWARD_GET_S.
                MgrGVProtcol.RegCallBack(
                                    E_PROTO.LADDER_PVP_REWARD_GET
                                , this.CB_REWARD_GET_S
                                , null
                            );

                // The request carries no fields.
                MgrGVProtcol.Send(E_PROTO.LADDER_PVP_REWARD_GET, new JSONPack { } );

                return true;
        }

        // Command types other than COMMAND return false here.
        return false;
    }

	protected bool CB_REWARD_GET_S(E_PROTO eProto, object rParam)
	{
        S_RECV_LADDER_PVP_REWARD_GET_DATA data = rParam as S_RECV_LADDER_PVP_REWARD_GET_DATA;

        // Player status is re-initialised from the reply, and status displays are told to refresh,
        // before the reward flag changes.
        MgrGVPlayer.STATUS.Init(data.GET_PLAYER());
        GVWndPlayerStatus.NotifyUpdate();

        // Clearing the flag and disabling the button keep a second claim from being sent from this
        // window; the null check covers the case where the button can no longer be found.
        MgrGVPlayer.LADDER_PVP.SetRewardFlag(false);
        GVWndIconLblBtn wnd = MgrWnd.Find( ID_BTN_REWARD_GET ) as GVWndIconLblBtn;
        if ( wnd != null )
        {
            wnd.SetEnable(false, true);
        }


        S_FIX_LADDER_PVP_RANKING_REWARD ladder = null;
        // Takes the first tier, in array order, whose RANK is at least the returned ranking, so
        // tiers are expected in ascending RANK order: with tiers 1, 3 and 10 and a ranking of 5,
        // the tier with RANK 10 is chosen.
        foreach (S_FIX_LADDER_PVP_RANKING_REWARD reward in MgrGVFix.GetArrayLadderPVPRankingReward())
        {
            if (reward == null)
            {
                continue;
            }

            if (data.RANKING <= reward.RANK)
            {
                ladder = reward;
                break;
            }
        }


        // When no tier matches, this window stays open and no popup appears, though the flag is
        // already cleared.
        if (ladder != null)
        {
            // This modal closes before LockAdd and the popup are made; the popup gets the ranking
            // and the tier's reward type, ID and count as PARAM.
            MgrWnd.CloseModal(true);

            MgrWnd.LockAdd();

            MgrWnd.CreateSubUI<GVChildLadderPVPRewardDisp>(
                                    new InfoWndC(
                                                MgrWnd.GetNewWindowID(),
                                                0, 0,
                                                GVChildLadderPVPRewardDisp.CalcWidth(),
                                                GVChildLadderPVPRewardDisp.CalcHeight(), null
                                            ) { PARAM = new GVCPLadderPVPRewardDisp(
                                                                    data.RANKING,
                                                                    ladder.REWARD_TYPE,
                                                                    ladder.REWARD_ID,
                                                                    ladder.REWARD_NUM
                                                                ),
                                                PARAM_SUBUI = new WndParamSubUIC(0, 0, 960, 600, null, true)
                                              }
                                    , 2
                                );
        }

        return true;
	}
}
