/*
 * Builds a scrollable ship grid whose item size comes from the FLAG of its GVSPGridShip parameter.
 * MakeGridList creates the GVSelGridShip list, sized for all m_nColMax by m_nRowMax items, inside
 * a viewport of the shown grid size, and Refresh forwards new rows to it through ID_LIST. Checked
 * state lives in the parameter's items, and GetCheckList reads it from there. Scroll bars are
 * built only when the maximum exceeds the shown count.
 */
using System.Collections.Generic;

public class GVChildGridShip : ChildGridBase
{
	/// <summary>
	/// Only set here, so SLIDE_BAR always reports true.
	/// </summary>
	bool m_bSliderBar = true;

	public GVChildGridShip() {}
	public bool SLIDE_BAR { get { return m_bSliderBar; } }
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
		GVSPGridShip gv_param = GetParam<GVSPGridShip>();

		int		iItemPosX = 0;
		int		iItemPosY = 0;
		int		iItemWidth = CalcItemWidth() * m_nColMax;
		int		iItemHeight = CalcItemHeight() * m_nRowMax;

		InfoWnd rInfo = new InfoWnd( ID_LIST, 
									 iItemPosX, iItemPosY, 
									 iItemWidth, iItemHeight, 
									 this )
									 {
										 PARAM = gv_param,
										 PARAM_SUBUI = new WndParamSubUI( iItemPosX, iItemPosY, CalcGridShowWidth(), CalcGridShowHeight(), this, false )
									 };

		MgrWnd.CreateSubUI<GVSelGridShip>(rInfo, 2 );
	}

	public void Refresh( List<GVSPItemShip> arList )
	{
		GVSelGridShip gv = MgrWnd.Find( ID_LIST ) as GVSelGridShip;
		if( null == gv ) return;

		gv.Refresh(arList);
	}

	/// <summary>
	/// Collects the UIDs of items whose CHECK is true, in parameter order, into a new list on each
	/// call; when none are checked, the list is empty.
	/// </summary>
	public List<S_INFO_UID> GetCheckList()
	{
		GVSPGridShip gv_param = GetParam<GVSPGridShip>();

		List<S_INFO_UID> rRArList = new List<S_INFO_UID>();
		foreach(GVSPItemShip rR1 in gv_param.PARAM)
		{
			if(true == rR1.CHECK)rRArList.Add(rR1.UID);
		}
		return rRArList;
	}

	protected override int CalcItemWidth()
	{
		GVSPGridShip rParam = GetParam<GVSPGridShip>();
		return GVSelItemShip.CalcWidth(rParam.FLAG);
	}
	protected override int CalcItemHeight()
	{
		GVSPGridShip rParam = GetParam<GVSPGridShip>();
		return GVSelItemShip.CalcHeight(rParam.FLAG);
	}
	/// <summary>
	/// Item width for nFlag times nCol, plus SCR_W when nRow is below nRowMax; no margins are
	/// added.
	/// </summary>
	public static int CalcWidth( int nCol, int nRow, int nRowMax, int nFlag )
	{
		int iRet = GVSelItemShip.CalcWidth(nFlag) * nCol;
		if( nRowMax > nRow ) iRet += SCR_W;
		return iRet;
	}

	public static int CalcHeight( int nRow, int nCol, int nColMax, int nFlag )
	{
		int iRet = GVSelItemShip.CalcHeight(nFlag) * nRow;
		if( nColMax > nCol ) iRet += SCR_W;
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
