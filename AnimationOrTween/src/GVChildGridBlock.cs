/*
 * Lays out a scrolling grid of block items. MakeGridList builds a list sub-UI, and Refresh sends
 * new data to it when it exists. The scrollbars are built only when there are more columns or rows
 * than are shown. The static size helpers add margins on both sides and scrollbar room.
 */
using UnityEngine;
using System.Collections.Generic;

public class GVChildGridBlock : ChildGridBase
{
	public GVChildGridBlock()
	{
	}

	public override void Start()
	{
		base.Start();
	}

	public override void Update()
	{
		base.Update();
	}

	public override void OnCreate()
	{
		base.OnCreate();
	}

	protected override void MakeGridList()
	{
		GVSPGridBlock rParam = GetParam<GVSPGridBlock>();

		int nX = 0;
		int nY = 0;
		int nWidth = CalcItemWidth() * m_nColMax;
		int nHeight = CalcItemHeight() * m_nRowMax;

		InfoWnd rInfo = new InfoWnd(ID_LIST, nX, nY, nWidth, nHeight, this);
		rInfo.PARAM = rParam;
		rInfo.PARAM_SUBUI = new WndParamSubUI(nX, nY, CalcGridShowWidth(), CalcGridShowHeight(),
			this, false);

		MgrWnd.CreateSubUI<GVSelGridBlock>(rInfo, 2);
	}

	public void Refresh(List<GVSPItemBlock> arList)
	{
		GVSelGridBlock rList = MgrWnd.Find(ID_LIST) as GVSelGridBlock;

		if (rList == null)
		{
			return;
		}

		rList.Refresh(arList);
	}

	protected override int CalcItemWidth()
	{
		return GVSelItemBlock.CalcWidth();
	}

	protected override int CalcItemHeight()
	{
		return GVSelItemBlock.CalcHeight();
	}

	// 横幅計算
	public static int CalcWidth(int _col, int _row, int _row_max)
	{
		// MHX is added on both sides; for example, item width 120 and 3 columns give 360 + 2*MHX,
		// plus SCR_W when _row_max exceeds _row.
		int nWidth = GVSelItemBlock.CalcWidth() * _col + MHX * 2;

		if (_row_max > _row)
		{
			nWidth += SCR_W;
		}

		return nWidth;
	}

	// 縦幅計算
	public static int CalcHeight(int _row, int _col, int _col_max)
	{
		int nHeight = GVSelItemBlock.CalcHeight() * _row + MHY * 2;

		if (_col_max > _col)
		{
			nHeight += SCR_W;
		}

		return nHeight;
	}

	protected override void MakeHScroll()
	{
		// A horizontal bar is made only when some columns are hidden; equal counts produce no bar.
		if (m_nColMax > m_nColShow)
		{
			base.MakeHScroll();
		}
	}

	protected override void MakeVScroll()
	{
		// In the same way, a vertical bar is made only when there are more rows than are shown.
		if (m_nRowMax > m_nRowShow)
		{
			base.MakeVScroll();
		}
	}
}
