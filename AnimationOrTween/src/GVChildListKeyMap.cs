/*
 * Builds a list of GVSelItemKeyMap rows inside a GVSelListKeyMap sub UI. The content height spans
 * all m_nItemNum items and the viewport spans m_nItemShow rows. Scroll bar creation is left to
 * ChildListBase because MakeScroll is not overridden here. The static CalcWidth and CalcHeight let
 * a parent size the list before creating it.
 */
using UnityEngine;

public class GVChildListKeyMap : ChildListBase
{
    //##################################################
	/// @name Method(ChildBase)
    //##################################################
	//===============================
	/// @name 初期化
	//===============================
    public GVChildListKeyMap() {}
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
		GVSPListKeyMap Param = GetParam<GVSPListKeyMap>();

		int nX				= 0;
		int nY				= 0;
		int nWidth			= CalcItemWidth();;
       	// Full content height: for example, 40-pixel rows with 12 items give 480, while a viewport
       	// of 5 rows is 200.
       	int nHeight			= CalcItemHeight() * m_nItemNum;


        // The sub list is created under ID_LIST, and this child's parameter object is handed to it
        // unchanged.
        MgrWnd.CreateSubUI<GVSelListKeyMap>(new InfoWnd( ID_LIST, 0, 0,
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
    protected override int CalcItemWidth() { return GVSelItemKeyMap.CalcWidth(); }
	
	
	//===============================
	/// @name 各子要素高の計算
    /// @-
    /// @param   下地となる要素
    /// @return  座標値(Pixcel)
	//===============================
	//override
	protected override int CalcItemHeight() { return GVSelItemKeyMap.CalcHeight(); }
	
	/// <summary>
	/// The outer width adds 8 pixels and SCR_W to the item width, leaving room beside the rows.
	/// </summary>
	public static int CalcWidth() { return GVSelItemKeyMap.CalcWidth() + 8 + SCR_W; }
	/// <summary>
	/// Height of _show rows, with no padding added.
	/// </summary>
	public static int CalcHeight(int _show) { return GVSelItemKeyMap.CalcHeight() * _show; }
}
