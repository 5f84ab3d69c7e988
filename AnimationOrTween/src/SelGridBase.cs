/*
 * Lays out a COL_MAX × ROW_MAX grid of selectable child items in a flickable area. OnCreate first
 * reserves a window ID for each cell and registers FUNC_BT_SELECT for it. It then locks the scroll
 * axes that need no scrolling, sets the flick range from the camera rect and the total item size,
 * and creates the items. Cells are indexed row by row as row × columns + column. Child commands
 * return through FUNC_BT_SELECT and are re-posted as grid commands.
 */
using UnityEngine;
using System.Collections.Generic;

//==============================================================
//	選択系の汎用型	[親]	ColNum横	RowNum縦
//==============================================================
public	class	SelGridBase : ChildFlickable
{
	/// <summary>
	/// Seconds of extra wait added per cell index in SetDelay.
	/// </summary>
	static	protected	float	DELAY	= 0.05f;

	protected	int				m_nCol;
	protected	int				m_nRow;

	/// <summary>
	/// Row-major: the ID at index row × m_nCol + column belongs to that cell.
	/// </summary>
	protected	List<int>		m_arChildID;	//ワーク内の子のID	添字は縦横で指定

	public	int		NUM_ITEM		{ get{ return m_nCol*m_nRow; } }

//	-------------------------------------------
//	MwBehaviour
	private void	Start()	{ }
	private void	Update()
	{
		base.Update();
	}

	//	-------------------------------------------
	//	MwBehaviour
	public override void OnCreate()
	{
		SelParamGridBase rParam	= GetParam<SelParamGridBase>();

		m_nCol	= rParam.COL_MAX;
		m_nRow	= rParam.ROW_MAX;

		m_arChildID	= new List<int>();

		//	先に入れ物作るよ
		for ( int rI=0 ; rI<m_nRow ; rI++ )
		{
			for ( int rJ=0 ; rJ<m_nCol ; rJ++ )
			{
				int	rID	= MgrWnd.GetNewWindowID();
				m_arChildID.Add( rID );

				m_htCommand.Add( rID, new WndBase.CmdTable( FUNC_BT_SELECT ) );

			}
		}

		//	スクロールロック切り替え
		SetScrollLock( rParam );
		
		//	表示枠
		//	スクロールの可動限界
		Rect rRect = m_infoInit.PARAM_SUBUI.CAM_RECT;
		// The content size is the cell size times the count, e.g. 4 columns of 100 give 400 wide,
		// compared with the visible camera rect.
		SetFlickableRange( (int)rRect.width, (int)rRect.height, CalcItemWidth()*m_nCol, CalcItemHeight()*m_nRow ) ;

		// 切り替え系の項目を作ろうね
		MakeSelectItem();

		base.OnCreate();
	}

	/// <summary>
	/// Returns true if any created child's Check passes. The loop does not stop at a match, so
	/// every child's Check is called.
	/// </summary>
	public	bool	Check( object rParam )
	{
		SelParamGridBase	rGridParam	= GetParam<SelParamGridBase>();
		bool				rJudge	= false;

		for ( int rJ=0 ; rJ<m_nRow ; rJ++ )
		{
			for ( int rI=0 ; rI<m_nCol ; rI++ )
			{
				// Cells at or beyond the item count are skipped; e.g. with 3 columns and a count
				// of 5, row 1 column 2 (index 5) is skipped.
				if( rGridParam.GetCount() <= m_nCol * rJ + rI ) { continue; }

				//	子のIDを計算
				int	 rIdx		= GetIdx( rI, rJ );
				SelItemBase	rWnd	= MgrWnd.Find( m_arChildID[rIdx] ) as SelItemBase;
				if( rWnd != null && rWnd.Check( rParam ) )
				{
					rJudge	= true;
				}
			}
		}

		return	rJudge;
	}

	//-------------------------------------------
	protected	virtual void MakeSelectItem()
	{
		//	項目作る
		for ( int rJ=0 ; rJ<m_nRow ; rJ++ )
		{
			for ( int rI=0 ; rI<m_nCol ; rI++ )
			{
				int	rX	= CalcItemWidth() * rI;
				int	rY	= CalcItemHeight() * rJ;
				int	rW	= CalcItemWidth();
				int	rH	= CalcItemHeight();

				//	子のIDを計算
				int	 rIdx	= GetIdx( rI, rJ );

				// Each item gets its position from its cell size and its linear index as its
				// parameter ID.
				MgrWnd.CreateWindow<SelItemBase>( new InfoWnd( m_arChildID[rIdx], rX, rY, rW, rH, this )
				{
					PARAM	= new SelParamItemBase( m_nCol * rJ + rI )
				} );
			}
		}
	}

	//	派生してるところにしか作らないものを
	protected	virtual int		CalcItemWidth()		{ return SelItemBase.CalcWidth(); }
	protected	virtual	int		CalcItemHeight()	{ return SelItemBase.CalcHeight(); }

	//-------------------------------------------
	//	子ワークのID探し
	protected	int		GetChildID( int nCol, int nRow )
	{
		int	 rIdx	= GetIdx( nCol, nRow );
		while ( m_arChildID.Count <= rIdx )
		{
			//	配列の無い部分にインデクに当たる参照がある場合	準備する
			int	rID	= MgrWnd.GetNewWindowID();
			RegCommand( rID, new CmdTable( FUNC_BT_SELECT ) );
			m_arChildID.Add( rID );
		}

		return	m_arChildID[rIdx];
	}

	protected	int		GetIdx	( int nCol, int nRow )
	{
		return	(nRow*m_nCol)+nCol;
	}

	//	スクロール制御

	//	横縦の表示数が可搬数より大きい場合は対象外にする
	protected	void SetScrollLock( SelParamGridBase rParam )
	{
		// An axis is locked when every cell along it fits in the shown count, e.g. COL_SHOW 3 with
		// COL_MAX 3.
		m_bLockX	= (rParam.COL_SHOW >= rParam.COL_MAX);
		m_bLockY	= (rParam.ROW_SHOW >= rParam.ROW_MAX);
	}

	//	対照の座標より大きい場合は表示待たせる
	protected	void	SetDelay<T>(T rParam, int nRow, int nCol )
					where	T : SelParamItemBase
	{
		SelParamGridBase rGridParam = GetParam<SelParamGridBase>();

		//	行とか列から場所を求める
		int		rIdx	= m_nCol * nRow + nCol;
		//	ここまで見えんかったら以下は表示待たせる
		int		rSize	= rGridParam.COL_SHOW * rGridParam.ROW_SHOW;
		// Example: COL_SHOW 2 and ROW_SHOW 3 give 6. Index 7 waits 7 × 0.05 + 0.5 = 0.85 s, while
		// index 6 is not delayed because the test is strict.
		if( rIdx > rSize )
		{
			float fTime		= (float)rIdx * DELAY + 0.5f;
			rParam.AddDelay( fTime );
		}
	}

	/// <summary>
	/// Re-posts child COMMAND as GRID_SELECT and passes hover on and off through under the grid's
	/// ID, returning true. Any other type is posted unchanged and returns false.
	/// </summary>
	protected	bool	FUNC_BT_SELECT( int _type, object _param )
	{
		switch ( _type )
		{
		case (int)E_COMMAND_TYPE.COMMAND:
			PostCommand( m_nID, (int)E_COMMAND_TYPE.GRID_SELECT, _param );
			return	true;
		case (int)E_COMMAND_TYPE.OVER_ON:
			PostCommand( m_nID, (int)E_COMMAND_TYPE.OVER_ON, _param );
			return	true;
		case (int)E_COMMAND_TYPE.OVER_OFF:
			PostCommand( m_nID, (int)E_COMMAND_TYPE.OVER_OFF, _param );
			return	true;
		}
		PostCommand( ID, _type, _param );
		return	false;
	}
}
