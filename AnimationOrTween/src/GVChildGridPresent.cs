/*
 * Builds a scrollable grid of present items. MakeGridList creates the GVSelGridPresent list, sized
 * for all m_nColMax by m_nRowMax items, inside a viewport of the shown grid size. Refresh and
 * RefreshOnlyData find that list through ID_LIST and forward new rows to it. Scroll bar creation
 * is left to ChildGridBase.
 */
using System.Collections.Generic;

public class GVChildGridPresent : ChildGridBase
{
	public GVChildGridPresent() {}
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
		GVSPGridPresent rParam = GetParam<GVSPGridPresent>();

		int		iItemWidth = CalcItemWidth() * m_nColMax;
		int		iItemHeight = CalcItemHeight() * m_nRowMax;

		InfoWnd rInfo = new InfoWnd( ID_LIST, 
									0, 0, iItemWidth, iItemHeight, 
									this )
									{
										PARAM = rParam,
										PARAM_SUBUI = new WndParamSubUI( 0, 0, CalcGridShowWidth(), CalcGridShowHeight(), this, false )
									};

		MgrWnd.CreateSubUI<GVSelGridPresent>(rInfo, 2 );
	}
	public void Refresh( List<GVSPItemPresent> arList )
	{
		GVSelGridPresent gv = MgrWnd.Find( ID_LIST ) as GVSelGridPresent;
		if( null == gv ) return;

		gv.Refresh(arList);
	}

	/// <summary>
	/// Uses the same lookup as Refresh but calls the list's RefreshOnlyData; both return quietly
	/// when the list is absent.
	/// </summary>
	public void RefreshOnlyData( List<GVSPItemPresent> arList )
	{
		GVSelGridPresent gv = MgrWnd.Find( ID_LIST ) as GVSelGridPresent;
		if( null == gv ) return;

		gv.RefreshOnlyData(arList);
	}
	protected override int CalcItemWidth()
	{
		return GVSelItemPresent.CalcWidth();
	}
	protected override int CalcItemHeight()
	{
		return GVSelItemPresent.CalcHeight();
	}
	/// <summary>
	/// Item width times _col, plus MHX twice, plus SCR_W and one more MHX when _row is below
	/// _row_max.
	/// </summary>
	public static int CalcWidth( int _col, int _row, int _row_max )
	{
		int iRet = GVSelItemPresent.CalcWidth() * _col + MHX * 2;
		if( _row_max > _row ) iRet += (SCR_W + MHX);
		return iRet;
	}
	public static int CalcHeight( int _row, int _col, int _col_max )
	{
		int iRet = GVSelItemPresent.CalcHeight() * _row + MHY * 2;
		if( _col_max > _col ) iRet += (SCR_W + MHY);
		return iRet;
	}
}
