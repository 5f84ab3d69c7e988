/*
 * Builds a list of GVSelItemPremiumServiceDetail rows with a fixed SHOW_HEIGHT viewport instead of
 * a row-count viewport. MakeScroll always creates a vertical scroll bar at the right edge, sized
 * by the ratio of that fixed height to the full content height. The static CalcWidth and
 * CalcHeight give outer sizes to a parent layout.
 */
using UnityEngine;

public class GVChildListPremiumServiceDetail : ChildListBase
{
    /// <summary>
    /// Visible height in pixels, shared by the sub list viewport and the scroll bar so the two stay
    /// the same height.
    /// </summary>
    private const int SHOW_HEIGHT = 212;
    
    //##################################################
	/// @name Method(ChildBase)
    //##################################################
	//===============================
	/// @name 初期化
	//===============================
    public GVChildListPremiumServiceDetail() {}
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
		GVSPListPremiumServiceDetail Param = GetParam<GVSPListPremiumServiceDetail>();

		int nX				= 0;
		int nY				= 0;
		int nWidth			= CalcItemWidth();
       	int nHeight			= CalcItemHeight() * m_nItemNum;


        // The viewport passed in PARAM_SUBUI is SHOW_HEIGHT, whatever m_nItemShow holds.
        MgrWnd.CreateSubUI<GVSelListPremiumServiceDetail>(new InfoWnd( ID_LIST, 0, 0,
			                                                  nWidth, nHeight,
			                                                  this )
		{
			PARAM		= Param,
	        PARAM_SUBUI	= new WndParamSubUI( nX, nY,
			                                 nWidth, SHOW_HEIGHT,
			                                 this, false )
		} );
	}
	
	//------------------------------
	// override
	//------------------------------
	protected override void MakeScroll()
	{
		// The bar's x position is this child's width minus SCR_W, plus 4 pixels.
		int nScrX = m_infoInit.WIDTH - SCR_W + 4;
		int nScrY = 0;
		int nScrW = SCR_W;
		int nScrH = SHOW_HEIGHT;

		// Visible fraction: for example, 10 items of 50 pixels give 212/500 = 0.424. Fewer than
		// 212 pixels of content, or zero items, clamp to 1.
		float scale = Mathf.Clamp01( (float)nScrH / (float)( CalcItemHeight() * m_nItemNum ));

		// Unlike the base version, this creates the bar without checking whether the items
		// overflow the view.
		MgrWnd.CreateScr( new InfoWnd( ID_SCROLL,
		                               nScrX, nScrY,
		                               nScrW, nScrH,
		                               this )
		{
			PARAM = new ChildParamScrollBarV( scale )
		} );
	}
	
    //===============================
	/// @name 各子要素幅の計算
    /// @-
    /// @param   下地となる要素
    /// @return  幅値(Pixcel)
	//===============================
	//override
    protected override int CalcItemWidth() { return GVSelItemPremiumServiceDetail.CalcWidth(); }
	
	
	//===============================
	/// @name 各子要素高の計算
    /// @-
    /// @param   下地となる要素
    /// @return  座標値(Pixcel)
	//===============================
	//override
	protected override int CalcItemHeight() { return GVSelItemPremiumServiceDetail.CalcHeight(); }
	
	public static int CalcWidth() { return GVSelItemPremiumServiceDetail.CalcWidth() + 8 + SCR_W; }
	public static int CalcHeight( int _show ) { return GVSelItemPremiumServiceDetail.CalcHeight() * _show; }
}
