/// <summary>
/// Builds a scrollable grid of season purchase-detail items. MakeGridList needs a
/// GVSPGridSeasonCPPurchaseDetail parameter and otherwise creates the list, sized from the bare
/// item size times m_nColMax and m_nRowMax, inside a viewport of the shown grid size. Meanwhile,
/// CalcItemWidth reports the item width plus 20 to ChildGridBase. Static CalcWidth and CalcHeight
/// add MHX or MHY twice, plus SCR_W and one more margin when fewer than the maximum are shown.
/// Scroll bars are built only when the maximum exceeds the shown count.
/// </summary>
public class GVChildGridSeasonCPPurchaseDetail : ChildGridBase
{
	public GVChildGridSeasonCPPurchaseDetail() {}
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
		GVSPGridSeasonCPPurchaseDetail rParam = GetParam<GVSPGridSeasonCPPurchaseDetail>();
		if(null == rParam) return;

		int		iItemWidth = GVSelItemSeasonCPPurchaseDetail.CalcWidth() * m_nColMax;
		int		iItemHeight = GVSelItemSeasonCPPurchaseDetail.CalcHeight() * m_nRowMax;

		InfoWnd rInfo = new InfoWnd( ID_LIST, 
									0, 0, iItemWidth, iItemHeight, 
									this )
									{
										PARAM = rParam,
										PARAM_SUBUI = new WndParamSubUI( 0, 0, CalcGridShowWidth(), CalcGridShowHeight(), this, false )
									};

		MgrWnd.CreateSubUI<GVSelGridSeasonCPPurchaseDetail>(rInfo, 2 );
	}
	protected override int CalcItemWidth()
	{
		return GVSelItemSeasonCPPurchaseDetail.CalcWidth() + 20;
	}
	protected override int CalcItemHeight()
	{
		return GVSelItemSeasonCPPurchaseDetail.CalcHeight();
	}
	public static int CalcWidth( int _col, int _row, int _row_max )
	{
		int iRet = GVSelItemSeasonCPPurchaseDetail.CalcWidth() * _col + MHX * 2;
		if( _row_max > _row ) iRet += (SCR_W + MHX);
		return iRet;
	}
	public static int CalcHeight( int _row, int _col, int _col_max )
	{
		int iRet = GVSelItemSeasonCPPurchaseDetail.CalcHeight() * _row + MHY * 2;
		if( _col_max > _col ) iRet += (SCR_W + MHY);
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
