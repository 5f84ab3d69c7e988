/*
 * Lays out a scrolling grid of guild members. MakeGridList builds a list sub-UI sized from the
 * item size and the maximum columns and rows, and Refresh sends member data to it when it exists.
 * Scrollbars are created only when there is overflow on that axis. The static helpers give outer
 * sizes with margins and scrollbar room.
 */
using UnityEngine;
using System.Collections.Generic;

public class GVChildGridGuildMemberList : ChildGridBase
{
	public GVChildGridGuildMemberList()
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
		GVSPGridGuildMemberList rParam = GetParam<GVSPGridGuildMemberList>();

		int nX = 0;
		int nY = 0;
		int nWidth = CalcItemWidth() * m_nColMax;
		int nHeight = CalcItemHeight() * m_nRowMax;

		InfoWnd rInfo = new InfoWnd(ID_LIST, nX, nY, nWidth, nHeight, this);
		rInfo.PARAM = rParam;
		rInfo.PARAM_SUBUI = new WndParamSubUI(nX, nY, CalcGridShowWidth(), CalcGridShowHeight(),
			this, false);

		MgrWnd.CreateSubUI<GVSelGridGuildMemberList>(rInfo, 2);
	}

	public void Refresh(List<GVSPItemGuildMemberList> arList)
	{
		GVSelGridGuildMemberList rList = MgrWnd.Find(ID_LIST) as GVSelGridGuildMemberList;

		if (rList == null)
		{
			return;
		}

		rList.Refresh(arList);
	}

	protected override int CalcItemWidth()
	{
		return GVSelItemGuildMemberList.CalcWidth();
	}

	protected override int CalcItemHeight()
	{
		return GVSelItemGuildMemberList.CalcHeight();
	}

	// 横幅計算
	public static int CalcWidth(int _col, int _row, int _row_max)
	{
		// Example: item width 300 and 1 column give 300 + 2*MHX, plus SCR_W when more rows exist
		// than are shown.
		int nWidth = GVSelItemGuildMemberList.CalcWidth() * _col + MHX * 2;

		if (_row_max > _row)
		{
			nWidth += SCR_W;
		}

		return nWidth;
	}

	// 縦幅計算
	public static int CalcHeight(int _row, int _col, int _col_max)
	{
		// Height is item height times _row plus 2*MHY, plus SCR_W when _col_max exceeds _col.
		int nHeight = GVSelItemGuildMemberList.CalcHeight() * _row + MHY * 2;

		if (_col_max > _col)
		{
			nHeight += SCR_W;
		}

		return nHeight;
	}

	protected override void MakeHScroll()
	{
		// No horizontal bar when m_nColMax equals m_nColShow.
		if (m_nColMax > m_nColShow)
		{
			base.MakeHScroll();
		}
	}

	protected override void MakeVScroll()
	{
		// No vertical bar when m_nRowMax equals m_nRowShow.
		if (m_nRowMax > m_nRowShow)
		{
			base.MakeVScroll();
		}
	}
}
