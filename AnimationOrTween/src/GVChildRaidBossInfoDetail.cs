/*
 * Shows the battle result detail for one raid boss log, looked up by the S_INFO_UID window
 * parameter. MakeParts draws a title with wing icons, a grade image chosen from the boss state and
 * defeat time, a gift icon when a reward flag is set, and a divider line. It then adds a vertical
 * sizer of rows, each pairing a label with a right-aligned point value. CalcAllHeight repeats the
 * same row conditions to size an invisible layer that MakeLayer lays over the content. That layer
 * forwards drag and release input. Row points come from CalcPoint, which uses the fixed raid boss
 * reward table.
 */
using UnityEngine;


/*===========================================================================*/
/*===========================================================================*/
/*!
// レイドバトル戦歴詳細
*/
public class GVChildRaidBossInfoDetail : ChildBase
{
    private const int WING_L_X = 76;
    private const int WING_R_X = 300;
    private const int WING_Y = 18;
    private const int WING_W = 102;
    private const int WING_H = 24;


    /// <summary>
    /// The title sits at x 187. The wings are at 76 and 300, each 102 wide, so they span 76 to 402
    /// around the title.
    /// </summary>
    private const int TITLE_X = 8 + 179;

    private const int LINE_X = 27;
    private const int LINE_Y = 125;
    private const int LINE_W = 425;

    private const int GRADE_X = 237;
    private const int GRADE_Y = 86;


    private const int DETAIL_X = 19;
    private const int DETAIL_Y = 144;
    /// <summary>
    /// Right edge of the point column: 8 + 434 = 442. Each row's point label is right-aligned to it
    /// through InsertFlexR.
    /// </summary>
    private const int DETAIL_RX = 8 + 434;

    private const int FRAME_W = 477;
    private const int FRAME_H = 375;
    private const int OFFSET_Y = 6;
    /// <summary>
    /// Height of one detail row. Together with OFFSET_Y, each row takes 31 pixels in CalcAllHeight.
    /// </summary>
    private const int STR_H = 25;

    private const int WIDTH = FRAME_W;
    private const int HEIGHT = FRAME_H;


    /// <summary>
    /// Minutes threshold shared by the PERFECT grade check and the 15 to 20 minute text bucket.
    /// </summary>
    private const int REMAIN_TIME_PERFECT = 15;


	private int ID_LAYER = MgrWnd.GetNewWindowID();


	/*==========================*/
	//! コンストラクタ
	public GVChildRaidBossInfoDetail()
	{
	}


	/*==========================*/
	//! 開始
	private void Start()
	{
		base.Start();
	}


	//! 更新 
	private void Update()
	{
		base.Update();
	}


	//! ウィンドウ作成時コール
	public override void OnCreate()
	{
        // MakeParts and MakeLayer each read the same UID parameter. The layer is built second, and
        // its height is derived from the same log.
        S_INFO_UID uid = GetParam<S_INFO_UID>();
        MakeParts(uid);
        MakeLayer();
		base.OnCreate();
	}


	//! 開始サイズを返す
    public static int CalcWidth()
    {
        return WIDTH;
    }
	public static int CalcHeight()
	{
        return HEIGHT;
	}
    /// <summary>
    /// Estimates the content height with the same row conditions MakeParts uses. It starts at
    /// DETAIL_Y (144) and adds 31 per shown row, then 11 more. If the log is missing it returns 0.
    /// Example: HP 75 and HP 50 flags set, not defeated, nothing alive, no top damage, no help
    /// gives 144 + 31×2 + 31 + 11 = 248. Any row added to or removed from MakeParts must be
    /// mirrored here.
    /// </summary>
    public static int CalcAllHeight(S_INFO_UID rRaidBossID)
    {
        int add = OFFSET_Y;
        int currH = DETAIL_Y;
        S_INFO_RAID_BOSS_LOG info = MgrGVPlayer.RAID_BOSS_LOG.GetLog(rRaidBossID);
        if (info == null) { return 0; }
        int tmp_H = STR_H + add;
        if (S_INFO_RAID_BOSS_LOG.IsFlagOn(S_INFO_RAID_BOSS_LOG.E_FLAG_HP.REMAIN_HP_75, info.HP_FLAG))
        {
            currH += tmp_H;
        }
        if (S_INFO_RAID_BOSS_LOG.IsFlagOn(S_INFO_RAID_BOSS_LOG.E_FLAG_HP.REMAIN_HP_50, info.HP_FLAG))
        {
            currH += tmp_H;
        }
        if (S_INFO_RAID_BOSS_LOG.IsFlagOn(S_INFO_RAID_BOSS_LOG.E_FLAG_HP.REMAIN_HP_25, info.HP_FLAG))
        {
            currH += tmp_H;
        }
        if (S_INFO_RAID_BOSS_LOG.IsFlagOn(S_INFO_RAID_BOSS_LOG.E_FLAG_HP.REMAIN_HP_00, info.HP_FLAG))
        {
            currH += tmp_H;
        }
        // A defeated boss shows two rows: the defeat bonus and the time bonus. That is why the
        // DEFEAT check appears twice here.
        if (info.STATE == (int)E_EVENT_RAID_BOSS_STATE.DEFEAT)
        {
            currH += tmp_H;
        }
        if (info.ALIVE_COUNT > 0)
        {
            currH += tmp_H;
        }
        if (info.STATE == (int)E_EVENT_RAID_BOSS_STATE.DEFEAT)
        {
            currH += tmp_H;
        }
        if (info.MOST_DAMAGE_FLAG > 0)
        {
            currH += tmp_H;
        }
        // Both branches add one row, because MakeParts always shows one entry-type row, whichever
        // value FIND_FLAG has.
        if(info.FIND_FLAG == 0)
        {
            currH += tmp_H;
        }
        else
        {
            currH += tmp_H;
        }
        if (info.HELP_COUNT > 0)
        {
            currH += tmp_H;
        }
        currH += 11;
        return currH;
    }


    /// <summary>
    /// Builds every visible part of the detail. It returns before drawing anything if no log exists
    /// for the UID. Row order here must match the sums in CalcAllHeight.
    /// </summary>
    protected void MakeParts(S_INFO_UID rRaidBossID)
    {
        S_INFO_RAID_BOSS_LOG log = MgrGVPlayer.RAID_BOSS_LOG.GetLog(rRaidBossID);
        if (log == null)
        {
            return;
        }
        int fontSize = MgrSystem.FS_W22;
        string strMes;

        strMes = MgrGVFix.GetMes(E_SYS_MES.Info_INFO_BATTLE_RESULT);
        InfoWndLbl infoTitle = new InfoWndLbl(
            strMes,
            DefsCol.UI,
            TITLE_X,
            WING_Y,
            fontSize,
            this);
        IWIconSpr infoWingL = new IWIconSpr(
            (int)E_SYS_ICON.GEN_WING_L,
            WING_L_X,
            WING_Y,
            WING_W,
            WING_H,
            this
            );
        IWIconSpr infoWingR = new IWIconSpr(
            (int)E_SYS_ICON.GEN_WING_R,
            WING_R_X,
            WING_Y,
            WING_W,
            WING_H,
            this
            );
        MgrWnd.CreateSpr(infoWingL);
        MgrWnd.CreateSpr(infoWingR);
        MgrWnd.CreateLbl(infoTitle);


        //! グレード
        E_SYS_TEXTCG eRank = GetTextCG_ID(log);
        int width = MgrGVAtlas.WidthTextCG((int)eRank);
        int height = MgrGVAtlas.HeightTextCG((int)eRank);
        // The grade image is scaled to a height of 55 with its aspect ratio kept, then centred on
        // (237, 86). Example: a 200×100 image gives rel 0.55 and destW 110. It is then placed at x
        // = 237 − 55 = 182 and y = 86 − 27 = 59.
        int destH = STR_H + 30;
        float rel = (float)destH / (float)height;
        float destWF = width * rel;
        int destW = (int)destWF;
        MgrWnd.CreateSpr(new IWTextCGSpr(
            (int)eRank,
            GRADE_X - destW/2,
            GRADE_Y - destH/2,
            destW,
            destH,
            this)
        {
            CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE,
        });


        //! 報酬状況
        if (log.REWARD_FLAG > 0)
        {
            int atlasIconGiftID = (int)E_SYS_ICON.MENU_PRESENT;
            // Horizontal position is half the gift icon's width plus an 8-pixel margin. This
            // places the icon at the window's left side.
            int gift_x = MgrGVAtlas.WidthIcon(atlasIconGiftID) / 2 + 8;
            int gift_y = 38;
            MgrWnd.CreateSpr(new IWIconSpr(
                atlasIconGiftID,
                gift_x,
                gift_y,
                this)
                {
                    CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE
                });
        }


        InfoWnd infoLine = new InfoWnd(
            LINE_X,
            LINE_Y,
            LINE_W,
            10,
            this);
        GVWndHLine.CreateFunc(infoLine);


        string strTextL;
        string strTextPoint;


        //! サイザー作成
        m_Sizer = new WndSizer();
        m_Sizer.BeginVertical();


        //! 目標値報酬 75
        if (S_INFO_RAID_BOSS_LOG.IsFlagOn(S_INFO_RAID_BOSS_LOG.E_FLAG_HP.REMAIN_HP_75, log.HP_FLAG))
        {
            m_Sizer.BeginHorizontal();
            strTextL = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_BATTLE_RAID_REWARD00);
            InfoWndLbl instItemInfoL = new InfoWndLbl(
                strTextL,
                DefsCol.UI,
                MgrSystem.FS_W16,
                this);
            strTextPoint = MgrGVFix.GetMes(
                E_SYS_MES.Event_MSG_BATTLE_RAID_RESULT_PTS,
                CalcPoint(E_EVENT_RAID_BOSS_BONUS_CATEGORY.REMAIN_HP, 75, log.BOSS_LV));
            InfoWndLbl instGemValue = new InfoWndLbl(
                strTextPoint,
                DefsCol.UI,
                MgrSystem.FS_W16,
                this);
            m_Sizer.Insert(new MgrWnd.CreateFunc(WndLbl.CreateFunc), instItemInfoL);
            m_Sizer.InsertFlexR(new MgrWnd.CreateFunc(WndLbl.CreateFunc), instGemValue, DETAIL_RX);
            m_Sizer.EndHorizontal();
            m_Sizer.InsertVBlank(OFFSET_Y);
        }


        //! 目標値報酬 50
        if (S_INFO_RAID_BOSS_LOG.IsFlagOn(S_INFO_RAID_BOSS_LOG.E_FLAG_HP.REMAIN_HP_50, log.HP_FLAG))
        {
            m_Sizer.BeginHorizontal();
            strTextL = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_BATTLE_RAID_REWARD01);
            InfoWndLbl instItemInfoL = new InfoWndLbl(
                strTextL,
                DefsCol.UI,
                MgrSystem.FS_W16,
                this);
            strTextPoint = MgrGVFix.GetMes(
                E_SYS_MES.Event_MSG_BATTLE_RAID_RESULT_PTS,
                CalcPoint(E_EVENT_RAID_BOSS_BONUS_CATEGORY.REMAIN_HP, 50, log.BOSS_LV));
            InfoWndLbl instGemValue = new InfoWndLbl(
                strTextPoint,
                DefsCol.UI,
                MgrSystem.FS_W16,
                this);
            m_Sizer.Insert(new MgrWnd.CreateFunc(WndLbl.CreateFunc), instItemInfoL);
            m_Sizer.InsertFlexR(new MgrWnd.CreateFunc(WndLbl.CreateFunc), instGemValue, DETAIL_RX);
            m_Sizer.EndHorizontal();
            m_Sizer.InsertVBlank(OFFSET_Y);
        }


        //! 目標値報酬 25
        if (S_INFO_RAID_BOSS_LOG.IsFlagOn(S_INFO_RAID_BOSS_LOG.E_FLAG_HP.REMAIN_HP_25, log.HP_FLAG))
        {
            m_Sizer.BeginHorizontal();
            strTextL = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_BATTLE_RAID_REWARD02);
            InfoWndLbl instItemInfoL = new InfoWndLbl(
                strTextL,
                DefsCol.UI,
                MgrSystem.FS_W16,
                this);
            strTextPoint = MgrGVFix.GetMes(
                E_SYS_MES.Event_MSG_BATTLE_RAID_RESULT_PTS,
                CalcPoint(E_EVENT_RAID_BOSS_BONUS_CATEGORY.REMAIN_HP, 25, log.BOSS_LV));
            InfoWndLbl instGemValue = new InfoWndLbl(
                strTextPoint,
                DefsCol.UI,
                MgrSystem.FS_W16,
                this);
            m_Sizer.Insert(new MgrWnd.CreateFunc(WndLbl.CreateFunc), instItemInfoL);
            m_Sizer.InsertFlexR(new MgrWnd.CreateFunc(WndLbl.CreateFunc), instGemValue, DETAIL_RX);
            m_Sizer.EndHorizontal();
            m_Sizer.InsertVBlank(OFFSET_Y);
        }


        //! 目標値報酬 00
        if (S_INFO_RAID_BOSS_LOG.IsFlagOn(S_INFO_RAID_BOSS_LOG.E_FLAG_HP.REMAIN_HP_00, log.HP_FLAG))
        {
            m_Sizer.BeginHorizontal();
            strTextL = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_BATTLE_RAID_REWARD03);
            InfoWndLbl instItemInfoL = new InfoWndLbl(
                strTextL,
                DefsCol.UI,
                MgrSystem.FS_W16,
                this);
            strTextPoint = MgrGVFix.GetMes(
                E_SYS_MES.Event_MSG_BATTLE_RAID_RESULT_PTS,
                CalcPoint(E_EVENT_RAID_BOSS_BONUS_CATEGORY.REMAIN_HP, 0, log.BOSS_LV));
            InfoWndLbl instGemValue = new InfoWndLbl(
                strTextPoint,
                DefsCol.UI,
                MgrSystem.FS_W16,
                this);
            m_Sizer.Insert(new MgrWnd.CreateFunc(WndLbl.CreateFunc), instItemInfoL);
            m_Sizer.InsertFlexR(new MgrWnd.CreateFunc(WndLbl.CreateFunc), instGemValue, DETAIL_RX);
            m_Sizer.EndHorizontal();
            m_Sizer.InsertVBlank(OFFSET_Y);
        }


        // Defeat bonus row, using the RESULT_TYPE reward with value 1.
        if (log.STATE == (int)E_EVENT_RAID_BOSS_STATE.DEFEAT)
        {
            m_Sizer.BeginHorizontal();
            strTextL = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_BATTLE_RAID_REWARD04);
            InfoWndLbl instItemInfoL = new InfoWndLbl(
                strTextL,
                DefsCol.UI,
                MgrSystem.FS_W16,
                this);
            strTextPoint = MgrGVFix.GetMes(
                E_SYS_MES.Event_MSG_BATTLE_RAID_RESULT_PTS,
                CalcPoint(E_EVENT_RAID_BOSS_BONUS_CATEGORY.RESULT_TYPE, 1, log.BOSS_LV));
            InfoWndLbl instGemValue = new InfoWndLbl(
                strTextPoint,
                DefsCol.UI,
                MgrSystem.FS_W16,
                this);
            m_Sizer.Insert(new MgrWnd.CreateFunc(WndLbl.CreateFunc), instItemInfoL);
            m_Sizer.InsertFlexR(new MgrWnd.CreateFunc(WndLbl.CreateFunc), instGemValue, DETAIL_RX);
            m_Sizer.EndHorizontal();
            m_Sizer.InsertVBlank(OFFSET_Y);
        }


        //! 生存数
        if (log.ALIVE_COUNT > 0)
        {
            m_Sizer.BeginHorizontal();
            strTextL = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_BATTLE_RAID_REWARD05);
            InfoWndLbl instItemInfoL = new InfoWndLbl(
                strTextL,
                DefsCol.UI,
                MgrSystem.FS_W16,
                this);
            // The ALIVE reward is looked up per unit and multiplied by the count. Example: 12
            // points with 3 alive shows 36.
            int pt = CalcPoint(E_EVENT_RAID_BOSS_BONUS_CATEGORY.ALIVE, 1, log.BOSS_LV);
            pt *= log.ALIVE_COUNT;
            strTextPoint = MgrGVFix.GetMes(
                E_SYS_MES.Event_MSG_BATTLE_RAID_RESULT_PTS,
                pt);
            InfoWndLbl instGemValue = new InfoWndLbl(
                strTextPoint,
                DefsCol.UI,
                MgrSystem.FS_W16,
                this);
            m_Sizer.Insert(new MgrWnd.CreateFunc(WndLbl.CreateFunc), instItemInfoL);
            m_Sizer.InsertFlexR(new MgrWnd.CreateFunc(WndLbl.CreateFunc), instGemValue, DETAIL_RX);
            m_Sizer.EndHorizontal();
            m_Sizer.InsertVBlank(OFFSET_Y);
        }


        if (log.STATE == (int)E_EVENT_RAID_BOSS_STATE.DEFEAT)
        {
            m_Sizer.BeginHorizontal();
            // The label text and the bonus lookup both use GetRemainTime's minute count. A count
            // of 30 or more gives an empty label here.
            strTextL = GetRemainTimeText(log.END_DATE, log.DEFEAT_DATE);
            InfoWndLbl instItemInfoL = new InfoWndLbl(
                strTextL,
                DefsCol.UI,
                MgrSystem.FS_W16,
                this);
            int remainTime = GetRemainTime(log.END_DATE, log.DEFEAT_DATE);
            strTextPoint = MgrGVFix.GetMes(
                E_SYS_MES.Event_MSG_BATTLE_RAID_RESULT_PTS,
                CalcPoint(E_EVENT_RAID_BOSS_BONUS_CATEGORY.REMAIN_TIME, remainTime, log.BOSS_LV));
            InfoWndLbl instGemValue = new InfoWndLbl(
                strTextPoint,
                DefsCol.UI,
                MgrSystem.FS_W16,
                this);
            m_Sizer.Insert(new MgrWnd.CreateFunc(WndLbl.CreateFunc), instItemInfoL);
            m_Sizer.InsertFlexR(new MgrWnd.CreateFunc(WndLbl.CreateFunc), instGemValue, DETAIL_RX);
            m_Sizer.EndHorizontal();
            m_Sizer.InsertVBlank(OFFSET_Y);
        }


        //! 最大貢献度
        if (log.MOST_DAMAGE_FLAG > 0)
        {
            m_Sizer.BeginHorizontal();
            strTextL = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_BATTLE_RAID_REWARD13);
            InfoWndLbl instItemInfoL = new InfoWndLbl(
                strTextL,
                DefsCol.UI,
                MgrSystem.FS_W16,
                this);


            strTextPoint = MgrGVFix.GetMes(
                E_SYS_MES.Event_MSG_BATTLE_RAID_RESULT_PTS,
                CalcPoint(E_EVENT_RAID_BOSS_BONUS_CATEGORY.TOTAL_DAMAGE_TOP, 0, log.BOSS_LV));
            InfoWndLbl instGemValue = new InfoWndLbl(
                strTextPoint,
                DefsCol.UI,
                MgrSystem.FS_W16,
                this);
            m_Sizer.Insert(new MgrWnd.CreateFunc(WndLbl.CreateFunc), instItemInfoL);
            m_Sizer.InsertFlexR(new MgrWnd.CreateFunc(WndLbl.CreateFunc), instGemValue, DETAIL_RX);
            m_Sizer.EndHorizontal();
            m_Sizer.InsertVBlank(OFFSET_Y);
        }


        // A FIND_FLAG of 0 shows the REWARD15 text with ENTRY_TYPE value 1. Any other value shows
        // REWARD14 with value 0.
        if (log.FIND_FLAG == 0)
        {
            m_Sizer.BeginHorizontal();
            strTextL = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_BATTLE_RAID_REWARD15);
            InfoWndLbl instItemInfoL = new InfoWndLbl(
                strTextL,
                DefsCol.UI,
                MgrSystem.FS_W16,
                this);
            strTextPoint = MgrGVFix.GetMes(
                E_SYS_MES.Event_MSG_BATTLE_RAID_RESULT_PTS,
                CalcPoint(E_EVENT_RAID_BOSS_BONUS_CATEGORY.ENTRY_TYPE, 1, log.BOSS_LV));
            InfoWndLbl instGemValue = new InfoWndLbl(
                strTextPoint,
                DefsCol.UI,
                MgrSystem.FS_W16,
                this);
            m_Sizer.Insert(new MgrWnd.CreateFunc(WndLbl.CreateFunc), instItemInfoL);
            m_Sizer.InsertFlexR(new MgrWnd.CreateFunc(WndLbl.CreateFunc), instGemValue, DETAIL_RX);
            m_Sizer.EndHorizontal();
            m_Sizer.InsertVBlank(OFFSET_Y);
        }
        else
        {
            m_Sizer.BeginHorizontal();
            strTextL = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_BATTLE_RAID_REWARD14);
            InfoWndLbl instItemInfoL = new InfoWndLbl(
                strTextL,
                DefsCol.UI,
                MgrSystem.FS_W16,
                this);
            strTextPoint = MgrGVFix.GetMes(
                E_SYS_MES.Event_MSG_BATTLE_RAID_RESULT_PTS,
                CalcPoint(E_EVENT_RAID_BOSS_BONUS_CATEGORY.ENTRY_TYPE, 0, log.BOSS_LV));
            InfoWndLbl instGemValue = new InfoWndLbl(
                strTextPoint,
                DefsCol.UI,
                MgrSystem.FS_W16,
                this);
            m_Sizer.Insert(new MgrWnd.CreateFunc(WndLbl.CreateFunc), instItemInfoL);
            m_Sizer.InsertFlexR(new MgrWnd.CreateFunc(WndLbl.CreateFunc), instGemValue, DETAIL_RX);
            m_Sizer.EndHorizontal();
            m_Sizer.InsertVBlank(OFFSET_Y);
        }


        if (log.HELP_COUNT > 0)
        {
            m_Sizer.BeginHorizontal();
            strTextL = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_BATTLE_RAID_REWARD16);
            InfoWndLbl instItemInfoL = new InfoWndLbl(
                strTextL,
                DefsCol.UI,
                MgrSystem.FS_W16,
                this);
            strTextPoint = MgrGVFix.GetMes(
                E_SYS_MES.Event_MSG_BATTLE_RAID_RESULT_PTS,
                CalcPoint(E_EVENT_RAID_BOSS_BONUS_CATEGORY.HELP, 0, log.BOSS_LV));
            InfoWndLbl instGemValue = new InfoWndLbl(
                strTextPoint,
                DefsCol.UI,
                MgrSystem.FS_W16,
                this);
            m_Sizer.Insert(new MgrWnd.CreateFunc(WndLbl.CreateFunc), instItemInfoL);
            m_Sizer.InsertFlexR(new MgrWnd.CreateFunc(WndLbl.CreateFunc), instGemValue, DETAIL_RX);
            m_Sizer.EndHorizontal();
            m_Sizer.InsertVBlank(OFFSET_Y);
        }


        m_Sizer.EndVertical();
        // The sizer is placed at (19, 144). DETAIL_Y is also the starting height in CalcAllHeight.
        m_Sizer.Create(DETAIL_X, DETAIL_Y);
    }


    /// <summary>
    /// Picks the grade image. For DEFEAT it takes END_DATE minus DEFEAT_DATE and checks
    /// TimeSpan.Minutes, the minutes component of the gap. More than 15 minutes gives PERFECT: 16
    /// minutes left is PERFECT, exactly 15 is WIN. RUNAWAY and every other state give LOSE.
    /// </summary>
    protected E_SYS_TEXTCG GetTextCG_ID(S_INFO_RAID_BOSS_LOG rLog)
    {
        E_EVENT_RAID_BOSS_STATE eState = (E_EVENT_RAID_BOSS_STATE)rLog.STATE;
        switch (eState)
        {
            case E_EVENT_RAID_BOSS_STATE.DEFEAT:
                System.DateTime endTime = Util.StrToDate(rLog.END_DATE);
                System.DateTime clearTime = Util.StrToDate(rLog.DEFEAT_DATE);
                System.TimeSpan everyTime = endTime - clearTime;
                if (everyTime.Minutes > REMAIN_TIME_PERFECT)
                {
                    return E_SYS_TEXTCG.PERFECT;
                }
                return E_SYS_TEXTCG.WIN;
            case E_EVENT_RAID_BOSS_STATE.RUNAWAY:
                return E_SYS_TEXTCG.LOSE;
            default:
                return E_SYS_TEXTCG.LOSE;
        }
    }

    /// <summary>
    /// Maps GetRemainTime's value into 5-minute buckets, each with its own message. Values below 5
    /// use the first message. Values of 30 or more match no bucket and return an empty string.
    /// </summary>
    protected string GetRemainTimeText(string strEndDate, string strDefeatDate)
    {
        int currValue = GetRemainTime(strEndDate, strDefeatDate);
        string strTimeText = string.Empty;


        if (currValue < 5)
        {
            strTimeText = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_BATTLE_RAID_REWARD06);
        }
        else if (currValue >= 5 && currValue < 10)
        {
            strTimeText = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_BATTLE_RAID_REWARD07);
        }
        else if (currValue >= 10 && currValue < REMAIN_TIME_PERFECT)
        {
            strTimeText = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_BATTLE_RAID_REWARD08);
        }
        else if (currValue >= REMAIN_TIME_PERFECT && currValue < 20)
        {
            strTimeText = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_BATTLE_RAID_REWARD09);
        }
        else if (currValue >= 20 && currValue < 25)
        {
            strTimeText = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_BATTLE_RAID_REWARD10);
        }
        else if (currValue >= 25 && currValue < 30)
        {
            strTimeText = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_BATTLE_RAID_REWARD11);
        }


        return strTimeText;
    }


    /// <summary>
    /// Takes the start as 30 minutes before END_DATE and returns the minutes component of
    /// DEFEAT_DATE minus that start. Example: end 12:30 and defeat 12:10 give a start of 12:00 and
    /// a result of 10.
    /// </summary>
    protected int GetRemainTime(string strEndDate, string strDefeatDate)
    {
        System.DateTime endTime = Util.StrToDate(strEndDate);
        System.TimeSpan allTime = new System.TimeSpan(0, 30, 0);
        System.DateTime startTime = endTime - allTime;
        System.DateTime clearTime = Util.StrToDate(strDefeatDate);
        System.TimeSpan everyTime = clearTime - startTime;
        return everyTime.Minutes;
    }


    /// <summary>
    /// Looks up the reward entry by category and condition value, returning 0 when none matches.
    /// Otherwise it adds the square root of 0.4 × level and truncates to int. Example: ADD_POINT
    /// 100 at level 10 gives 100 + √4 = 102. At level 0 it gives ADD_POINT alone.
    /// </summary>
    protected int CalcPoint(E_EVENT_RAID_BOSS_BONUS_CATEGORY eCategory, int nValue, int nLv)
    {
        S_FIX_EVENT_RAID_BOSS_REWARD param = MgrGVFix.GetArrayEventRaidBossReward().FindByCondition((int)eCategory, nValue);
        if(param == null)
        {
            return 0;
        }
        int addPoint = (int)(param.ADD_POINT + System.Math.Sqrt((float)0.4f * nLv));
        return addPoint;
    }


	//! レイヤー作成
	protected void MakeLayer()
	{
        // The layer covers the fixed width and the content height from CalcAllHeight. Its Z sits 2
        // above this window so it lies over the labels.
        S_INFO_UID uid = GetParam<S_INFO_UID>();
        int w = CalcWidth();
        int h = CalcAllHeight(uid);
		MgrWnd.CreateBtn(new InfoWnd(
			ID_LAYER,
			MgrWnd.Inst.ATLAS,
			MgrWnd.Inst.PATH_FRAME_NULL,
			0,
			0,
			w,
			h,
			this)
		{
			CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL,
			Z = GetZ() + 2,
		});
		RegCommand(ID_LAYER, new CmdTable(FUNC_TEXTAREA));
	}


	//! テキストエリア上での操作
	protected bool FUNC_TEXTAREA(int _type, object _param)
	{
		// Drag and release on the layer are reposted under this window's own ID with the same type
		// and parameter. Every other input type returns false.
		if (_type == (int)E_COMMAND_TYPE.DRAG || _type == (int)E_COMMAND_TYPE.RELEASE)
		{
			PostCommand(ID, _type, _param);
			return true;
		}
		return false;
	}
}
