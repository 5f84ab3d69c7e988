/*
 * Draws one step box of the flow chart. A start step shows its name on the left and its rate on
 * the right, and any other step shows centred info text. An invisible button covers the whole box
 * and carries the step's MIDDLE_ID. Clicking it makes the parent chart focus this step and then
 * opens the step's detail as a modal. Commands 5 and 7 are passed on to the parent.
 */
using UnityEngine;

public class GVChildFlowProcess : ChildBase
{
	private const int X_TITLE = 14;

	private const int Y_TITLE = 12;

	private int FONT_SIZE = MgrSystem.FS_W16;

	protected int ID_LAYER_BUTTON = MgrWnd.GetNewWindowID();

	protected int ID_FOCUS_FRAME = MgrWnd.GetNewWindowID();

	protected int ID_SEL_FRAME = MgrWnd.GetNewWindowID();

	protected int ID_CHILD_DETAIL = MgrWnd.GetNewWindowID();

	public GVChildFlowProcess()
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

	public override void OnCreate()
	{
		GVCPQuestMiddleInfo param = base.GetParam<GVCPQuestMiddleInfo>();
		InfoWndLbl titleInit = null;
		if (param.IS_START)
		{
			titleInit = new InfoWndLbl(param.STR_NAME, DefsCol.UI, X_TITLE, Y_TITLE, this.FONT_SIZE, this);
			MgrWnd.CreateLbl(titleInit);
			InfoWndLblRB rateInit = new InfoWndLblRB(param.STR_RATE, DefsCol.UI, 20, Y_TITLE, this.FONT_SIZE, this);
			MgrWnd.CreateLbl(rateInit);
		}
		else
		{
			InfoWndLblC infoInit = new InfoWndLblC(param.STR_INFO, DefsCol.UI, 0, 0, this.FONT_SIZE, this, MgrWnd.E_INNER_PIVOT.CENTER);
			MgrWnd.CreateLbl(infoInit);
		}
		// The button takes this window's own size, so the whole box responds to clicks.
		int width = this.m_infoInit.WIDTH;
		int height = this.m_infoInit.HEIGHT;
		InfoWnd btnInit = new InfoWnd(this.ID_LAYER_BUTTON, MgrWnd.Inst.ATLAS, MgrWnd.Inst.PATH_FRAME_NULL, 0, 0, width, height, this, null, null);
		btnInit.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;
		btnInit.LAYER_TYPE = InfoWnd.E_LAYER_TYPE.OVER;
		WndBtn wndBtn = MgrWnd.CreateBtn(btnInit);
		wndBtn.EnableOffset(false);
		// This value comes back as _param in case 0 of FUNC_BT_LAYER_BUTTON, where it becomes the
		// focus ID.
		wndBtn.SetParam(param.MIDDLE_ID);
		// The hover callbacks are cleared, so pointing at the button does not trigger any hover
		// behaviour.
		wndBtn.m_rFuncOver = null;
		wndBtn.m_rFuncOverOut = null;
		this.m_htCommand.Add(this.ID_LAYER_BUTTON, new WndBase.CmdTable(this.FUNC_BT_LAYER_BUTTON));
		base.OnCreate();
	}

	/// <summary>
	/// These values equal BOX_WIDTH and BOX_HEIGHT in GVChildFlowChart, which places the boxes at
	/// those sizes.
	/// </summary>
	public static int CalcWidth()
	{
		return 360;
	}

	public static int CalcHeight()
	{
		return 70;
	}

	public void MakeFocusFrame()
	{
		// The frame is not created again if it already exists, so repeated focus calls never stack
		// frames.
		if (MgrWnd.Find(this.ID_FOCUS_FRAME) != null)
		{
			return;
		}
		int width = this.m_infoInit.WIDTH;
		int height = this.m_infoInit.HEIGHT;
		InfoWndC frameInit = new InfoWndC(this.ID_FOCUS_FRAME, MgrWnd.Inst.ATLAS, MgrWnd.PATH_FLOWCHART, 0, 0, width, height, this, null, null);
		frameInit.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;
		WndBase frameWnd = MgrWnd.CreateWindow<WndBase>(frameInit);
		frameWnd.SetColTransparent(false);
	}

	public void DelFocusFrame()
	{
		MgrWnd.FindDestroy(this.ID_FOCUS_FRAME);
	}

	protected void OpenDetail()
	{
		// Any previous detail window is destroyed first, so only one exists for this step. It
		// opens at a fixed offset inside a 960 by 600 sub-UI area.
		MgrWnd.FindDestroy(this.ID_CHILD_DETAIL);
		int x = 238;
		int y = 84;
		int w = GVChildMiddleDetail.CalcWidth();
		int h = GVChildMiddleDetail.CalcHeight();
		InfoWnd detailInit = new InfoWnd(this.ID_CHILD_DETAIL, x, y, w, h, this);
		GVCPQuestMiddleInfo param = base.GetParam<GVCPQuestMiddleInfo>();
		detailInit.PARAM = new GVCPInfoMiddleDetail(param.MIDDLE_ID);
		detailInit.PARAM_SUBUI = new WndParamSubUIC(0, 0, 960, 600, null, true);
		MgrWnd.CreateModal<GVChildMiddleDetail>(detailInit, null, false);
	}

	protected bool FUNC_BT_LAYER_BUTTON(int _type, object _param)
	{
		switch (_type)
		{
		case 0:
		{
			int nFocusMidID = (int)_param;
			GVChildFlowChart chart = this.PARENT as GVChildFlowChart;
			// Focus is set on the parent chart, not locally, so the chart can clear the frames on
			// the other boxes.
			chart.MakeFocusFrame(nFocusMidID);
			this.OpenDetail();
			return true;
		}
		case 5:
			this.PostCommand(this.PARENT.ID, 5, _param);
			return true;
		case 7:
			this.PostCommand(this.PARENT.ID, 7, _param);
			return true;
		}
		return false;
	}

	/// <summary>
	/// Hovering over and leaving the box adds and removes the selection frame. It uses the same
	/// image as the focus frame but its own window ID.
	/// </summary>
	protected void OnLayerOn()
	{
		this.MakeSelFrame();
	}

	protected void OnLayerOut()
	{
		this.DelSelFrame();
	}

	protected void MakeSelFrame()
	{
		if (MgrWnd.Find(this.ID_SEL_FRAME) != null)
		{
			return;
		}
		int width = this.m_infoInit.WIDTH;
		int height = this.m_infoInit.HEIGHT;
		InfoWndC frameInit = new InfoWndC(this.ID_SEL_FRAME, MgrWnd.Inst.ATLAS, MgrWnd.PATH_FLOWCHART, 0, 0, width, height, this, null, null);
		frameInit.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;
		WndBase frameWnd = MgrWnd.CreateWindow<WndBase>(frameInit);
		frameWnd.SetColTransparent(false);
	}

	protected void DelSelFrame()
	{
		MgrWnd.FindDestroy(this.ID_SEL_FRAME);
	}
}
