/*
 * Builds a scrollable list of facility build items. MakeSelectList creates a sub-UI list whose
 * full height covers every item, with a viewport of m_nItemShow items. MakeScroll adds a scroll
 * part only when the item count exceeds SHOW_ITEM. Check marks the item whose fix ID matches and
 * unmarks the rest.
 */
using UnityEngine;

public class GVChildListHomebaseFacilityBuild : ChildListBase
{
	

	// PUBLIC
	// ===============================================
	/// <summary>
	/// ★コンストラクター
	/// </summary>
	public GVChildListHomebaseFacilityBuild()
	{

	}
	override public void Start()
	{
		base.Start();
	}
	// 毎フレーム実行
	override public void Update()
	{
		base.Update();
	}

	
	// PROTECTED
	// ===============================================
	// リスト作成
	protected override void MakeSelectList()
	{	
		GVSPListHomebaseFacilityBuild	param		= this.GetParam<GVSPListHomebaseFacilityBuild>( );
		
		int	nItemX	= 0;
		int	nItemY	= 0;
		
		int	nItemW	= CalcItemWidth();
		// This is the full content height; for example, eight items of height h give 8h, while the
		// viewport passed below uses m_nItemShow instead.
		int	nItemH	= CalcItemHeight() * m_nItemNum;

		InfoWnd	infoSelList	= new InfoWnd(ID_LIST, 0, 0, nItemW, nItemH, this);
		infoSelList.PARAM		= param;
		infoSelList.PARAM_SUBUI	= new WndParamSubUI(nItemX, nItemY, nItemW, CalcItemHeight() * m_nItemShow, this, false);
		MgrWnd.CreateSubUI<GVSelListHomebaseFacilityBuild>(infoSelList, 2);
		
	}
	protected override int CalcItemWidth()
	{
		return GVSelItemHomebaseFacilityBuild.CalcWidth();
	}
	
	/// <summary>
	/// 実アイテム縦幅
	/// </summary>
	/// <returns></returns>
	protected override int CalcItemHeight()
	{
		return GVSelItemHomebaseFacilityBuild.CalcHeight();
	}
	
	/// <summary>
	/// 横幅計算
	/// </summary>
	/// <returns></returns>
	public static int CalcWidth()
	{
		// The outer width adds SCR_W to the item width.
		return GVSelItemHomebaseFacilityBuild.CalcWidth() + SCR_W;
	}
	
	/// <summary>
	/// 縦幅計算
	/// </summary>
	/// <returns></returns>
	public static int CalcHeight(int nShow)
	{
		return GVSelItemHomebaseFacilityBuild.CalcHeight() * nShow;
	}
	
	
	protected override void MakeScroll()
	{
		GVSPListHomebaseFacilityBuild	param		= this.GetParam<GVSPListHomebaseFacilityBuild>( );
		// Returns early when all items fit; for example, three items with SHOW_ITEM 4 get no
		// scroll part.
		if(m_nItemNum <= param.SHOW_ITEM)	return;
		MgrWnd.FindDestroy(ID_SCROLL);
		base.MakeScroll();
	}
	
	public void Check(int nIdentify)
	{
		GVSelListHomebaseFacilityBuild	list	= MgrWnd.Find(ID_LIST) as GVSelListHomebaseFacilityBuild;
		// If the list window is not found, nothing is changed.
		if(null == list)	return;
		
		for(int i=0;i<list.NUM_ITEM;++i)
		{
			GVSelItemHomebaseFacilityBuild item	= list.GetItem(i) as GVSelItemHomebaseFacilityBuild;
			if(null == item)		continue;
			// Each item is set to whether its fix ID equals nIdentify, so no match leaves every
			// item unchecked.
			item.Check(item.GetFixID() == nIdentify);
		}
	}
	
}
