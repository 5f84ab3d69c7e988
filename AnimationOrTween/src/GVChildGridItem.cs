/*
 * Lays out a scrolling grid of items whose cell size depends on the param's FLAG. GetCheckList and
 * IsCheck read check marks from the param's PARAM entries, and Refresh passes new data to the list
 * window found by ID_LIST. The visible area is overridden to exact multiples of the flag-based
 * item size, and the static helpers add SCR_W when a scrollbar is needed.
 */
using UnityEngine;
using System.Collections.Generic;

public class GVChildGridItem : ChildGridBase
{
	public GVChildGridItem()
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
		GVSPGridItem rParam = GetParam<GVSPGridItem>();

		int nX = 0;
		int nY = 0;
		int nWidth = CalcItemWidth() * m_nColMax;
		int nHeight = CalcItemHeight() * m_nRowMax;

		InfoWnd rInfo = new InfoWnd(ID_LIST, nX, nY, nWidth, nHeight, this);
		rInfo.PARAM = rParam;
		rInfo.PARAM_SUBUI = new WndParamSubUI(nX, nY, CalcGridShowWidth(), CalcGridShowHeight(),
			this, false);

		MgrWnd.CreateSubUI<GVSelGridItem>(rInfo, 2);
	}

	/// <summary>
	/// リスト内からチェックをしているアイテムのリストを取得する。
	/// </summary>
	/// <returns></returns>
	public List<int> GetCheckList()
	{
		GVSPGridItem rParam = GetParam<GVSPGridItem>();
		// Gathers checked IDs in PARAM order and returns an empty list when none are checked.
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
		GVSPGridItem rParam = GetParam<GVSPGridItem>();

		// Returns true at the first checked entry with a matching ID, and false if the loop finds
		// none.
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

	public void Refresh(List<GVSPItemItem> arList)
	{
		GVSelGridItem rList = MgrWnd.Find(ID_LIST) as GVSelGridItem;

		if (rList == null)
		{
			return;
		}

		rList.Refresh(arList);
	}

	protected override int CalcItemWidth()
	{
		// The item width comes from FLAG, so the visible and full grid sizes change with the flag.
		GVSPGridItem rParam = GetParam<GVSPGridItem>();
		return GVSelItemItem.CalcWidth(rParam.FLAG);
	}

	protected override int CalcItemHeight()
	{
		GVSPGridItem rParam = GetParam<GVSPGridItem>();
		return GVSelItemItem.CalcHeight(rParam.FLAG);
	}

	protected override int CalcGridShowWidth()
	{
		// Exact multiples of the item size, with no margin; for example, 5 shown columns of 64
		// give 320.
		return CalcItemWidth() * m_nColShow;
	}

	protected override int CalcGridShowHeight()
	{
		return CalcItemHeight() * m_nRowShow;
	}
		

	// 横幅計算
	public static int CalcWidth(int _col, int _row, int _row_max, int _flag)
	{
		// Example: an item width of 64 for _flag and 5 columns give 320, plus SCR_W when _row_max
		// exceeds _row.
		int nWidth = GVSelItemItem.CalcWidth(_flag) * _col;

		if (_row_max > _row)
		{
			nWidth += SCR_W;
		}

		return nWidth;
	}

	// 縦幅計算
	public static int CalcHeight(int _row, int _col, int _col_max, int _flag)
	{
		// Height is the item height for _flag times _row, plus SCR_W when _col_max exceeds _col.
		int nHeight = GVSelItemItem.CalcHeight(_flag) * _row;

		if (_col_max > _col)
		{
			nHeight += SCR_W;
		}

		return nHeight;
	}
}
