/*
 * Builds a list of GVSelItemKeyMapBonus rows in a GVSelListKeyMapBonus sub UI. The content spans
 * all items and the viewport spans m_nItemShow rows. MakeScroll rebuilds the scroll bar only when
 * the item count exceeds the SHOW_ITEM value in the GVSPListKeyMapBonus parameter. The static
 * CalcWidth and CalcHeight give the outer size a parent must reserve.
 */
using UnityEngine;

public class GVChildListKeyMapBonus : ChildListBase
{
    //##################################################
	/// @name Method(ChildBase)
    //##################################################
	//===============================
	/// @name 初期化
	//===============================
    public GVChildListKeyMapBonus() {}
	void Start()
    {
		base.Start();
	}
	
	//===============================
	/// @name 過負荷
	//===============================
	void Update()
    {
	    base.Update();
	}
	

	public override void OnCreate()
    {
        
		// Adds nothing of its own; creation runs entirely through ChildListBase.
		base.OnCreate();
    }

	
	//##################################################
	/// @name Method(ChildListBase)
    //##################################################

    //===============================
    /// @name 固定アイテム幅の要求
	//===============================
	public static int CalcWidth()
    {
		// The outer width is the item width plus SCR_W, with no extra padding.
		return GVSelItemKeyMapBonus.CalcWidth() + SCR_W;
	}
	
	public static int CalcHeight( int _show )
    {
        return( GVSelItemKeyMapBonus.CalcHeight() * _show );
    }
	protected override int CalcItemWidth()
    {
		return GVSelItemKeyMapBonus.CalcWidth();
    }
	
	protected override int CalcItemHeight()
    {
        return GVSelItemKeyMapBonus.CalcHeight();
    }

	//------------------------------
	// override
	//------------------------------
	protected override void MakeScroll()
	{
		// The window under ID_SCROLL is destroyed before the item check, so a list that no longer
		// overflows is left without a scroll bar.
		MgrWnd.FindDestroy( ID_SCROLL );
		GVSPListKeyMapBonus Param = GetParam<GVSPListKeyMapBonus>();
		
		// Compares against the parameter's SHOW_ITEM, not m_nItemShow. For example, 5 items with
		// SHOW_ITEM 5 return here, while 6 items go on to the base scroll bar.
		if( m_nItemNum <= Param.SHOW_ITEM )
		{
			return;	
		}
		
		base.MakeScroll();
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
		GVSPListKeyMapBonus Param = GetParam<GVSPListKeyMapBonus>();

		int nX				= 0;
		int nY				= 0;
		int nWidth			= CalcItemWidth();
       	int nHeight			= CalcItemHeight() * m_nItemNum;
		// Viewport height for the visible rows; for example, 4 rows of 50 pixels give 200.
		int show_height		= CalcItemHeight() * m_nItemShow;


        MgrWnd.CreateSubUI<GVSelListKeyMapBonus>(new InfoWnd( ID_LIST, 0, 0,
			                                                  nWidth, nHeight,
			                                                  this )
		{
			PARAM		= Param,
	        PARAM_SUBUI	= new WndParamSubUI( nX, nY,
			                                 nWidth, show_height,
			                                 this, false )
		} );
	}
}
