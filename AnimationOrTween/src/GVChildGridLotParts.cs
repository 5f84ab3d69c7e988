/*
 * Lays out a scrolling grid of lot parts. The full list is sized with the item size taken without
 * a mode, but the visible area is sized with the size for the param's MODE. GetCheckList reads
 * check marks from the param's PARAM entries, and Refresh passes new data to the list found by
 * ID_LIST.
 */
using UnityEngine;
using System.Collections.Generic;

public class GVChildGridLotParts : ChildGridBase
{
	public GVChildGridLotParts()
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
		GVSPGridLotParts rParam = GetParam<GVSPGridLotParts>();

		int nX = 0;
		int nY = 0;
		int nWidth = CalcItemWidth() * m_nColMax;
		int nHeight = CalcItemHeight() * m_nRowMax;

		InfoWnd rInfo = new InfoWnd(ID_LIST, nX, nY, nWidth, nHeight, this);
		rInfo.PARAM = rParam;
		rInfo.PARAM_SUBUI = new WndParamSubUI(nX, nY, CalcGridShowWidth(), CalcGridShowHeight(),
			this, false);

		MgrWnd.CreateSubUI<GVSelGridLotParts>(rInfo, 2);
	}

	/// <summary>
	/// リスト内からチェックをしているアイテムのリストを取得する。
	/// </summary>
	/// <returns></returns>
	public List<int> GetCheckList()
	{
		GVSPGridLotParts rParam = GetParam<GVSPGridLotParts>();
		// Checked IDs are collected in PARAM order, and the result is empty when none are checked.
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

	public void Refresh(List<GVSPItemLotParts> arList)
	{
		GVSelGridLotParts rList = MgrWnd.Find(ID_LIST) as GVSelGridLotParts;

		if (rList == null)
		{
			return;
		}

		rList.Refresh(arList);
	}

	protected override int CalcItemWidth()
	{
		// The size is read without the param's MODE, unlike CalcGridShowWidth.
		return GVSelItemLotParts.CalcWidth();
	}

	protected override int CalcItemHeight()
	{
		return GVSelItemLotParts.CalcHeight();
	}

	protected override int CalcGridShowWidth()
	{
		GVSPGridLotParts rParam = GetParam<GVSPGridLotParts>();
		// The visible width uses the size for the param's MODE times the shown columns.
		return GVSelItemLotParts.CalcWidth(rParam.MODE) * m_nColShow;
	}

	protected override int CalcGridShowHeight()
	{
		GVSPGridLotParts rParam = GetParam<GVSPGridLotParts>();
		return GVSelItemLotParts.CalcHeight(rParam.MODE) * m_nRowShow;
	}

	// 横幅計算
	public static int CalcWidth(int _col, int _row, int _row_max, GVSPItemLotParts.E_MODE eMode = GVSPItemLotParts.E_MODE.NONE)
	{
		// eMode defaults to NONE; the width is the item width for that mode times _col, plus SCR_W
		// when _row_max exceeds _row.
		int nWidth = GVSelItemLotParts.CalcWidth(eMode) * _col;

		if (_row_max > _row)
		{
			nWidth += SCR_W;
		}

		return nWidth;
	}

	// 縦幅計算
	public static int CalcHeight(int _row, int _col, int _col_max, GVSPItemLotParts.E_MODE eMode = GVSPItemLotParts.E_MODE.NONE)
	{
		// Height is the item height for eMode times _row, plus SCR_W when _col_max exceeds _col.
		int nHeight = GVSelItemLotParts.CalcHeight(eMode) * _row;

		if (_col_max > _col)
		{
			nHeight += SCR_W;
		}

		return nHeight;
	}
}
