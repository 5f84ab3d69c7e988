/*
 * Lays out storage cells in a grid and passes their save, get and reserve commands upward.
 * GVSelGridCateStorage reads GVSPGridCateStorage and creates a GVSelItemCateStorage window per
 * filled slot, row by row. Each cell builds a name label and a GVChildCateTradeGoods child. A
 * command from that child is turned into the cell's E_COM and posted under the cell's ID, and the
 * grid turns it into its own E_COM under its own ID. GetIconX and GetIconY give the screen
 * position of a cell found by its list index.
 */
using UnityEngine;

//=========================================================
/*!@class GVSelGridCateStorage
	@brief アイテム合成グリッド*/
//=========================================================

public class GVSelGridCateStorage : SelGridBase
{
	/// <summary>
	/// The switch in FUNC_CHILD_TRADEGOODS maps these by name, not by number, so the values only
	/// need to match what the parent expects.
	/// </summary>
	public enum E_COM : int
	{
		SAVE = 0,
		GET,
		RESERVE,
	};

	//バージョンなどで違うときにはoverrideで
	
	public void Start()
	{
		base.Start();
	}

	public void Update()
	{
		base.Update();
	}
	

	public GVSelGridCateStorage():base()
	{}

	/*===============================================*/
	//	オーバーライド
	protected override void	MakeSelectItem()
	{
		// Without a grid parameter no cells are built.
		GVSPGridCateStorage rParam = GetParam<GVSPGridCateStorage>();
		if( rParam == null )
			{ return; }

		// Slots are taken in row-major order, index = m_nCol * j + i; with 3 columns, slot (1,2)
		// uses item 7. Slots past the list end are skipped with continue, so a short list leaves
		// the trailing slots empty.
		for( int j = 0; j < m_nRow; j ++ ){
			for( int i = 0; i < m_nCol; i ++ ){

				if( rParam.PARAM.Count <= (m_nCol * j + i) ){
					continue;
				}
				GVSPItemCateStorage rParamItem = rParam.PARAM[m_nCol * j + i];
				// The shift is i + j, so cells on one anti-diagonal share a value: (2,0) and (0,2)
				// both get 2.
				rParamItem.SetShift( i + j );
				
				// Cells are placed on a fixed 125 x 112 pitch, so slot (2,1) sits at (250,112).
				int x = CalcItemWidth() * i;
				int y = CalcItemHeight() * j;
				int cx = CalcItemWidth();
				int cy = CalcItemHeight();

				int childID = GetChildID( i, j );
				InfoWnd rInfo = new InfoWnd( childID, x, y, cx, cy, this ){ PARAM = rParamItem, };
				MgrWnd.CreateWindow< GVSelItemCateStorage >( rInfo );

				// Registered under the cell's child ID because the cell posts its commands under
				// that same ID.
				RegCommand( childID, new CmdTable( FUNC_CHILD_TRADEGOODS ) );
			}
		}
	}

	protected override int	CalcItemWidth()		{ return( GVSelItemCateStorage.CalcWidth() ); }
	protected override int	CalcItemHeight()	{ return( GVSelItemCateStorage.CalcHeight() ); }

	/// <summary>
	/// Returns false for any command type other than the three relayed ones.
	/// </summary>
	protected bool FUNC_CHILD_TRADEGOODS( int _type, object _param )
	{
		switch( _type ){
			case (int)GVChildCateTradeGoods.E_COM.SAVE:
				PostCommand(ID, (int)E_COM.SAVE, _param);
				return( true );
			case (int)GVChildCateTradeGoods.E_COM.GET:
				PostCommand( ID, (int)E_COM.GET, _param );
				return( true );
			case (int)GVChildCateTradeGoods.E_COM.RESERVE:
				PostCommand( ID, (int)E_COM.RESERVE, _param );
				return( true );
			default:
				return( false );
		}
	}

	/// <summary>
	/// The index is turned back into column and row; with 3 columns, index 7 gives (1,2). A missing
	/// cell returns 0, which looks the same as a cell at x = 0.
	/// </summary>
	public int GetIconX( int _nIndex ){
		int childID = GetChildID( _nIndex%m_nCol, _nIndex/m_nCol );
		WndBase rInfo = MgrWnd.Find( childID );
		GVSelItemCateStorage spr = rInfo as GVSelItemCateStorage;
		if(spr != null)
			return (int)spr.GetTopLeftGlobal().x;
		else
			return 0;
	}

	public int GetIconY( int _nIndex ){
		int childID = GetChildID( _nIndex%m_nCol, _nIndex/m_nCol );
		WndBase rInfo = MgrWnd.Find( childID );
		GVSelItemCateStorage spr = rInfo as GVSelItemCateStorage;
		if(spr != null)
			return (int)spr.GetTopLeftGlobal().y;
		else
			return 0;
	}
}

/// <summary>
/// One 125 x 112 storage cell: a name label at (3,3) and a trade-goods child at (26,23).
/// </summary>
public class GVSelItemCateStorage : SelItemBase
{
	/*===============================================*/
	//	ENUM

	public enum E_COM : int
	{
		SAVE = 0,
		GET,
		RESERVE,
	};

	/*===============================================*/
	//	DEFINE

	const int X_LBL		= 3;			//!< ラベル
	const int Y_LBL		= 3;

	
	const int CX		= 125;			//!< 横幅
	const int CY		= 112;			//!< 縦幅

	const int X_ICON	= 26;			//!< アイコン
	const int Y_ICON	= 23;

	/// <summary>
	/// Static, so the grid can size and place cells before any exist.
	/// </summary>
	public static int CalcWidth()	{ return( CX ); }
	public static int CalcHeight()	{ return( CY ); }

    public GVSelItemCateStorage() : base ()
	{}

	//-----------------------------------------------------
	// 継承
	public void Start()
	{
	}

	public void Update()
	{
		base.Update();	
	}

	/*===============================================*/
	//	オーバーライド
	public override void Rebuild()
	{
		// Both Rebuild and MakeContents build their contents through MakeParts.
		MakeParts();

		base.Rebuild();
	}

	protected override void MakeContents()
	{
		MakeParts();
	}

	protected void MakeParts()
	{
		// The item parameter must be set, since its TRADEGOODS and WINDOW_ID are read without a
		// check.
		GVSPItemCateStorage rParam = GetParam<GVSPItemCateStorage>();

		// 表示文字列＆効果段数
		string text = rParam.TRADEGOODS.NAME;

		// 文字細分化しない
		{
			InfoWndLbl infoLabel = new InfoWndLbl(text, DefsCol.UI, X_LBL, Y_LBL, MgrSystem.FS_W14, this );
			MgrWnd.CreateLbl(infoLabel);
		}
		
		// アイテムリスト用ウィンドウ情報
		int cx = GVChildCateTradeGoods.CalcWidth();
		int cy = GVChildCateTradeGoods.CalcHeight();

		// The child's window ID comes from the item parameter, so whoever builds
		// GVSPItemCateStorage decides it.
		InfoWnd info = new InfoWnd( rParam.WINDOW_ID, X_ICON, Y_ICON, cx, cy, this );
		{
			//セーブ前
			info.PARAM = new GVCPCateTradeGoods(GVCPCateTradeGoods.E_KIND.STORAGE, true, rParam.TRADEGOODS);
		}
		
		// 生成
		MgrWnd.CreateWindow< GVChildCateTradeGoods >(info);

		//ボタン登録
		RegCommand( rParam.WINDOW_ID, new CmdTable( FUNC_CHILD_TRADEGOODS ) );
	}

	protected override void	MakeLayerButton(){}

	/// <summary>
	/// Same relay as the grid's, posted under this cell's ID, which the grid registered from
	/// GetChildID.
	/// </summary>
	protected bool FUNC_CHILD_TRADEGOODS( int _type, object _param )
	{
		switch( _type ){
			case (int)GVChildCateTradeGoods.E_COM.SAVE:
				PostCommand(ID, (int)E_COM.SAVE, _param );
				return( true );
			case (int)GVChildCateTradeGoods.E_COM.GET:
				PostCommand( ID, (int)E_COM.GET, _param );
				return( true );
			case (int)GVChildCateTradeGoods.E_COM.RESERVE:
				PostCommand( ID, (int)E_COM.RESERVE, _param );
				return( true );
			default:
				return( false );
		}
	}
}
