/*
 * Draws a quest flow chart as pages, or columns. Each page shows a previous step at y 25 and a
 * next step at y 275, and the first page also shows the middle step at y 150. ClickLeft and
 * ClickRight wrap the page index and only mark the chart invalid. Rebuild then destroys all
 * children, redraws the current page and restores the remembered focus.
 */
using System;
using UnityEngine;

public class GVChildFlowChart : ChildBase
{
	public const int BOX_INIT_X = 17;

	public const int BOX_WIDTH = 360;

	public const int BOX_INIT_Y = 150;

	public const int BOX_HEIGHT = 70;

	public const int DIS_HEIGHT = 55;

	private const int PAGE_NUM_X = 0;

	private const int PAGE_NUM_Y = 204;

	private int PAGE_NUM_SIZE = MgrSystem.FS_W16;

	private int ID_CUR_PROCESS = MgrWnd.GetNewWindowID();

	private int ID_PRE_PROCESS = MgrWnd.GetNewWindowID();

	private int ID_NEXT_PROCESS = MgrWnd.GetNewWindowID();

	private int ID_PRE_LINE = MgrWnd.GetNewWindowID();

	private int ID_NEXT_LINE = MgrWnd.GetNewWindowID();

	/// <summary>
	/// Zero-based index of the page being shown. It is displayed as m_nCurColNum + 1.
	/// </summary>
	protected int m_nCurColNum;

	protected int m_nColCount;

	/// <summary>
	/// MIDDLE_ID of the focused step, kept so that a rebuild can restore the focus frame.
	/// </summary>
	protected int m_nFocusID;

	public GVChildFlowChart()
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
		GVCPFlowChart param = base.GetParam<GVCPFlowChart>();
		// The page count is the longer of the two step lists. For example, 3 previous steps and 1
		// next step give 3 pages, and pages 2 and 3 show only a previous box.
		this.m_nColCount = Math.Max(param.PARAM_PRE.Count, param.PARAM_NEXT.Count);
		this.CreateMiddleFlowChart();
		this.MakePageNumber(this.m_nCurColNum + 1, this.m_nColCount);
		this.MakeFocusFrame(0);
		base.OnCreate();
	}

	public void ClickLeft()
	{
		if (this.m_nColCount <= 1)
		{
			return;
		}
		// Moving left from page 0 wraps to the last page. ClickRight wraps from the last page back
		// to 0.
		if (--this.m_nCurColNum < 0)
		{
			this.m_nCurColNum = this.m_nColCount - 1;
		}
		Debug.Log("Page : " + (this.m_nCurColNum + 1) + "/" + this.m_nColCount);
		this.m_bInvalidate = true;
	}

	public void ClickRight()
	{
		if (this.m_nColCount <= 1)
		{
			return;
		}
		if (++this.m_nCurColNum >= this.m_nColCount)
		{
			this.m_nCurColNum = 0;
		}
		Debug.Log("Page : " + (this.m_nCurColNum + 1) + "/" + this.m_nColCount);
		this.m_bInvalidate = true;
	}

	public override void Rebuild()
	{
		// Children are destroyed from the end of the list, so the loop still works if Destroy
		// removes entries from m_arChild.
		for (int i = this.m_arChild.Count - 1; i >= 0; i--)
		{
			this.m_arChild[i].Destroy();
		}
		this.CreateMiddleFlowChart();
		this.MakePageNumber(this.m_nCurColNum + 1, this.m_nColCount);
		// The stored focus is passed instead of 0, so a focused previous or next step keeps its
		// frame after a page change.
		this.MakeFocusFrame(this.m_nFocusID);
		base.Rebuild();
	}

	protected void CreateMiddleFlowChart()
	{
		GVCPFlowChart param = base.GetParam<GVCPFlowChart>();
		if (this.m_nCurColNum == 0)
		{
			int x = BOX_INIT_X;
			int y = BOX_INIT_Y;
			MgrWnd.CreateWindow<GVChildFlowProcess>(new InfoWnd(this.ID_CUR_PROCESS, x, y, GVChildFlowProcess.CalcWidth(), GVChildFlowProcess.CalcHeight(), this)
			{
				PARAM = param.PARAM_MID
			});
		}
		if (param.PARAM_PRE.Count > this.m_nCurColNum)
		{
			int preX = BOX_INIT_X;
			int preY = 25;
			MgrWnd.CreateWindow<GVChildFlowProcess>(new InfoWnd(this.ID_PRE_PROCESS, preX, preY, GVChildFlowProcess.CalcWidth(), GVChildFlowProcess.CalcHeight(), this)
			{
				PARAM = param.PARAM_PRE[this.m_nCurColNum]
			});
			GVChildFlowLine.CreateFlowLine(this.ID_PRE_LINE, GVCPFlowLine.E_LINE_POSITION.PRE, this.m_nCurColNum, param.PARAM_PRE.Count, this);
		}
		if (param.PARAM_NEXT.Count > this.m_nCurColNum)
		{
			int nextX = BOX_INIT_X;
			int nextY = 275;
			MgrWnd.CreateWindow<GVChildFlowProcess>(new InfoWnd(this.ID_NEXT_PROCESS, nextX, nextY, GVChildFlowProcess.CalcWidth(), GVChildFlowProcess.CalcHeight(), this)
			{
				PARAM = param.PARAM_NEXT[this.m_nCurColNum]
			});
			GVChildFlowLine.CreateFlowLine(this.ID_NEXT_LINE, GVCPFlowLine.E_LINE_POSITION.NEXT, this.m_nCurColNum, param.PARAM_NEXT.Count, this);
		}
	}

	public void MakePageNumber(int nCur, int nTotal)
	{
		// Charts with fewer than two pages show no page number.
		if (nTotal < 2)
		{
			return;
		}
		string pageText = MgrGVFix.GetMes(E_SYS_MES.General_MSG_FRACTION, new object[]
		{
			nCur.ToString(),
			nTotal.ToString()
		});
		InfoWnd infoInit = new InfoWndLblC(pageText, DefsCol.UI, 0, PAGE_NUM_Y, this.PAGE_NUM_SIZE, this);
		MgrWnd.CreateLbl(infoInit);
	}

	public void MakeFocusFrame(int nFocusMidID = 0)
	{
		GVCPFlowChart param = base.GetParam<GVCPFlowChart>();
		this.m_nFocusID = nFocusMidID;
		// A focus ID of 0 falls back to the middle step's MIDDLE_ID.
		if (this.m_nFocusID == 0)
		{
			this.m_nFocusID = param.PARAM_MID.MIDDLE_ID;
		}
		// Each box gets the focus frame only when its MIDDLE_ID matches the focus, and loses it
		// otherwise. Boxes that were not drawn on this page are not found and are skipped.
		GVChildFlowProcess curProcess = MgrWnd.Find<GVChildFlowProcess>(this.ID_CUR_PROCESS);
		if (curProcess != null)
		{
			if (param.PARAM_MID != null && param.PARAM_MID.MIDDLE_ID == this.m_nFocusID)
			{
				curProcess.MakeFocusFrame();
			}
			else
			{
				curProcess.DelFocusFrame();
			}
		}
		GVChildFlowProcess preProcess = MgrWnd.Find<GVChildFlowProcess>(this.ID_PRE_PROCESS);
		if (preProcess != null)
		{
			if (param.PARAM_PRE.Count > this.m_nCurColNum && param.PARAM_PRE[this.m_nCurColNum].MIDDLE_ID == this.m_nFocusID)
			{
				preProcess.MakeFocusFrame();
			}
			else
			{
				preProcess.DelFocusFrame();
			}
		}
		GVChildFlowProcess nextProcess = MgrWnd.Find<GVChildFlowProcess>(this.ID_NEXT_PROCESS);
		if (nextProcess != null)
		{
			if (param.PARAM_NEXT.Count > this.m_nCurColNum && param.PARAM_NEXT[this.m_nCurColNum].MIDDLE_ID == this.m_nFocusID)
			{
				nextProcess.MakeFocusFrame();
			}
			else
			{
				nextProcess.DelFocusFrame();
			}
		}
	}
}
