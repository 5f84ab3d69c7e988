/*
 * Builds a list of GVSelItemQuestMiddle rows that can be rebuilt with a new parameter.
 * Rebuild(param) stores the parameter and sets the invalidate flag; the parameterless Rebuild
 * tears down the children, recreates the list and scroll bar, and checks the first middle ID.
 * Wheel input moves the slider scaled by m_fScrollRatio, then moves the list to the slider's
 * value. The content height includes 20 pixels of extra padding from CalcHeight.
 */
using UnityEngine;
using System;

public class GVChildListQuestMiddle : ChildListBase
{
    //##################################################
	/// @name Method(ChildBase)
    //##################################################
	//===============================
	/// @name 初期化
	//===============================
    public GVChildListQuestMiddle() {}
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

	//===============================
	/// @name チェック入れ
	/// @-
	/// @param   ミドルID
	/// @return  なし
	//===============================
	public void Check( int nMiddelID )
	{
		GVSelListQuestMiddle list = MgrWnd.Find( ID_LIST ) as GVSelListQuestMiddle;
		if( list == null ) {
			return;
		}


		for( int n=0; n<list.NUM_ITEM; ++n )
		{
			GVSelItemQuestMiddle item = list.GetItem( n ) as GVSelItemQuestMiddle;
			
			if( item == null ) {
				continue;
			}
			
			item.Check( item.GetMiddleID() == nMiddelID );
		}
	}

	
	//===============================
	/// @name 幅、高さ算
    /// @-
    /// @param   下地となる要素
	//===============================
	public static int CalcWidth() { return GVSelItemQuestMiddle.CalcWidth() + 8 + SCR_W; }
	/// <summary>
	/// Adds 20 pixels below the rows; for example, 5 rows of 40 pixels give 220.
	/// </summary>
	public static int CalcHeight( int _show ) { return GVSelItemQuestMiddle.CalcHeight() * _show + 20; }

	public void Rebuild( GVSPListQuestMiddle _param )
	{
		// Stores the new parameter where GetParam reads it, then flags the list for a rebuild
		// instead of rebuilding immediately.
		INIT_INFO.PARAM = _param;
		m_bInvalidate = true;
	}

	public override void Rebuild()
	{
		// Destroys children from last to first, so indices stay valid if each Destroy removes its
		// entry from m_arChild.
		for( int n=m_arChild.Count-1;0<=n; --n )
		{
			m_arChild[n].Destroy();
		}

		GVSPListQuestMiddle param = GetParam<GVSPListQuestMiddle>();

		// Item counts come from the new parameter before any sizing, because MakeSelectList and
		// MakeScroll read m_nItemNum and m_nItemShow.
		m_nItemNum = param.MAX_ITEM;
		m_nItemShow = param.SHOW_ITEM;

		// The list must exist before Check, which looks it up under ID_LIST.
		MakeSelectList();
		
		// With no entries, no row is checked; otherwise the first entry's middle ID becomes the
		// selection.
		if( 0 < param.PARAM.Count ) {
			Check( param.PARAM[0].MIDDLE_ID );
		}

		// The scroll bar is made before CalcScrollRatio, and the wheel handler below scales by the
		// resulting ratio.
		MakeScroll();
		CalcScrollRatio();

		base.Rebuild();
	}

	//--------------------------------------
	/// スクロール
	//--------------------------------------
	public override void OnWheelScroll( float fDelta )
	{
		// 行じゃないから基本継承させない。
		ChildScrollBar aobjScroll = MgrWnd.Find( ID_SCROLL ) as ChildScrollBar;
		ChildFlickable aobjList   = MgrWnd.Find( ID_LIST   ) as ChildFlickable;
		
		if( aobjList != null && aobjScroll != null )					
		{
			float delta = fDelta;
			// The raw wheel delta is scaled into slider units by m_fScrollRatio. If either window
			// is missing, the wheel does nothing.
			delta *= m_fScrollRatio;
			
			aobjScroll.AddSliderValue( delta );
			// The list offset follows the slider's value after the slider applies the change, so
			// list and bar stay in step.
			aobjList.SetOffsetByRatioY( aobjScroll.VALUE );
		}
	}
	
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
		GVSPListQuestMiddle Param = GetParam<GVSPListQuestMiddle>();

		int nX				= 0;
		int nY				= 0;
		int nWidth			= CalcItemWidth();
       	// Uses CalcHeight, so the content is 20 pixels taller than the rows alone, while the
       	// viewport is exactly m_nItemShow rows.
       	int nHeight			= CalcHeight( m_nItemNum );
		int show_height 	= CalcItemHeight() * m_nItemShow;

        MgrWnd.CreateSubUI<GVSelListQuestMiddle>(new InfoWnd( ID_LIST,
															   0, 0,
			                                                   nWidth, nHeight,
			                                                   this )
		{
			PARAM		= Param,
	        PARAM_SUBUI	= new WndParamSubUI( nX, nY,
			                                 nWidth, show_height,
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
    protected override int CalcItemWidth() { return GVSelItemQuestMiddle.CalcWidth(); }
	
	
	//===============================
	/// @name 各子要素高の計算
    /// @-
    /// @param   下地となる要素
    /// @return  座標値(Pixcel)
	//===============================
	//override
	protected override int CalcItemHeight() { return GVSelItemQuestMiddle.CalcHeight(); }
}
