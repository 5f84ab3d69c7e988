/*
 * Lays out a scrolling grid of album-trade items. MakeGridList sizes a list sub-UI at item size
 * times the maximum columns and rows, and gives it a visible area of the base's show width and
 * height. Refresh passes new item data to that list, found by ID_LIST, and does nothing if the
 * list has not been created.
 */
using UnityEngine;
using System.Collections.Generic;

public class GVChildGridAlbumTrade : ChildGridBase
{
	public GVChildGridAlbumTrade()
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
		var rParam = GetParam<GVSPGridAlbumTrade>();

		int nX = 0;
		int nY = 0;
		int nWidth = CalcItemWidth() * m_nColMax;
		int nHeight = CalcItemHeight() * m_nRowMax;

		InfoWnd rInfo = new InfoWnd(ID_LIST, nX, nY, nWidth, nHeight, this);
		rInfo.PARAM = rParam;
		rInfo.PARAM_SUBUI = new WndParamSubUI(nX, nY, CalcGridShowWidth(), CalcGridShowHeight(),
			this, false);

		MgrWnd.CreateSubUI<GVSelGridAlbumTrade>(rInfo, 2);
	}

	public void Refresh(List<GVSPItemAlbumTrade> arList)
	{
		GVSelGridAlbumTrade rList = MgrWnd.Find(ID_LIST) as GVSelGridAlbumTrade;

		if (rList == null)
		{
			return;
		}

		rList.Refresh(arList);
	}

	protected override int CalcItemWidth()
	{
		return GVSelItemAlbumTrade.CalcWidth();
	}

	protected override int CalcItemHeight()
	{
		return GVSelItemAlbumTrade.CalcHeight();
	}

	public static int CalcWidth(int _col, int _row, int _row_max)
	{
		// Example: an item width of 100 and _col 3 give 300, and SCR_W is added only when _row_max
		// exceeds _row, leaving room for a vertical scrollbar.
		int nWidth = GVSelItemAlbumTrade.CalcWidth() * _col;

		if (_row_max > _row)
		{
			nWidth += SCR_W;
		}

		return nWidth;
	}

	public static int CalcHeight(int _row, int _col, int _col_max)
	{
		int nHeight = GVSelItemAlbumTrade.CalcHeight() * _row;

		if (_col_max > _col)
		{
			nHeight += SCR_W;
		}

		return nHeight;
	}
}
