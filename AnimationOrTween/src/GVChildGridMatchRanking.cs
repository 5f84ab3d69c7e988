/*
 * Builds a scrollable ranking grid whose item size depends on the MODE of its GVSPGridMatchRanking
 * parameter. MakeGridList creates the GVSelGridMatchRanking list, sized for all m_nColMax by
 * m_nRowMax items, inside a viewport of the shown grid size. Refresh later passes new rows to that
 * list, which it finds again through ID_LIST. Scroll bars are built only when the maximum count
 * exceeds the shown count.
 */
using System.Collections.Generic;

public class GVChildGridMatchRanking : ChildGridBase
{
	public GVChildGridMatchRanking() {}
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
		GVSPGridMatchRanking rParam = GetParam<GVSPGridMatchRanking>();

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

		MgrWnd.CreateSubUI<GVSelGridMatchRanking>(rInfo, 2 );
	}
	public void Refresh( List<GVSPItemMatchRanking> arList )
	{
		GVSelGridMatchRanking gv = MgrWnd.Find( ID_LIST ) as GVSelGridMatchRanking;
		if( null == gv ) return;

		gv.Refresh(arList);
	}
	protected override int CalcItemWidth()
	{
		GVSPGridMatchRanking rParam = GetParam<GVSPGridMatchRanking>();
		return GVSelItemMatchRanking.CalcWidth(rParam.MODE);
	}
	protected override int CalcItemHeight()
	{
		GVSPGridMatchRanking rParam = GetParam<GVSPGridMatchRanking>();
		return GVSelItemMatchRanking.CalcHeight(rParam.MODE);
	}
	/// <summary>
	/// Outer width for _col shown columns is the item width for the mode times _col, plus MHX
	/// twice, plus SCR_W when _row is below _row_max. Both listed modes use the width for that
	/// mode; any other mode leaves the base at 0, so only SCR_W can be added.
	/// </summary>
	public static int CalcWidth( int _col, int _row, int _row_max, GVCPMatchRankingList.E_MODE eMode = GVCPMatchRankingList.E_MODE.RANKING_CLOSE )
	{
		int iRet = 0;
		switch(eMode)
		{
		case GVCPMatchRankingList.E_MODE.RANKING_CLOSE:
			iRet = GVSelItemMatchRanking.CalcWidth(GVCPMatchRankingList.E_MODE.RANKING_CLOSE) * _col + MHX * 2;
			break;
			
		case GVCPMatchRankingList.E_MODE.RANKING_HIGH:
			iRet = GVSelItemMatchRanking.CalcWidth(eMode) * _col + MHX * 2;
			break;
		}

		if( _row_max > _row ) iRet += SCR_W;
		return iRet;
	}
	/// <summary>
	/// Same shape as CalcWidth, but the base is reduced by 100 in RANKING_CLOSE mode and by 20 in
	/// RANKING_HIGH mode.
	/// </summary>
	public static int CalcHeight( int _row, int _col, int _col_max, GVCPMatchRankingList.E_MODE eMode = GVCPMatchRankingList.E_MODE.RANKING_CLOSE )
	{
		int iRet = 0;
		switch(eMode)
		{
		case GVCPMatchRankingList.E_MODE.RANKING_CLOSE:
			iRet = GVSelItemMatchRanking.CalcHeight(GVCPMatchRankingList.E_MODE.RANKING_CLOSE) * _row + MHY * 2 - 100;
			break;

		case GVCPMatchRankingList.E_MODE.RANKING_HIGH:
			iRet = GVSelItemMatchRanking.CalcHeight(eMode) * _row + MHY * 2 - 20;
			break;
		}
		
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
