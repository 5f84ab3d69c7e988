/*
 * Builds a list of GVSelItemRaidBossHelp rows in a GVSelListRaidBossHelp sub UI. The content spans
 * all items and the viewport spans m_nItemShow rows. Refresh replaces the rows' data through the
 * existing sub list. Scroll bar creation is inherited from ChildListBase.
 */
using UnityEngine;
using System.Collections.Generic;

public class GVChildListRaidBossHelp : ChildListBase
{
    //##################################################
	/// @name Method(ChildBase)
    //##################################################
	//===============================
	/// @name 初期化
	//===============================
    public GVChildListRaidBossHelp() {}
	//override
	public override void Start()
    {
		// The base start-up runs here as well, since this override calls it.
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
		GVSPListRaidBossHelp Param = GetParam<GVSPListRaidBossHelp>();

		int nX				= 0;
		int nY				= 0;
		int nWidth			= CalcItemWidth();;
       	int nHeight			= CalcItemHeight() * m_nItemNum;
		// Viewport height for the visible rows; for example, 4 rows of 56 pixels give 224.
		int show_height		= CalcItemHeight() * m_nItemShow;


        // nX and nY are both 0, so the sub list sits at this child's origin, like the lists that
        // pass 0 directly.
        MgrWnd.CreateSubUI<GVSelListRaidBossHelp>(new InfoWnd( ID_LIST, nX, nY,
			                                                  nWidth, nHeight,
			                                                  this )
		{
			PARAM		= Param,
	        PARAM_SUBUI	= new WndParamSubUI( nX, nY,
			                                 nWidth, show_height,
			                                 this, false )
		} );
	}

	public void Refresh( List<GVSPItemRaidBossHelp> arList )
	{
		GVSelListRaidBossHelp pList = MgrWnd.Find( ID_LIST ) as GVSelListRaidBossHelp;
		// Before MakeSelectList has run, or after the sub list is gone, the new data is dropped.
		if( null == pList ) return;
		
		pList.Refresh( arList );
	}

    //===============================
	/// @name 各子要素幅の計算
    /// @-
    /// @param   下地となる要素
    /// @return  幅値(Pixcel)
	//===============================
	//override
    protected override int CalcItemWidth() { return GVSelItemRaidBossHelp.CalcWidth(); }
	
	
	//===============================
	/// @name 各子要素高の計算
    /// @-
    /// @param   下地となる要素
    /// @return  座標値(Pixcel)
	//===============================
	//override
	protected override int CalcItemHeight() { return GVSelItemRaidBossHelp.CalcHeight(); }
	
	/// <summary>
	/// The outer width adds MHX plus 2 pixels to the item width.
	/// </summary>
	public static int CalcWidth() { return GVSelItemRaidBossHelp.CalcWidth() + MHX + 2; }

	public static int CalcHeight( int _show ) { return GVSelItemRaidBossHelp.CalcHeight() * _show; }
}
