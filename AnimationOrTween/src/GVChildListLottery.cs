/*
 * Builds a list of GVSelItemLottery rows with a fixed 346-pixel viewport from CalcShowHeight
 * instead of a row-count viewport. MakeScroll always rebuilds a vertical scroll bar whose size
 * ratio is that viewport over the full content height. Refresh forwards new item data to the sub
 * list. Wheel input is first offered to any chance window the sub list reports, and only reaches
 * the list's own scrolling when there is none.
 */
using UnityEngine;
using System.Collections.Generic;

public class GVChildListLottery : ChildListBase
{
    //##################################################
	/// @name Method(ChildBase)
    //##################################################
	//===============================
	/// @name 初期化
	//===============================
    public GVChildListLottery() {}
	//override
	public override void Start()
    {
        base.Start();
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
		GVSPListLottery Param = GetParam<GVSPListLottery>();

		int nX				= 0;
		int nY				= 0;
		int nWidth			= CalcItemWidth();;
       	// The content height covers every item; the viewport set below is the fixed CalcShowHeight
       	// value, not m_nItemShow rows.
       	int nHeight			= CalcItemHeight() * m_nItemNum;


        MgrWnd.CreateSubUI<GVSelListLottery>(new InfoWnd( ID_LIST, 0, 0,
			                                             nWidth, nHeight,
			                                             this )
		{
			PARAM		= Param,
	        PARAM_SUBUI	= new WndParamSubUI( nX, nY,
			                                 nWidth, CalcShowHeight(),
			                                 this, false )
		} );
		
	}
	
	public void Refresh( List<GVSPItemLottery> arList )
	{
		// If the sub list under ID_LIST cannot be found, the new data is dropped without error.
		GVSelListLottery pList = MgrWnd.Find( ID_LIST ) as GVSelListLottery;
		if( pList == null ) {
			return;
		}
		
		pList.Refresh( arList );
	}
	
	//override
    protected override void MakeScroll()
    {
        // Places the bar at the right edge of this child: its x position is the child width minus
        // SCR_W, plus 4 pixels.
        int nScrX = m_infoInit.WIDTH - SCR_W + 4;
        int nScrY = 0;
        int nScrW = SCR_W;
        int nScrH = CalcShowHeight();
		
        // Scale is the visible fraction. For example, 10 items of 80 pixels give 346/800 = 0.4325.
        // Content shorter than 346 pixels clamps to 1, and so does zero items, because the float
        // division gives infinity.
        float scale = Mathf.Clamp01( (float)nScrH / (float)( CalcHeight( m_nItemNum ) ));

		// The window under ID_SCROLL is cleared before the bar is created again with the same ID.
		MgrWnd.FindDestroy( ID_SCROLL );
        MgrWnd.CreateScr( new InfoWnd( ID_SCROLL,
                                       nScrX, nScrY,
                                       nScrW, nScrH,
                                       this ){
            PARAM	= new ChildParamScrollBarV( scale )
        } );
    }
	
    //===============================
	/// @name 各子要素幅の計算
    /// @-
    /// @param   下地となる要素
    /// @return  幅値(Pixcel)
	//===============================
	//override
    protected override int CalcItemWidth() { return GVSelItemLottery.CalcWidth(); }
	
	
	//===============================
	/// @name 各子要素高の計算
    /// @-
    /// @param   下地となる要素
    /// @return  座標値(Pixcel)
	//===============================
	//override
	protected override int CalcItemHeight() { return GVSelItemLottery.CalcHeight(); }
	
	
    // スクロールホイール処理
    public override void OnWheelScroll( float fDelta)
    {
        // Wheel input goes to at most one target. The lottery chance window takes priority over
        // the ship parts chance window.
        GVSelListLottery aoList = MgrWnd.Find<GVSelListLottery>(ID_LIST);
        if (aoList != null && aoList.SelItemLotteryChanceWnd() != null)
        {
            aoList.SelItemLotteryChanceWnd().OnWheelScroll(fDelta);
            return;
        }
        else if(aoList != null && aoList.SelItemShipPartsChanceWnd() != null)
        {
            aoList.SelItemShipPartsChanceWnd().OnWheelScroll(fDelta);
            return;
        }

        // Reached only when neither chance window exists (or the sub list is missing); then the
        // normal list scrolling applies.
        base.OnWheelScroll( fDelta );
        return;
    }
    
    public static int CalcWidth() { return GVSelItemLottery.CalcWidth() + MHX + 2; }
    public static int CalcHeight( int _show ) { return GVSelItemLottery.CalcHeight() * _show; }
    /// <summary>
    /// Fixed visible height in pixels, independent of the number of items or rows shown.
    /// </summary>
    public static int CalcShowHeight() { return 346; }
}
