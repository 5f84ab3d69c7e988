using UnityEngine;


/// <summary>
/// [GV子] 宝箱開封結果グリッド
/// </summary>
public class GVChildGridTreasureResult : ChildGridBase
{
	/// <summary>
	///  コンストラクタ
	/// </summary>
	public GVChildGridTreasureResult()
	{
		
	}

	/// <summary>
	/// Use this for initialization
	/// </summary>
	void Start()
	{
		base.Start();
	}
	/// <summary>
	/// Update is called once per frame
	/// </summary>
	void Update()
	{
		base.Update();
	}

	/// <summary>
	/// 生成時のイベント
	/// </summary>
	public override void OnCreate()
	{
		base.OnCreate();
	}
	
	
#region OVERRIDE_FUNCTIONS

	/// <summary>
	/// グリッドリスト作成
	/// </summary>
	protected override void MakeGridList()
	{
		// The sub-UI receives this same grid parameter object, so both windows see the same list.
		GVSPGridTreasureResult		pParam	= this.GetParam<GVSPGridTreasureResult>();
		int nX		= 0;
		int nY		= 0;
		// The full content size is one item size times the column and row maxima, not the visible
		// size.
		int nW		= CalcItemWidth() * m_nColMax;		// 幅
		int nH		= CalcItemHeight() * m_nRowMax;		// 高さ
		// The visible area comes from CalcGridShowWidth and CalcGridShowHeight, while nW and nH
		// size the whole content.
		MgrWnd.CreateSubUI<GVSelGridTreasureResult>(new InfoWnd( ID_LIST, nX, nY, nW, nH, this)
		{
			PARAM = pParam,
			PARAM_SUBUI = new WndParamSubUI( nX, nY, CalcGridShowWidth(), CalcGridShowHeight(), this, false ),
		} , 2);
	}
	
	/// <summary>
	/// 項目1つ分の幅を返す
	/// </summary>
	protected override int CalcItemWidth()
	{
		return GVSelItemTreasureResult.CalcWidth();
	}
	/// <summary>
	/// 項目1つ分の高さを返す
	/// </summary>
	protected override int CalcItemHeight()
	{
		return GVSelItemTreasureResult.CalcHeight();
	}

#endregion	// OVERRIDE_FUNCTIONS
	
	
#region PUBLIC_STATIC

	/// <summary>
	/// 表示SIZEを返す(W)
	/// </summary>
	public static int CalcWidth( int _col, int _row, int _row_max )
	{
		int nWidth	= GVSelItemTreasureResult.CalcWidth() * _col;
		// Width grows by SCR_W only when there are more rows than fit, which reserves room for the
		// scroll bar.
		if( _row_max > _row )
		{
			nWidth	+= WndBase.SCR_W;
		}

		return nWidth;
	}
	/// <summary>
	///  表示SIZEを返す(H)
	/// </summary>
	public static int CalcHeight( int _row, int _col, int _col_max )
	{
		int nHeight	= GVSelItemTreasureResult.CalcHeight() * _row;
		// Height grows by SCR_W only when there are more columns than fit; with equal column
		// counts nothing is added.
		if( _col_max > _col )
		{
			nHeight	+= WndBase.SCR_W;
		}
		return nHeight;
	}

#endregion	// PUBLIC_STATIC
}
