/*
 * Lays out a fixed grid of beginner-challenge items. MakeGridList sizes a list sub-UI from the
 * item size and the column and row counts, and the static CalcWidth and CalcHeight give outer
 * sizes without any scrollbar allowance.
 */
using UnityEngine;

public class GVChildGridBeginnerChallenge : ChildGridBase
{
	public GVChildGridBeginnerChallenge()
	{
	}

	/// <summary>
	/// Start and Update are left empty and do not call the base versions.
	/// </summary>
	public void Start()
	{
	}

	public void Update()
	{
	}

	protected override void MakeGridList()
	{
		GVSPGridBeginnerChallenge rParam = GetParam<GVSPGridBeginnerChallenge>();

		int nX = 0;
		int nY = 0;
		int nWidth = CalcItemWidth() * m_nColMax;
		int nHeight = CalcItemHeight() * m_nRowMax;

		InfoWnd rInfo = new InfoWnd(ID_LIST, nX, nY, nWidth, nHeight, this);
		rInfo.PARAM = rParam;
		rInfo.PARAM_SUBUI = new WndParamSubUI(nX, nY, CalcGridShowWidth(), CalcGridShowHeight(),
			this, false);

		WndBase rCheckList = MgrWnd.CreateSubUI<GVSelGridBeginnerChallenge>(rInfo, 2);
	}

	protected override int CalcItemWidth()
	{
		return GVSelItemBeginnerChallenge.CalcWidth();
	}

	protected override int CalcItemHeight()
	{
		return GVSelItemBeginnerChallenge.CalcHeight();
	}

	// 横幅計算
	public static int CalcWidth(int _col, int _row, int _row_max)
	{
		// Width is just item width times _col; _row and _row_max do not change the result.
		int nWidth = GVSelItemBeginnerChallenge.CalcWidth() * _col;

		return nWidth;
	}

	// 縦幅計算
	public static int CalcHeight(int _row, int _col, int _col_max)
	{
		// Height is just item height times _row, with no scrollbar allowance.
		int nHeight = GVSelItemBeginnerChallenge.CalcHeight()* _row;

		return nHeight;
	}
}
