/*
 * Builds the competition ranking screen from MgrGVPlayer.COMPETITION_RANKING and
 * COMPETITION_PLAYER. MakeRanking draws a title, the own rank and points with their times, and a
 * top-score row when one exists. MakeForceRankingList then adds column headers and a list child
 * with at least SHOW_MAX rows. OnCreate adds a reward-check button whose handler opens the reward
 * modal, and it updates the footer guide text.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class GVWndCompetitionRanking : WndBase
{
	/// <summary>
	/// Minimum row count of the ranking list; fewer entries are padded with empty items up to this.
	/// </summary>
	public const int SHOW_MAX = 3;

	private const int LIST_X = 46;

	private const int LIST_Y = 29;

	/// <summary>
	/// Window IDs are taken per instance for the reward button, the reward modal it opens and the
	/// ranking list child.
	/// </summary>
	private int ID_BTN_REWARD = MgrWnd.GetNewWindowID();

	private int ID_WND_REWARD = MgrWnd.GetNewWindowID();

	private int ID_CHILD_LIST = MgrWnd.GetNewWindowID();

	private int Y_TITLE = 23;

	private int X_TOP_LBL = 43;

	private int X_TOP_NAME = 233;

	private int XR_TOP_POINT = 599;

	private int XR_CALC_DATE_TOP_POINT = 602;

	private int Y_TOP_INFO = 110;

	private int X_FORCE_RANK_RANK = 57;

	private int X_FORCE_RANK_NAME = 182;

	private int X_FORCE_RANK_POINT = 362;

	private int X_FORCE_RANK_REWARD = 667;

	private int Y_FORCE_RANK = 153;

	private int X_FORCE_RANK_LIST = 23;

	private int Y_FORCE_RANK_LIST = 180;

	public GVWndCompetitionRanking()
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

	public override void OnCreate()
	{
		this.MakeRanking();
		int x = 771;
		int y = 60;
		int w = 128;
		int h = 45;
		GVWndIconLblBtn.CreateFunc(new IWBtnBtn(this.ID_BTN_REWARD, 1, x, y, w, h, this)
		{
			TITLE = MgrGVFix.GetMes(E_SYS_MES.Competition_MSG_COMPETITION_REWARD_CHECK)
		});
		// The footer is looked up as window 16; if it is absent or not a GVWndFooter, the guide
		// text is left unchanged.
		GVWndFooter gVWndFooter = MgrWnd.Find(16) as GVWndFooter;
		if (gVWndFooter != null)
		{
			gVWndFooter.ChangeGuideMsg(MgrGVFix.GetMes(E_SYS_MES.Competition_MSG_COMPETITION_GUIDE_RANKING));
		}
		this.RegCommand(this.ID_BTN_REWARD, new WndBase.CmdTable(this.FUNC_BTN_REWARD));
		base.OnCreate();
	}

	protected void MakeRanking()
	{
		string mes = MgrGVFix.GetMes(E_SYS_MES.Competition_MSG_COMPETITION_INFORCERANKING_TITLE);
		InfoWndLbl lbl = new InfoWndLbl(mes, DefsCol.UI, 462, this.Y_TITLE, MgrSystem.FS_W24, this, MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL);
		MgrWnd.CreateLbl(lbl);
		// 自身の順位ポイントを計算
		uint self_RANKING = MgrGVPlayer.COMPETITION_RANKING.SELF_RANKING;
		ulong point = MgrGVPlayer.COMPETITION_PLAYER.POINT;
		string strSelfTitle = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_GENERAL_RANK_3);
		string rank_STRING = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_GENERAL_RANK, self_RANKING);
		// A self ranking of 0 is shown as '-' instead of a formatted rank.
		if (self_RANKING == 0u)
		{
			rank_STRING = "-";
		}
		string point_STRING = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_GENERAL_POINT, Util.NumToFormatedString(point));
		// Needs at least one UPDATE_TIME entry in a form DateTime.Parse accepts under the current
		// culture; otherwise this throws and the screen is not built.
		DateTime dateTime = DateTime.Parse(MgrGVPlayer.COMPETITION_RANKING.UPDATE_TIME[0]);
		string str = dateTime.ToString("HH:mm:ss");
		string str_CALC_DATE = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_GENERAL_RANK_2, str);
		// Both point times come from SERVER_TIME, while the rank time above comes from
		// UPDATE_TIME.
		str = MgrGVPlayer.COMPETITION_RANKING.SERVER_TIME.ToString("HH:mm:ss");
		string str_CALC_DATE_POINT = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_GENERAL_RANK_2, str);
		str = MgrGVPlayer.COMPETITION_RANKING.SERVER_TIME.ToString("HH:mm:ss");
		string str_CALC_DATE_TOP_POINT = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_GENERAL_RANK_2, str);
		// The self row sits 42 above the top row. With Y_TOP_INFO at 110 it is at y 68, and its
		// frame is at 68 - 9 = 59 and 38 high.
		InfoWndLbl lblSelfTitle = new InfoWndLbl(strSelfTitle, DefsCol.UI, this.X_TOP_LBL, this.Y_TOP_INFO - 42, MgrSystem.FS_W14, this);
		InfoWndLbl lblSelfRank = new InfoWndLbl(rank_STRING, DefsCol.UI, this.X_TOP_NAME, this.Y_TOP_INFO - 42, MgrSystem.FS_W14, this, MgrWnd.E_INNER_PIVOT.RIGHT);
		InfoWndLbl lblSelfRankDate = new InfoWndLbl(str_CALC_DATE, DefsCol.UI, 237, this.Y_TOP_INFO - 42, MgrSystem.FS_W14, this);
		InfoWndLbl lblSelfPoint = new InfoWndLbl(point_STRING, DefsCol.UI, this.XR_TOP_POINT, this.Y_TOP_INFO - 42, MgrSystem.FS_W14, this, MgrWnd.E_INNER_PIVOT.RIGHT);
		InfoWndLbl lblSelfPointDate = new InfoWndLbl(str_CALC_DATE_POINT, DefsCol.UI, this.XR_CALC_DATE_TOP_POINT, this.Y_TOP_INFO - 42, MgrSystem.FS_W14, this);
		MgrWnd.CreateLbl(lblSelfTitle);
		MgrWnd.CreateLbl(lblSelfRank);
		MgrWnd.CreateLbl(lblSelfRankDate);
		MgrWnd.CreateLbl(lblSelfPoint);
		MgrWnd.CreateLbl(lblSelfPointDate);
		// 枠（x:27 w:739 h:38）
		InfoWnd selfFrame = new InfoWnd(MgrWnd.GetNewWindowID(), MgrWnd.Inst.ATLAS, MgrWnd.Inst.PATH_FRAME_CHILD, 27, this.Y_TOP_INFO - 9 - 42, 739, 38, this, null, null);
		MgrWnd.CreateWindow<WndColNull>(selfFrame);
		ulong top_SCORE = MgrGVPlayer.COMPETITION_RANKING.TOP_SCORE;
		// The top-score row and its frame appear only when TOP_SCORE is above 0.
		if (top_SCORE > 0UL)
		{
			string mesTop = MgrGVFix.GetMes(E_SYS_MES.Competition_MSG_COMPETITION_RANKING_TOTALTOP);
			InfoWndLbl lblTopTitle = new InfoWndLbl(mesTop, DefsCol.UI, this.X_TOP_LBL, this.Y_TOP_INFO, MgrSystem.FS_W14, this);
			InfoWndLbl lblTopName = new InfoWndLbl(MgrGVPlayer.COMPETITION_RANKING.TOP_NAME, DefsCol.UI, this.X_TOP_NAME, this.Y_TOP_INFO, MgrSystem.FS_W14, this);
			InfoWndLbl lblTopPoint = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_GENERAL_POINT, Util.NumToFormatedString(top_SCORE)), DefsCol.UI, this.XR_TOP_POINT, this.Y_TOP_INFO, MgrSystem.FS_W14, this, MgrWnd.E_INNER_PIVOT.RIGHT);
			InfoWndLbl lblTopPointDate = new InfoWndLbl(str_CALC_DATE_TOP_POINT, DefsCol.UI, this.XR_CALC_DATE_TOP_POINT, this.Y_TOP_INFO, MgrSystem.FS_W14, this);
			MgrWnd.CreateLbl(lblTopTitle);
			MgrWnd.CreateLbl(lblTopName);
			MgrWnd.CreateLbl(lblTopPoint);
			MgrWnd.CreateLbl(lblTopPointDate);
			// 枠（x:27 w:739 h:38）
			InfoWnd topFrame = new InfoWnd(MgrWnd.GetNewWindowID(), MgrWnd.Inst.ATLAS, MgrWnd.Inst.PATH_FRAME_CHILD, 27, this.Y_TOP_INFO - 9, 739, 38, this, null, null);
			MgrWnd.CreateWindow<WndColNull>(topFrame);
		}
		this.MakeForceRankingList();
	}

	protected void MakeForceRankingList()
	{
		List<GVSPItemCompetitionRanking> list = new List<GVSPItemCompetitionRanking>();

		// ラベル
		string mes = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_GENERAL_ORDER);
		InfoWndLbl lblHeadRank = new InfoWndLbl(mes, DefsCol.UI, this.X_FORCE_RANK_RANK, this.Y_FORCE_RANK, MgrSystem.FS_W16, this);
		MgrWnd.CreateLbl(lblHeadRank);
		InfoWndLbl lblHeadName = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_PRIFILE_05), DefsCol.UI, this.X_FORCE_RANK_NAME, this.Y_FORCE_RANK, MgrSystem.FS_W16, this);
		MgrWnd.CreateLbl(lblHeadName);
		InfoWndLbl lblHeadPoint = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_GENERAL_POINT, string.Empty), DefsCol.UI, this.X_FORCE_RANK_POINT, this.Y_FORCE_RANK, MgrSystem.FS_W16, this);
		MgrWnd.CreateLbl(lblHeadPoint);
		InfoWndLbl lblHeadReward = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_GENERAL_REWARD), DefsCol.UI, this.X_FORCE_RANK_REWARD, this.Y_FORCE_RANK, MgrSystem.FS_W16, this);
		MgrWnd.CreateLbl(lblHeadReward);
		int nRowNum = SHOW_MAX;
		int pos_X = 1;
		// リスト生成用
		int w = GVChildListCompetitionRanking.CalcWidth(pos_X);
		// The list's height is computed for SHOW_MAX rows, however many entries exist.
		int h = GVChildListCompetitionRanking.CalcHeight(pos_X, nRowNum);
		InfoWnd infoWnd = new InfoWnd(this.ID_CHILD_LIST, this.X_FORCE_RANK_LIST, this.Y_FORCE_RANK_LIST, w, h, this);
		// 値
		List<string> player_NAME = MgrGVPlayer.COMPETITION_RANKING.PLAYER_NAME;
		List<int> point = MgrGVPlayer.COMPETITION_RANKING.POINT;
		uint self_RANKING = MgrGVPlayer.COMPETITION_RANKING.SELF_RANKING;
		// Every name is added, not just SHOW_MAX of them, and POINT is read at the same index, so
		// it needs at least as many entries as PLAYER_NAME. The rank is position + 1, and the
		// entry whose rank equals SELF_RANKING is flagged; e.g. SELF_RANKING 2 marks the second.
		for (int i = 0; i < player_NAME.Count; i++)
		{
			int nRank = i + 1;
			GVSPItemCompetitionRanking rItem = new GVSPItemCompetitionRanking(i + 1, nRank, pos_X);
			rItem.SetName(player_NAME[i], (ulong)point[i], (long)self_RANKING == nRank);
			rItem.SetEnable(false);
			list.Add(rItem);
		}
		// Pads up to SHOW_MAX. With one entry, two empty items are added so list.Count is 3; with
		// three or more entries, none are added.
		for (int j = list.Count; j < nRowNum; j++)
		{
			GVSPItemCompetitionRanking rEmptyItem = new GVSPItemCompetitionRanking(0, pos_X);
			rEmptyItem.SetEnable(false);
			list.Add(rEmptyItem);
		}
		// Receives both the row count and the actual item count, which exceeds nRowNum when more
		// than three names exist.
		infoWnd.PARAM = new GVSPListCompetitionRanking(nRowNum, list.Count, list, pos_X);
		MgrWnd.CreateWindow<GVChildListCompetitionRanking>(infoWnd);
	}

	/// <summary>
	/// For type 0 only, opens the reward modal at 20,69 with its fixed size. It passes the first
	/// event index, the NORMAL type and a 960x600 sub UI area.
	/// </summary>
	protected bool FUNC_BTN_REWARD(int _type, object _param)
	{
		if (_type == 0)
		{
			int modal_X = 20;
			int modal_Y = 69;
			int w = GVChildCompetitionRankingReward.CalcWidth();
			int h = GVChildCompetitionRankingReward.CalcHeight();
			MgrWnd.CreateModal<GVChildCompetitionRankingReward>(new InfoWnd(this.ID_WND_REWARD, modal_X, modal_Y, w, h, this)
			{
				PARAM = new GVWPEventRanking(MgrGVPlayer.EVENT_LIST.GetFirstIndexEvent(), GVWndEventRanking.E_TYPE.NORMAL),
				PARAM_SUBUI = new WndParamSubUI(0, 0, 960, 600, null, true)
			}, null, false);
			return true;
		}
		return false;
	}

	/// <summary>
	/// The size is fixed and static, so callers can size the anchor before the window exists.
	/// </summary>
	public static int CalcWidth()
	{
		return 923;
	}

	public static int CalcHeight()
	{
		return 460;
	}
}
