/*
 * Builds a list of GVSelItemOfficerCollection rows inside a GVSelListOfficerCollection sub UI. The
 * content spans all items and the viewport spans m_nItemShow rows. Check marks the rows that match
 * one collection ID and clears the rest. Scroll bar creation is inherited from ChildListBase.
 */
using UnityEngine;

public class GVChildListOfficerCollection : ChildListBase
{
    //##################################################
	/// @name Method(ChildBase)
    //##################################################
	//===============================
	/// @name 初期化
	//===============================
    public GVChildListOfficerCollection() {}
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
		GVSPListOfficerCollection Param = GetParam<GVSPListOfficerCollection>();

		int nX				= 0;
		int nY				= 0;
		int nWidth			= CalcItemWidth();;
       	// Full content height for all items; for example, 8 items of 70 pixels give 560.
       	int nHeight			= CalcItemHeight() * m_nItemNum;


        MgrWnd.CreateSubUI<GVSelListOfficerCollection>(new InfoWnd( ID_LIST, 0, 0,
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
	/// @name チェック入れ
	/// @-
	/// @param   コレクションID
	/// @return  なし
	//===============================
	public void Check( int nCollectionID )
	{
		// Check needs the sub list made by MakeSelectList; if it is missing, nothing changes.
		GVSelListOfficerCollection list = MgrWnd.Find( ID_LIST ) as GVSelListOfficerCollection;
		if( list == null ) {
			return;
		}


		// Walks all NUM_ITEM entries so that previous marks are cleared as well as the new one
		// set.
		for( int n=0; n<list.NUM_ITEM; ++n )
		{
			GVSelItemOfficerCollection item = list.GetItem( n ) as GVSelItemOfficerCollection;
			
			// Entries that are not GVSelItemOfficerCollection are skipped.
			if( item == null ) {
				continue;
			}
			
			// True only for rows whose collection ID equals nCollectionID. All other rows are
			// passed false, so at most the matching rows stay checked.
			item.Check( item.GetCollectionID() == nCollectionID );
		}
	}
	
	
    //===============================
	/// @name 各子要素幅の計算
    /// @-
    /// @param   下地となる要素
    /// @return  幅値(Pixcel)
	//===============================
	//override
    protected override int CalcItemWidth() { return GVSelItemOfficerCollection.CalcWidth(); }
	
	
	//===============================
	/// @name 各子要素高の計算
    /// @-
    /// @param   下地となる要素
    /// @return  座標値(Pixcel)
	//===============================
	//override
	protected override int CalcItemHeight() { return GVSelItemOfficerCollection.CalcHeight(); }
	
	/// <summary>
	/// The outer width adds 8 pixels and SCR_W to the item width.
	/// </summary>
	public static int CalcWidth() { return GVSelItemOfficerCollection.CalcWidth() + 8 + SCR_W; }
	/// <summary>
	/// Height of _show rows, with no extra padding.
	/// </summary>
	public static int CalcHeight( int _show ) { return (GVSelItemOfficerCollection.CalcHeight() * _show); }
}
