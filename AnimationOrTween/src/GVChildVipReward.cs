/*
 * Builds a fixed 705x440 panel that shows the rewards of one VIP level, selected by m_nIndex, and
 * lets the player page between levels and claim the reward for the level shown. OnCreate,
 * ChangeLeft and ChangeRight each create the main window and call MakeParts. MakeParts reads the
 * S_RECV_VIP_DETAIL_READY_DATA parameter, sizes the level arrays from the nonzero LEVEL_FLAG
 * entries, and lays out the frames, condition texts, reward icons and the receive button. The
 * pagers do nothing while either window is tweening; otherwise they wrap the index, destroy the
 * old windows and rebuild. The receive button opens a yes/no dialog, and its yes handler sends the
 * chosen one-based level to the server.
 */
using UnityEngine;
using System.Collections.Generic;

public class GVChildVipReward : ChildBase
{
    // 移動時間.
    private const float SLIDE_TIME = 0.1f;

    // 文字サイズ.
    private const int FONT_SIZE = 20;

    // タイトル X.
    private const int nTitleX = 50;
    // タイトル Y.
    private const int nTitleY = 20;

    // 金額差額 X.
    private const int nFeeDiffX = 50;
    // 金額差額 Y.
    private const int nFeeDiffXY = 20;

    // 受け取りボタン X.
    private const int nResvBtnX = 465;
    // 受け取りボタン Y.
    private const int nResvBtnY = 28;

    // アイテ表示 X.
    private const int nItemX = 230;
    // アイテ表示 Y.
    private const int nItemY = 20;

    // ログイン表示 X.
    private const int nLoginItemX = 30;
    // ログイン表示 Y.
    private const int nLoginItemY = 45;

    // スペシャル表示 X.
    private const int nSpecialX = 0;
    // スペシャル表示 Y.
    private const int nSpecialY = 40;

    // ディリー表示 X.
    private const int nDailyX = 0;
    // ディリー表示 Y.
    private const int nDailyY = 40;

    // フリー回数表示 X.
    private const int nFreeNumX = 5;
    // フリー回数表示 Y.
    private const int nFreeNumY = 40;

    // 報酬表示領域.
    private const int REWARD_W = 99;
    private const int REWARD_H = 34;

    // アイテム数.
    private int m_nItemNum;
    // ログイン報酬.
    private int m_nLoginItemNum;
    /// <summary>
    /// Per-level arrays filled from the server data in MakeParts; entry k belongs to VIP level k+1,
    /// and the flag arrays are compared against the bit (1 &lt;&lt; m_nIndex).
    /// </summary>
    private int[] m_arrLevelCost;
    private int[] m_arrArchive;
    private int[] m_arrReceipt;
    private int[] m_arrLevelFlag;

    private int m_nTotalFee;

    /// <summary>
    /// Number of nonzero LEVEL_FLAG entries, recounted on every MakeParts; it is the wrap bound for
    /// the index helpers below.
    /// </summary>
    private int m_nMaxVipLevel;

    // VIP報酬情報.
    S_UT_VIP_REWARD m_rReward;

    private List<int> m_arBtnID;

    // ウインドーID.
    private int ID_WND_MAIN = MgrWnd.GetNewWindowID();
    private int ID_WND_TEMP = MgrWnd.GetNewWindowID();

	private int ID_BTN_RECV = MgrWnd.GetNewWindowID();

	private int ID_BTN_EXEC = MgrWnd.GetNewWindowID();

    private int ID_BTN_INVALID = MgrWnd.GetNewWindowID();

	/// <summary>
	/// Zero-based index of the level shown; it starts from the player's stored VIP index, and
	/// FUNC_RECV_REWARD_YES writes it back there.
	/// </summary>
	private int m_nIndex = MgrGVPlayer.STATUS.VIP_INDEX;

    public GVChildVipReward()
    {
    }

    public void Start()
    {
        base.Start();
    }

    public void Update()
    {
        base.Update();
    }

    /// <summary>
    /// Creates the full-size host window at the origin and fills it for the current index before
    /// the base setup runs.
    /// </summary>
    public override void OnCreate()
    {
        m_arBtnID = new List<int>();

        InfoWnd rInfo = new InfoWnd(ID_WND_MAIN, MgrWnd.Inst.ATLAS, MgrWnd.Inst.PATH_FRAME_NULL, 0, 0, CalcWidth(), CalcHeight(), this);
        WndBase rWnd = MgrWnd.CreateWindow<WndBase>(rInfo);

        MakeParts(rWnd, m_nIndex, ID_BTN_EXEC, false);

        base.OnCreate();
    }

    /// <summary>
    /// Moves to the next level: IncIndex wraps from the last level to 0, the old windows and button
    /// IDs are dropped, and the page is rebuilt. While the SLIDE_TIME tween started below is
    /// active, IsActiveMove makes further presses return at once.
    /// </summary>
    public void ChangeLeft()
    {
        if (IsActiveMove())
            return;

        IncIndex();

        MgrWnd.FindDestroy(ID_WND_MAIN);
        MgrWnd.FindDestroy(ID_WND_TEMP);

        m_arBtnID.Clear();

        int nPos = -CalcWidth();

        InfoWnd rInfo = new InfoWnd(ID_WND_MAIN, MgrWnd.Inst.ATLAS, MgrWnd.Inst.PATH_FRAME_NULL, 0, 0, CalcWidth(), CalcHeight(), this);
        WndBase rWnd = MgrWnd.CreateWindow<WndBase>(rInfo);

        MakeParts(rWnd, m_nIndex, ID_BTN_EXEC, false);

        rWnd.SetPos(new Vector2(0, 0));
        rWnd.SetTweenTrans(S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector2(0, 0), SLIDE_TIME);
    }

    /// <summary>
    /// Mirror of ChangeLeft, except that DeclIndex wraps from 0 back to the last level.
    /// </summary>
    public void ChangeRight()
    {
        if (IsActiveMove())
            return;

        DeclIndex();

        MgrWnd.FindDestroy(ID_WND_MAIN);
        MgrWnd.FindDestroy(ID_WND_TEMP);

        m_arBtnID.Clear();

        int nPos = CalcWidth();

        InfoWnd rInfo = new InfoWnd(ID_WND_MAIN, MgrWnd.Inst.ATLAS, MgrWnd.Inst.PATH_FRAME_NULL, 0, 0, CalcWidth(), CalcHeight(), this);
        WndBase rWnd = MgrWnd.CreateWindow<WndBase>(rInfo);

        MakeParts(rWnd, m_nIndex, ID_BTN_EXEC, false);

        rWnd.SetPos(new Vector2(0, 0));
        rWnd.SetTweenTrans(S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector2(0, 0), SLIDE_TIME);
    }

    // 横幅取得.
    public static int CalcWidth()
    {
        return 705;
    }

    // 高さ取得.
    public static int CalcHeight()
    {
        return 440;
    }

    // チャイルド生成.
    protected void MakeParts(WndBase wndTarget, int nIndex, int nBtnID, bool bTemp)
    {
        // データ構造取り出し.
        S_RECV_VIP_DETAIL_READY_DATA rData = GetParam<S_RECV_VIP_DETAIL_READY_DATA>();

        // Counts the levels, e.g. LEVEL_FLAG {1,1,1,0} gives 3.
        m_nMaxVipLevel = 0;
        foreach (int value in rData.LEVEL_FLAG)
        {
            if (value != 0)
                m_nMaxVipLevel++;
        }

        // 初期化.
        m_arrLevelCost = new int[m_nMaxVipLevel];
        m_arrArchive = new int[m_nMaxVipLevel];
        m_arrReceipt = new int[m_nMaxVipLevel];
        m_arrLevelFlag = new int[m_nMaxVipLevel];

        // Sized at two entries per level, matching the two reward slots each level has in the
        // reward tables.
        int[] rArrMatNumTmp = new int[m_nMaxVipLevel * 2];
        int[] rArrRuneNumTmp = new int[m_nMaxVipLevel * 2];
        int[] rArrGemNumTmp = new int[m_nMaxVipLevel * 2];

        // 配列初期化.
        m_arrLevelCost.Initialize();
        m_arrArchive.Initialize();
        m_arrReceipt.Initialize();
        m_arrLevelFlag.Initialize();
        rArrMatNumTmp.Initialize();
        rArrRuneNumTmp.Initialize();
        rArrGemNumTmp.Initialize();

        // #エラー処理 ---------------------------------
        if (rData == null)
        {
            base.OnCreate();
            return;
        }
        // ---------------------------------------------

        m_arrLevelCost = rData.LEVEL_COST;
        m_arrArchive = rData.COMPLETE_FLAGS;
        m_arrReceipt = rData.RECEIVE_FLAGS;
        m_arrLevelFlag = rData.LEVEL_FLAG;

        m_rReward = rData.GET_VIP_REWARD();

        int nRest = rData.TOTAL_FEE;
        int nTry = nIndex + 1;
        string textLb = nTry.ToString();

        string strDiff = string.Empty;

        // A trial level of 0 means no trial; dtValid is only read in the trial branch, which needs
        // nTry to equal a positive trial level.
        int nTrialLevel = 0;
        System.DateTime dtValid = System.DateTime.Now;
        if (rData.VIP_TRIAL_LEVEL > 0)
        {
            nTrialLevel = rData.VIP_TRIAL_LEVEL;
            // DateTime.Parse uses the current culture and throws FormatException if the string
            // cannot be parsed.
            dtValid = System.DateTime.Parse(rData.VIP_TRIAL_VALID_DATE);
        }

        // #パグ線.
        // 左横.
        InfoWnd rInfo = new InfoWnd(MgrWnd.GetNewWindowID(), MgrWnd.Inst.ATLAS, MgrWnd.Inst.PATH_FRAME_CHILD, 50, 144, 300, 250, wndTarget);
        WndBase rWnd = MgrWnd.CreateWindow<WndBase>(rInfo);

        // 右横.
        InfoWnd rInfoR = new InfoWnd(MgrWnd.GetNewWindowID(), MgrWnd.Inst.ATLAS, MgrWnd.Inst.PATH_FRAME_CHILD, 360, 144, 300, 250, wndTarget);
        WndBase rWndR = MgrWnd.CreateWindow<WndBase>(rInfoR);

        // 背景.
        InfoWnd rInfoB = new InfoWnd(MgrWnd.GetNewWindowID(), MgrWnd.Inst.ATLAS, MgrWnd.Inst.PATH_FRAME_CHILD, 50, 50, 610, 84, wndTarget);
        WndBase rWndB = MgrWnd.CreateWindow<WndBase>(rInfoB);

		string sl = MgrGVFix.GetMes(E_SYS_MES.Tc_Msg_MSG_VIP_DAILY_SERVERS);
		string sr = MgrGVFix.GetMes(E_SYS_MES.Tc_Msg_MSG_VIP_PRIVILEDGE);
		
		// The privilege heading goes in the left frame and the daily services heading in the right
		// one, each placed at y -108 relative to its frame.
		InfoWndLblC infoWndLblPrivilage = new InfoWndLblC(sr, DefsCol.UI, (int)0, -108, MgrSystem.FS_W14, rWnd);
		WndLbl.CreateFunc(infoWndLblPrivilage);
		
		InfoWndLblC infoWndLblDaily = new InfoWndLblC(sl, DefsCol.UI, 0, -108, MgrSystem.FS_W14, rWndR);
		WndLbl.CreateFunc(infoWndLblDaily);


		InfoWnd infoWndLineL = new InfoWnd(250, 10, wndTarget);
		InfoWnd infoWndLineR = new InfoWnd(250, 10, wndTarget);
        
        // The sizer lays out two 250x10 divider lines: 168 down, then 75 in for the left line and
        // a 385 gap before the right line.
        m_Sizer = new WndSizer();
        m_Sizer.BeginVertical();
        {
            // 位置.
			m_Sizer.InsertFlexVBlank(168);

            // ボタン.
            m_Sizer.BeginHorizontal();
            {
                // 位置.
				m_Sizer.InsertFlexHBlank(75);

				// 線左
				m_Sizer.Insert(GVWndHLine.CreateFunc, infoWndLineL);

				// 位置.
				m_Sizer.InsertFlexHBlank(385);   // 丁度.

				// 線右
				m_Sizer.Insert(GVWndHLine.CreateFunc, infoWndLineR);
            }
            m_Sizer.EndHorizontal();
        }
        m_Sizer.EndVertical();
        m_Sizer.Create();

		// <通常報酬>
		// タイトル.
		string str = MgrGVFix.GetMes(E_SYS_MES.Tc_Msg_MSG_VIP_LABLE, textLb);
		InfoWndLbl infoWndLbl = new InfoWndLbl(str, DefsCol.UI, nTitleX, nTitleY, MgrSystem.FS_W20, wndTarget);
		WndLbl.CreateFunc(infoWndLbl);


		// 条件 --------------------------------
		if (rData.COMPLETE_FLAGS[nTry - 1] != (1 << m_nIndex)
			&& nTry == nTrialLevel)
		{
			// TimeSpan.Hours and Minutes are components, so whole days are dropped: 1 day 2 h 5
			// min is shown as 2 and 5.
			System.TimeSpan sub = dtValid - MgrGVPlayer.SYSTEM.SERVER_TIME;
			int h = sub.Hours;
			int m = sub.Minutes;
			string hm = MgrGVFix.GetMes(E_SYS_MES.Tc_Msg_MSG_VIP_EXPERIENCE_NOTICE_1, h, m);
			InfoWndLbl infoWndLblCondition = new InfoWndLbl(hm, DefsCol.UI_BLUE, 140, 25, MgrSystem.FS_W14, wndTarget);
			WndLbl.CreateFunc(infoWndLblCondition);
		}
		else
		{
			// VIPレベル xxx 条件.
			string strCondition = MgrGVFix.GetMes(E_SYS_MES.Tc_Msg_MSG_VIP_REWARD_CONDITION, m_arrLevelCost[nTry - 1]);
			InfoWndLbl infoWndLblCondition = new InfoWndLbl(strCondition, DefsCol.UI, 140, 25, MgrSystem.FS_W14, wndTarget);
			WndLbl.CreateFunc(infoWndLblCondition);
		}
		// 条件 --------------------------------

		// 過去支払った額
		if (nRest >= m_arrLevelCost[nTry - 1])
		{
			// 報酬達成！
			strDiff = MgrGVFix.GetMes(E_SYS_MES.Tc_Msg_MSG_VIP_REWARD_CONDITION_2);
			InfoWndLblR rInfoWndLbl = new InfoWndLblR(strDiff, DefsCol.UI_BLUE, 50, 25, MgrSystem.FS_W16, wndTarget);
			WndLbl.CreateFunc(rInfoWndLbl);
		}
		else
		{
			// 過去支払い残です.
			strDiff = MgrGVFix.GetMes(E_SYS_MES.Tc_Msg_MSG_VIP_REWARD_CONDITION_3, m_arrLevelCost[nTry - 1] - nRest);
			InfoWndLblR rInfoWndLbl = new InfoWndLblR(strDiff, DefsCol.UI_RED, 50, 25, MgrSystem.FS_W16, wndTarget);
			WndLbl.CreateFunc(rInfoWndLbl);
		}

		// 報酬アイテム!
		string FreeItems = string.Empty;
		string StoneItem = string.Empty;
		string FreeItemNum = string.Empty;
		string StoneItemNum = string.Empty;

		bool isFreeItemExist = true;
		bool isStoneItemExist = true;
		int nCrystalNum = 0;

		string FreeItemIDs = string.Empty;
		string StoneItemIDs = string.Empty;

		// Rewards are stored two per level in TYPE, ITEM_ID and NUM. Level nTry uses slots
		// (nTry-1)*2 and (nTry-1)*2+1, so level 3 reads slots 4 and 5.
		FreeItemNum = DefsReward.GetRewardNameWithNum(m_rReward.TYPE[(nTry - 1) * 2],
		                                              m_rReward.ITEM_ID[(nTry - 1) * 2],
		                                              m_rReward.NUM[(nTry - 1) * 2]);
		// #ブロンズは報酬０なので
		if (!isFreeItemExist)
			FreeItemNum = string.Empty;

		// アイテムアイコン.
		InfoWndSprite rIWSpr = DefsReward.GetRewardIcon(m_rReward.TYPE[(nTry - 1) * 2], m_rReward.ITEM_ID[(nTry - 1) * 2], rWndB);
		rIWSpr.SetRect(0, 0, 60, 60);
		rIWSpr.PARAM = new GVWPFStill(GVWPFStill.E_FRAME.NONE, true);
		rIWSpr.X = 55;
		rIWSpr.Y = 7;
		GVWndFStill.CreateFunc(rIWSpr);

		// #２つ目のアイテム.
		StoneItemNum = DefsReward.GetRewardNameWithNum(m_rReward.TYPE[(nTry - 1) * 2 + 1],
		                                               m_rReward.ITEM_ID[(nTry - 1) * 2 + 1],
		                                               m_rReward.NUM[(nTry - 1) * 2 + 1]);
		
		// アイテムアイコン有無
		if (StoneItemNum != string.Empty)
		{
			InfoWndSprite rIWSpr2 = DefsReward.GetRewardIcon(m_rReward.TYPE[(nTry - 1) * 2 + 1], m_rReward.ITEM_ID[(nTry - 1) * 2 + 1], rWndB);
			rIWSpr2.SetRect(0, 0, 60, 60);
			rIWSpr2.PARAM = new GVWPFStill(GVWPFStill.E_FRAME.NONE, true);
			rIWSpr2.X = rIWSpr.X + 80;
			rIWSpr2.Y = 7;
			GVWndFStill.CreateFunc(rIWSpr2);
		}
		StoneItemNum = DefsReward.GetRewardNameWithNum(m_rReward.TYPE[(nTry - 1) * 2 + 1],
		                                               m_rReward.ITEM_ID[(nTry - 1) * 2 + 1],
		                                               m_rReward.NUM[(nTry - 1) * 2 + 1]);
		// #ブロンズは報酬０なので
		if (!isStoneItemExist)
			StoneItemNum = string.Empty;

		// #アイテム名.
		InfoWndLbl rInfoLbl = new InfoWndLbl(FreeItemNum + "\n" + StoneItemNum, DefsCol.UI, nItemX, nItemY, MgrSystem.FS_W16, rWndB);
		WndLbl.CreateFunc(rInfoLbl);
				
		//　＜スペシャル＞
		string s = string.Empty;
		// The side texts are chosen by m_nIndex through the switch helpers below, and those
		// helpers return null for an index above 13.
		s = GetSpecial(m_nIndex);
		
		InfoWndLbl rInfoLblSpecial = new InfoWndLbl(s, DefsCol.UI,
                                                    nSpecialX, nLoginItemX,
                                                    MgrSystem.FS_W12, rWnd);
		WndLbl.CreateFunc(rInfoLblSpecial);        			

		// ＜ディリー＞

		string d = string.Empty;
		d = GetDaily(m_nIndex);
		
		InfoWndLbl rInfoLblDaily = new InfoWndLbl(d, DefsCol.UI,
		                                          nDailyX, nLoginItemX,
                                                  MgrSystem.FS_W12, rWndR);
		WndLbl.CreateFunc(rInfoLblDaily);        			
		    
		// ＜無料連打回数＞
		string f = string.Empty;
		f = GetFreeNum(m_nIndex);
		
		InfoWndLblR rInfoLblFreeNum = new InfoWndLblR(f, DefsCol.UI,
		                                          nFreeNumX, nLoginItemX,
		                                          MgrSystem.FS_W12, rWndR);
		WndLbl.CreateFunc(rInfoLblFreeNum);        		    

        // 受取りボタン ----------------------------
        // 取得済み
        string strAcquired = null;
        // When the receive flag equals the bit for this index, the "already acquired" text is
        // drawn at (485,32) in place of the button.
        if (rData.RECEIVE_FLAGS[nTry - 1] == (1 << m_nIndex))
        {
            // 入手済み.
            strAcquired = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_ACQUISITION_ALREADY);

            MgrWnd.CreateLbl(new InfoWndLbl(strAcquired, DefsCol.UI_BLUE,
                                            485, 32,
                                            MgrSystem.FS_W16, rWndB));
        }
        else
        {
            // 報酬を受け取る
            GVWndIconLblBtn rItemBtn = MgrWnd.CreateWindow<GVWndIconLblBtn>(new IWBtnBtn(ID_BTN_RECV, 1, nResvBtnX, nResvBtnY, REWARD_W, REWARD_H, rWndB)
                                                        {
	                                                        PARAM = 0,
                                                            TITLE = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_GENERAL_REWARD_BUTTON)
                                                        });

            if (rData.COMPLETE_FLAGS[nTry - 1] == (1 << m_nIndex))
            {
                rItemBtn.SetEnable(true);
            }
            else
            {
                rItemBtn.SetEnable(false);
            }
        }

        // コマンド.
        RegCommand(ID_BTN_RECV, FUNC_BTN_RECV_REWARD);

        // マジック.
        int tx = 50;
        int ty = 406;
        string str2 = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_LINKNOTICE_1);
        InfoWndLbl infoWndLblMagic = new InfoWndLbl(str2, DefsCol.UI, tx, ty, MgrSystem.FS_W14, wndTarget);
        WndLbl.CreateFunc(infoWndLblMagic);
    }

    // 移動中か？
    protected bool IsActiveMove()
    {
        WndBase wnd1 = MgrWnd.Find(ID_WND_MAIN);
        WndBase wnd2 = MgrWnd.Find(ID_WND_TEMP);

        if (wnd1 != null && wnd1.IsActiveTween())
            return true;

        if (wnd2 != null && wnd2.IsActiveTween())
            return true;

        return false;
    }

    /// <summary>
    /// Wrapped neighbour index, e.g. with 14 levels index 0 gives 13 here and index 13 gives 0 in
    /// GetRightIndex.
    /// </summary>
    protected int GetLeftIndex()
    {
        if (m_nIndex <= 0)
            return m_nMaxVipLevel - 1;
        else
            return m_nIndex - 1;
    }

    protected int GetRightIndex()
    {
        if (m_nIndex >= m_nMaxVipLevel - 1)
            return 0;
        else
            return m_nIndex + 1;
    }

    /// <summary>
    /// Wraps upward, e.g. with 14 levels 13 becomes 0; with 0 levels the index stays 0.
    /// </summary>
    protected void IncIndex()
    {
        m_nIndex++;
        if (m_nIndex >= m_nMaxVipLevel)
            m_nIndex = 0;
    }

    /// <summary>
    /// Wraps downward, e.g. with 14 levels 0 becomes 13; with 0 levels the result is -1.
    /// </summary>
    protected void DeclIndex()
    {
        m_nIndex--;
        if (m_nIndex < 0)
            m_nIndex = m_nMaxVipLevel - 1;
    }

    // 報酬受取りボタン.
    protected bool FUNC_BTN_RECV_REWARD(int _type, object _param)
    {
        if (_type != 0)
            return false;

        // #受け取りに関する情報を獲得するか？
        string str = MgrGVFix.GetMes(E_SYS_MES.Tc_Msg_MSG_VIP_REWARD_EXTBOX_1);

        WndParamYesNo Info = new WndParamYesNo(WndParamYesNo.E_TYPE.YN_MES, str, DefsCol.UI);
        GVWndYesNo.Create(Info, FUNC_RECV_REWARD_YES, null, false, true);

        return true;
    }

    /// <summary>
    /// Stores the index in the player status before sending, so a newly created panel starts on
    /// this level; the server gets the one-based level, index + 1.
    /// </summary>
    protected void FUNC_RECV_REWARD_YES(object _param)
    {
        S_SEND_VIP_REWARD_RECV_DATA rData = new S_SEND_VIP_REWARD_RECV_DATA();

        rData.VIP_LEVEL = m_nIndex + 1;

		MgrGVPlayer.STATUS.SetVipIndex(m_nIndex);

        MgrGVProtcol.Send(E_PROTO.VIP_REWARD_RECV, rData);
    }

	/// <summary>
	/// Indices 0 to 10 are mapped by adding n to RANK_1, which depends on RANK_1 to RANK_11 being
	/// consecutive enum values, e.g. n 4 gives RANK_1 + 4. Indices 11 to 13 are mapped explicitly,
	/// and any other index returns null.
	/// </summary>
	protected string GetSpecial(int n)
	{
		string m = null;
		switch (n)
		{
		case 0:
		case 1:
		case 2:
		case 3:
		case 4:
		case 5:
		case 6:
		case 7:
		case 8:
		case 9:
		case 10:
			m = MgrGVFix.GetMes((E_SYS_MES)((int)E_SYS_MES.Tc_Msg_MSG_VIP_PRIVILEDGE_RANK_1 + n));
			break;
			
		case 11:
			m = MgrGVFix.GetMes(E_SYS_MES.Tc_Msg_MSG_VIP_PRIVILEDGE_RANK_12);
			break;
			
		case 12:
			m = MgrGVFix.GetMes(E_SYS_MES.Tc_Msg_MSG_VIP_PRIVILEDGE_RANK_13);
			break;

		case 13:
			m = MgrGVFix.GetMes(E_SYS_MES.Tc_Msg_MSG_VIP_PRIVILEDGE_RANK_14);
			break;
		}

		return m;
	}


	/// <summary>
	/// Indices 4 to 10 share the RANK_5 text, each other index from 0 to 13 has its own text, and
	/// anything else returns null.
	/// </summary>
	protected string GetDaily(int n)
	{
		string m = null;
		switch (n)
		{
		case 0:
			m = MgrGVFix.GetMes(E_SYS_MES.Tc_Msg_MSG_VIP_DAILY_SERVERS_RANK_1);
			break;

		case 1:
			m = MgrGVFix.GetMes(E_SYS_MES.Tc_Msg_MSG_VIP_DAILY_SERVERS_RANK_2);
			break;

		case 2:
			m = MgrGVFix.GetMes(E_SYS_MES.Tc_Msg_MSG_VIP_DAILY_SERVERS_RANK_3);
			break;

		case 3:
			m = MgrGVFix.GetMes(E_SYS_MES.Tc_Msg_MSG_VIP_DAILY_SERVERS_RANK_4);
			break;

		case 4:
		case 5:
		case 6:
		case 7:
		case 8:
		case 9:
		case 10:
			m = MgrGVFix.GetMes(E_SYS_MES.Tc_Msg_MSG_VIP_DAILY_SERVERS_RANK_5);
			break;

		case 11:
			m = MgrGVFix.GetMes(E_SYS_MES.Tc_Msg_MSG_VIP_DAILY_SERVERS_RANK_6);
			break;

		case 12:
			m = MgrGVFix.GetMes(E_SYS_MES.Tc_Msg_MSG_VIP_DAILY_SERVERS_RANK_7);
			break;

		case 13:
			m = MgrGVFix.GetMes(E_SYS_MES.Tc_Msg_MSG_VIP_DAILY_SERVERS_RANK_8);
			break;
		}

		return m;
	}


	/// <summary>
	/// Same mapping as GetDaily, but to the TIMES messages; indices 4 to 10 share TIMES_5, and
	/// out-of-range indices return null.
	/// </summary>
	protected string GetFreeNum(int n)
	{
		string m = null;
		switch (n)
		{
		case 0:
			m = MgrGVFix.GetMes(E_SYS_MES.Tc_Msg_MSG_VIP_DAILY_SERVERS_TIMES_1);
			break;

		case 1:
			m = MgrGVFix.GetMes(E_SYS_MES.Tc_Msg_MSG_VIP_DAILY_SERVERS_TIMES_2);
			break;

		case 2:
			m = MgrGVFix.GetMes(E_SYS_MES.Tc_Msg_MSG_VIP_DAILY_SERVERS_TIMES_3);
			break;

		case 3:
			m = MgrGVFix.GetMes(E_SYS_MES.Tc_Msg_MSG_VIP_DAILY_SERVERS_TIMES_4);
			break;

		case 4:
		case 5:
		case 6:
		case 7:
		case 8:
		case 9:
		case 10:
			m = MgrGVFix.GetMes(E_SYS_MES.Tc_Msg_MSG_VIP_DAILY_SERVERS_TIMES_5);
			break;

		case 11:
			m = MgrGVFix.GetMes(E_SYS_MES.Tc_Msg_MSG_VIP_DAILY_SERVERS_TIMES_6);
			break;

		case 12:
			m = MgrGVFix.GetMes(E_SYS_MES.Tc_Msg_MSG_VIP_DAILY_SERVERS_TIMES_7);
			break;

		case 13:
			m = MgrGVFix.GetMes(E_SYS_MES.Tc_Msg_MSG_VIP_DAILY_SERVERS_TIMES_8);
			break;
		}

		return m;
	}
}
