/*
 * Lays out a scrolling grid of item-pack contents. MakeGridList builds a list sub-UI at the
 * origin. Refresh and RefreshOnlyData each pass new data to the matching method on the list found
 * by ID_LIST, and return early if it is missing. The static size helpers add margins on both sides
 * and a further margin beside a needed scrollbar.
 */
using UnityEngine;
using System.Collections.Generic;

public class GVChildGridItemPackDetail : ChildGridBase
{
	public GVChildGridItemPackDetail()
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
		GVSPGridItemPackDetail rParam = GetParam<GVSPGridItemPackDetail>();

		int nWidth = CalcItemWidth() * m_nColMax;
		int nHeight = CalcItemHeight() * m_nRowMax;

		InfoWnd rInfo = new InfoWnd(ID_LIST, 0, 0, nWidth, nHeight, this);
		rInfo.PARAM = rParam;
		rInfo.PARAM_SUBUI = new WndParamSubUI(0, 0, CalcGridShowWidth(), CalcGridShowHeight(), this, false);

		MgrWnd.CreateSubUI<GVSelGridItemPackDetail>(rInfo, 2);
	}

	public void Refresh(List<GVSPItemItemPackDetail> arList)
	{
		GVSelGridItemPackDetail rList = MgrWnd.Find(ID_LIST) as GVSelGridItemPackDetail;
		if (rList == null)
		{
			return;
		}

		rList.Refresh(arList);
	}

	/// <summary>
	/// Calls the list's RefreshOnlyData instead of Refresh; like Refresh, it does nothing when the
	/// list has not been created.
	/// </summary>
	public void RefreshOnlyData(List<GVSPItemItemPackDetail> arList)
	{
		GVSelGridItemPackDetail rList = MgrWnd.Find(ID_LIST) as GVSelGridItemPackDetail;
		if (rList == null)
		{
			return;
		}

		rList.RefreshOnlyData(arList);
	}

	protected override int CalcItemWidth()
	{
		return GVSelItemItemPackDetail.CalcWidth();
	}

	protected override int CalcItemHeight()
	{
		return GVSelItemItemPackDetail.CalcHeight();
	}

	// 横幅計算
	public static int CalcWidth(int _col, int _row, int _row_max)
	{
		// Example: item width 100 and 3 columns give 300 + 2*MHX; if _row_max exceeds _row, SCR_W
		// + MHX more is added.
		int nWidth = GVSelItemItemPackDetail.CalcWidth() * _col + MHX * 2;

		if (_row_max > _row)
		{
			nWidth += SCR_W + MHX;
		}

		return nWidth;
	}

	// 縦幅計算
	public static int CalcHeight(int _row, int _col, int _col_max)
	{
		// Height is item height times _row plus 2*MHY, plus SCR_W + MHY when _col_max exceeds
		// _col.
		int nHeight = GVSelItemItemPackDetail.CalcHeight() * _row + MHY * 2;

		if (_col_max > _col)
		{
			nHeight += SCR_W + MHY;
		}

		return nHeight;
	}
}
