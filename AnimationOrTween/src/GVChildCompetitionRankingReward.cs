/*
 * Builds a modal that shows the player's competition rank, points and ranking time, a reward-claim
 * button and a table of reward tiers, and it handles the claim. OnCreate reads rank and points
 * from MgrGVPlayer, lays out the header labels and a frame, and creates the claim button with
 * visibility set by eligibility. It then calls MakeRewardList, adds the close button, and finally
 * calls base.OnCreate. Pressing claim registers CB_REWARD_GET_S and sends the request. The
 * callback refreshes player status, sets the reward flag, disables the button, and, when both
 * matching reward tiers are found, replaces this modal with a popup listing the rewards won.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class GVChildCompetitionRankingReward : WndBase
{
    /// <summary>
    /// Row count of the reward table: the list is padded with blank rows up to this count, and the
    /// list window's height is computed for it.
    /// </summary>
    public const int	SHOW_MAX	= 8;

    //================================================
    // Windows ID
    //================================================
    private int	ID_CHILD_LIST		= MgrWnd.GetNewWindowID();
    private int	ID_BTN_CLOSE		= MgrWnd.GetNewWindowID();
    /// <summary>
    /// IDs are allocated per instance when the window object is constructed; ID_BTN_REWARD_GET is
    /// used both to register the claim command and to find the button again in CB_REWARD_GET_S.
    /// </summary>
    private int	ID_BTN_REWARD_GET	= MgrWnd.GetNewWindowID();

    //================================================
    // UI Values
    //================================================
    //タイトル
    private int		Y_TITLE			= 14;

    //項目
    private int		Y_LBL			= 115;
    /// <summary>
    /// Column-header X positions used by MakeRewardList; the labels are centred on these points
    /// with the CENTER_LR_LBL pivot.
    /// </summary>
    private int		X_LBL_POINT		= 146;
    private int		X_LBL_REWARD	= 506;

    //報酬受取ボタン
    private int		X_REWARD_BTN			= 774;
    /// <summary>
    /// Y_REWARD_BTN also anchors the header row in OnCreate: its text sits at Y_REWARD_BTN + 9 =
    /// 70.
    /// </summary>
    private int		Y_REWARD_BTN			= 61;
    private int		W_REWARD_BTN			= 120;
    private int		H_REWARD_BTN			= 44;

    //リスト
    private int		X_LIST					= 24;
    private int		Y_LIST					= 144;

    public GVChildCompetitionRankingReward()	{}

    public void	Start()
    {
        base.Start();
    }

    public void	Update()
    {
        base.Update();
    }

    public override void	OnCreate()
    {
        //----------------------------------------------------
        //タイトルラベル
        //----------------------------------------------------
        string			strTitle	= MgrGVFix.GetMes(E_SYS_MES.Competition_MSG_COMPETITION_REWARD_DETAILS);
        int				fsTitle		= MgrSystem.FS_W26;
        // The title is centred on half the fixed window width, 923 / 2 = 461.
        InfoWndLbl		iwlTitle	= new InfoWndLbl(strTitle, DefsCol.UI, CalcWidth() / 2, Y_TITLE, fsTitle, this, MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL);
        MgrWnd.CreateLbl(iwlTitle);
            
        //----------------------------------------------------
        //順位・コメントラベル
        //----------------------------------------------------
        uint	nSelfRanking	= MgrGVPlayer.COMPETITION_RANKING.SELF_RANKING;
        ulong	nPoint			= MgrGVPlayer.COMPETITION_PLAYER.POINT;

        //「順位」
        string		strRank		= MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_GENERAL_RANK_1);
        //「００００位」
        string		strRank0	= MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_GENERAL_RANK, nSelfRanking);
        // The formatted rank is built first and then replaced by "-" when there is no ranking.
        if (nSelfRanking == 0)	strRank0	= "-";
        //「　００００pt」
        string		strRank1	= MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_GENERAL_POINT, Util.NumToFormatedString(nPoint));
        //「１９：５９：５９時点」
        string		strTime		= MgrGVPlayer.COMPETITION_RANKING.SERVER_TIME.ToString("HH:mm:ss");
        string		strRank2	= MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_GENERAL_RANK_2, strTime);

        // Worked positions: xRank0 = 24 + 120 = 144, xRank1 = 364, xRank2 = 599, xRank3 = 604. The
        // rank and points labels use the RIGHT pivot, so they end at 364 and 599, and the time
        // text starts 5 pixels after the points.
        int		xRank0	= X_LIST + 120;
        int		xRank1	= xRank0 + 220;
        int		xRank2	= xRank1 + 235;
        int		xRank3	= xRank2 + 5;
        int		yText	= Y_REWARD_BTN + 9;

        InfoWndLbl	iwlRank0	= new InfoWndLbl(strRank, DefsCol.UI, xRank0, yText, MgrSystem.FS_W16, this);
        InfoWndLbl	iwlRank1	= new InfoWndLbl(strRank0, DefsCol.UI, xRank1, yText, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.RIGHT);
        InfoWndLbl	iwlRank2	= new InfoWndLbl(strRank1, DefsCol.UI, xRank2, yText, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.RIGHT);
        InfoWndLbl	iwlRank3	= new InfoWndLbl(strRank2, DefsCol.UI, xRank3, yText, MgrSystem.FS_W16, this);

        MgrWnd.CreateLbl(iwlRank0);
        MgrWnd.CreateLbl(iwlRank1);
        MgrWnd.CreateLbl(iwlRank2);
        MgrWnd.CreateLbl(iwlRank3);  

        //----------------------------------------------------
        //順位帯情報表示背景
        //----------------------------------------------------
        InfoWnd		bgInfoRankingData	= new InfoWnd(
            MgrWnd.GetNewWindowID(),
            MgrWnd.Inst.ATLAS,
            MgrWnd.Inst.PATH_FRAME_CHILD,
            X_LIST + 100,
            yText - 8,
            639,
            38,
            this
        );

        // Frame behind the header row at x = X_LIST + 100 = 124 and y = yText - 8 = 62, 639 by 38
        // pixels, created after the labels that sit on it.
        MgrWnd.CreateWindow<WndColNull>(bgInfoRankingData);

        //----------------------------------------------------
        //報酬受取ボタン
        //----------------------------------------------------
        IWBtnBtn		iwRewardGet	= new IWBtnBtn(ID_BTN_REWARD_GET, 1, X_REWARD_BTN, Y_REWARD_BTN, W_REWARD_BTN, H_REWARD_BTN, this);

        // REWARD_FLAG is the flag CB_REWARD_GET_S sets to true after a successful claim, so
        // reopening the window shows the already-received caption.
        if (MgrGVPlayer.COMPETITION_PLAYER.REWARD_FLAG) {
            iwRewardGet.TITLE	= MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_GENERAL_GOTREWARD);
        } else {
            iwRewardGet.TITLE	= MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_GENERAL_REWARD_BUTTON);
        }

        iwRewardGet.PARAM		= 0;
        GVWndIconLblBtn	wRewardGet	= GVWndIconLblBtn.CreateFunc(iwRewardGet) as GVWndIconLblBtn;

        // There are three outcomes. Eligible and unclaimed makes the button visible. Eligible and
        // already claimed disables it with the same call the claim callback uses. Not eligible
        // hides it.
        if (MgrGVPlayer.COMPETITION.IsShowReward(nSelfRanking, nPoint)) {
            if (!MgrGVPlayer.COMPETITION_PLAYER.REWARD_FLAG) {
                wRewardGet.SetVisible(true);
            } else {
                wRewardGet.SetEnable(false, true);
            }
        } else {
            wRewardGet.SetVisible(false);
        }

        // The command is registered whatever the button's visibility.
        RegCommand(ID_BTN_REWARD_GET,	new CmdTable(FUNC_BTN_REWARD_GET));

        //----------------------------------------------------
        //報酬リスト
        //----------------------------------------------------
        MakeRewardList();

        //----------------------------------------------------
        // ボタン：閉じる
        //----------------------------------------------------
        int		wCross	= 21;
        int		hCross	= 57;
        int		nPath	= 60;
        // These values go to IWBtnBtnR in the order width, x, y, height, nPath, which differs from
        // the order they are declared here.
        int		xCross	= -17;
        int		yCross	= -12;
        
        IWBtnBtnR		iwBtnCross	= new IWBtnBtnR(
            ID_BTN_CLOSE,
            wCross,
            xCross,
            yCross,
            hCross,
            nPath,
            this
        );

        MgrWnd.CreateBtn(iwBtnCross);
        RegCommand(ID_BTN_CLOSE,		new CmdTable(FUNC_BTN_CLOSE));

        // base.OnCreate runs only after every child label, window and button has been created.
        base.OnCreate();
    }
 
    /// <summary>
    /// The window size is fixed at 923 by 491; CalcWidth is also used to centre the title.
    /// </summary>
    public static int	CalcWidth()
    {
        return 923;
    }

    public static int	CalcHeight()
    {
        return 491;
    }

	//================================================
	//大会報酬一覧
	//================================================
    protected void MakeRewardList()
    {
        // Builds the two column headers, then the reward list as a child window with
        // ID_CHILD_LIST, sized for two text lines per row and SHOW_MAX rows.
        int         fsTitle         =   MgrSystem.FS_W16;

        //「順位」
        string      strOrder        =   MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_GENERAL_ORDER);
        InfoWndLbl  iwlOrder        =   new InfoWndLbl(strOrder, DefsCol.UI, X_LBL_POINT, Y_LBL, fsTitle, this, MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL);
        MgrWnd.CreateLbl(iwlOrder);

        //「獲得報酬」
        string      strReward   =   MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_GENERAL_REWARD);
        InfoWndLbl  iwlReward   =   new InfoWndLbl(strReward, DefsCol.UI, X_LBL_REWARD, Y_LBL, fsTitle, this, MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL);
        MgrWnd.CreateLbl(iwlReward);

        // Lines per row, passed to both the list size calculation and every row item.
        int             nLineMax    =   2;

        //----------------------------------------------------
        //報酬リスト
        //----------------------------------------------------
        int             nTopRewardID        =   MgrGVPlayer.COMPETITION.REWARD_ID_TOP_PLAYER;
        int             nRewardID           =   MgrGVPlayer.COMPETITION.REWARD_ID;

        int             wContents           =   GVChildListCompetitionRanking.CalcWidth(nLineMax);
        int             hContents           =   GVChildListCompetitionRanking.CalcHeight(nLineMax, SHOW_MAX);

        InfoWnd         bgReward            =   new InfoWnd(
                                                    ID_CHILD_LIST,
                                                    X_LIST,
                                                    Y_LIST,
                                                    wContents,
                                                    hContents,
                                                    this
                                                );

        List<GVSPItemCompetitionRanking>    lSprite     =   new List<GVSPItemCompetitionRanking>();

        S_FIX_ARRAY_COMPETITION_TOP_RANKING_REWARD      sTopRewards     =   MgrGVFix.GetArrayCompetitionTopRankingReward();

        // Row order is top-player tier rows first, then regular tiers in fixed-data order, then
        // blank padding; null entries are skipped.
        foreach (S_FIX_COMPETITION_TOP_RANKING_REWARD sTopReward in sTopRewards) {
            if (sTopReward == null)                 continue;
            if (sTopReward.ID != nTopRewardID)      continue;

            // A top-player row gets its ID, a fixed 1 and true; a regular row gets its ID and
            // RANKING_LIMIT cast to int.
            GVSPItemCompetitionRanking  sprItem     =   new GVSPItemCompetitionRanking(
                                                            sTopReward.ID,
                                                            1,
                                                            true,
                                                            nLineMax
                                                        );
            // Every row item, including blank padding, is created disabled.
            sprItem.SetEnable(false);
            lSprite.Add(sprItem);
        }

        S_FIX_ARRAY_COMPETITION_FORCE_RANKING_REWARD    sRewards    =   MgrGVFix.GetArrayCompetitionForceRankingReward();

        foreach (S_FIX_COMPETITION_FORCE_RANKING_REWARD sReward in sRewards) {
            if (sReward == null)                        continue;
            if (sReward.PATTERN_ID != nRewardID)        continue;

            GVSPItemCompetitionRanking  sprItem     =   new GVSPItemCompetitionRanking(
                                                            sReward.ID,
                                                            (int)sReward.RANKING_LIMIT,
                                                            nLineMax
                                                        );
            sprItem.SetEnable(false);
            lSprite.Add(sprItem);
        }

        // Padding starts at the current count: with 3 matched rows it adds 5 blank rows (ID 0) to
        // reach 8. With 8 or more matched rows it adds none.
        for (int nIndex = lSprite.Count; nIndex < SHOW_MAX; nIndex++) {
            GVSPItemCompetitionRanking      sprItem     =   new GVSPItemCompetitionRanking(
                                                        0,
                                                        nLineMax
                                                    );
            sprItem.SetEnable(false);
            lSprite.Add(sprItem);
        }

        // The list parameter receives both SHOW_MAX and the actual row count, which can exceed
        // SHOW_MAX when more tiers match.
        bgReward.PARAM          =   new GVSPListCompetitionRanking(SHOW_MAX, lSprite.Count, lSprite, nLineMax);

        MgrWnd.CreateWindow<GVChildListCompetitionRanking>(bgReward);
    }

	//================================================
	//コールバック
	//================================================
    // 報酬受取
    protected bool FUNC_BTN_REWARD_GET(int _type, object _param)
    {
        // Only the COMMAND type is handled; any other type returns false.
        if (_type == (int)E_COMMAND_TYPE.COMMAND) {
            // The callback is registered before the request is sent, so the response is routed to
            // CB_REWARD_GET_S; the request body is an empty JSONPack.
            MgrGVProtcol.RegCallBack(
                E_PROTO.COMPETITION_REWARD_GET,
                CB_REWARD_GET_S,
                null
            );

            MgrGVProtcol.Send(E_PROTO.COMPETITION_REWARD_GET, new JSONPack());

            return true;
        }

        return false;
    }

	//閉じる
    protected bool FUNC_BTN_CLOSE(int _type, object _param)
    {
        if (_type == (int)E_COMMAND_TYPE.COMMAND) {
            // Closes this modal window when the close button is pressed.
            MgrWnd.CloseModal(true);
            return true;
        }

        return false;
    }

    //================================================
    // プロトコル
    //================================================
    protected bool  CB_REWARD_GET_S(E_PROTO eProto, object rParam)
    {
        // The response supplies the player's rank and the total ranking used further down.
        S_RECV_COMPETITION_REWARD_GET_DATA  apack           =   rParam as S_RECV_COMPETITION_REWARD_GET_DATA;

        int                                 nRank           =   apack.RANKING;
        int                                 nTotalRank      =   apack.TOTAL_RANKING;

        // Player status is re-initialised from the player data in the response, and the status
        // display is then notified.
        MgrGVPlayer.STATUS.Init(apack.GET_PLAYER());
        GVWndPlayerStatus.NotifyUpdate();

	    // Sets the local claimed flag so a reopened window shows the claimed caption and a
	    // disabled button.
	    MgrGVPlayer.COMPETITION_PLAYER.SetRewardFlag(true);

        GVWndIconLblBtn                     wBtnReward      =   MgrWnd.Find(ID_BTN_REWARD_GET) as GVWndIconLblBtn;
        // The button is looked up by ID, and the null check covers the case where no window with
        // that ID is found.
        if (wBtnReward != null) {
            wBtnReward.SetEnable(false, true);
        }

        //----------------------------------------------------
        // 大会報酬情報
        //----------------------------------------------------
        S_FIX_ARRAY_COMPETITION_FORCE_RANKING_REWARD    arrayReward         =   MgrGVFix.GetArrayCompetitionForceRankingReward();

        // Without fixed reward data the method still returns true after the state updates, but no
        // popup is shown.
        if (arrayReward == null)        return true;

        int                                 nRewardID       =   MgrGVPlayer.COMPETITION.REWARD_ID;
        // The regular tier is looked up by the current pattern ID together with the rank from the
        // response.
        S_FIX_COMPETITION_FORCE_RANKING_REWARD      sFoundReward    =   
                                                        arrayReward.FindByRank(nRewardID, nRank);

        S_FIX_ARRAY_COMPETITION_TOP_RANKING_REWARD  arrayTopReward  =   MgrGVFix.GetArrayCompetitionTopRankingReward();

        if (arrayTopReward == null)     return true;

        int                                 nTopRewardID    =   MgrGVPlayer.COMPETITION.REWARD_ID_TOP_PLAYER;
        S_FIX_COMPETITION_TOP_RANKING_REWARD        sFoundTopReward     =   
                                                        arrayTopReward.FindByID(nTopRewardID);

        // The popup needs a regular tier matching the player's rank and the top-player tier;
        // without either it is skipped.
        if (sFoundReward != null && sFoundTopReward != null) {
            // This modal is closed and LockAdd is called before the popup sub-UI is created.
            MgrWnd.CloseModal(true);
            MgrWnd.LockAdd();

            // nNum counts the non-empty reward names across the three regular slots. Example: two
            // regular names plus, when nTotalRank is 1, three top-player names gives 5, which sets
            // the popup height through CalcHeight(nNum).
            int             nNum    =   0;
            for (int nIndex = 0; nIndex < 3; nIndex++) {
                string      strReward   =   DefsReward.GetRewardNameWithNum(
                                                    sFoundReward.REWARD_TYPE[nIndex],
                                                    sFoundReward.REWARD_ID[nIndex],
                                                    sFoundReward.REWARD_NUM[nIndex],
                                                    false
                                                );

                if (strReward != string.Empty) {
                    nNum++;
                }
            }

            // Top-player rewards are counted only when TOTAL_RANKING is 1, but both tiers' arrays
            // are passed to the popup either way.
            if (nTotalRank == 1) {
                for (int nIndex = 0; nIndex < 3; nIndex++) {
                    string      strReward   =   DefsReward.GetRewardNameWithNum(
                                                        sFoundTopReward.REWARD_TYPE[nIndex],
                                                        sFoundTopReward.REWARD_ID[nIndex],
                                                        sFoundTopReward.REWARD_NUM[nIndex],
                                                        false
                                                    );

                    if (strReward != string.Empty) {
                        nNum++;
                    }
                }
            }

            // The popup starts at 0,0 with the size from GVChildCompetitionRewardDisp, and its
            // sub-UI parameter covers a 960 by 600 area.
            InfoWndC                    iwbg                =   new InfoWndC(
                                                                    MgrWnd.GetNewWindowID(),
                                                                    0,
                                                                    0,
                                                                    GVChildCompetitionRewardDisp.CalcWidth(),
                                                                    GVChildCompetitionRewardDisp.CalcHeight(nNum),
                                                                    null
                                                                ){
                                                                    PARAM       = new GVCCompetitionRewardDisp(
                                                                                    apack.RANKING,
                                                                                    apack.TOTAL_RANKING,
                                                                                    sFoundReward.REWARD_TYPE,
                                                                                    sFoundReward.REWARD_ID,
                                                                                    sFoundReward.REWARD_NUM,
                                                                                    sFoundTopReward.REWARD_TYPE,
                                                                                    sFoundTopReward.REWARD_ID,
                                                                                    sFoundTopReward.REWARD_NUM
                                                                                ),
                                                                    PARAM_SUBUI =   new WndParamSubUIC(
                                                                                        0, 0,
                                                                                        960, 600,
                                                                                        null, true
                                                                                    )
                                                                };

            MgrWnd.CreateSubUI<GVChildCompetitionRewardDisp>(iwbg, WndParamSubUI.DEPTH_NORMAL);
        }

        // Returns true on every path through the method.
        return true;
    }
}
