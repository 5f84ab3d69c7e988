/*
 * Builds a list of GVSelItemPort rows in a GVSelListPort sub UI. The content is sized to all items
 * and the viewport to m_nItemShow rows. Refresh forwards a new item list to the existing sub list
 * instead of rebuilding this child. Scroll bar creation is inherited from ChildListBase.
 */
using UnityEngine;
using System.Collections.Generic;

public class GVChildListPort : ChildListBase
{
    //##################################################
	/// @name Method(ChildBase)
    //##################################################
	//===============================
	/// @name 初期化
	//===============================
    public GVChildListPort() {}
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
		GVSPListPort Param = GetParam<GVSPListPort>();

		int nX				= 0;
		int nY				= 0;
		int nWidth			= CalcItemWidth();;
       	// Full content height; for example, 6 items of 90 pixels give 540.
       	int nHeight			= CalcItemHeight() * m_nItemNum;


        MgrWnd.CreateSubUI<GVSelListPort>(new InfoWnd( ID_LIST, 0, 0,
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
    protected override int CalcItemWidth() { return GVSelItemPort.CalcWidth(); }
	
	
	//===============================
	/// @name 各子要素高の計算
    /// @-
    /// @param   下地となる要素
    /// @return  座標値(Pixcel)
	//===============================
	//override
	protected override int CalcItemHeight() { return GVSelItemPort.CalcHeight(); }
	
	/// <summary>
	/// The outer width adds MHX plus 2 pixels to the item width.
	/// </summary>
	public static int CalcWidth() { return GVSelItemPort.CalcWidth() + MHX + 2; }

	public static int CalcHeight( int _show ) { return GVSelItemPort.CalcHeight() * _show; }
	
	
	/// @}
	public void Refresh( List<GVSPItemPort> arList )
	{
		// Data can only be refreshed after MakeSelectList has created the sub list. Before that,
		// the call returns without effect.
		GVSelListPort pList = MgrWnd.Find( ID_LIST ) as GVSelListPort;
		if( null == pList ) return;
		
		// The sub list replaces its rows from arList, and this child's sizes are not recomputed.
		pList.Refresh( arList );
	}
}
