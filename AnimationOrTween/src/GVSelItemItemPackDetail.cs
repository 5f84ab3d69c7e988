/*
 * Builds one row of a reward or present list from a GVSPItemItemPackDetail parameter, and FLAG
 * decides which parts it gets. Each of the five handled flags gets an icon, a name and an
 * explanation from MakePresentBoxItem. PRESENT rows add a check mark and a date/sender footer,
 * PREMIUM_REWARD rows add a probability line, and MATCH_REWARD rows add a score line. Clicking a
 * PRESENT row flips the parameter's CHECK flag, and SetCheck forces it on; neither redraws at once
 * but raises m_bInvalidateCheck, so the next Update rebuilds the mark through MakeCheck. A row
 * whose ID is 0 draws no item content and reports itself through IS_EMPTY.
 */
using System;
using UnityEngine;

/*
    報酬受け取り可能一覧 SELECTの子供達
*/
public class GVSelItemItemPackDetail : SelItemBase
{
    /// <summary>
    /// Icon edge lengths in pixels; officer and skill-card faces use the 70 px size instead of the
    /// 64 px reward icon size.
    /// </summary>
    private const int ICON_SIZE = 64;
	private const int ICON_SIZE_S = 48;
	private const int OFFICER_ICON_SIZE = 70;
    
    /// <summary>
    /// Name and explanation both start at x 88, to the right of the icon drawn at (10,10); the
    /// explanation sits 31 px below the name.
    /// </summary>
    private const int NAME_POS_X = 88;
    private const int NAME_POS_Y = 10;
    
    private const int EXPLAIN_POS_X = 88;
    private const int EXPLAIN_POS_Y = 41;
    
    private const int ICON_POS_X = 10;
    private const int ICON_POS_Y = 10;
    
    /// <summary>
    /// Default offset of the quantity overlay inside an item icon; skill-card icons replace it with
    /// 2,2.
    /// </summary>
    private const int NUM_POS_BTM_X = 8;
    private const int NUM_POS_BTM_Y = 8;
    
    /// <summary>
    /// Footer position below the icon; MakeCommonFooter's date/sender line and MakeScore's acquired
    /// label both draw here.
    /// </summary>
    private const int FOOTER_X = 10;
    private const int FOOTER_Y = 83;

    /// <summary>
    /// Raised whenever the check state changes and consumed once by Update, so several changes
    /// within one frame cause a single rebuild.
    /// </summary>
    private bool    m_bInvalidateCheck      = false;
    /// <summary>
    /// Only ever set to true, when the row's ID is 0 in MakeCommonFooter or MakePresentBoxItem.
    /// </summary>
    private bool    m_bEmptyPresent         = false;
    /// <summary>
    /// Window ID reserved per instance for the check sprite, so MakeCheck can find and destroy the
    /// previous mark before drawing a new one.
    /// </summary>
    private int     ID_WND_CHK              = MgrWnd.GetNewWindowID();

    /*
        CONSTRUCT
    */
    /// <summary>
    /// コンストラクタ
    /// </summary>
    public GVSelItemItemPackDetail()
    {
    }
    /// <summary>
    /// True when the parameter had ID 0 and no item content was drawn; only meaningful after
    /// MakeContents has run.
    /// </summary>
    public bool IS_EMPTY
    {
        get
        {
            return m_bEmptyPresent;
        }
    }

    /*
        START
    */
    public void Start()
    {
        base.Start();
    }

    /*
        UPDATE
    */
    public void Update()
    {
        base.Update();

        // The check mark is rebuilt here, on the frame after SetCheck or a click, rather than
        // inside those calls.
        if (m_bInvalidateCheck)
        {
            m_bInvalidateCheck = false;
            this.MakeCheck();
        }
    }

    /*
        CALC WIDTH
    */
    public static int CalcWidth()
    {
		// Fixed row size of 418×115 px used for list layout.
		return 418;	
	}
    
    /*
        CALC HEIGHT
    */
    public static int CalcHeight()
    {
        return 115;
    }

    /*
        SET CHECK
    */
    public void SetCheck()
    {
        // Only ever turns the check on, never off, and leaves the redraw to Update.
        GVSPItemItemPackDetail rParam = GetParam<GVSPItemItemPackDetail>();

        rParam.CHECK = true;
        m_bInvalidateCheck = true;
    }

    /*
        CREATE TABLE LAYER BUTTON
    */
    protected override void MakeLayerButton()
    {
        GVSPItemItemPackDetail rParam = GetParam<GVSPItemItemPackDetail>();

        // Only PRESENT, TOOL_REWARD and MATCH_REWARD rows get the base layer button, so ITEMPACK
        // and PREMIUM_REWARD rows take no clicks; of the three, only PRESENT reacts in
        // onCommandLayer.
        switch (rParam.FLAG)
        {
            case GVSPItemItemPackDetail.E_FLAG.PRESENT:
            case GVSPItemItemPackDetail.E_FLAG.TOOL_REWARD:
            case GVSPItemItemPackDetail.E_FLAG.MATCH_REWARD:
                base.MakeLayerButton();
                break;
        }
    }

    /*
        CREATE CONTENTS
    */
    protected override void MakeContents()
    {
        GVSPItemItemPackDetail rParam = GetParam<GVSPItemItemPackDetail>();
        SetParam(rParam.ID);

        switch (rParam.FLAG)
        {
            case GVSPItemItemPackDetail.E_FLAG.ITEMPACK:
                this.MakePresentBoxItem(rParam);
            break;

            // MakeCheck runs right away here so a present that is already checked shows its mark
            // at creation; later changes go through Update.
            case GVSPItemItemPackDetail.E_FLAG.PRESENT:
                this.MakePresentBoxItem(rParam);
                this.MakeCheck();
                this.MakeCommonFooter(rParam);
            break;

            case GVSPItemItemPackDetail.E_FLAG.TOOL_REWARD:
                this.MakePresentBoxItem(rParam);
            break;

            case GVSPItemItemPackDetail.E_FLAG.PREMIUM_REWARD:
                this.MakePresentBoxItem(rParam);
                this.MakePremiumProb(rParam);
            break;

            case GVSPItemItemPackDetail.E_FLAG.MATCH_REWARD:
                this.MakePresentBoxItem(rParam);
                this.MakeScore(rParam);
            break;
        }
    }

    /// <summary>
    /// Destroys any existing check sprite first, then creates a slave sprite only when CHECK is
    /// true, so unchecking leaves no mark and repeated calls never stack sprites.
    /// </summary>
    protected void MakeCheck()
    {
        GVSPItemItemPackDetail rParam = GetParam<GVSPItemItemPackDetail>();

        MgrWnd.FindDestroy(ID_WND_CHK);

        if (rParam.CHECK)
        {
            IWIconSpr_SP iIcon = new IWIconSpr_SP(ID_WND_CHK, 60, 46, 6, this);
            iIcon.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;

            MgrWnd.CreateSpr(iIcon);
        }
    }

    protected void MakeCommonFooter(GVSPItemItemPackDetail _rData)
    {
        // ID 0 marks an empty slot: flag it and draw no footer.
        if (_rData.ID == 0L)
        {
            m_bEmptyPresent = true;
            return;
        }
        
        Color iCol  = Color.blue;
        // The normal footer is the date and the sender joined by a full-width space, drawn in
        // blue.
        string footer = string.Format("{0}　{1}", _rData.DATE, _rData.SENDER);

        // Rows with DELETE_FLAG above 0 can switch to a red deletion warning. interval.Days counts
        // whole days and truncates, so 45 days 23 hours gives 45 and keeps the normal footer. At
        // 50 days the warning appears and shows presentDate plus 60 days, which is 10 days from
        // now.
        if (_rData.DELETE_FLAG > 0)
        {
            System.DateTime presentDate = Util.StrToDate(_rData.DATE);

            System.TimeSpan interval = System.DateTime.Now - presentDate;

            if (interval.Days >= 46)
            {
                System.DateTime deleteDate = presentDate.AddDays(60);
                string deleteDateFormat = deleteDate.ToString("yyyy-MM-dd HH:mm:ss");

                footer = MgrGVFix.GetMes(E_SYS_MES.Presentbox_MSG_PBOX_WARNING_001, deleteDateFormat);

                iCol = Color.red;
            }
        }

        int size = MgrSystem.FS_W16;
        InfoWndLbl iLbl  = new InfoWndLbl(footer, iCol, FOOTER_X, FOOTER_Y, size, this);

        MgrWnd.CreateLbl(iLbl);
    }

    /// <summary>
    /// Draws the icon at (10,10), the name at (88,10) and the explanation at (88,41). ID 0 marks
    /// the row empty and draws nothing. A missing card or officer record returns early and skips
    /// everything after that point, including the explanation.
    /// </summary>
    protected void MakePresentBoxItem(GVSPItemItemPackDetail _rData)
    {
        if (_rData.ID == 0L)
        {
            m_bEmptyPresent = true;
            return;
        }

        WndBase iIconWnd = null;

        // Officers get a 70×70 face built from the card's image and rank; iIconWnd is not set on
        // this path, and the quantity overlay below only applies to ITEM rows.
        if (_rData.TYPE == E_REWARD_TYPE.OFFICER)
        {
            S_FIX_CARD rData = MgrGVFix.FindDataCard(_rData.DETAIL_ID);

            if (rData == null) return;

            // 提督
            MgrWnd.CreateWindow<GVWndFFace>(new InfoWnd(ICON_POS_X, ICON_POS_Y, OFFICER_ICON_SIZE, OFFICER_ICON_SIZE, this)
            {
                PARAM = new GVWPFFace(rData.IMAGE_ID, rData.RANK, 0, 0, true, false, E_BATTLE_SIDE.INVALID)
            });
        }
        else
        {
            int INDEX_PARAM = _rData.DETAIL_ID;

            // Every non-officer type starts from DefsReward's icon description, placed at the icon
            // position and sized 64×64.
            InfoWndSprite iInit = DefsReward.GetRewardIcon((int)_rData.TYPE, INDEX_PARAM, this);
            iInit.X = ICON_POS_X;
            iInit.Y = ICON_POS_Y;
            iInit.WIDTH = ICON_SIZE;
            iInit.HEIGHT = ICON_SIZE;

            // SKILL_CARD items are drawn as a 70×70 face from the item's IMAGE_ID and POWER, and
            // other items as a plain still. If the item lookup fails no icon window is created and
            // iIconWnd stays null, which also suppresses the quantity overlay.
            if (_rData.TYPE == E_REWARD_TYPE.ITEM)
            {
                S_FIX_ITEM item = MgrGVFix.FindDataItem(INDEX_PARAM);

                // 提督想定
                if (item != null)
                {
                    if (item.CATEGORY == (int)E_ITEM_KIND.SKILL_CARD)
                    {
                        iInit.PARAM = new GVWPFFace(item.IMAGE_ID, item.POWER, 0, 0, true, false, E_BATTLE_SIDE.INVALID);
                        iInit.WIDTH = OFFICER_ICON_SIZE;
                        iInit.HEIGHT = OFFICER_ICON_SIZE;
                        iIconWnd = GVWndFFace.CreateFunc(iInit);
                    }
                    else
                    {
                        iInit.PARAM = new GVWPFStill(GVWPFStill.E_FRAME.NONE, true);
                        iIconWnd = GVWndFStill.CreateFunc(iInit);
                    }
                }
            }
            else
            {
                // それ以外
                iInit.PARAM = new GVWPFStill(GVWPFStill.E_FRAME.NONE, true);
                iIconWnd = GVWndFStill.CreateFunc(iInit);
            }
        }

        // Quantity overlay: a number display sized for NUM, attached to the icon window as a slave
        // child and placed through InfoWndRB with offsets 8,8, or 2,2 on skill-card faces.
        if (_rData.TYPE == E_REWARD_TYPE.ITEM && iIconWnd != null)
        {
            int NUM_OFFSET_X = NUM_POS_BTM_X;
            int NUM_OFFSET_Y = NUM_POS_BTM_Y;
            S_FIX_ITEM item  = MgrGVFix.FindDataItem(_rData.DETAIL_ID);

            if (item != null)
            {
                if (item.CATEGORY == (int)E_ITEM_KIND.SKILL_CARD)
                {
                    NUM_OFFSET_X = 2;
                    NUM_OFFSET_Y = 2;
                }
            }

            MgrWnd.CreateWindow<GVChildNumberDisplay>(new InfoWndRB(MgrWnd.GetNewWindowID(),
                                                                    NUM_OFFSET_X,
                                                                    NUM_OFFSET_Y,
																	GVChildNumberDisplay.CalcWidth(_rData.NUM),
																	GVChildNumberDisplay.CalcHeight(_rData.NUM),
                                                                    iIconWnd)
            {
                CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE,
                PARAM = _rData.NUM
            });
        }

        // An officer's name needs two lookups, first the card and then the officer by the card's
        // OFFICER_ID; if either is missing the method returns before the explanation.
        if (_rData.TYPE == E_REWARD_TYPE.OFFICER)
        {
            S_FIX_CARD rDataCard = MgrGVFix.FindDataCard(_rData.DETAIL_ID);

            if (rDataCard == null) return;

            S_FIX_OFFICER rData = MgrGVFix.FindDataOfficer(rDataCard.OFFICER_ID);

            if (rData == null) return;

            string iName = rData.NAME_FULL;
            
            MgrWnd.CreateLbl(new InfoWndLbl(iName,
                                            DefsCol.UI,
                                            NAME_POS_X,
                                            NAME_POS_Y,
                                            MgrSystem.FS_W16,
                                            this));
        }
        else
        {
            // 名前
            string iName = DefsReward.GetRewardNameWithNum((int)_rData.TYPE, _rData.DETAIL_ID, _rData.NUM, false);

            MgrWnd.CreateLbl(new InfoWndLbl(iName,
                                            DefsCol.UI,
                                            NAME_POS_X,
                                            NAME_POS_Y,
                                            MgrSystem.FS_W16,
                                            this));
        }
        // 説明文
        string iExplain = DefsReward.GetRewardExplainForItemPack((int)_rData.TYPE, _rData.DETAIL_ID);

        // The explanation goes into a text area created with GVWPTextArea(16) at the explanation
        // position.
        GVWndTextArea.CreateFunc(new InfoWndLbl(iExplain,
                                                DefsCol.UI,
                                                EXPLAIN_POS_X,
                                                EXPLAIN_POS_Y,
                                                MgrSystem.FS_W16,
                                                this)
        {
            PARAM = new GVWPTextArea(16)
        });
    }
    /// <summary>
    /// Formats PROB_PER100 to one decimal, so 12.34 becomes "12.3", inserts it into the campaign
    /// message, and draws the result at the explanation position.
    /// </summary>
    protected void MakeProb(GVSPItemItemPackDetail _rData)
    {
        // 確率の表示
        string ratio = string.Format("{0:F1}", _rData.PROB_PER100);
        string iExplain = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_CAMPAIGN_03, ratio);
        InfoWndLbl iInfoLbl = new InfoWndLbl(iExplain, DefsCol.UI, EXPLAIN_POS_X, EXPLAIN_POS_Y, MgrSystem.FS_W16, this);
        MgrWnd.CreateLbl(iInfoLbl);
    }
    
    protected void MakePremiumProb(GVSPItemItemPackDetail _rData)
    {
        // Nothing is drawn when the premium card is unknown. Otherwise the message combines the
        // card's awake-rank string, its short name and PROB_PER100 to one decimal, for example 5
        // becomes "5.0".
        S_FIX_CARD iCard = MgrGVFix.FindDataCard(_rData.PREMIUM_CARD_ID);
        if (iCard == null) return;

        // 確率の表示
        string ratio    = string.Format("{0:F1}", _rData.PROB_PER100);
        string iExplain = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_CAMPAIGN_05, iCard.GetAwakeRankStr(), iCard.GetShortName(), ratio);
        InfoWndLbl iInfoLbl = new InfoWndLbl(iExplain, DefsCol.UI, EXPLAIN_POS_X, EXPLAIN_POS_Y, MgrSystem.FS_W16, this);
        MgrWnd.CreateLbl(iInfoLbl);
    }

    protected void MakeScore(GVSPItemItemPackDetail _rData)
    {
        // 獲得必要スコア
        string iExplain = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_PRIFILE_29);
        // PROB is appended after the caption in its default string form.
        iExplain  += _rData.PROB;

        InfoWndLbl iInfoLbl = new InfoWndLbl(iExplain, DefsCol.UI, EXPLAIN_POS_X, EXPLAIN_POS_Y, MgrSystem.FS_W16, this);
        MgrWnd.CreateLbl(iInfoLbl);

        // 获得标记
        if (_rData.GAIN)
        {
            // Shown only when GAIN is set, at the footer position in UI_BLUE.
            string gained = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_ACQUISITION_ALREADY);
            iInfoLbl = new InfoWndLbl(gained, DefsCol.UI_BLUE, FOOTER_X, FOOTER_Y, MgrSystem.FS_W16, this);
            MgrWnd.CreateLbl(iInfoLbl);
        }
    }

    
    /*
        コマンド : レイヤ
    */
    protected override void onCommandLayer()
    {
        GVSPItemItemPackDetail rParam = GetParam<GVSPItemItemPackDetail>();

        // Only PRESENT rows react to a click: CHECK is inverted (true becomes false, false becomes
        // true) and the redraw is left to Update. Other flags ignore the click.
        switch (rParam.FLAG)
        {
            case GVSPItemItemPackDetail.E_FLAG.PRESENT:
                {
                    GVSPItemItemPackDetail gParam = GetParam<GVSPItemItemPackDetail>();
                    gParam.CHECK = gParam.CHECK ? false : true;
                    m_bInvalidateCheck = true;
                }
            break;
            
            default:
            break;
        }
    }
}
