/// <summary>
/// Builds a grid of point-mall items. MakeGridList creates the GVSelGridPointMall list, sized for
/// all m_nColMax by m_nRowMax items, inside a viewport of the shown grid size. Static CalcWidth and
/// CalcHeight give the outer size as item size times the shown count, with no margins, plus SCR_W
/// when fewer than the maximum rows or columns are shown. Scroll bar creation is left entirely to
/// ChildGridBase.
/// </summary>
public class GVChildGridPointMall : ChildGridBase
{
	public GVChildGridPointMall() {}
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
		GVSPGridPointMall rParam = GetParam<GVSPGridPointMall>();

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

		MgrWnd.CreateSubUI<GVSelGridPointMall>(rInfo, 2 );
	}
	protected override int CalcItemWidth()
	{
		return GVSelItemPointMall.CalcWidth();
	}
	protected override int CalcItemHeight()
	{
		return GVSelItemPointMall.CalcHeight();
	}
	public static int CalcWidth( int _col, int _row, int _row_max )
	{
		int iRet = GVSelItemPointMall.CalcWidth() * _col;
		if( _row_max > _row ) iRet += SCR_W;
		return iRet;
	}
	public static int CalcHeight( int _row, int _col, int _col_max )
	{
		int iRet = GVSelItemPointMall.CalcHeight() * _row;
		if( _col_max > _col ) iRet += SCR_W;
		return iRet;
	}
}
