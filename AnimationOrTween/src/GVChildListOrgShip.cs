/*
 * Builds a list of GVSelItemOrgShip rows in a GVSelListOrgShip sub UI. SetCursor and SetBlink
 * broadcast one state to every row, and each row applies it itself. Both rely on MakeSelectList
 * having already created the list under ID_LIST. The static sizes let a parent reserve room for
 * the list.
 */
using UnityEngine;

public class GVChildListOrgShip : ChildListBase
{
    //##################################################
	/// @name Method(ChildBase)
    //##################################################
	//===============================
	/// @name 初期化
	//===============================
    public GVChildListOrgShip() {}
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
	public void SetCursor( GVSelItemOrgShip.E_CURSOR_TGT eTgt, S_INFO_UID rUID )
	{
		
		// The sub list is looked up under ID_LIST. The loop below uses it without a null check, so
		// this must run after the list exists.
		GVSelListOrgShip list = MgrWnd.Find( ID_LIST ) as GVSelListOrgShip;

		// Every row receives the same target and UID, and each row decides whether the cursor
		// applies to itself.
		for( int n=0; n<list.NUM_ITEM; ++n )
		{
			GVSelItemOrgShip btt = list.GetItem( n ) as GVSelItemOrgShip;
			
			// 自分以外フォーカスをはずす
			btt.SetCursor( eTgt, rUID );
		}	
	}
	
	//点滅させるか
	public void SetBlink( bool isBlink )
	{
		
		GVSelListOrgShip list = MgrWnd.Find( ID_LIST ) as GVSelListOrgShip;

		for( int n=0; n<list.NUM_ITEM; ++n )
		{
			// The same blink flag goes to every row, with no per-row filtering here.
			GVSelItemOrgShip btt = list.GetItem( n ) as GVSelItemOrgShip;
			
			//点滅させるか 格納エリアだけ切る
			btt.SetBlink( isBlink );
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
		GVSPListOrgShip Param = GetParam<GVSPListOrgShip>();

		int nX				= 0;
		int nY				= 0;
		int nWidth			= CalcItemWidth();;
       	// The content spans all items, while the viewport below is m_nItemShow rows tall.
       	int nHeight			= CalcItemHeight() * m_nItemNum;


        MgrWnd.CreateSubUI<GVSelListOrgShip>(new InfoWnd( ID_LIST, 0, 0,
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
    protected override int CalcItemWidth() { return GVSelItemOrgShip.CalcWidth(); }
	
	
	//===============================
	/// @name 各子要素高の計算
    /// @-
    /// @param   下地となる要素
    /// @return  座標値(Pixcel)
	//===============================
	//override
	protected override int CalcItemHeight() { return GVSelItemOrgShip.CalcHeight(); }

    /// <summary>
    /// The outer width is the item width plus SCR_W.
    /// </summary>
    public static int CalcWidth() { return GVSelItemOrgShip.CalcWidth() + SCR_W; }
	public static int CalcHeight( int _show ) { return GVSelItemOrgShip.CalcHeight() * _show ; }
}
