/*
 * Builds a list of GVSelItemPremiumService rows in a GVSelListPremiumService sub UI. The content
 * height covers every item and the viewport covers m_nItemShow rows. Scroll bar handling is left
 * to ChildListBase. The static CalcWidth and CalcHeight give the outer size for a parent layout.
 */
using UnityEngine;

public class GVChildListPremiumService : ChildListBase
{
    //##################################################
	/// @name Method(ChildBase)
    //##################################################
	//===============================
	/// @name 初期化
	//===============================
    public GVChildListPremiumService() {}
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
		GVSPListPremiumService Param = GetParam<GVSPListPremiumService>();

		int nX				= 0;
		int nY				= 0;
		int nWidth			= CalcItemWidth();;
       	// For example, 7 items of 64 pixels give 448 pixels of content, and 3 shown rows give a
       	// 192-pixel viewport.
       	int nHeight			= CalcItemHeight() * m_nItemNum;


        // The sub list is created under ID_LIST at this child's origin, with this child's
        // parameter object.
        MgrWnd.CreateSubUI<GVSelListPremiumService>(new InfoWnd( ID_LIST, 0, 0,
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
    protected override int CalcItemWidth() { return GVSelItemPremiumService.CalcWidth(); }
	
	
	//===============================
	/// @name 各子要素高の計算
    /// @-
    /// @param   下地となる要素
    /// @return  座標値(Pixcel)
	//===============================
	//override
	protected override int CalcItemHeight() { return GVSelItemPremiumService.CalcHeight(); }
	
	/// <summary>
	/// The outer width adds 8 pixels and SCR_W to the item width.
	/// </summary>
	public static int CalcWidth() { return GVSelItemPremiumService.CalcWidth() + 8 + SCR_W; }
	/// <summary>
	/// Height of _show rows of GVSelItemPremiumService.
	/// </summary>
	public static int CalcHeight( int _show ) { return GVSelItemPremiumService.CalcHeight() * _show; }
}
