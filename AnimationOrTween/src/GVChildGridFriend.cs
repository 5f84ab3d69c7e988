/*
 * Lays out a scrolling grid of friend entries. MakeGridList builds a list sub-UI, and Refresh
 * sends data to it when it exists. Scrollbars are built only for an axis with hidden columns or
 * rows, and the static size helpers add margins on both sides and scrollbar room.
 */
using UnityEngine;
using System.Collections.Generic;

public class GVChildGridFriend : ChildGridBase
{
	public GVChildGridFriend()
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
		GVSPGridFriend rParam = GetParam<GVSPGridFriend>();

		int nX = 0;
		int nY = 0;
		int nWidth = CalcItemWidth() * m_nColMax;
		int nHeight = CalcItemHeight() * m_nRowMax;

		InfoWnd rInfo = new InfoWnd(ID_LIST, nX, nY, nWidth, nHeight, this);
		rInfo.PARAM = rParam;
		rInfo.PARAM_SUBUI = new WndParamSubUI(nX, nY, CalcGridShowWidth(), CalcGridShowHeight(),
			this, false);

		MgrWnd.CreateSubUI<GVSelGridFriend>(rInfo, 2);
	}

	public void Refresh(List<GVSPItemFriend> arList)
	{
		GVSelGridFriend rList = MgrWnd.Find(ID_LIST) as GVSelGridFriend;

		if (rList == null)
		{
			return;
		}

		rList.Refresh(arList);
	}

	protected override int CalcItemWidth()
	{
		return GVSelItemFriend.CalcWidth();
	}

	protected override int CalcItemHeight()
	{
		return GVSelItemFriend.CalcHeight();
	}

	// 横幅計算
	public static int CalcWidth(int _col, int _row, int _row_max)
	{
		// Example: item width 200 and 2 columns give 400 + 2*MHX, plus SCR_W when _row_max exceeds
		// _row.
		int nWidth = GVSelItemFriend.CalcWidth() * _col + MHX * 2;

		if (_row_max > _row)
		{
			nWidth += SCR_W;
		}

		return nWidth;
	}

	// 縦幅計算
	public static int CalcHeight(int _row, int _col, int _col_max)
	{
		// The same rule on the other axis: MHY on both sides, plus SCR_W when _col_max exceeds
		// _col.
		int nHeight = GVSelItemFriend.CalcHeight() * _row + MHY * 2;

		if (_col_max > _col)
		{
			nHeight += SCR_W;
		}

		return nHeight;
	}

	protected override void MakeHScroll()
	{
		// Skips the base bar when all columns fit.
		if (m_nColMax > m_nColShow)
		{
			base.MakeHScroll();
		}
	}

	protected override void MakeVScroll()
	{
		// Skips the base bar when all rows fit.
		if (m_nRowMax > m_nRowShow)
		{
			base.MakeVScroll();
		}
	}
}
