/*
 * Builds a window for the active ladder PVP campaign, showing its title, three date ranges and a
 * scrollable explanation panel with a vertical scroll bar. OnCreate lays out the labels, creates
 * the child panel and the scroll bar, sets the footer guide text and registers the scroll handler.
 * Mouse-wheel input and the bar's own command both end in ApplyScrValue. ApplyScrValue shifts the
 * child by an offset derived from the bar value and records that offset for the next call. If no
 * campaign is active, OnCreate builds nothing, not even the base window.
 */
using UnityEngine;

/// <summary>
/// ラダーPVP説明ウィンドウ
/// </summary>
public class GVWndLadderPVPExplain : WndBase
{
	private int m_nChildHeight;
	private int m_nViewHeight;
	/// <summary>
	/// Last vertical offset given to the child; ApplyScrValue passes its negation to MoveTo before
	/// applying the new offset.
	/// </summary>
	private int m_nMove;
	private int ID_SCROLL = MgrWnd.GetNewWindowID();
	private int ID_CHILD = MgrWnd.GetNewWindowID();

	public GVWndLadderPVPExplain()
		: base()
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

	#region ウィンドウ生成
	public override void OnCreate()
	{
		m_infoInit.ATTR |= 32;

		S_INFO_CAMPAIGN info = MgrGVPlayer.CAMPAIGN_LIST.GetActiveLadderPVPCampaignInfo();
		// This return also skips RegCommand and base.OnCreate, so the window is left without
		// content or a scroll handler.
		if(info == null)
		{
			return;
		}

		int TITLE_X = 256;
		int TITLE_Y = 32;
		int LINE_X = 128;
		int LINE_Y = 64;

		int INFO_X = 24;
		int TEXT_Y = 156;

		int MSG_X = 256;
		int MSG_Y = 80;

		// 大会名
		InfoWndLbl info_title = new InfoWndLbl(
			MgrWnd.GetNewWindowID(),
			info.TITLE,
			DefsCol.UI,
			TITLE_X,
			TITLE_Y,
			MgrSystem.FS_W16,
			this);
		MgrWnd.CreateLbl(info_title);

		InfoWndLine info_line = new InfoWndLine(
			LINE_X,
			LINE_Y,
			640,
			8,
			this);

		GVWndHLine.CreateFunc(info_line);

		// 準備期間
		string preparation_text = MgrGVFix.GetMes(E_SYS_MES.Kr_Msg_MSG_LADDER_PVP_PREPARE_TIME);
		InfoWndLbl preparation_title = new InfoWndLbl(
			MgrWnd.GetNewWindowID(),
			preparation_text,
			DefsCol.UI,
			MSG_X,
			MSG_Y,
			MgrSystem.FS_W16,
			this);
		MgrWnd.CreateLbl(preparation_title);
		
		// The preparation range runs from NOTICE to BEGIN. It is red while the notice phase is
		// active and blue otherwise; the two ranges below follow the same colour rule.
		string preparation = info.NOTICE.ToString("MM/dd HH:mm") + MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_TILDE) + info.BEGIN.ToString("MM/dd HH:mm");
		InfoWndLbl preparation2 = new InfoWndLbl(
			MgrWnd.GetNewWindowID(),
			preparation,
			info.IsLadderPVPNoticeActive() ? DefsCol.UI_RED : DefsCol.UI_BLUE,
			MSG_X + 108,
			MSG_Y,
			MgrSystem.FS_W16,
			this);
		MgrWnd.CreateLbl(preparation2);

		// 大会期間
		string exec_text = MgrGVFix.GetMes(E_SYS_MES.Kr_Msg_MSG_LADDER_PVP_OPEN_TIME);
		InfoWndLbl exec_title = new InfoWndLbl(
			MgrWnd.GetNewWindowID(),
			exec_text,
			DefsCol.UI,
			MSG_X,
			MSG_Y + 24,
			MgrSystem.FS_W16,
			this);
		MgrWnd.CreateLbl(exec_title);

		string exec = info.BEGIN.ToString("MM/dd HH:mm") + MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_TILDE) + info.END.ToString("MM/dd HH:mm");
		InfoWndLbl exec2 = new InfoWndLbl(
			MgrWnd.GetNewWindowID(),
			exec,
			info.IsLadderPVPBattleActive() ? DefsCol.UI_RED : DefsCol.UI_BLUE,
			MSG_X + 108,
			MSG_Y + 24,
			MgrSystem.FS_W16,
			this);
		MgrWnd.CreateLbl(exec2);

		// 報酬受取期間
		string reward_text = MgrGVFix.GetMes(E_SYS_MES.Kr_Msg_MSG_LADDER_PVP_RECEIVE_TIME);
		InfoWndLbl reward_title = new InfoWndLbl(
			MgrWnd.GetNewWindowID(),
			reward_text,
			DefsCol.UI,
			MSG_X,
			MSG_Y + 48,
			MgrSystem.FS_W16,
			this);
		MgrWnd.CreateLbl(reward_title);

		string re_exec = info.END.ToString("MM/dd HH:mm") + MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_TILDE) + info.FINAL.ToString("MM/dd HH:mm");
		InfoWndLbl reward_exec2 = new InfoWndLbl(
			MgrWnd.GetNewWindowID(),
			re_exec,
			info.IsLadderPVPRewardActive() ? DefsCol.UI_RED : DefsCol.UI_BLUE,
			MSG_X + 108,
			MSG_Y + 48,
			MgrSystem.FS_W16,
			this);
		MgrWnd.CreateLbl(reward_exec2);

		// 説明文
		int win_width = GVChildLadderPVPExplain.CalcWidth();
		m_nChildHeight = GVChildLadderPVPExplain.CalcHeight();
		m_nViewHeight = 256;
		InfoWnd info_child = new InfoWnd(ID_CHILD, 0, 0, win_width, m_nChildHeight, this);
		info_child.PARAM_SUBUI = new WndParamSubUI(INFO_X, TEXT_Y, win_width, m_nViewHeight, this, false);
		GVChildLadderPVPExplain child = MgrWnd.CreateSubUI<GVChildLadderPVPExplain>(info_child, 2);
		// Replaces the CalcHeight estimate, which was only used to size the child, with the
		// created child's real scroll height, so that scrolling uses the true content size.
		m_nChildHeight = child.GetScrollHeight();

		// スクロール
		MgrWnd.CreateScr(new InfoWnd(ID_SCROLL, INFO_X + win_width, TEXT_Y, 18, m_nViewHeight, this)
		{
			PARAM = new ChildParamScrollBarV(0.25f)
		});
		
		UpdateGuideMsg();

		RegCommand(ID_SCROLL, FUNC_SCROLL);

		base.OnCreate();
	}

	public static int CalcWidth() { return 915; }
	public static int CalcHeight() { return 461; }
	#endregion



	#region スクロールバー
	public override void OnWheelScroll(float fDelta)
	{
		ChildScrollBar bar = MgrWnd.Find(ID_SCROLL) as ChildScrollBar;
		WndBase child = MgrWnd.Find(ID_CHILD);
		if(bar == null ||
			child == null)
		{
			return;
		}

		// The wheel delta moves the slider first, so the offset below is computed from the updated
		// bar value.
		bar.AddSliderValue(fDelta);
		ApplyScrValue();
	}



	/// <summary>
	/// ガイドメッセージを更新します。
	/// </summary>
	protected void UpdateGuideMsg()
	{
		// Window ID 16 is looked up and cast to the footer that receives the guide text.
		GVWndFooter footer = MgrWnd.Find(16) as GVWndFooter;

		string mes = MgrGVFix.GetMes(E_SYS_MES.Kr_Msg_MSG_LADDER_PVP_FOOTER_EXPLAIN);
		footer.ChangeGuideMsg(mes);
	}

	protected virtual bool FUNC_SCROLL(int _type, object _param)
	{
		switch(_type)
		{
			// Type 9 comes from the scroll bar and realigns the child with the bar's current
			// value.
			case 9:
				// スクロール後に位置を合わせる
				ApplyScrValue();
				break;
		}

		return true;
	}

	/// <summary>
	/// スクロールバーに合わせて表示を更新します。
	/// </summary>
	protected void ApplyScrValue()
	{
		ChildScrollBar bar = MgrWnd.Find(ID_SCROLL) as ChildScrollBar;
		WndBase child = MgrWnd.Find(ID_CHILD);
		if(bar == null ||
			child == null)
		{
			return;
		}

		// The offset is negative when the content is taller than the view. For example, with a
		// view of 256, a child of 656 and VALUE 0.5, (256 − 656) × 0.5 gives −200, so the child is
		// moved up 200.
		int move = (int)Mathf.Ceil((m_nViewHeight - m_nChildHeight) * bar.VALUE);
		child.MoveTo(new Vector2(0f, -m_nMove));
		child.MoveTo(new Vector2(0f, move));
		m_nMove = move;
	}
	#endregion
}
