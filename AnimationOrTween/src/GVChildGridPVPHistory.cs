/*
 * Builds a scrollable grid of PVP-history items. MakeGridList creates the GVSelGridPVPHistory
 * list, sized for all m_nColMax by m_nRowMax items, inside a viewport of the shown grid size.
 * Refresh later passes new rows to it, looking it up through ID_LIST. Scroll bars are built only
 * when the maximum count exceeds the shown count.
 */
using System.Collections.Generic;

public class GVChildGridPVPHistory : ChildGridBase
{
	public GVChildGridPVPHistory() {}
	public override void Start()
	{
		base.Start();
	}
	public override void Update()
	{
		base.Update();
	}
	public override void OnCreate( )
	{
		base.OnCreate();
	}
	protected override void MakeGridList()
	{
		GVSPGridPVPHistory rParam = GetParam<GVSPGridPVPHistory>();

		int		iItemPosX = 0;
		int		iItemPosY = 0;
		int		iItemWidth = CalcItemWidth() * m_nColMax;
		int		iItemHeight = CalcItemHeight() * m_nRowMax;

		InfoWnd rInfo = new InfoWnd( ID_LIST, 
									iItemPosX, iItemPosY, 
									iItemWidth, iItemHeight, 
									this )
									{
										PARAM = rParam,
										PARAM_SUBUI = new WndParamSubUI( iItemPosX, iItemPosY, CalcGridShowWidth(), CalcGridShowHeight(), this, false )
									};

		MgrWnd.CreateSubUI<GVSelGridPVPHistory>(rInfo, 2 );
	}
	/// <summary>
	/// Does nothing if the list has not been created yet, as before MakeGridList runs.
	/// </summary>
	public void Refresh( List<GVSPItemPVPHistory> arList )
	{
		GVSelGridPVPHistory gv = MgrWnd.Find( ID_LIST ) as GVSelGridPVPHistory;
		if( null == gv ) return;

		gv.Refresh(arList);
	}
	protected override int CalcItemWidth()
	{
		return GVSelItemPVPHistory.CalcWidth();
	}
	protected override int CalcItemHeight()
	{
		return GVSelItemPVPHistory.CalcHeight();
	}
	/// <summary>
	/// Item width times _col, plus MHX twice; when rows are hidden only SCR_W is added, with no
	/// extra margin.
	/// </summary>
	public static int CalcWidth( int _col, int _row, int _row_max )
	{
		int iRet = GVSelItemPVPHistory.CalcWidth() * _col + MHX * 2;
		if( _row_max > _row ) iRet += SCR_W;
		return iRet;
	}
	public static int CalcHeight( int _row, int _col, int _col_max )
	{
		int iRet = GVSelItemPVPHistory.CalcHeight() * _row + MHY * 2;
		if( _col_max > _col ) iRet += SCR_W;
		return iRet;
	}

	protected override void MakeHScroll()
	{
		if( m_nColMax <= m_nColShow ) return;
		base.MakeHScroll();
	}
	protected override void MakeVScroll()
	{
		if( m_nRowMax <= m_nRowShow ) return;
		base.MakeVScroll();
	}
}
