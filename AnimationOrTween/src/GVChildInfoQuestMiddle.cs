/*
 * Builds a quest-guide panel for one middle ID. OnCreate fills the panel with a flow-chart child
 * window. When the guide entry for that ID branches, it also adds pulsing left and right buttons.
 * Each button's command handler looks up the chart by its window ID and forwards the press to
 * ClickLeft or ClickRight.
 */
using UnityEngine;

/// <summary>
/// 1つの業務フローに対しての説明
/// </summary>
public class GVChildInfoQuestMiddle : ChildBase
{
	/// <summary>
	/// This ID is static, so every instance of this class gives its chart the same window ID. The
	/// button IDs below are allocated per instance.
	/// </summary>
	static int ID_FLOW_CHART = MgrWnd.GetNewWindowID();
	int ID_BTN_LEFT = MgrWnd.GetNewWindowID();
	int ID_BTN_RIGHT = MgrWnd.GetNewWindowID();

	const int X_BTN_LEFT = -28;
	const int Y_BTN_LEFT = 158;
	const int W_BTN_LEFT = 26;
	const int H_BTN_LEFT = 54;
	
	const int X_BTN_RIGHT = 398;
	const int Y_BTN_RIGHT = 158;
	const int W_BTN_RIGHT = 26;
	const int H_BTN_RIGHT = 54;

	public void	Start()
	{
		base.Start();
	}
	
	public void	Update()
	{
		base.Update();
	}

	public override void OnCreate()
	{
		GVCPQuestMiddleInfo rParam = GetParam<GVCPQuestMiddleInfo>();

		// 接続するものが無い場合は作成しない
		if (rParam == null || rParam.MIDDLE_ID == 0)
		{
			// Even when nothing is created, the base creation step still runs before returning.
			base.OnCreate();
			return;
		}


		// フロー図
		MgrWnd.CreateWindow<GVChildFlowChart>(new InfoWnd(ID_FLOW_CHART, 0, 0, CalcWidth(), CalcHeight(), this)
		                                      {
													PARAM = new GVCPFlowChart(rParam)
		                                      });

		// ボタン作成
		S_INFO_QUEST_GUIDE sData = MgrGVPlayer.QUEST_GUIDE_LIST.FindByMiddleID(rParam.MIDDLE_ID);
		// Buttons appear only when the guide branches. For example, two entries in PRE_LIST gives
		// buttons, while one predecessor and one successor gives none.
		if (sData.PRE_LIST.Count > 1 || sData.NEXT_LIST.Count > 1)
		{

			// 左
			IWBtnBtn	objBtnInfoLeft =
				new IWBtnBtn(ID_BTN_LEFT,40 + 35,
				             X_BTN_LEFT, Y_BTN_LEFT,
				             W_BTN_LEFT, H_BTN_LEFT, this);
			objBtnInfoLeft.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;
			WndBtn	rWndBtn = MgrWnd.CreateBtn(objBtnInfoLeft);
			// Both buttons get the same looping scale tween, toward 1.2x with a duration value of
			// 1.0.
			rWndBtn.SetTweenScale(S_INFO_TWEEN_BASE.E_TWEEN.SIN_RETURN_LOOP, new Vector2(1.2f, 1.2f), 1.0f);

			// 右
			IWBtnBtn	objBtnInfoRight =
				new IWBtnBtn(ID_BTN_RIGHT,73,
				             X_BTN_RIGHT, Y_BTN_RIGHT,
				             W_BTN_RIGHT, H_BTN_RIGHT, this);
			objBtnInfoRight.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;
			WndBtn	rWndBtnRight = MgrWnd.CreateBtn(objBtnInfoRight);
			rWndBtnRight.SetTweenScale(S_INFO_TWEEN_BASE.E_TWEEN.SIN_RETURN_LOOP, new Vector2(1.2f, 1.2f), 1.0f);

			// コマンド登録
			RegCommand(ID_BTN_LEFT,		FUNC_BTN_LEFT);
			// Commands are registered only in the branching case, so without buttons no handlers
			// exist.
			RegCommand(ID_BTN_RIGHT,	FUNC_BTN_RIGHT);
		}

		base.OnCreate();
	}

	public static int CalcWidth()
	{
		return 394;
	}

	public static int CalcHeight()
	{
		return 370;
	}

	/// <summary>
	/// This handler returns true only for COMMAND and false for any other type. If the chart is no
	/// longer found, the press does nothing but still reports handled.
	/// </summary>
	protected bool FUNC_BTN_LEFT(int _type, object _param)
	{
		switch(_type)
		{
		case (int)E_COMMAND_TYPE.COMMAND:
			GVChildFlowChart		rChart = MgrWnd.Find<GVChildFlowChart>(ID_FLOW_CHART);
			if (rChart != null)
				rChart.ClickLeft();
			break;
		default:
			return false;
		}
		return true;
	}

	protected bool FUNC_BTN_RIGHT(int _type, object _param)
	{
		switch(_type)
		{
		case (int)E_COMMAND_TYPE.COMMAND:
			GVChildFlowChart		rChart = MgrWnd.Find<GVChildFlowChart>(ID_FLOW_CHART);
			if (rChart != null)
				rChart.ClickRight();
			break;
		default:
			return false;
		}
		return true;
	}
}
