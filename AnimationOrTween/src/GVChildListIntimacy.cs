/*
 * Builds a scrolling list of GVSelItemIntimacy rows. MakeSelectList creates a GVSelListIntimacy
 * sub UI sized from the item dimensions and the base class's m_nItemNum and m_nItemShow.
 * MakeScroll adds the base scroll bar only when there are more items than visible rows. The static
 * CalcWidth and CalcHeight give a caller the outer size to reserve for the list.
 */
using UnityEngine;

public class GVChildListIntimacy : ChildListBase
{
    //##################################################
	/// @name Method(ChildBase)
    //##################################################
	//===============================
	/// @name 初期化
	//===============================
    public GVChildListIntimacy() {}
	//override
	public override void Start()
    {
	}
	
	//===============================
	/// @name 過負荷
	//===============================
	//override
	public override void Update()
    {
	    base.Update();
	}
	
	//##################################################
	/// @name Method(ChildListBase)
    //##################################################
    //===============================
    /// @name Get
	//===============================
	//参照する要素数
	public static int MAX_VIEW_COUNT = 5;


	//===============================
	/// @name アイテムの作成
    /// @-
    /// 
    /// リストアイテムの作成
    /// 各アイテムの RefreshContent() も呼ぶ
    /// 
    /// @return  なし
	//===============================
	//override
	protected override void MakeSelectList()
	{
		GVSPListIntimacy Param = GetParam<GVSPListIntimacy>();

		int nX				= 0;
		int nY				= 0;
		int nWidth			= CalcItemWidth();;
       	// Content height covers every item, while the viewport given in PARAM_SUBUI below covers
       	// only m_nItemShow rows. For example, 60-pixel rows with 10 items and 4 shown give 600
       	// pixels of content and a 240-pixel viewport.
       	int nHeight			= CalcItemHeight() * m_nItemNum;


        // The sub list is created under ID_LIST at this child's origin, and it receives the same
        // parameter object, so it reads the same item data.
        MgrWnd.CreateSubUI<GVSelListIntimacy>(new InfoWnd( ID_LIST, 0, 0,
			                                             nWidth, nHeight,
			                                             this )
		{
			PARAM		= Param,
	        PARAM_SUBUI	= new WndParamSubUI( nX, nY,
			                                 nWidth, CalcItemHeight() * m_nItemShow,
			                                 this, false )
		} );
	}

	
    //===============================
	/// @name 各子要素幅の計算
    /// @-
    /// @param   下地となる要素
    /// @return  幅値(Pixcel)
	//===============================
	//override
    protected override int CalcItemWidth() { return GVSelItemIntimacy.CalcWidth(); }
	
	
	//===============================
	/// @name 各子要素高の計算
    /// @-
    /// @param   下地となる要素
    /// @return  座標値(Pixcel)
	//===============================
	//override
	protected override int CalcItemHeight() { return GVSelItemIntimacy.CalcHeight(); }
	
	/// <summary>
	/// The outer width is the item width plus MHX plus 2 pixels.
	/// </summary>
	public static int CalcWidth() { return GVSelItemIntimacy.CalcWidth() + MHX + 2; }

	/// <summary>
	/// Height of _show rows with no padding; for example, 5 rows of 60 pixels give 300.
	/// </summary>
	public static int CalcHeight(int _show) { return (GVSelItemIntimacy.CalcHeight() * _show); }
	
	//------------------------------
	// override
	//------------------------------
	protected override void MakeScroll()
	{
		// When every item fits (for example, 5 shown and 5 items), no scroll bar is made. With 6
		// items, the base scroll bar is built.
		if( m_nItemShow < m_nItemNum )
		{
			base.MakeScroll();
		}
	}
}
