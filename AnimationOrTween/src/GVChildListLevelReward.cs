//==============================================
// 使用リスト
//==============================================
using UnityEngine;

/// <summary>
/// List child of GVSelItemLevelReward rows shown in a GVSelListLevelReward sub UI. Scroll bar
/// handling stays with ChildListBase because MakeScroll is not overridden.
/// </summary>
public class GVChildListLevelReward : ChildListBase
{
    //##################################################
	/// @name Method(ChildBase)
    //##################################################
	//===============================
	/// @name 初期化
	//===============================
    public GVChildListLevelReward() {}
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
		GVSPListLevelReward Param = GetParam<GVSPListLevelReward>();

		int nX				= 0;
		int nY				= 0;
		int nWidth			= CalcItemWidth();;
       	// The content spans all m_nItemNum rows, while the viewport below is m_nItemShow rows
       	// tall. For example, 10 items of 50 pixels with 3 shown give 500 and 150.
       	int nHeight			= CalcItemHeight() * m_nItemNum;


        // The sub list is created under ID_LIST and shares this child's parameter object.
        MgrWnd.CreateSubUI<GVSelListLevelReward>(new InfoWnd( ID_LIST, 0, 0,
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
    protected override int CalcItemWidth() { return GVSelItemLevelReward.CalcWidth(); }
	
	
	//===============================
	/// @name 各子要素高の計算
    /// @-
    /// @param   下地となる要素
    /// @return  座標値(Pixcel)
	//===============================
	//override
	protected override int CalcItemHeight() { return GVSelItemLevelReward.CalcHeight(); }
	
	/// <summary>
	/// The outer width adds 8 pixels and SCR_W to the item width.
	/// </summary>
	public static int CalcWidth() { return GVSelItemLevelReward.CalcWidth() + 8 + SCR_W; }
	/// <summary>
	/// Height of _show rows of GVSelItemLevelReward items.
	/// </summary>
	public static int CalcHeight( int _show ) { return GVSelItemLevelReward.CalcHeight() * _show; }
}
