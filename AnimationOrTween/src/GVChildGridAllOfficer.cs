/*
 * Lays out a scrolling grid of officers whose item size depends on the param's FLAG. MakeGridList
 * builds the list sub-UI with a view 52 shorter than the show height. Refresh, Replace, SetCursor
 * and SetBlink look up that list by ID_LIST and do nothing, or return false, when it is missing.
 * Replace copies the new row and column counts before it rebuilds the scrollbars, because
 * MakeHScroll and MakeVScroll read those counts. MakeVScroll replaces any old bar and keeps the
 * slider in step with the list's flick offset.
 */
using UnityEngine;
using System.Collections.Generic;

public class GVChildGridAllOfficer : ChildGridBase
{
	public enum E_MODE
	{
		NORMAL,			// 通常
		MATERIAL,		// 素材
		ICON,			// アイコン
		AUTO_SCROLL,
	}
	/// <summary>
	/// Set only through SetMode and read through MODE; none of the layout code here reads it.
	/// </summary>
	private E_MODE m_eMode;


	public GVChildGridAllOfficer()
	{
	}

	public E_MODE MODE { get { return m_eMode; } }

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
		GVSPGridOfficer rParam = GetParam<GVSPGridOfficer>();

		int nX = 0;
		int nY = 0;
		int nWidth = CalcItemWidth() * m_nColMax;
		int nHeight = CalcItemHeight() * m_nRowMax;

		InfoWnd rInfo = new InfoWnd(ID_LIST, 0, 0, nWidth, nHeight, this);
		rInfo.PARAM = rParam;

		int nViewHeight = CalcGridShowHeight();

		// Here the 52 is taken off every time, while MakeVScroll takes it off only when FLAG bit
		// 64 is set.
		nViewHeight -= 52;

		rInfo.PARAM_SUBUI = new WndParamSubUI(nX, nY, CalcGridShowWidth(), nViewHeight,
			this, false);

		MgrWnd.CreateSubUI<GVSelGridAllOfficer>(rInfo, 2);
	}

	public void Refresh(List<GVSPItemOfficer> arList)
	{
		GVSelGridAllOfficer rList = MgrWnd.Find(ID_LIST) as GVSelGridAllOfficer;

		if (rList == null)
		{
			return;
		}

		rList.Refresh(arList);
	}

	public void Replace(GVSPGridOfficer rInParam)
	{
		GVSelGridAllOfficer rList = MgrWnd.Find(ID_LIST) as GVSelGridAllOfficer;

		if (rList != null)
		{
			// These fields must be updated before MakeHScroll and MakeVScroll run, since both size
			// their bars from them.
			m_nColShow = rInParam.COL_SHOW;
			m_nColMax = rInParam.COL_MAX;
			m_nRowShow = rInParam.ROW_SHOW;
			m_nRowMax = rInParam.ROW_MAX;

			MakeHScroll();
			MakeVScroll();

			rList.Replace(rInParam);

			// Keeps the new param in the creation info as well as in the list.
			m_infoInit.PARAM = rInParam;
		}
	}

	protected override int CalcItemWidth()
	{
		GVSPGridOfficer rParam = GetParam<GVSPGridOfficer>();
		return GVSelItemOfficer.CalcWidth(rParam.FLAG);
	}

	protected override int CalcItemHeight()
	{
		GVSPGridOfficer rParam = GetParam<GVSPGridOfficer>();
		return GVSelItemOfficer.CalcHeight(rParam.FLAG);
	}

	// 横幅計算
	public static int CalcWidth(int _col, int _row, int _row_max, int _flag)
	{
		int nWidth =
			GVSelItemOfficer.CalcWidth(_flag) * _col;

		if (_row_max > _row)
		{
			nWidth += SCR_W;
		}

		return nWidth;
	}

	// 縦幅計算
	public static int CalcHeight(int _row, int _col, int _col_max, int _flag)
	{
		// Height is the item height for _flag times _row, and no scrollbar allowance is added
		// here, unlike CalcWidth.
		int nHeight =
			GVSelItemOfficer.CalcHeight(_flag) * _row;

		return nHeight;
	}

	public void SetMode(E_MODE mode)
	{
		m_eMode = mode;
	}

	/// <summary>
	/// Returns the list's Check result for rUID, or false when the list has not been created.
	/// </summary>
	public bool SetCursor(S_INFO_UID rUID)
	{
		GVSelGridAllOfficer rList = MgrWnd.Find(ID_LIST)
			as GVSelGridAllOfficer;

		if(rList != null)
		{
			return rList.Check(rUID);
		}

		return false;
	}

	public void SetBlink(bool isBlink)
	{
		GVSelGridAllOfficer rList = MgrWnd.Find(ID_LIST)
			as GVSelGridAllOfficer;

		if(rList != null)
		{
			rList.SetBlink(isBlink);
		}
	}

	// V方向スクロールバー作成
	override protected void MakeVScroll()
	{
		// Without an officer param, falls back to the base scrollbar.
		GVSPGridOfficer rParam = GetParam<GVSPGridOfficer>();

		if (rParam == null)
		{
			base.MakeVScroll();
			return;
		}

		// Removes any existing bar first, so repeated calls, such as from Replace, leave only one.
		MgrWnd.FindDestroy(ID_V_SCROLL);

		ChildFlickable rFlick = MgrWnd.Find(ID_LIST) as ChildFlickable;

		// When every row fits, no bar is made and the list is scrolled back to the top.
		if (m_nRowShow == m_nRowMax)
		{
			// はみ出してないなら0
			if (rFlick != null)
			{
				rFlick.SetOffsetByRatioY(0.0f);
			}

			return;
		}

		// 横位置計算
		int nOX = CalcGridShowWidth() + 4;
		// The bar sits 4 to the right of the visible grid and is SCR_W wide.
		int nOY = 0;
		int nWidth = SCR_W;

		int nHeight = CalcGridShowHeight();
		// FLAG bit 64 shortens the bar by the same 52 that MakeGridList takes off the view.
		if ((rParam.FLAG & 64) > 0)
		{
			nHeight -= 52;
		}

		// Fraction of rows on screen; for example, 3 shown of 12 gives 0.25.
		float fShowRatio = (float)m_nRowShow / (float)m_nRowMax;

		InfoWnd rInfoScr = new InfoWnd(ID_V_SCROLL, nOX, nOY, nWidth, nHeight,
			this);

		ChildParamScrollBarV rParamScr = new ChildParamScrollBarV(fShowRatio);

		rInfoScr.PARAM = rParamScr;

		ChildScrollBar rScr = MgrWnd.CreateScr(rInfoScr);

		if (rFlick != null)
		{
			float fOffsetY = rFlick.GetOffsetRatioY();

			// The saved offset is carried over to the new slider unless it is NaN.
			if (float.IsNaN(fOffsetY) == false)
			{
				rScr.SetSliderValue(fOffsetY);
			}
		}
	}
}
