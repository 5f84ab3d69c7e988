/// <summary>
/// Builds a scrollable grid of market-detail items. MakeGridList needs a GVSPGridMarketDetail
/// parameter and otherwise creates the GVSelGridMarketDetail list, sized for all m_nColMax by
/// m_nRowMax items, inside a viewport of the shown grid size. Static CalcWidth and CalcHeight give
/// the outer size for a shown count: item size times count, plus MHX or MHY twice, plus SCR_W and
/// one more margin when fewer than the maximum are shown. Scroll bars are built only when the
/// maximum exceeds the shown count.
/// </summary>
public class GVChildGridMarketDetail : ChildGridBase
{
	public GVChildGridMarketDetail() {}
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
		GVSPGridMarketDetail rParam = GetParam<GVSPGridMarketDetail>();
		if(null == rParam) return;

		int		iItemWidth = GVSelItemMarketDetail.CalcWidth() * m_nColMax;
		int		iItemHeight = GVSelItemMarketDetail.CalcHeight() * m_nRowMax;

		InfoWnd rInfo = new InfoWnd( ID_LIST, 
									0, 0, iItemWidth, iItemHeight, this )
									{
										PARAM = rParam,
										PARAM_SUBUI = new WndParamSubUI( 0, 0, CalcGridShowWidth(), CalcGridShowHeight(), this, false )
									};

		MgrWnd.CreateSubUI<GVSelGridMarketDetail>(rInfo, 2 );
	}
	protected override int CalcItemWidth()
	{
		return GVSelItemMarketDetail.CalcWidth();
	}
	protected override int CalcItemHeight()
	{
		return GVSelItemMarketDetail.CalcHeight();
	}
	public static int CalcWidth( int _col, int _row, int _row_max )
	{
		int iRet = GVSelItemMarketDetail.CalcWidth() * _col + MHX * 2;
		if( _row_max > _row ) iRet += (SCR_W + MHX);
		return iRet;
	}
	public static int CalcHeight( int _row, int _col, int _col_max )
	{
		int iRet = GVSelItemMarketDetail.CalcHeight() * _row + MHY * 2;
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
