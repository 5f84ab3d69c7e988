/*
 * Builds one row of an event list window, and what the row shows depends on bit flags in a
 * GVSPItemEvent parameter read through GetParam. CalcWidth and CalcHeight turn those flags into
 * the row size. MakeContents picks one builder per row, and each builder reads fixed data through
 * MgrGVFix and places labels, card faces and reward sprites at hard-coded offsets inside the row.
 * For category-trial rows, MakeLayerChild adds a claim button on the button layer. Pressing it
 * sends a reward request; the response callback refreshes player status and stores the trial ID,
 * and confirming the dialog that follows posts BTN_GET_REWARD with that ID. Check redraws a
 * selection frame over the whole row and reports whether the row counts as checked.
 */
using UnityEngine;

public class GVSelItemEvent : SelItemBase
{
	/// <summary>
	/// Command codes for this row. CB_CONFIRM posts BTN_GET_REWARD to this window's ID once the
	/// reward dialog is confirmed, and passes the stored trial ID as its argument.
	/// </summary>
	public enum E_COM
	{
		INVALID = 22,
		BTN_GET_REWARD = 23,
	}

    /// <summary>
    /// Holds the trial ID from the latest reward response. CB_EVENT_CATE_TRIAL_REWARD_S sets it
    /// before it opens the dialog, and CB_CONFIRM reads it later, so the value survives the wait
    /// for the user's answer.
    /// </summary>
    int m_nTrialID = 0;
    /// <summary>
    /// These window IDs are drawn in field initializers, so each row instance gets its own frame
    /// and button IDs. Because of that, one row never finds or destroys another row's frame or
    /// button.
    /// </summary>
    int ID_CHECK_FRAME = MgrWnd.GetNewWindowID();
    int ID_BTN_REWARD = MgrWnd.GetNewWindowID();
    //イベント告知子ウィンドウ
    public GVSelItemEvent()
    {
	}
	public void Start()
	{
	}
	public void Update()
	{
        base.Update();
    }

    /// <summary>
    /// Returns the row width of the first flag that matches, in a fixed order. A value with several
    /// flags set takes the width of the earliest one; for example, RANKING together with STEP gives
    /// 858, not 440. Keeping this order in step with the branch order in MakeContents keeps the
    /// size matched to the builder that actually runs.
    /// </summary>
    public static int CalcWidth(int nFlag)
    {
        if ((nFlag & GVSPItemEvent.FLAG_RANKING) > 0)
        {
            return 858;
        }
        if ((nFlag & GVSPItemEvent.FLAG_DEFEAT) > 0)
        {
            return 778;
        }
        if ((nFlag & GVSPItemEvent.FLAG_COMPLETE) > 0)
        {
            return 300;
        }
        if ((nFlag & GVSPItemEvent.FLAG_STEP) > 0)
        {
            return 440;
        }
        if ((nFlag & GVSPItemEvent.FLAG_DETAIL) > 0)
        {
            return 350;
        }
        if ((nFlag & GVSPItemEvent.FLAG_GUILD_RANKING) > 0)
        {
            return 858;
        }
        if ((nFlag & GVSPItemEvent.FLAG_GUILD_REWARD) > 0)
        {
            return 858;
        }
        if ((nFlag & GVSPItemEvent.FLAG_PVP_RANKING_REWARD) > 0)
        {
            return 858;
        }
        if ((nFlag & GVSPItemEvent.FLAG_LADDER_PVP_RANKING_REWARD) > 0)
        {
            return 858;
        }
        // Either guild boss flag, or both together, gives the same 806 width, and MakeGuildBoss
        // handles both.
        if ((nFlag & GVSPItemEvent.FLAG_GUILD_BOSS) > 0 || (nFlag & GVSPItemEvent.FLAG_GUILD_BOSS_NEWBIE) > 0)
        {
            return 806;
        }
        if ((nFlag & GVSPItemEvent.FLAG_GUILD_BOSS_TOTAL_REWARD_DETAIL) > 0)
        {
            return 828;
        }
        if ((nFlag & GVSPItemEvent.FLAG_GUILD_BOSS_DAILY_REWARD_DETAIL) > 0)
        {
            return 828;
        }
        if ((nFlag & GVSPItemEvent.FLAG_GUILD_BOSS_LOGIN_REWARD_DETAIL) > 0)
        {
            return 828;
        }
        if ((nFlag & GVSPItemEvent.FLAG_FRIEND_RANKING) > 0)
        {
            return 858;
        }
        if ((nFlag & GVSPItemEvent.FLAG_CATE_TRIAL) > 0)
        {
            return 858;
        }

        // A value with none of the listed flags set, including 0, reaches this point. It logs an
        // error and falls back to 100 instead of throwing, so layout carries on.
        Debug.LogError("Invalid Flag:"+nFlag);
        return 100;
    }
    /// <summary>
    /// Uses the same first-match order as CalcWidth, except that DAILY_ALERT is tested before every
    /// other flag. bDailyAlertFlag only affects that case, shrinking it from 84 to 34. For example,
    /// DAILY_ALERT|RANKING gives 34 when bDailyAlertFlag is true and 84 when it is false.
    /// </summary>
    public static int CalcHeight(int nFlag, bool bDailyAlertFlag = false)
    {
        if ((nFlag & GVSPItemEvent.FLAG_DAILY_ALERT) > 0)
        {
            if (bDailyAlertFlag)
            {
                return 34;
            }
            return 84;
        }
        if ((nFlag & GVSPItemEvent.FLAG_RANKING) > 0)
        {
            return 84;
        }
        if ((nFlag & GVSPItemEvent.FLAG_DEFEAT) > 0)
        {
            return 84;
        }
        if ((nFlag & GVSPItemEvent.FLAG_COMPLETE) > 0)
        {
            return 30;
        }
        if ((nFlag & GVSPItemEvent.FLAG_STEP) > 0)
        {
            return 120;
        }
        if ((nFlag & GVSPItemEvent.FLAG_DETAIL) > 0)
        {
            return 40;
        }
        if ((nFlag & GVSPItemEvent.FLAG_GUILD_RANKING) > 0)
        {
            return 84;
        }
        if ((nFlag & GVSPItemEvent.FLAG_GUILD_REWARD) > 0)
        {
            return 84;
        }
        if ((nFlag & GVSPItemEvent.FLAG_PVP_RANKING_REWARD) > 0)
        {
            return 40;
        }
        if ((nFlag & GVSPItemEvent.FLAG_LADDER_PVP_RANKING_REWARD) > 0)
        {
            return 40;
        }
        if ((nFlag & GVSPItemEvent.FLAG_GUILD_BOSS) > 0 || (nFlag & GVSPItemEvent.FLAG_GUILD_BOSS_NEWBIE) > 0 )
        {
            return 78;
        }
        if ((nFlag & GVSPItemEvent.FLAG_GUILD_BOSS_TOTAL_REWARD_DETAIL) > 0)
        {
            return 84;
        }
        if ((nFlag & GVSPItemEvent.FLAG_GUILD_BOSS_DAILY_REWARD_DETAIL) > 0)
        {
            return 84;
        }
        if ((nFlag & GVSPItemEvent.FLAG_GUILD_BOSS_LOGIN_REWARD_DETAIL) > 0)
        {
            return 84;
        }
        if ((nFlag & GVSPItemEvent.FLAG_FRIEND_RANKING) > 0)
        {
            return 84;
        }
        if ((nFlag & GVSPItemEvent.FLAG_CATE_TRIAL) > 0)
        {
            return 84;
        }

        // Same fallback as in CalcWidth: a flag value with no listed bit set logs an error and
        // yields 100.
        Debug.LogError("Invalid Flag:" + nFlag);
        return 100;
    }
    /// <summary>
    /// Dispatches to at most one builder: the first flag that matches in this else-if chain wins,
    /// so a row never gets two kinds of content. RANKING splits further on the daily alert flags,
    /// and STEP splits on RAIDBOSS. A COMPLETE row draws nothing here even though it has a size,
    /// and a value that matches no branch also draws nothing.
    /// </summary>
    protected override void MakeContents()
	{
        GVSPItemEvent param = GetParam<GVSPItemEvent>();
        if ((param.FLAG & GVSPItemEvent.FLAG_RANKING) > 0)
        {
            // Either DAILY_ALERT or DAILY_ALERT_ADD sends a ranking row to the daily standings
            // layout. Without either flag, the row shows a reward tier instead.
            if ( (param.FLAG & GVSPItemEvent.FLAG_DAILY_ALERT) > 0 || (param.FLAG & GVSPItemEvent.FLAG_DAILY_ALERT_ADD) > 0)
            {
                MakeDailyRankingToday();
            }
            else
            {
                MakeRankingReward();
            }
        }
        else if ((param.FLAG & GVSPItemEvent.FLAG_DEFEAT) > 0)
        {
            MakeDefeatReward();
        }
        else if ((param.FLAG & GVSPItemEvent.FLAG_COMPLETE) > 0)
        {
        }
        else if ((param.FLAG & GVSPItemEvent.FLAG_STEP) > 0)
        {
            if ( param.RAIDBOSS )
            {
                MakeRaidBoss();
            }
			else
			{
                MakeEventStep();
			}
		}
        else if ((param.FLAG & GVSPItemEvent.FLAG_DETAIL) > 0)
        {
            MakeHistoryDetail();
        }
        else if ((param.FLAG & GVSPItemEvent.FLAG_GUILD_RANKING) > 0)
        {
            MakeGuildRanking();
        }
        else if ((param.FLAG & GVSPItemEvent.FLAG_GUILD_REWARD) > 0)
        {
            MakeGuildReward();
        }
        else if ((param.FLAG & GVSPItemEvent.FLAG_PVP_RANKING_REWARD) > 0)
        {
            MakePVPRankingReward();
        }
        else if ((param.FLAG & GVSPItemEvent.FLAG_LADDER_PVP_RANKING_REWARD) > 0)
        {
            MakeLadderPVPRankingReward();
        }
        else if ((param.FLAG & GVSPItemEvent.FLAG_GUILD_BOSS) > 0 || (param.FLAG & GVSPItemEvent.FLAG_GUILD_BOSS_NEWBIE) > 0)
        {
            MakeGuildBoss();
        }
        else if ((param.FLAG & GVSPItemEvent.FLAG_GUILD_BOSS_TOTAL_REWARD_DETAIL) > 0)
        {
            MakeGuildBossTotalRewardDetail();
        }
        else if ((param.FLAG & GVSPItemEvent.FLAG_GUILD_BOSS_DAILY_REWARD_DETAIL) > 0)
        {
            MakeGuildBossDailyRewardDetail();
        }
        else if ((param.FLAG & GVSPItemEvent.FLAG_GUILD_BOSS_LOGIN_REWARD_DETAIL) > 0)
        {
            MakeGuildBossLoginRewardDetail();
        }
        else if ((param.FLAG & GVSPItemEvent.FLAG_FRIEND_RANKING) > 0)
        {
            MakeFriendRanking();
        }
        else if ((param.FLAG & GVSPItemEvent.FLAG_CATE_TRIAL) > 0)
        {
            MakeCateTrial();
        }
        SetParam( param ) ;
    }
    /// <summary>
    /// Adds the claim area for category-trial rows only; every other flag leaves the button layer
    /// untouched. The button layer window ID_LAYER_BUTTON must already exist. When MgrWnd.Find
    /// returns null, the method does nothing.
    /// </summary>
    protected override void MakeLayerChild()
    {
        GVSPItemEvent param = GetParam<GVSPItemEvent>();
        if ((param.FLAG & GVSPItemEvent.FLAG_CATE_TRIAL) > 0)
        {
            WndBase parent = MgrWnd.Find(ID_LAYER_BUTTON);
            if (parent == null)
            {
                return;
            }
            // All positions are relative to the button layer. The acquired label sits at RIGHT_X +
            // 40 = 760, while the 100 x 30 button is placed at 720.
            const int RIGHT_X = 720;
            const int POS_Y = 30;
            const int WIDTH = 100;
            const int HEIGHT = 30;
            Color color = DefsCol.UI;
            // A TRIAL_REWARD_FLAG of 1 shows the already-acquired text and no button; any other
            // value builds the button.
            if (param.TRIAL_REWARD_FLAG == 1)
            {
                InfoWndLbl rInfo = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_ACQUISITION_ALREADY), color, RIGHT_X + 40, POS_Y, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL);
                MgrWnd.CreateLbl(rInfo);
            }
            else
            {
                // The button is always created here and then enabled or disabled below, depending
                // on progress.
                WndBase wnd = GVWndIconLblBtn.CreateFunc(new IWBtnBtn(ID_BTN_REWARD, 1, RIGHT_X, POS_Y, WIDTH, HEIGHT, parent)
                {
                    PARAM = 0,
                    ////< @brief 受領
                    TITLE = MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_EVENT_CATE_TASK_TITLE_04),
                });

                // Progress that meets the requirement, such as 10/10 or 12/10, enables the button,
                // while 9/10 leaves it disabled. The response callback and the click command are
                // registered only in the enabled case, so a disabled button has no handler behind
                // it.
                if (param.TRIAL_PROGRESS >= param.TRIAL_REQUIRE)
                {
                    // 受領ボタンは進行度が条件値に達しているなら受領可能
                    wnd.SetEnable(true, true);
                    MgrGVProtcol.RegCallBack(E_PROTO.EVENT_CATE_TRIAL_REWARD, CB_EVENT_CATE_TRIAL_REWARD_S);
                    RegCommand(ID_BTN_REWARD, FUNC_BTN_REWARD);
                }
                else
                {
                    wnd.SetEnable(false, true);
                }
            }
        }
    }
    protected override void MakeLayerButton()
    {
        base.MakeLayerButton();
    }
    /// <summary>
    /// Returns the row's ID cast to int, or 0 when no parameter is set.
    /// </summary>
    public int GetIdentify()
    {
        GVSPItemEvent param = GetParam<GVSPItemEvent>();

        if (param != null)
        {
            return (int)param.ID;
        }
        else
        {
            return 0;
        }
    }
    /// <summary>
    /// Draws one reward tier of an event ranking table: the rank range it covers and up to three
    /// rewards. The range starts one past the previous tier's limit and ends at this tier's own
    /// limit.
    /// </summary>
    protected void MakeRankingReward()
    {
        //自分以下のランキングの報酬。
        GVSPItemEvent param = GetParam<GVSPItemEvent>();

        int nID = (int)param.ID;
        S_FIX_EVENT_RANKING_REWARD fix = MgrGVFix.FindDataEventRankingReward( nID );
        // When the tier row for this ID is missing, nothing is drawn.
        if (fix == null )
        {
            return;
        }
        
        //ひとつ上のランキング。
        S_FIX_EVENT_RANKING_REWARD fix1 = null; 
        // ID 1 has no previous tier, so the lookup is skipped and the range starts from the ONE
        // message. A previous row that belongs to another event is dropped, so ranges never span
        // two events.
        if (nID - 1 != 0)
        {
            fix1 = MgrGVFix.FindDataEventRankingReward(nID - 1);

            if (fix1 != null && fix1.EVENT_ID != fix.EVENT_ID)
            {
                fix1 = null;
            }
        }

        const int TEXT_RANK_X = 660;
        const int REWARD_X = 238; //報酬9.
        const int RANK_LBL_Y = 30;

        const int LBL_WIDTH = 307;   //報酬名ラベル横幅.
        const int LBL_Y = 30;

        string sMes1 = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_ONE);
        // Example: a previous limit of 20 and this limit of 50 give sMes1 "21" and sMes2 "50", so
        // the range form 21 to 50 is used. A previous limit of 49 gives "50" and "50", which
        // match, so the single-rank form is used.
        if (fix1 != null )
        {
            sMes1 = (fix1.RANKING_LIMIT+1).ToString();
        }
        string sMes2 = fix.RANKING_LIMIT.ToString();

        string sMesTemp = string.Empty;
        // The two ends are compared as strings. For the first tier, sMes1 is message text, so the
        // single-rank form applies only if that text is exactly the limit's digits.
        if ( sMes1 == sMes2 )
        {
            sMesTemp = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_GENERAL_RANK, sMes1);      //${N}位
        }
        else
        {
            sMesTemp = MgrGVFix.GetMes(E_SYS_MES.General_MSG_EVENT_GENERAL_RANK, sMes1, sMes2);     //${N}位～${M}位
        }

        //ランキング表記
        InfoWndLblR rInfo = new InfoWndLblR(sMesTemp, DefsCol.UI, TEXT_RANK_X, RANK_LBL_Y, MgrSystem.FS_W16, this);
        MgrWnd.CreateLbl(rInfo);

        // Three reward slots, 212 apart: icons at x 238, 450 and 662, and count labels at 307, 519
        // and 731. A card reward whose card is missing ends the whole method and skips the later
        // slots. A slot where FixToInfo gives null is skipped along with its count label, and the
        // loop moves on.
        for (int i = 0; i < 3; ++i)
        {
            const int INTERVAL = 212;
            const int SPR_Y = 5;
            const int SPR_W = 68;
            const int SPR_H = 68;
            
            // Card rewards are drawn as a card face built from the card's image and rank. Every
            // other reward type goes through UtilPReward.FixToInfo to get a sprite.
            if (fix.REWARD_TYPE[i] == (int)E_REWARD_TYPE.OFFICER)
            {
                S_FIX_CARD fix_card = MgrGVFix.FindDataCard(fix.REWARD_ID[i]);
                if (fix_card == null)
                {
                    return;
                }
                //カードのランキング報酬.

                GVWPFFace param2 = new GVWPFFace(fix_card.IMAGE_ID, fix_card.RANK, 1, 0, true, false, E_BATTLE_SIDE.INVALID);
                InfoWnd init = new InfoWnd(REWARD_X + (i * INTERVAL), SPR_Y, SPR_W, SPR_H, this);
                init.PARAM = param2;
                GVWndFFace.CreateFunc(init);
            }
            else
            {
                InfoWndSprite init = UtilPReward.FixToInfo(fix, REWARD_X + (i * INTERVAL), SPR_Y, i, this);
                if (init == null)
                {
                    continue;
                }

                init.PARAM = new GVWPFStill(GVWPFStill.E_FRAME.NONE, true, 0);
                GVWndFStill.CreateFunc(init);
            }

            // The count label is the multiply message followed by REWARD_NUM formatted by
            // Util.NumToFormatedString.
            string sMes = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_MULTI) + Util.NumToFormatedString(fix.REWARD_NUM[i]);//x N
            InfoWndLbl rInfo2 = new InfoWndLbl(sMes, DefsCol.UI, LBL_WIDTH + (i * INTERVAL), LBL_Y, MgrSystem.FS_W16, this);
            MgrWnd.CreateLbl(rInfo2);
        }
    }
    /// <summary>
    /// Draws one line of today's daily ranking, or a rank movement alert when ID is 0. On a normal
    /// line, ID is the rank. The line shows rank, name and points, then looks up the reward for
    /// that rank and LEAGUE in the first listed event and draws two reward slots.
    /// </summary>
    protected void MakeDailyRankingToday()
    {
        GVSPItemEvent param = GetParam<GVSPItemEvent>();

        const int RANK_X = 51;
        const int NAME_X = 186;
        const int DEGREE_X = 422;
        const int REWARD_X = 465;    //報酬2.
        const int LBL_Y = 30;
        const int LBL_WIDTH = 538;   //報酬名ラベル横幅.
        const int LBL_MARGEN_Y = 30;

        // ID 0 marks an alert line, which is a red message at the row origin and nothing else. A
        // RANKING_ALERT outside the three handled cases leaves the message empty, and an empty
        // label is still created.
        if (param.ID == 0)
        {
            string sMes = string.Empty;
            switch (param.RANKING_ALERT)
            {
                case GVSPItemEvent.E_RANKING_ALERT.RANK_UP:
                    //順位が上がった
                    sMes = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_DAIRY_RANKUP, param.RANK_NUM);
                    break;
                case GVSPItemEvent.E_RANKING_ALERT.RANK_DOWN:
                    //順位が下がった
                    sMes = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_DAIRY_RANKDOWN, param.RANK_NUM);
                    break;
                case GVSPItemEvent.E_RANKING_ALERT.RANK_DOWN_ZERO:
                    //順位が圏外 0ptに下った
                    sMes = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_DAIRY_POINTZERO_RANKDOWN);
                    break;
            }

            InfoWndLblC rInfoAlert = new InfoWndLblC(sMes, DefsCol.UI_RED, 0, 0, MgrSystem.FS_W16, this);
            MgrWnd.CreateLbl(rInfoAlert);
            return;
        }

        Color sColor = DefsCol.UI;
        // The player's own line is drawn in blue. This color also applies to every label below,
        // including the reward count labels.
        if (param.MYSELF)
        {
            sColor = DefsCol.UI_BLUE;
        }

        //ランキング表記
        string sMesTemp = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_GENERAL_RANK, param.ID.ToString());

        InfoWndLbl rInfo = new InfoWndLbl(sMesTemp, sColor, RANK_X, LBL_Y, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL);
        MgrWnd.CreateLbl(rInfo);

        //プレイヤー名
        InfoWndLbl rInfo2 = new InfoWndLbl(param.NAME, sColor, NAME_X, LBL_Y, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL);
        MgrWnd.CreateLbl(rInfo2);

        //ポイント
        string sMesPoint = string.Format("{0:#,0}", param.DEGREE).ToString();

        InfoWndLblR rInfo3 = new InfoWndLblR(sMesPoint, sColor, DEGREE_X, LBL_Y, MgrSystem.FS_W16, this);
        MgrWnd.CreateLbl(rInfo3);



        //自分以下のランキングの報酬。
        S_FIX_ARRAY_EVENT_DAILY_REWARD FixArray = MgrGVFix.GetArrayEventDailyReward();
        if ( FixArray == null )
        {
            return;
        }

        //その日開催しているイベントID
        int nEventID = MgrGVPlayer.EVENT_LIST.GetFirstIndexEvent().EVENT_ID;
        S_FIX_EVENT_DAILY_REWARD fix = FixArray.FindByRankLeague( nEventID, (int)param.ID, param.LEAGUE );
        if (fix == null)
        {
            return;
        }
                
        // Two slots, 198 apart: icons at 465 and 663, and count labels at 538 and 736. A missing
        // card ends the method, and null sprite info skips only that slot.
        for (int i = 0; i < 2; ++i)
        {
            const int INTERVAL = 198;
            const int SPR_Y = 5;
            const int SPR_W = 68;
            const int SPR_H = 68;

            if (fix.REWARD_TYPE[i] == (int)E_REWARD_TYPE.OFFICER)
            {
                S_FIX_CARD fix_card = MgrGVFix.FindDataCard(fix.REWARD_ID[i]);
                if (fix_card == null)
                {
                    return;
                }
                //カードのランキング報酬.

                GVWPFFace param2 = new GVWPFFace(fix_card.IMAGE_ID, fix_card.RANK, 1, 0, true, false, E_BATTLE_SIDE.INVALID);
                InfoWnd init = new InfoWnd(REWARD_X + (i * INTERVAL), SPR_Y, SPR_W, SPR_H, this);
                init.PARAM = param2;
                GVWndFFace.CreateFunc(init);
            }
            else
            {
                InfoWndSprite init = UtilPReward.FixToInfo(fix, REWARD_X + (i * INTERVAL), SPR_Y, i, this);
                if (init == null)
                {
                    continue;
                }

                init.PARAM = new GVWPFStill(GVWPFStill.E_FRAME.NONE, true, 0);
                GVWndFStill.CreateFunc(init);
            }

            string sMes = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_MULTI) + Util.NumToFormatedString(fix.REWARD_NUM[i]);//x N
            InfoWndLbl rInfo4 = new InfoWndLbl(sMes, sColor, LBL_WIDTH + (i * INTERVAL), LBL_MARGEN_Y, MgrSystem.FS_W16, this);
            MgrWnd.CreateLbl(rInfo4);
        }
    }
	/// <summary>
	/// Draws one defeat-reward milestone: the needed points, one reward icon, its name and amount,
	/// and a got-reward note when REWARD_FLAG is set. This table has one reward per row, so it uses
	/// scalar fields and the FixToInfo overload without a slot index.
	/// </summary>
	protected void MakeDefeatReward()
    {
        GVSPItemEvent param = GetParam<GVSPItemEvent>();

        const int POINT_X = 138;
        const int POINT_Y = 31;
        const int REWARD_NAME_X = 276;
        const int REWARD_NAME_Y = 15;

        const int REWARD_X = 200;   //報酬9.
        const int REWARD_NUM_Y = 15;
        
        const int COMPLETE_X = 758;
        const int COMPLETE_Y = 31;

        const int SPR_Y = 5;
        const int SPR_W = 68;
        const int SPR_H = 68;

        int nID = (int)param.ID;
        S_FIX_EVENT_DEFEAT_REWARD fix = MgrGVFix.FindDataEventDefeatReward(nID);
        if (fix == null )
        {
            return;
        }

        string sMes = Util.NumToFormatedString(fix.NEED_POINT);

        InfoWndLbl rInfo = new InfoWndLbl(sMes, DefsCol.UI, POINT_X, POINT_Y, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.RIGHT);
        MgrWnd.CreateLbl(rInfo);

        // A missing card here, or null sprite info in the else branch, returns at once. In that
        // case the name, amount and got-reward labels are all skipped for the row.
        if (fix.REWARD_TYPE == (int)E_REWARD_TYPE.OFFICER)
        {
            S_FIX_CARD fix_card = MgrGVFix.FindDataCard(fix.REWARD_ID);
            if (fix_card == null)
            {
                return;
            }
            //カードのランキング報酬

            GVWPFFace param2 = new GVWPFFace(fix_card.IMAGE_ID, fix_card.RANK, 1, 0, true, false, E_BATTLE_SIDE.INVALID);
            InfoWnd init = new InfoWnd(REWARD_X, SPR_Y, SPR_W, SPR_H, this);
            init.PARAM = param2;
            GVWndFFace.CreateFunc(init);
        }
        else
        {
            InfoWndSprite init = UtilPReward.FixToInfo(fix, REWARD_X, SPR_Y, this);
            if (init == null)
            {
                return;
            }

            init.PARAM = new GVWPFStill( GVWPFStill.E_FRAME.NONE, true, 0 ) ;

            GVWndFStill.CreateFunc(init);
        }


        sMes = fix.GetRewardStr(false);

        InfoWndLbl rInfo2 = new InfoWndLbl(sMes, DefsCol.UI, REWARD_NAME_X, REWARD_NAME_Y, MgrSystem.FS_W16, this);
        MgrWnd.CreateLbl(rInfo2);

        sMes = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_MULTI) + Util.NumToFormatedString(fix.REWARD_NUM);//x N

        InfoWndLblB rInfo3 = new InfoWndLblB(sMes, DefsCol.UI, REWARD_NAME_X, REWARD_NUM_Y, MgrSystem.FS_W16, this);
        MgrWnd.CreateLbl(rInfo3);


        // The got-reward note is right-aligned at 758, on the far side of the row from the points.
        if (param.REWARD_FLAG)
        {
            sMes = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_GENERAL_GOTREWARD);

            InfoWndLbl rInfo4 = new InfoWndLbl(sMes, DefsCol.UI, COMPLETE_X, COMPLETE_Y, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.RIGHT);
            MgrWnd.CreateLbl(rInfo4);
        }
    }
    /// <summary>
    /// Draws a battle-event stage line: map name, difficulty as repeated icons, danger taken from
    /// chart data, stage number and boss appearance chance. An ID of 0 draws nothing.
    /// </summary>
    protected void MakeEventStep()
    {
        GVSPItemEvent param = GetParam<GVSPItemEvent>();
        if (param.ID == 0)
        {
            return;
        }

        const int MAP_NAME_X = 20;
        const int LEFT_X = 40;
        const int RIGHT_X = 175;
        const int RIGHT2_X = 327;
        const int ARRAY_X = 405;

        const int NAME_Y = 13;
        const int DIFF_Y = 38;
        const int DANGER_Y = 63;
        const int STEP_Y = 88;

        InfoWndLbl rInfo = new InfoWndLbl(param.NAME, DefsCol.UI, MAP_NAME_X, NAME_Y, MgrSystem.FS_W16, this);
        MgrWnd.CreateLbl(rInfo);


        // 「難易度」表記
        string sMesTemp = MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_QUEST_HISTORY_DETAIL_DIFFICULTY);
        rInfo = new InfoWndLbl(sMesTemp, DefsCol.UI, MAP_NAME_X, DIFF_Y, MgrSystem.FS_W14, this);
        MgrWnd.CreateLbl(rInfo);

        // 依頼の難易度表記
        int nIconSize = MgrGVAtlas.WidthIcon(144);
        // Draws one icon per difficulty level, starting 54 past the title. With icons 20 wide and
        // DIFF 3, they sit at x 74, 94 and 114; a DIFF of 0 or less draws none.
        for (int i = 0; i < param.DIFF; ++i)
        {
            IWIconSpr init = new IWIconSpr(144, MAP_NAME_X + 54 + (i * nIconSize), DIFF_Y, this);
            MgrWnd.CreateSpr(init);
        }


        //危険度
        sMesTemp = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_DEGREE_OF_RISK);
        rInfo = new InfoWndLbl(sMesTemp, DefsCol.UI, LEFT_X, DANGER_Y, MgrSystem.FS_W16, this);
        MgrWnd.CreateLbl(rInfo);
        // Danger is found in two steps. The current event ID and the point index give a point ID.
        // That point's sea map and identify then give a chart ID, and the chart holds DANGER. The
        // (byte) cast keeps only the low eight bits of ID, so an ID of 257 looks up index 1.
        S_FIX_POINT fix = MgrGVFix.FindDataPoint(MgrGVFix.GetArrayEventBtlPoint().GetPointID(MgrGVPlayer.EVENT_LIST.CURRENT_ID, (byte)param.ID));
        // If either lookup fails, the method returns here. The stage, boss chance and boss notice
        // labels below are then not drawn either.
        if (fix == null)
        {
            return;
        }
        int nChartID = MgrGVFix.GetArrayChart().FindChartIDByID( fix.SEAMAP_ID, fix.IDENTIFY ) ;
        S_FIX_CHART fixPoint = MgrGVFix.FindDataChart( nChartID ) ;
        if (fixPoint == null)
        {
            return;
        }
        int nDanger  =fixPoint.DANGER;
        rInfo = new InfoWndLbl(nDanger.ToString(), DefsCol.UI, RIGHT_X, DANGER_Y, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.RIGHT);
        MgrWnd.CreateLbl(rInfo);




        // 「ステージ」者
        sMesTemp = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_BTLEVENT_STAGE);
        rInfo = new InfoWndLbl(sMesTemp, DefsCol.UI, LEFT_X, STEP_Y, MgrSystem.FS_W16, this);
        MgrWnd.CreateLbl(rInfo);
        rInfo = new InfoWndLbl(param.STEP.ToString(), DefsCol.UI, RIGHT_X, STEP_Y, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.RIGHT);
        MgrWnd.CreateLbl(rInfo);

        //ボス確率
        sMesTemp = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_BTLEVENT_BOSS_APPEAR_PROBABILITY);
        rInfo = new InfoWndLbl(sMesTemp, DefsCol.UI, RIGHT2_X, DANGER_Y, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.RIGHT);
        MgrWnd.CreateLbl(rInfo);
        int nBossProb = param.BOSS_PROB;
        // The boss chance is passed as a number into the percent message, which is right-aligned
        // at 405 on the danger row.
        sMesTemp = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_X_PERCENT, nBossProb);
        rInfo = new InfoWndLbl(sMesTemp, DefsCol.UI, ARRAY_X, DANGER_Y, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.RIGHT);
        MgrWnd.CreateLbl(rInfo);

        // The red boss notice is drawn on the stage row only while BOSS_EXIST is set.
        if (param.BOSS_EXIST)
        {
            sMesTemp = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_BTLEVENT_BOSS_APPEAR);
            rInfo = new InfoWndLbl(sMesTemp, DefsCol.UI_RED, RIGHT2_X, STEP_Y, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.RIGHT);
            MgrWnd.CreateLbl(rInfo);
        }
    }
    /// <summary>
    /// @brief	レイド情報　ボス情報を表示
    /// </summary>
    protected void MakeRaidBoss()
    {
        GVSPItemEvent param = GetParam<GVSPItemEvent>();

        // An ID of 0 draws nothing. Otherwise the row shows the title, the fleet name of the NPC
        // deck in RAIDBOSS_FIXID, and the help line. The help line ends with the SOMETHING message
        // when RAIDBOSS_HELP_NUM is above 0, and with NOTHING otherwise.
        if (param.ID == 0)
        {
            return;
        }

        const int TITLE_X = 20;

        const int BOSS_NAME_X = 40;
        const int HELP_X = 227;

        const int TITLE_Y = 16;
        const int BOSS_NAME_Y = 37;
        const int HELP_Y = 69;

        //イベント対象レイドボス
        string sMes = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_BATTLE_RAIDBOSS);
        InfoWndLbl rInfo = new InfoWndLbl(sMes, DefsCol.UI, TITLE_X, TITLE_Y, MgrSystem.FS_W16, this);
        MgrWnd.CreateLbl(rInfo);

        //現在の所属しているレイドボス表示
        S_FIX_NPC_DECK fix = MgrGVFix.FindDataNPCDeck(param.RAIDBOSS_FIXID);
        // A missing deck only skips the fleet name; both help labels are still drawn.
        if (fix != null)
        {
            InfoWndLbl rInfo2 = new InfoWndLbl(fix.FLEET_NAME, DefsCol.UI, BOSS_NAME_X, BOSS_NAME_Y, MgrSystem.FS_W16, this);
            MgrWnd.CreateLbl(rInfo2);
        }
  
        //代理バトル受付中
        sMes = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_BATTLE_RAIDBOSS_HELP01);
        InfoWndLbl init = new InfoWndLbl(sMes, DefsCol.UI, BOSS_NAME_X, HELP_Y, MgrSystem.FS_W16, this);
        MgrWnd.CreateLbl(init);

        if (param.RAIDBOSS_HELP_NUM > 0)
        {
            //代理バトル受領済
            sMes = MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_SOMETHING);
        }
        else
        {
            //代理バトル未受領
            sMes = MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_NOTHING);
        }

        InfoWndLblR rInfo3 = new InfoWndLblR(sMes, DefsCol.UI, HELP_X, HELP_Y, MgrSystem.FS_W16, this);
        MgrWnd.CreateLbl(rInfo3);
    }

    /// <summary>
    /// Shows a sea area name followed by the chart numbers selected in BIT, joined by the OR
    /// message. Bit i, counted from 0, stands for chart number i + 1, and only the low eight bits
    /// are read. An ID of 0 or an unknown sea draws nothing.
    /// </summary>
    protected void MakeHistoryDetail()
    {
        GVSPItemEvent param = GetParam<GVSPItemEvent>();
        if (param.ID == 0)
        {
            return;
        }
        S_FIX_SEA seaFix = MgrGVFix.FindDataSea((int)param.ID);
        if(seaFix == null)
        {
            return;
        }

        Color color = DefsCol.UI;

        // First pass: the line turns red unless at least one selected chart is open for the
        // player. With no bits set, or with every selected chart closed, the whole line is red.
        int bit = 0x0001;
        bool bGlayout = false;

        //海域名（なし指定の場合は全部とじている場合がある。）
        for (int i = 0; i < 8; ++i)
        {
            //海域マスが指定されていた場合
            if ((param.BIT & bit) > 0)
            {
                //開放していたらノーマル。
                int chartID = seaFix.ID;
                // Chart numbers start at 1 while bits start at 0, so bit 2 gives chart 3.
                int nChart = i + 1;

                int chaId = MgrGVFix.GetArrayChart().FindChartIDByID(chartID, nChart);
                if ( MgrGVPlayer.CHART.IsOpenChart(chaId) )
                {
                    bGlayout = true;
                }
            }
            bit = bit << 1;
        }
        color = (bGlayout) ? DefsCol.UI : DefsCol.UI_RED;

        InfoWndLbl rInfo = new InfoWndLbl(seaFix.NAME, color, 8, 8, MgrSystem.FS_W16, this);
        WndLbl wndLbl = MgrWnd.CreateLbl(rInfo);

        //マス目
        bit = 0x0001;
        // Second pass: labels are laid left to right starting just after the name, and x advances
        // by each created label's width. Example: BIT 5, with bits 0 and 2 set, gives the name,
        // then 1, the OR text, and 3.
        int x = 8 + wndLbl.INIT_INFO.WIDTH;
        bool bOr = false;
        for (int i = 0; i < 8; ++i)
        {
            //海域マスが指定されていた場合
            if ((param.BIT & bit) > 0)
            {
                // bOr is set only after the first number, so the OR text goes between numbers and
                // never before the first one.
                if (bOr)
                {
                    //「もしくは」を挟む
                    string sMes = MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_QUEST_HISTORY_DETAIL_OR);

                    InfoWndLbl rInfo2 = new InfoWndLbl(sMes, color, x, 8, MgrSystem.FS_W16, this);
                    WndLbl wndLbl2 = MgrWnd.CreateLbl(rInfo2);
                    x += wndLbl2.INIT_INFO.WIDTH;
                }

                InfoWndLbl rInfo3 = new InfoWndLbl( (i+1).ToString(), color, x, 8, MgrSystem.FS_W16, this);
                WndLbl wndLbl3 = MgrWnd.CreateLbl(rInfo3);
                x += wndLbl3.INIT_INFO.WIDTH;
                bOr = true;
            }
            bit = bit << 1;
        }
    }
    /// <summary>
    /// Draws a PVP ranking reward tier as the rank range and the GetRewardStr text on one line. The
    /// range is built the same way as in MakeRankingReward, but from RANK, and the previous row is
    /// used without checking its event.
    /// </summary>
    protected void MakePVPRankingReward()
    {
        //自分以下のランキングの報酬。
        GVSPItemEvent param = GetParam<GVSPItemEvent>();

        int nID = (int)param.ID;
        S_FIX_PVP_RANKING_REWARD fix = MgrGVFix.FindDataPVPRankingReward(nID);
        if (fix == null)
        {
            return;
        }

        //ひとつ上のランキング。
        S_FIX_PVP_RANKING_REWARD fix1 = null;
        if (nID - 1 != 0)
        {
            fix1 = MgrGVFix.FindDataPVPRankingReward(nID - 1);
        }

        const int TEXT_RANK_X = 198;
        const int REWARD_X = 238; //報酬9.
        const int RANK_LBL_Y = 10;

        string sMes1 = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_ONE);
        if (fix1 != null)
        {
            sMes1 = (fix1.RANK + 1).ToString();
        }
        string sMes2 = fix.RANK.ToString();

        string sMesTemp = string.Empty;
        if (sMes1 == sMes2)
        {
            sMesTemp = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_GENERAL_RANK, sMes1);      //${N}位
        }
        else
        {
            sMesTemp = MgrGVFix.GetMes(E_SYS_MES.General_MSG_EVENT_GENERAL_RANK, sMes1, sMes2);     //${N}位～${M}位
        }

        //ランキング表記
        InfoWndLbl rInfo = new InfoWndLbl(sMesTemp, DefsCol.UI, TEXT_RANK_X, RANK_LBL_Y, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.RIGHT);
        MgrWnd.CreateLbl(rInfo);

        //報酬
        string sMesRewardString = fix.GetRewardStr();
        InfoWndLbl rInfo2 = new InfoWndLbl(sMesRewardString, DefsCol.UI, REWARD_X, RANK_LBL_Y, MgrSystem.FS_W16, this);
        MgrWnd.CreateLbl(rInfo2);
    }
    /// <summary>
    /// Same layout as MakePVPRankingReward, but for the ladder table, with one extra case for the
    /// last row.
    /// </summary>
    protected void MakeLadderPVPRankingReward()
    {
        //自分以下のランキングの報酬。
        GVSPItemEvent param = GetParam<GVSPItemEvent>();

        int nID = (int)param.ID;
        S_FIX_LADDER_PVP_RANKING_REWARD fix = MgrGVFix.FindDataLadderPVPRankingReward(nID);
        if (fix == null)
        {
            return;
        }

        //ひとつ上のランキング。
        S_FIX_LADDER_PVP_RANKING_REWARD fix1 = null;
        if (nID - 1 != 0)
        {
            fix1 = MgrGVFix.FindDataLadderPVPRankingReward(nID - 1);
        }

        // A row whose ID equals the table's NUM is treated as the last tier, and its range is
        // written as open-ended.
        bool bEnd = (MgrGVFix.GetArrayLadderPVPRankingReward().NUM == nID) ? true : false;

        const int TEXT_RANK_X = 198;
        const int REWARD_X = 238; //報酬9.
        const int RANK_LBL_Y = 10;

        string sMes1 = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_ONE);
        if (fix1 != null)
        {
            sMes1 = (fix1.RANK + 1).ToString();
        }
        string sMes2 = fix.RANK.ToString();

        string sMesTemp = string.Empty;
        if (sMes1 == sMes2)
        {
            sMesTemp = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_GENERAL_RANK, sMes1);      //${N}位
        }
        else
        {
            // Example: with NUM 10, ID 10 and a previous RANK of 100, the label is 101, a space,
            // then the END message, instead of a 101-to-M range. When both ends match, even the
            // last row uses the single-rank form.
            if (bEnd)
            {
                sMesTemp = sMes1 + " " + MgrGVFix.GetMes(E_SYS_MES.Kr_Msg_MSG_LADDER_PVP_RANKING_END);     //${N}位以下
            }
            else
            {
                sMesTemp = MgrGVFix.GetMes(E_SYS_MES.General_MSG_EVENT_GENERAL_RANK, sMes1, sMes2);     //${N}位～${M}位
            }
        }


        //ランキング表記
        InfoWndLbl rInfo = new InfoWndLbl(sMesTemp, DefsCol.UI, TEXT_RANK_X, RANK_LBL_Y, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.RIGHT);
        MgrWnd.CreateLbl(rInfo);

        //報酬
        string sMesRewardString = fix.GetRewardStr();
        InfoWndLbl rInfo2 = new InfoWndLbl(sMesRewardString, DefsCol.UI, REWARD_X, RANK_LBL_Y, MgrSystem.FS_W16, this);
        MgrWnd.CreateLbl(rInfo2);
    }
    // ギルドランキング
    protected void MakeGuildRanking()
    {
        // Draws one guild's line in the event guild ranking: rank from RANK, name, points, and
        // three reward icons for that rank in the first listed event. An ID of 0 draws nothing,
        // but the rank shown and the reward looked up come from RANK, not ID.
        GVSPItemEvent param = GetParam<GVSPItemEvent>();
        if (param.ID == 0)
        {
            return;
        }
        const int RANK_X = 58;
        const int NAME_X = 216;
        const int DEGREE_X = 274;
        const int REWARD_X = 617;    //報酬2.
        const int LBL_Y = 30;

        Color sColor = DefsCol.UI;
        if (param.MYSELF)
        {
            sColor = DefsCol.UI_BLUE;
        }

        //ランキング表記
        string sMesTemp = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_GENERAL_RANK, param.RANK.ToString()); ;

        InfoWndLbl rInfo = new InfoWndLbl(sMesTemp, sColor, RANK_X, LBL_Y, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL);
        MgrWnd.CreateLbl(rInfo);

        //プレイヤー名
        InfoWndLbl rInfo2 = new InfoWndLbl(param.NAME, sColor, NAME_X, LBL_Y, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL);
        MgrWnd.CreateLbl(rInfo2);

        //ポイント
        string sMesPoint = string.Format("{0:#,0}", param.DEGREE).ToString();

        InfoWndLblR rInfo3 = new InfoWndLblR(sMesPoint, sColor, DEGREE_X, LBL_Y, MgrSystem.FS_W16, this);
        MgrWnd.CreateLbl(rInfo3);

        //自分以下のランキングの報酬。
        S_FIX_ARRAY_EVENT_GUILD_RANKING_REWARD FixArray = MgrGVFix.GetArrayEventGuildRankingReward();
        if ( FixArray == null )
        {
            return;
        }

        //その日開催しているイベントID
        int nEventID = MgrGVPlayer.EVENT_LIST.GetFirstIndexEvent().EVENT_ID;
        // When no reward row exists for this rank, the line keeps its rank, name and points and
        // shows no icons.
        S_FIX_EVENT_GUILD_RANKING_REWARD fix = FixArray.FindByRank( nEventID, param.RANK);
        if (fix == null)
        {
            return;
        }
                
        // Three icons, 79 apart, at x 617, 696 and 775, with no count labels. A missing card ends
        // the method, and null sprite info skips only that slot.
        for (int i = 0; i < 3; ++i)
        {
            const int INTERVAL = 79;
            const int SPR_Y = 5;
            const int SPR_W = 68;
            const int SPR_H = 68;

            if (fix.REWARD_TYPE[i] == (int)E_REWARD_TYPE.OFFICER)
            {
                S_FIX_CARD fix_card = MgrGVFix.FindDataCard(fix.REWARD_ID[i]);
                if (fix_card == null)
                {
                    return;
                }
                //カードのランキング報酬.

                GVWPFFace param2 = new GVWPFFace(fix_card.IMAGE_ID, fix_card.RANK, 1, 0, true, false, E_BATTLE_SIDE.INVALID);
                InfoWnd init = new InfoWnd(REWARD_X + (i * INTERVAL), SPR_Y, SPR_W, SPR_H, this);
                init.PARAM = param2;
                GVWndFFace.CreateFunc(init);
            }
            else
            {
                InfoWndSprite init = UtilPReward.FixToInfo(fix, REWARD_X + (i * INTERVAL), SPR_Y, i, this);
                if (init == null)
                {
                    continue;
                }
                init.PARAM = new GVWPFStill(GVWPFStill.E_FRAME.NONE, true, 0);
                GVWndFStill.CreateFunc(init);
            }
        }
    }
    /// <summary>
    /// Draws a guild reward tier. It uses the same range rule, event check and three-slot loop as
    /// MakeRankingReward, with icons at 234, 446 and 658, counts at 307, 519 and 731, and a
    /// right-aligned range label at 192.
    /// </summary>
    protected void MakeGuildReward()
    {
        //自分以下のランキングの報酬。
        GVSPItemEvent param = GetParam<GVSPItemEvent>();

        int nID = (int)param.ID;
        S_FIX_EVENT_GUILD_RANKING_REWARD fix = MgrGVFix.FindDataEventGuildRankingReward(nID);
        if (fix == null)
        {
            return;
        }

        //ひとつ上のランキング。
        S_FIX_EVENT_GUILD_RANKING_REWARD fix1 = null;
        if (nID - 1 != 0)
        {
            fix1 = MgrGVFix.FindDataEventGuildRankingReward(nID - 1);

            if (fix1 != null && fix1.EVENT_ID != fix.EVENT_ID)
            {
                fix1 = null;
            }
        }

        const int TEXT_RANK_X = 192;
        const int REWARD_X = 234; //報酬9.
        const int RANK_LBL_Y = 30;

        const int LBL_WIDTH = 307;   //報酬名ラベル横幅.
        const int LBL_Y = 30;

        string sMes1 = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_ONE);
        if (fix1 != null)
        {
            sMes1 = (fix1.RANKING_LIMIT + 1).ToString();
        }
        string sMes2 = fix.RANKING_LIMIT.ToString();

        string sMesTemp = string.Empty;
        if (sMes1 == sMes2)
        {
            sMesTemp = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_GENERAL_RANK, sMes1);      //${N}位
        }
        else
        {
            sMesTemp = MgrGVFix.GetMes(E_SYS_MES.General_MSG_EVENT_GENERAL_RANK, sMes1, sMes2);     //${N}位～${M}位
        }

        //ランキング表記
        InfoWndLbl rInfo = new InfoWndLbl(sMesTemp, DefsCol.UI, TEXT_RANK_X, RANK_LBL_Y, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.RIGHT);
        MgrWnd.CreateLbl(rInfo);

        for (int i = 0; i < 3; ++i)
        {
            const int INTERVAL = 212;
            const int SPR_Y = 5;
            const int SPR_W = 68;
            const int SPR_H = 68;

            if (fix.REWARD_TYPE[i] == (int)E_REWARD_TYPE.OFFICER)
            {
                S_FIX_CARD fix_card = MgrGVFix.FindDataCard(fix.REWARD_ID[i]);
                if (fix_card == null)
                {
                    return;
                }
                //カードのランキング報酬.

                GVWPFFace param2 = new GVWPFFace(fix_card.IMAGE_ID, fix_card.RANK, 1, 0, true, false, E_BATTLE_SIDE.INVALID);
                InfoWnd init = new InfoWnd(REWARD_X + (i * INTERVAL), SPR_Y, SPR_W, SPR_H, this);
                init.PARAM = param2;
                GVWndFFace.CreateFunc(init);
            }
            else
            {
                InfoWndSprite init = UtilPReward.FixToInfo(fix, REWARD_X + (i * INTERVAL), SPR_Y, i, this);
                if (init == null)
                {
                    continue;
                }
                init.PARAM = new GVWPFStill(GVWPFStill.E_FRAME.NONE, true, 0);
                GVWndFStill.CreateFunc(init);
            }

            string sMes = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_MULTI) + Util.NumToFormatedString(fix.REWARD_NUM[i]);//x N
            InfoWndLbl rInfo2 = new InfoWndLbl(sMes, DefsCol.UI, LBL_WIDTH + (i * INTERVAL), LBL_Y, MgrSystem.FS_W16, this);
            MgrWnd.CreateLbl(rInfo2);
        }
    }
    //フレンドランキング
    protected void MakeFriendRanking()
    {
        // Draws a friend ranking line: rank, NAME centered at 315 and points right-aligned at 230.
        // The player's own line is blue. An ID of 0 draws nothing.
        GVSPItemEvent param = GetParam<GVSPItemEvent>();
        if (param.ID == 0)
        {
            return;
        }
        const int RANK_X = 59;
        const int NAME_X = 315;
        const int DEGREE_X = 230;
        const int LBL_Y = 30;

        Color sColor = DefsCol.UI;
        if (param.MYSELF)
        {
            sColor = DefsCol.UI_BLUE;
        }

        //ランキング表記
        string sMesTemp = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_GENERAL_RANK, param.RANK.ToString()); ;

        InfoWndLbl rInfo = new InfoWndLbl(sMesTemp, sColor, RANK_X, LBL_Y, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL);
        MgrWnd.CreateLbl(rInfo);

        //フレンドコード
        InfoWndLbl rInfo2 = new InfoWndLbl(param.NAME, sColor, NAME_X, LBL_Y, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL);
        MgrWnd.CreateLbl(rInfo2);

        //ポイント
        string sMesPoint = string.Format("{0:#,0}", param.DEGREE).ToString();

        InfoWndLblR rInfo3 = new InfoWndLblR(sMesPoint, sColor, DEGREE_X, LBL_Y, MgrSystem.FS_W16, this);
        MgrWnd.CreateLbl(rInfo3);
    }
    // カテゴリタスク
    protected void MakeCateTrial()
    {
        // Draws a category trial line: trial ID, name and progress. The claim button for the same
        // row is built separately in MakeLayerChild, which reads the same progress fields.
        GVSPItemEvent param = GetParam<GVSPItemEvent>();
        if (param.ID == 0)
        {
            return;
        }

        const int TRIAL_ID_X = 59;
        const int TRIAL_NAME_X = 315;
        const int TRIAL_DEGREE_X = 230;
        const int LBL_Y = 30;

        Color sColor = DefsCol.UI;

        string sMesTemp = param.TRIAL_ID.ToString();
        InfoWndLbl rInfo = new InfoWndLbl(sMesTemp, sColor, TRIAL_ID_X, LBL_Y, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL);
        MgrWnd.CreateLbl(rInfo);

        InfoWndLbl rInfo2 = new InfoWndLbl(param.NAME, sColor, TRIAL_NAME_X, LBL_Y, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL);
        MgrWnd.CreateLbl(rInfo2);

        // Progress is shown as current over required; for example, 3 out of 10 shows as 3/10.
        string sMesPoint = string.Format("{0}/{1}", param.TRIAL_PROGRESS, param.TRIAL_REQUIRE);
        InfoWndLblR rInfo3 = new InfoWndLblR(sMesPoint, sColor, TRIAL_DEGREE_X, LBL_Y, MgrSystem.FS_W16, this);
        MgrWnd.CreateLbl(rInfo3);
    }

    /// <summary>
    /// Click handler, registered in MakeLayerChild only when the button is enabled. Type 0 sends
    /// the reward request for this row's trial, but only if the trial exists in fixed data; the
    /// result arrives in CB_EVENT_CATE_TRIAL_REWARD_S. Returns true only when a request was
    /// actually sent.
    /// </summary>
    protected bool FUNC_BTN_REWARD(int _type, object _param)
    {
        // ボタン押下成功時の処理
        if (_type == 0)
        {
            GVSPItemEvent param = GetParam<GVSPItemEvent>();
            S_FIX_EVENT_CATE_TRIAL fix = MgrGVFix.FindDataEventCateTrial(param.TRIAL_ID);
            if (fix == null)
            {
                return false;
            }
            // 報酬受領通信を開始する
            S_SEND_EVENT_CATE_TRIAL_REWARD_DATA send = new S_SEND_EVENT_CATE_TRIAL_REWARD_DATA();
            send.TRIAL_ID = param.TRIAL_ID;
            MgrGVProtcol.Send(E_PROTO.EVENT_CATE_TRIAL_REWARD, send);

            return true;
        }

        return false;
    }

    //通信結果が帰ってきた時の処理
    protected bool CB_EVENT_CATE_TRIAL_REWARD_S(E_PROTO _proto, object _param)
    {
        S_RECV_EVENT_CATE_TRIAL_REWARD_DATA data = _param as S_RECV_EVENT_CATE_TRIAL_REWARD_DATA;
        // Player status is rebuilt from the response, and the status window is notified so the
        // values it shows match.
        MgrGVPlayer.STATUS.Init(data.GET_PLAYER());
        GVWndPlayerStatus.NotifyUpdate();
        // Stored before the dialog opens because CB_CONFIRM reads m_nTrialID rather than anything
        // passed to it.
        m_nTrialID = data.TRIAL_ID;
        ConfirmDialog(m_nTrialID);

        return true;
    }

    /// <summary>
    /// Opens a confirmation that shows the first reward's name with its amount. If the trial is
    /// missing from fixed data, or the name comes back empty, no dialog opens. CB_CONFIRM then
    /// never runs and no BTN_GET_REWARD is posted.
    /// </summary>
    protected void ConfirmDialog(int _nTrialID)
    {
        S_FIX_EVENT_CATE_TRIAL fix = MgrGVFix.FindDataEventCateTrial(_nTrialID);
        if (fix == null)
        {
            return;
        }
        string sRewardName = DefsReward.GetRewardNameWithNum(fix.REWARD1_TYPE, fix.REWARD1_ID, fix.REWARD1_NUM);
        if (sRewardName == string.Empty)
        {
            return;
        }

        string sMes = MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_EVENT_CATE_TASK_BONUS_GET, sRewardName);

        WndParamYesNo param = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, sMes, DefsCol.UI);
        GVWndYesNo.Create(param, CB_CONFIRM);
    }

    //Yes用のコールバック
    protected void CB_CONFIRM(object _param)
    {
        // Uses the trial ID saved by the response callback; the dialog's own argument is ignored.
        PostCommand(ID, (int)E_COM.BTN_GET_REWARD, m_nTrialID);
    }

    /// <summary>
    /// Draws a guild boss ranking line. Rank 1 gets badge icon 362 at the row origin, or icon 363
    /// when the NEWBIE flag is set. When the GUILD_BOSS flag is set, icon 277 is added as a child
    /// of that badge. A row with both flags gets icon 363 plus that child icon.
    /// </summary>
    protected void MakeGuildBoss()
    {
        GVSPItemEvent param = GetParam<GVSPItemEvent>();
        if (param.ID == 0)
        {
            return;
        }
        const int RANK_X = 110;
        const int NAME_X = 414;
        const int DEGREE_X = 658;
        const int LBL_Y = 30;

        const int BADGE_WIDTH = 80;
        const int BADGE_HEIGHT = 80;

        if (param.RANK == 1)
        {
            IWIconSpr init = new IWIconSpr(362, 0, 0, BADGE_WIDTH, BADGE_HEIGHT, this);
            if ((param.FLAG & GVSPItemEvent.FLAG_GUILD_BOSS_NEWBIE) > 0)
            {
                init = new IWIconSpr(363, 0, 0, BADGE_WIDTH, BADGE_HEIGHT, this);
            }

            WndBase title = WndSprite.CreateFunc(init);

            if( (param.FLAG & GVSPItemEvent.FLAG_GUILD_BOSS) > 0 )
            {
                IWIconSprC cNewbie = new IWIconSprC( 277, 0, 0, title ) ;
                WndSprite.CreateFunc(cNewbie) ;
            }
        }

        Color sColor = DefsCol.UI;
        if (param.MYSELF)
        {
            sColor = DefsCol.UI_BLUE;
        }

        //ランキング表記
        string sMesTemp = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_GENERAL_RANK, param.RANK.ToString()); ;

        InfoWndLbl rInfo = new InfoWndLbl(sMesTemp, sColor, RANK_X, LBL_Y, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL);
        MgrWnd.CreateLbl(rInfo);

        //プレイヤー名
        InfoWndLbl rInfo2 = new InfoWndLbl(param.NAME, sColor, NAME_X, LBL_Y, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL);
        WndBase baseLbl = MgrWnd.CreateLbl(rInfo2);

        // A positive BADGE count draws icon 362 just left of the name and writes the count on it.
        // The name is centered at 414, so the badge x is 414 minus half the name's width minus 80;
        // a 120-wide name gives 414 - 60 - 80 = 274. The badge is then scaled to 0.75.
        if (param.BADGE > 0)
        {
            IWIconSpr init = new IWIconSpr(362, NAME_X - (int)(baseLbl.INIT_SIZE.x / 2) - BADGE_WIDTH, 0, BADGE_WIDTH, BADGE_HEIGHT, this);
            WndBase badge = WndSprite.CreateFunc(init);
            badge.SetScale(0.75f);

            InfoWndLblC rInfo4 = new InfoWndLblC(param.BADGE.ToString(), DefsCol.UI, 0 , 4, MgrSystem.FS_W24, badge);
            WndLbl.CreateFunc(rInfo4);
        }

        //ポイント
        string sMesPoint = string.Format("{0:#,0}", param.DEGREE).ToString();

        // Points here use a plain InfoWndLbl at 658, unlike the right-aligned InfoWndLblR in the
        // other ranking lines.
        InfoWndLbl rInfo3 = new InfoWndLbl(sMesPoint, sColor, DEGREE_X, LBL_Y, MgrSystem.FS_W16, this);
        MgrWnd.CreateLbl(rInfo3);
    }
    /// <summary>
    /// Draws a guild boss total-ranking reward tier. The range comes from RANK_MIN of this row and
    /// the previous row in the same event. Three slots are read from ITEM_TYPE, ITEM_ID and
    /// ITEM_NUM and placed at the same positions as in MakeGuildReward.
    /// </summary>
    protected void MakeGuildBossTotalRewardDetail()
    {
        //自分以下のランキングの報酬。
        GVSPItemEvent param = GetParam<GVSPItemEvent>();

        int nID = (int)param.ID;
        S_FIX_GUILD_BOSS_TOTAL_RANK_REWARD fix = MgrGVFix.FindDataGuildBossTotalRankReward(nID);
        if (fix == null)
        {
            return;
        }

        //ひとつ上のランキング。
        S_FIX_GUILD_BOSS_TOTAL_RANK_REWARD fix1 = null;
        if (nID - 1 != 0)
        {
            fix1 = MgrGVFix.FindDataGuildBossTotalRankReward(nID - 1);

            if (fix1 != null && fix1.EVENT_ID != fix.EVENT_ID)
            {
                fix1 = null;
            }
        }

        const int TEXT_RANK_X = 192;
        const int REWARD_X = 234; //報酬3.
        const int RANK_LBL_Y = 30;

        const int LBL_WIDTH = 307;   //報酬名ラベル横幅.
        const int LBL_Y = 30;

        string sMes1 = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_ONE);
        if (fix1 != null)
        {
            sMes1 = (fix1.RANK_MIN + 1).ToString();
        }
        string sMes2 = fix.RANK_MIN.ToString();

        string sMesTemp = string.Empty;
        if (sMes1 == sMes2)
        {
            sMesTemp = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_GENERAL_RANK, sMes1);      //${N}位
        }
        else
        {
            sMesTemp = MgrGVFix.GetMes(E_SYS_MES.General_MSG_EVENT_GENERAL_RANK, sMes1, sMes2);     //${N}位～${M}位
        }

        //ランキング表記
        InfoWndLbl rInfo = new InfoWndLbl(sMesTemp, DefsCol.UI, TEXT_RANK_X, RANK_LBL_Y, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.RIGHT);
        MgrWnd.CreateLbl(rInfo);

        for (int i = 0; i < 3; ++i)
        {
            const int INTERVAL = 212;
            const int SPR_Y = 5;
            const int SPR_W = 68;
            const int SPR_H = 68;

            if (fix.ITEM_TYPE[i] == (int)E_REWARD_TYPE.OFFICER)
            {
                S_FIX_CARD fix_card = MgrGVFix.FindDataCard(fix.ITEM_ID[i]);
                if (fix_card == null)
                {
                    return;
                }
                //カードのランキング報酬.

                GVWPFFace param2 = new GVWPFFace(fix_card.IMAGE_ID, fix_card.RANK, 1, 0, true, false, E_BATTLE_SIDE.INVALID);
                InfoWnd init = new InfoWnd(REWARD_X + (i * INTERVAL), SPR_Y, SPR_W, SPR_H, this);
                init.PARAM = param2;
                GVWndFFace.CreateFunc(init);
            }
            else
            {
                InfoWndSprite init = UtilPReward.FixToInfo(fix, REWARD_X + (i * INTERVAL), SPR_Y, i, this);
                if (init == null)
                {
                    continue;
                }
                init.PARAM = new GVWPFStill(GVWPFStill.E_FRAME.NONE, true, 0);
                GVWndFStill.CreateFunc(init);
            }

            string sMes = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_MULTI) + Util.NumToFormatedString(fix.ITEM_NUM[i]);//x N
            InfoWndLbl rInfo2 = new InfoWndLbl(sMes, DefsCol.UI, LBL_WIDTH + (i * INTERVAL), LBL_Y, MgrSystem.FS_W16, this);
            MgrWnd.CreateLbl(rInfo2);
        }
    }
    /// <summary>
    /// Daily guild boss reward tier, like the total version, except that the previous row counts
    /// only when both the event and the boss match. Each boss's ranges therefore start again from
    /// the ONE message.
    /// </summary>
    protected void MakeGuildBossDailyRewardDetail()
    {
        //自分以下のランキングの報酬。
        GVSPItemEvent param = GetParam<GVSPItemEvent>();

        int nID = (int)param.ID;
        S_FIX_GUILD_BOSS_DAILY_RANK_REWARD fix = MgrGVFix.FindDataGuildBossDailyRankReward(nID);
        if (fix == null)
        {
            // A missing row logs its ID and draws nothing.
            Debug.Log(nID);
            return;
        }

        //ひとつ上のランキング。
        S_FIX_GUILD_BOSS_DAILY_RANK_REWARD fix1 = null;
        if (nID - 1 != 0)
        {
            fix1 = MgrGVFix.FindDataGuildBossDailyRankReward(nID - 1);

            if (fix1 != null && (fix1.EVENT_ID != fix.EVENT_ID || fix.BOSS_ID != fix1.BOSS_ID))
            {
                fix1 = null;
            }
        }

        const int TEXT_RANK_X = 192;
        const int REWARD_X = 234; //報酬3.
        const int RANK_LBL_Y = 30;

        const int LBL_WIDTH = 307;   //報酬名ラベル横幅.
        const int LBL_Y = 30;

        string sMes1 = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_ONE);
        if (fix1 != null)
        {
            sMes1 = (fix1.RANK_MIN + 1).ToString();
        }
        string sMes2 = fix.RANK_MIN.ToString();

        string sMesTemp = string.Empty;
        if (sMes1 == sMes2)
        {
            sMesTemp = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_GENERAL_RANK, sMes1);      //${N}位
        }
        else
        {
            sMesTemp = MgrGVFix.GetMes(E_SYS_MES.General_MSG_EVENT_GENERAL_RANK, sMes1, sMes2);     //${N}位～${M}位
        }

        //ランキング表記
        InfoWndLbl rInfo = new InfoWndLbl(sMesTemp, DefsCol.UI, TEXT_RANK_X, RANK_LBL_Y, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.RIGHT);
        MgrWnd.CreateLbl(rInfo);

        for (int i = 0; i < 3; ++i)
        {
            const int INTERVAL = 212;
            const int SPR_Y = 5;
            const int SPR_W = 68;
            const int SPR_H = 68;

            if (fix.ITEM_TYPE[i] == (int)E_REWARD_TYPE.OFFICER)
            {
                S_FIX_CARD fix_card = MgrGVFix.FindDataCard(fix.ITEM_ID[i]);
                if (fix_card == null)
                {
                    return;
                }
                //カードのランキング報酬.

                GVWPFFace param2 = new GVWPFFace(fix_card.IMAGE_ID, fix_card.RANK, 1, 0, true, false, E_BATTLE_SIDE.INVALID);
                InfoWnd init = new InfoWnd(REWARD_X + (i * INTERVAL), SPR_Y, SPR_W, SPR_H, this);
                init.PARAM = param2;
                GVWndFFace.CreateFunc(init);
            }
            else
            {
                InfoWndSprite init = UtilPReward.FixToInfo(fix, REWARD_X + (i * INTERVAL), SPR_Y, i, this);
                if (init == null)
                {
                    continue;
                }
                init.PARAM = new GVWPFStill(GVWPFStill.E_FRAME.NONE, true, 0);
                GVWndFStill.CreateFunc(init);
            }

            string sMes = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_MULTI) + Util.NumToFormatedString(fix.ITEM_NUM[i]);//x N
            InfoWndLbl rInfo2 = new InfoWndLbl(sMes, DefsCol.UI, LBL_WIDTH + (i * INTERVAL), LBL_Y, MgrSystem.FS_W16, this);
            MgrWnd.CreateLbl(rInfo2);
        }
    }
    /// <summary>
    /// Shows the login bonus for one round: the round label, then the single reward at index RANK -
    /// 1 of the bonus row. Example: RANK 3 reads ITEM_TYPE[2], ITEM_ID[2] and ITEM_NUM[2].
    /// </summary>
    protected void MakeGuildBossLoginRewardDetail()
    {
        //自分以下のランキングの報酬。
        GVSPItemEvent param = GetParam<GVSPItemEvent>();

        int nID = (int)param.ID;
        int nRound = param.RANK;
        S_FIX_GUILD_BOSS_LOGIN_BONUS fix = MgrGVFix.FindDataGuildBossLoginBonus(nID);
        if (fix == null)
        {
            Debug.Log(nID);
            return;
        }

        const int TEXT_RANK_X = 192;
        const int REWARD_X = 234; //報酬3.
        const int RANK_LBL_Y = 30;

        const int LBL_WIDTH = 307;   //報酬名ラベル横幅.
        const int LBL_Y = 30;

        string sMes = MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_GUILD_BOSS_ROUND, nRound);

        //ランキング表記
        InfoWndLbl rInfo = new InfoWndLbl(sMes, DefsCol.UI, TEXT_RANK_X, RANK_LBL_Y, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.RIGHT);
        MgrWnd.CreateLbl(rInfo);

        const int SPR_Y = 5;
        const int SPR_W = 68;
        const int SPR_H = 68;

        int nIndex = nRound - 1;
        // A round of 0 or below stops after the round label, so no reward is drawn.
        if (nIndex < 0)
        {
            return;
        }

        if (fix.ITEM_TYPE[nIndex] == (int)E_REWARD_TYPE.OFFICER)
        {
            S_FIX_CARD fix_card = MgrGVFix.FindDataCard(fix.ITEM_ID[nIndex]);
            if (fix_card == null)
            {
                return;
            }
            //カードのランキング報酬.

            GVWPFFace param2 = new GVWPFFace(fix_card.IMAGE_ID, fix_card.RANK, 1, 0, true, false, E_BATTLE_SIDE.INVALID);
            InfoWnd init = new InfoWnd(REWARD_X, SPR_Y, SPR_W, SPR_H, this);
            init.PARAM = param2;
            GVWndFFace.CreateFunc(init);
        }
        else
        {
            InfoWndSprite init = UtilPReward.FixToInfo(fix, REWARD_X, SPR_Y, nIndex, this);
            if (init == null)
            {
                return;
            }
            init.PARAM = new GVWPFStill(GVWPFStill.E_FRAME.NONE, true, 0);
            GVWndFStill.CreateFunc(init);
        }

        string sMes2 = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_MULTI) + Util.NumToFormatedString(fix.ITEM_NUM[nIndex]);//x N
        InfoWndLbl rInfo2 = new InfoWndLbl(sMes2, DefsCol.UI, LBL_WIDTH, LBL_Y, MgrSystem.FS_W16, this);
        MgrWnd.CreateLbl(rInfo2);
    }


    /////CheckWnd////

    public override bool Check(object rParam)
    {
        // Parses the text of rParam as a bool. Any text that fails to parse, and a null rParam,
        // leave bCheck false. The old frame is destroyed on every call before anything else, so
        // repeated calls never stack frames, and an unchecked or disabled row ends with no frame.
        // A row whose ENABLE is off always reports false.
        GVSPItemEvent param = GetParam<GVSPItemEvent>();
        bool bCheck = false;
        try
        {
            bCheck = bool.Parse(rParam.ToString() );
        }
        catch
        {
        }

        MgrWnd.FindDestroy(ID_CHECK_FRAME);

        if ( !param.ENABLE)
        {
            return false;
        }

        if (bCheck)
        {
            //常設でチェック枠を作る
            InfoWnd init = new InfoWnd(ID_CHECK_FRAME, MgrWnd.Inst.ATLAS, MgrWnd.PATH_SELECT, 0, 0, base.m_infoInit.WIDTH, base.m_infoInit.HEIGHT, this);
            MgrWnd.CreateWindow<WndColNull>(init);
        }

        return bCheck;
    }
}
