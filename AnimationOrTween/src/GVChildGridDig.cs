/*
 * Lays out a scrolling grid of dig items. MakeGridList builds a list sub-UI sized from the item
 * size, and Refresh sends data to it when it exists. The static size helpers add margins on both
 * sides and, when a scrollbar is needed, the bar width plus one more margin.
 */
using UnityEngine;
using System.Collections.Generic;

public class GVChildGridDig : ChildGridBase
{
	public GVChildGridDig()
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

	protected override void MakeGridList()
	{
		GVSPGridDig rParam = GetParam<GVSPGridDig>();

		int nX = 0;
		int nY = 0;
		int nWidth = CalcItemWidth() * m_nColMax;
		int nHeight = CalcItemHeight() * m_nRowMax;

		InfoWnd rInfo = new InfoWnd(ID_LIST, nX, nY, nWidth, nHeight, this);
		rInfo.PARAM = rParam;
		rInfo.PARAM_SUBUI = new WndParamSubUI(nX, nY, CalcGridShowWidth(), CalcGridShowHeight(),
			this, false);

		MgrWnd.CreateSubUI<GVSelGridDig>(rInfo, 2);
	}

	public void Refresh(List<GVSPItemDig> arList)
	{
		GVSelGridDig rList = MgrWnd.Find(ID_LIST) as GVSelGridDig;

		if (rList == null)
		{
			return;
		}

		rList.Refresh(arList);
	}

	protected override int CalcItemWidth()
	{
		return GVSelItemDig.CalcWidth();
	}

	protected override int CalcItemHeight()
	{
		return GVSelItemDig.CalcHeight();
	}

	// 横幅計算
	public static int CalcWidth(int _col, int _row, int _row_max)
	{
		// Example: item width 80 and 4 columns give 320 + 2*MHX; if _row_max exceeds _row, SCR_W +
		// MHX is added for the bar and its gap.
		int nWidth = GVSelItemDig.CalcWidth() * _col + MHX * 2;

		if (_row_max > _row)
		{
			nWidth += SCR_W + MHX;
		}

		return nWidth;
	}

	// 縦幅計算
	public static int CalcHeight(int _row, int _col, int _col_max)
	{
		// Height follows the same rule: MHY on both sides, plus SCR_W + MHY when _col_max exceeds
		// _col.
		int nHeight = GVSelItemDig.CalcHeight() * _row + MHY * 2;

		if (_col_max > _col)
		{
			nHeight += SCR_W + MHY;
		}

		return nHeight;
	}
}
