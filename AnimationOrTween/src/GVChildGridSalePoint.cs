/*
 * Shows sale-point items in a grid and, when they do not fit, pages them with left and right arrow
 * buttons. MakeGridList creates the GVSelGridSalePoint list, keeps a reference to it, decides
 * whether the arrows are needed and registers their click handlers. Replace makes the same
 * decision after swapping in new counts and data. Each arrow click forwards to the list's own
 * handler and then re-syncs arrow visibility with the list's m_nPage and m_nPageMax.
 */
using System.Collections.Generic;
using UnityEngine;

public class GVChildGridSalePoint : ChildGridBase
{
	public GVChildGridSalePoint() {}
	public override void Start()
	{
		base.Start();
	}
	public override void Update()
	{
		base.Update();
	}
	/// <summary>
	/// Each instance asks MgrWnd for its own pair of arrow IDs when it is constructed.
	/// </summary>
	private int ID_BTN_L = MgrWnd.GetNewWindowID();
	private int ID_BTN_R = MgrWnd.GetNewWindowID();
	GVSelGridSalePoint wndGVSelGridSalePoint;

	private const int NUM_COL = 1;
	private const int NUM_ROW = 2;
	protected override void MakeGridList()
	{
		GVSPGridSalePoint rParam = GetParam<GVSPGridSalePoint>();
		int		iItemPosX = 0;
		int		iItemPosY = 0;
		int		iItemWidth = CalcItemWidth() * m_nColMax;
		int		iItemHeight = CalcItemHeight() * m_nRowMax;
		InfoWnd rInfo = new InfoWnd( ID_LIST, 
										iItemPosX, iItemPosY, 
										iItemWidth, iItemHeight, 
										this );

		rInfo.PARAM = rParam;
		rInfo.PARAM_SUBUI = new WndParamSubUI( iItemPosX, iItemPosY, CalcGridShowWidth(), CalcGridShowHeight(), this, false );

		wndGVSelGridSalePoint = MgrWnd.CreateSubUI<GVSelGridSalePoint>(rInfo, 2 ) as GVSelGridSalePoint;

		// Arrows are needed only when the item count exceeds one screen of m_nColMax times
		// m_nRowMax; for example, 1 column by 2 rows holds 2, so 3 items show the arrows.
		if (rParam.PARAM.Count <= m_nColMax * m_nRowMax)
		{
			HidePageBtn();
		}
		else
		{
			ShowPageBtn();
			RereshPageBtnStatus();
		}
		
		this.RegCommand(ID_BTN_L, new CmdTable(FUNC_BTN_L));
		this.RegCommand(ID_BTN_R, new CmdTable(FUNC_BTN_R));
	}

	/// <summary>
	/// Only forwards the rows; unlike Replace, it does not re-check whether the arrows are needed.
	/// </summary>
	public void Refresh( List<GVSPItemSalePoint> arList )
	{
		GVSelGridSalePoint gv = MgrWnd.Find( ID_LIST ) as GVSelGridSalePoint;
		if( null == gv ) return;

		gv.Refresh(arList);
	}

	public void Replace(GVSPGridSalePoint rInParam)
	{
		GVSelGridSalePoint gv = MgrWnd.Find( ID_LIST ) as GVSelGridSalePoint;
		if( null != gv )
		{
			m_nColShow = rInParam.COL_SHOW;
			m_nColMax  = rInParam.COL_MAX;
			
			m_nRowShow = rInParam.ROW_SHOW;
			m_nRowMax  = rInParam.ROW_MAX;
			
			MakeHScroll();
			MakeVScroll();
			gv.Replace( rInParam );
			m_infoInit.PARAM = rInParam;

			if (rInParam.PARAM.Count <= m_nColMax * m_nRowMax)
			{
				HidePageBtn();
			}
			else
			{
				ShowPageBtn();
				RereshPageBtnStatus();
			}
		}
	}

	public void ShowPageBtn()
	{
		WndBase wb_l = MgrWnd.Find(ID_BTN_L);
		WndBase wb_r = MgrWnd.Find(ID_BTN_R);
		if (null == wb_l)
		{
			int iPosX = -40;
			// Arrows are created once and reused. Each is placed at half the full list height less
			// 40, clamped at 0; for example, item height 100 with 2 rows gives 60. The left arrow
			// starts 40 left of the list and the right one just past the list's full width.
			int iPosY = (CalcItemHeight() * m_nRowMax) / 2 - 40;
			iPosY = Mathf.Max(0, iPosY);
			IWBtnBtn ii = new IWBtnBtn(ID_BTN_L, (int)E_SYS_BTN.GENERIC_ALLOW_L, iPosX, iPosY, this);

			wb_l = MgrWnd.CreateBtn(ii);
			wb_l.SetTweenScale(S_INFO_TWEEN_BASE.E_TWEEN.SIN_RETURN_LOOP, new Vector2(1.2f, 1.2f), 1.0f);
		}
		if (null == wb_r)
		{
			int iPosX = CalcItemWidth() * m_nColMax;
			int iPosY = (CalcItemHeight() * m_nRowMax) / 2 - 40;
			iPosY = Mathf.Max(0, iPosY);
			IWBtnBtn ii = new IWBtnBtn(ID_BTN_R, (int)E_SYS_BTN.GENERIC_ALLOW_R, iPosX, iPosY, this);

			wb_r = MgrWnd.CreateBtn(ii);
			wb_r.SetTweenScale(S_INFO_TWEEN_BASE.E_TWEEN.SIN_RETURN_LOOP, new Vector2(1.2f, 1.2f), 1.0f);
		}
		wb_l.Show();
		wb_r.Show();
	}

	public void HidePageBtn()
	{
		WndBase wb_l = MgrWnd.Find(ID_BTN_L);
		WndBase wb_r = MgrWnd.Find(ID_BTN_R);
		if (null != wb_l)
		{
			wb_l.Hide();
		}
		if (null != wb_r)
		{
			wb_r.Hide();
		}
	}

	/// <summary>
	/// Hides the left arrow on page 1 and the right one when m_nPage equals m_nPageMax; with no
	/// stored list or buttons, nothing changes.
	/// </summary>
	public void RereshPageBtnStatus()
	{
		WndBase wb_l = MgrWnd.Find(ID_BTN_L);
		WndBase wb_r = MgrWnd.Find(ID_BTN_R);
		if ( null != wndGVSelGridSalePoint)
		{
			if (null != wb_l)
			{
				if (wndGVSelGridSalePoint.m_nPage == 1)	wb_l.Hide();
				else wb_l.Show();
			}
			if( null != wb_r)
			{
				if (wndGVSelGridSalePoint.m_nPageMax == wndGVSelGridSalePoint.m_nPage) wb_r.Hide();
				else wb_r.Show();
			}
		}
	}

	public bool FUNC_BTN_L(int _type, object _param)
	{
		WndBase wb_l = MgrWnd.Find(ID_BTN_L);
		WndBase wb_r = MgrWnd.Find(ID_BTN_R);
		// Type 0 forwards the click to the list's FUNC_BTN_L and re-syncs the arrows, returning
		// true even when no list is stored; other types return false.
		if (_type == 0)
		{
			if (null != wndGVSelGridSalePoint)
			{
				wndGVSelGridSalePoint.FUNC_BTN_L(_type, _param);
				RereshPageBtnStatus();
			}
			return true;
		}

		return false;
	}

	public bool FUNC_BTN_R(int _type, object _param)
	{
		WndBase wb_l = MgrWnd.Find(ID_BTN_L);
		WndBase wb_r = MgrWnd.Find(ID_BTN_R);
		if (_type == 0)
		{
			if (null != wndGVSelGridSalePoint)
			{
				wndGVSelGridSalePoint.FUNC_BTN_R(_type, _param);
				RereshPageBtnStatus();
			}
			return true;
		}
		return false;
	}

	protected override int CalcItemWidth()
	{
		return GVSelItemSalePoint.CalcWidth();
	}
	protected override int CalcItemHeight()
	{
		return GVSelItemSalePoint.CalcHeight();
	}
	public static int CalcWidth( int _col, int _row, int _row_max )
	{
		int iRet = GVSelItemSalePoint.CalcWidth() * _col;
		if( _row_max > _row ) iRet += SCR_W;
		return iRet;
	}
	public static int CalcHeight( int _row, int _col, int _col_max )
	{
		int iRet = GVSelItemSalePoint.CalcHeight() * _row;
		if( _col_max > _col ) iRet += SCR_W;
		return iRet;
	}

	/// <summary>
	/// Factory that creates this window through MgrWnd.CreateWindow from the given InfoWnd.
	/// </summary>
	public static GVChildGridSalePoint CreateFunc( InfoWnd rInfo )
	{
		return MgrWnd.CreateWindow<GVChildGridSalePoint>(rInfo);
	}
}
