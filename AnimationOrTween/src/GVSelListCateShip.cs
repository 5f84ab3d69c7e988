/*
 * Builds a vertical list of ship rows from a GVSPListCateShip parameter, one GVSelItemCateShip per
 * entry. MakeSelectItem places each row at a y offset of its index times the row height and gives
 * it its delayed first-post data. It also registers one handler per row that re-posts the row's
 * trade-goods SAVE, GET and RESERVE events as this list's E_COM commands under the list's own ID.
 * Blink and BlinkEnd reach the rows by their child IDs and skip any ID whose window does not
 * exist.
 */
using UnityEngine;

//=========================================================
/*!@class GVSelListCateShip
	@brief 商品リスト*/
//=========================================================

//ボタンの動作を子に任せるなら、そもそもボタンを使わないという方法もある
public class GVSelListCateShip : SelListBase
{
	/// <summary>
	/// These are the commands a parent window receives from this list. FUNC_CHILD_TRADEGOODS maps
	/// the trade-goods child codes onto them.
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
	

	public GVSelListCateShip():base()
	{}

	/*===============================================*/
	//	オーバーライド
	protected override void	MakeSelectItem()
	{
		GVSPListCateShip rParam = GetParam<GVSPListCateShip>();

		for( int j = 0; j < m_nItemNum; j ++ )
		{
			// Rows beyond the parameter list are not created. Their child IDs still exist, so Find
			// returns null for them.
			if( rParam.PARAM.Count <= j ){
				break;
			}
			
			int x = 0;
			// Rows have a fixed height of 104 from GVSelItemCateShip.CalcHeight, so row 2 starts
			// at y = 208.
			int y = j * CalcItemHeight();
			int cx = CalcItemWidth();
			int cy = CalcItemHeight();

			InfoWnd rInfo = new InfoWnd(
				m_arChildID[ j ], x, y, cx, cy, this );

			GVSPItemCateShip rParamItem	= rParam.PARAM[ j ];
			// The shift is the row index, unlike the grids, which use i + j.
			rParamItem.SetShift(j);
			
			// 項目初回ポスト用情報
			// 問題は無い。読んでいない場合は生成すらしない。
			SetDelay< GVSPItemCateShip >( rParamItem, j );

			// ウィンドウに
			rInfo.PARAM = rParamItem;
			
			// 生成
			MgrWnd.CreateWindow< GVSelItemCateShip >( rInfo );
		
			RegCommand( m_arChildID[ j ], new CmdTable( FUNC_CHILD_TRADEGOODS ) );
		}
	}

	protected override int	CalcItemWidth()		{ return( GVSelItemCateShip.CalcWidth() );	}
	protected override int	CalcItemHeight()	{ return( GVSelItemCateShip.CalcHeight() );	}

	/*===============================================*/
	//	Public METHOD
	public void Blink()
	{
		// Loops over every child ID, including rows that were never created; Find returns null for
		// those.
		for( int i = 0; i < m_nItemNum; i++ )
		{
			GVSelItemCateShip rInfo = MgrWnd.Find( m_arChildID[ i ] ) as GVSelItemCateShip;
			if( rInfo != null ){
				rInfo.Blink();
			}
		}
	}	

	public void Blink( int nOrder )
	{
		// nOrder indexes m_arChildID directly and must be within its range.
		GVSelItemCateShip rInfo = MgrWnd.Find( m_arChildID[ nOrder ] ) as GVSelItemCateShip;
		if( rInfo != null ){
			rInfo.Blink();
		}		
	}

	public void BlinkEnd()
	{
		for( int i = 0; i < m_nItemNum; i++ )
		{
			GVSelItemCateShip rInfo = MgrWnd.Find( m_arChildID[ i ] ) as GVSelItemCateShip;
			if( rInfo != null ){
				rInfo.BlinkEnd();
			}
		}
	}	

	/*===============================================*/
	//	コールバック

	protected bool FUNC_CHILD_TRADEGOODS( int _type, object _param )
	{
		// Any other event type returns false.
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
