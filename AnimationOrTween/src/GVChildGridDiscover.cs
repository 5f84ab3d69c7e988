/*
 * Lays out a scrolling grid of discover items whose cell size depends on the param's FLAG.
 * MakeGridList reads the item size through that flag, so the param must be set before layout.
 * Refresh sends new data to the list found by ID_LIST.
 */
using UnityEngine;
using System.Collections.Generic;

public class GVChildGridDiscover : ChildGridBase
{
	public GVChildGridDiscover()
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
		GVSPGridDiscover rParam = GetParam<GVSPGridDiscover>();

		int nX = 0;
		int nY = 0;
		int nWidth = CalcItemWidth() * m_nColMax;
		int nHeight = CalcItemHeight() * m_nRowMax;

		InfoWnd rInfo = new InfoWnd(ID_LIST, nX, nY, nWidth, nHeight, this);
		rInfo.PARAM = rParam;
		rInfo.PARAM_SUBUI = new WndParamSubUI(nX, nY, CalcGridShowWidth(), CalcGridShowHeight(),
			this, false);

		MgrWnd.CreateSubUI<GVSelGridDiscover>(rInfo, 2);
	}

	public void Refresh(List<GVSPItemDiscover> arList)
	{
		GVSelGridDiscover rList = MgrWnd.Find(ID_LIST) as GVSelGridDiscover;

		if (rList == null)
		{
			return;
		}

		rList.Refresh(arList);
	}

	protected override int CalcItemWidth()
	{
		// The item size is chosen by FLAG, so different flags give different grid sizes for the
		// same column count.
		GVSPGridDiscover rParam = GetParam<GVSPGridDiscover>();
		return GVSelItemDiscover.CalcWidth(rParam.FLAG);
	}

	protected override int CalcItemHeight()
	{
		GVSPGridDiscover rParam = GetParam<GVSPGridDiscover>();
		return GVSelItemDiscover.CalcHeight(rParam.FLAG);
	}

	// 横幅計算
	public static int CalcWidth(int _col, int _row, int _row_max, int nFlag)
	{
		// The static version takes the flag directly, because it has no param to read; SCR_W is
		// added when rows overflow.
		int nWidth = GVSelItemDiscover.CalcWidth(nFlag) * _col;

		if (_row_max > _row)
		{
			nWidth += SCR_W;
		}

		return nWidth;
	}

	// 縦幅計算
	public static int CalcHeight(int _row, int _col, int _col_max, int nFlag)
	{
		// Height is item height for nFlag times _row, plus SCR_W when _col_max exceeds _col.
		int nHeight = GVSelItemDiscover.CalcHeight(nFlag) * _row;

		if (_col_max > _col)
		{
			nHeight += SCR_W;
		}

		return nHeight;
	}
}
