/*
 * Lays out a scrolling grid of blueprint items using the build-ship item size with argument 2.
 * Check state is read from the param's PARAM entries instead of from the list window, so
 * GetCheckList and IsCheck work even before the list exists. The visible area is overridden to
 * exact item multiples, and the static helpers add SCR_W when a scrollbar is needed.
 */
using UnityEngine;
using System.Collections.Generic;

public class GVChildGridBluePrint : ChildGridBase
{
	public GVChildGridBluePrint()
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
		GVSPGridBluePrint rParam = GetParam<GVSPGridBluePrint>();

		int nX = 0;
		int nY = 0;
		int nWidth = CalcItemWidth() * m_nColMax;
		int nHeight = CalcItemHeight() * m_nRowMax;

		InfoWnd rInfo = new InfoWnd(ID_LIST, nX, nY, nWidth, nHeight, this);
		rInfo.PARAM = rParam;
		rInfo.PARAM_SUBUI = new WndParamSubUI(nX, nY, CalcGridShowWidth(), CalcGridShowHeight(),
			this, false);

		MgrWnd.CreateSubUI<GVSelGridBluePrint>(rInfo, 2);
	}

	/// <summary>
	/// リスト内からチェックをしているアイテムのリストを取得する。
	/// </summary>
	/// <returns></returns>
	public List<int> GetCheckList()
	{
		GVSPGridBluePrint rParam = GetParam<GVSPGridBluePrint>();
		// IDs come out in PARAM order, and an empty list is returned when nothing is checked.
		List<int> res = new List<int>();
		foreach (var v in rParam.PARAM)
		{
			if (v.CHECK)
			{
				res.Add((int)v.ID);
			}
		}

		return res;
	}

	/// <summary>
	/// 引数のIDがチェックされているかどうか。
	/// </summary>
	/// <param name="_id">調べたいID</param>
	/// <returns></returns>
	public bool IsCheck(int _id)
	{
		GVSPGridBluePrint rParam = GetParam<GVSPGridBluePrint>();

		// Stops at the first entry that is both checked and matches _id; entries that match but
		// are not checked are skipped.
		foreach (var v in rParam.PARAM)
		{
			if (v.CHECK && 
				_id == (int)v.ID)
			{
				return true;
			}
		}
		return false;
	}

	public void Refresh(List<GVSPItemBuildShip> arList)
	{
		GVSelGridBluePrint rList = MgrWnd.Find(ID_LIST) as GVSelGridBluePrint;

		if (rList == null)
		{
			return;
		}

		rList.Refresh(arList);
	}

	protected override int CalcItemWidth()
	{
		return GVSelItemBuildShip.CalcWidth(2);
	}

	protected override int CalcItemHeight()
	{
		return GVSelItemBuildShip.CalcHeight(2);
	}

	protected override int CalcGridShowWidth()
	{
		// The visible width is exactly item width times the shown columns, with no margin; for
		// example, 4 columns of 90 give 360.
		return CalcItemWidth() * m_nColShow;
	}

	protected override int CalcGridShowHeight()
	{
		return CalcItemHeight() * m_nRowShow;
	}

	// 横幅計算
	public static int CalcWidth(int _col, int _row, int _row_max)
	{
		// The size here uses the same argument 2 as CalcItemWidth, so outer sizes match the grid
		// cells.
		int nWidth = GVSelItemBuildShip.CalcWidth(2) * _col;

		if (_row_max > _row)
		{
			nWidth += SCR_W;
		}

		return nWidth;
	}

	// 縦幅計算
	public static int CalcHeight(int _row, int _col, int _col_max)
	{
		int nHeight = GVSelItemBuildShip.CalcHeight(2) * _row;

		if (_col_max > _col)
		{
			nHeight += SCR_W;
		}

		return nHeight;
	}
}
