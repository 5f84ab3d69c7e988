// マッチング用のリスト
public class GVChildListMatch : ChildListBase
{

    //===============================
    // Function
    //===============================
	/// @name 初期化
	//===============================
    public GVChildListMatch() {}
	//override
	public override void Start()
    {
	}
	/// @name 過負荷
	//===============================
	//override
	public override void Update()
    {
	    // Base per-frame processing is the only work done here.
	    base.Update();
	}

	/// @name アイテムの作成
	//===============================
	//override
	protected override void MakeSelectList()
	{
		GVSPListMatch Param = GetParam<GVSPListMatch>();

		int nX				= 0;
		int nY				= 0;
		int nWidth			= CalcItemWidth();;
       	// The content spans all m_nItemNum items, while the viewport below is m_nItemShow rows
       	// tall.
       	int nHeight			= CalcItemHeight() * m_nItemNum;


        // The GVSelListMatch sub list is created under ID_LIST, the same ID Check later uses to
        // look it up.
        MgrWnd.CreateSubUI<GVSelListMatch>(new InfoWnd( ID_LIST, 0, 0,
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
	/// @param   プレイヤーID
	/// @return  なし
	//===============================
	public void Check( int nPlayerID )
	{
		// Does nothing if the sub list has not been created.
		GVSelListMatch list = MgrWnd.Find( ID_LIST ) as GVSelListMatch;
		if( list == null ) {
			return;
		}


		// Visits every item so the check state is rewritten for all rows, not just the matching
		// one.
		for( int n=0; n<list.NUM_ITEM; ++n )
		{
			GVSelItemMatch item = list.GetItem( n ) as GVSelItemMatch;
			
			// Entries that are not GVSelItemMatch are skipped.
			if( item == null ) {
				continue;
			}
			
			// Checks each row whose player ID equals nPlayerID and unchecks every other row. If
			// several rows share the ID, all of them are checked; if none match, all are cleared.
			item.Check( item.GetPlayerID() == nPlayerID );
		}
	}

	
    //===============================
	/// @name 各子要素幅の計算
    /// @-
    /// @param   下地となる要素
    /// @return  幅値(Pixcel)
	//===============================
	//override
    protected override int CalcItemWidth() { return GVSelItemMatch.CalcWidth(); }
	
	
	//===============================
	/// @name 各子要素高の計算
    /// @-
    /// @param   下地となる要素
    /// @return  座標値(Pixcel)
	//===============================
	//override
	protected override int CalcItemHeight() { return GVSelItemMatch.CalcHeight(); }

    //===============================
    /// @name 固定アイテム幅の要求
	//===============================
	public static int CalcWidth() { return GVSelItemMatch.CalcWidth() + SCR_W; }


	//===============================
	/// @name 高さの計算
    /// @-
    /// @param    表示数
    /// @return   値
	//===============================
	public static int CalcHeight( int _show ) { return ( GVSelItemMatch.CalcHeight() * _show ); }
}
