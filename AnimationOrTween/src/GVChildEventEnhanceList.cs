/*
 * Shows GVSelItemEventEnhance rows as a scrollable list inside a ChildListBase. The window is one
 * item wide plus a scrollbar. MakeScroll adds a vertical scrollbar only when the rows are taller
 * than the window. MakeSelectList creates a sub-UI list whose content height covers every item
 * while its viewport shows either m_nItemShow rows or the default 290.
 */
using UnityEngine;

//_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/
// 定義
//_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/

public class GVChildEventEnhanceList : ChildListBase
{
	#region DEFINITIONS
	#endregion
	
	/// <summary>
	/// This is the default height used whenever the window is not taller than it.
	/// </summary>
	private const int	HEIGHT	= 290 ;
	
	//===========================================================================
	// CREATE & DESTROY
	//===========================================================================
	
    public GVChildEventEnhanceList()
    {
	}
	
	new private void	Start()
	{
		base.Start() ;
	}
	
	new private void	Update()
	{
		base.Update() ;
	}

	/// <summary>
	/// 生成
	/// </summary>
	public override void	OnCreate()
	{
		base.OnCreate() ;
	}
	
    public static int CalcWidth()
	{
		// SCR_W is added to the width to leave room for the scrollbar.
		return GVSelItemEventEnhance.CalcWidth() + WndBase.SCR_W ;
	}

    public static int CalcHeight()
	{
		return HEIGHT ;
	}

    /// <summary>
    /// For example, showing 5 rows gives 5 × the item height.
    /// </summary>
    public static int CalcHeight( int _show )
	{
		return GVSelItemEventEnhance.CalcHeight() * _show ;
	}

	protected override int CalcItemWidth()
	{
		return GVSelItemEventEnhance.CalcWidth() ;
	}
	
	protected override int CalcItemHeight()
	{
		return GVSelItemEventEnhance.CalcHeight() ;
	}

	protected override void MakeScroll()
	{
		// The old scrollbar is removed first, so repeated calls never leave two windows with
		// ID_SCROLL.
		MgrWnd.FindDestroy( ID_SCROLL ) ;
		// The scrollbar is created only when the total height of all m_nItemNum rows exceeds the
		// window's height.
		if( m_infoInit.HEIGHT < CalcHeight( m_nItemNum ) )
		{
			// The bar sits at the right edge: the window width minus SCR_W, nudged 4 to the right.
			int x = m_infoInit.WIDTH - SCR_W + 4 ;
			int y = 0 ;
			int width  = SCR_W ;
			// The visible height is m_nItemShow rows when the window is taller than 290; otherwise
			// it is 290.
			int height = ( m_infoInit.HEIGHT > CalcHeight() ) ? CalcItemHeight() * m_nItemShow : CalcHeight() ;
			// The thumb size is the visible height over the total content height, clamped to 0..1.
			// For example, 290 / 580 gives 0.5.
			float scrollSize = Mathf.Clamp01( ( float )height / ( float )CalcHeight( m_nItemNum ) ) ;
		
			MgrWnd.CreateScr(
				new InfoWnd( ID_SCROLL, x, y, width, height , this )
				{
					PARAM = new ChildParamScrollBarV( scrollSize )
				}
			) ;
		}
	}
	
	protected override void MakeSelectList()
	{
		GVSPListEventEnhance param = GetParam<GVSPListEventEnhance>() ;

		var x = 0 ;
		var y = 0 ;
		
		int width  = CalcItemWidth() ;
		// height spans all items and is the scrollable content; heightSub is the visible viewport,
		// computed the same way as in MakeScroll.
		int height = ( m_infoInit.HEIGHT > CalcHeight() ) ? CalcItemHeight() * m_nItemNum  : CalcHeight() ;
		int heightSub = ( m_infoInit.HEIGHT > CalcHeight() ) ? CalcItemHeight() * m_nItemShow  : CalcHeight() ;
			
		MgrWnd.CreateSubUI<GVSelListEventEnhance>(	
			new InfoWnd( ID_LIST, 0, 0, width, height, this )
			{
				PARAM = param,
				
				PARAM_SUBUI = new WndParamSubUI(
					x, y, width, heightSub, this, false
				),
			},
			2
		) ;
	}

}
