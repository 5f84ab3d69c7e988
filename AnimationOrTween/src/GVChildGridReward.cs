/// <summary>
/// Builds a grid of reward items. MakeGridList creates the GVSelGridReward list, sized for all
/// m_nColMax by m_nRowMax items, inside a viewport of the shown grid size. Static CalcWidth and
/// CalcHeight return item size times the shown count, adding SCR_W when fewer than the maximum rows
/// (for width) or columns (for height) are shown. Scroll bars are left to ChildGridBase.
/// </summary>
public class GVChildGridReward : ChildGridBase
{
	public GVChildGridReward() {}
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
		GVSPGridReward rParam = GetParam<GVSPGridReward>();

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

		MgrWnd.CreateSubUI<GVSelGridReward>(rInfo, 2 );
	}
	protected override int CalcItemWidth()
	{
		return GVSelItemReward.CalcWidth();
	}
	protected override int CalcItemHeight()
	{
		return GVSelItemReward.CalcHeight();
	}
	public static int CalcWidth( int _col, int _row, int _row_max )
	{
		int iRet = GVSelItemReward.CalcWidth() * _col;
		if( _row_max > _row ) iRet += SCR_W;
		return iRet;
	}
	public static int CalcHeight( int _row, int _col, int _col_max )
	{
		int iRet = GVSelItemReward.CalcHeight() * _row;
		if( _col_max > _col ) iRet += SCR_W;
		return iRet;
	}
}
