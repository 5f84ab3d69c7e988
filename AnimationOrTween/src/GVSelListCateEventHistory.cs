/*
 * Shows event-crafting history as a grid of GVSelItemCateEventHistory rows, taken row by row from
 * GVSPGridCateEventHistory. Rebuild destroys every child and then makes them again. Refresh swaps
 * the list and only sets m_bInvalidate, without rebuilding itself.
 */
using UnityEngine;
using System.Collections.Generic;


//=========================================================
/*!@class GVSelListCateEventHistory
	@brief アイテム図鑑イベント合成履歴アイテムリスト */
//=========================================================
public class GVSelListCateEventHistory : SelGridBase
{
	public GVSelListCateEventHistory():base()
	{}

	/*===============================================*/
	//	オーバーライド
	protected override void	MakeSelectItem()
	{
		// Unlike the storage grid, this does not check the grid parameter for null.
		GVSPGridCateEventHistory rParam = GetParam<GVSPGridCateEventHistory>();

		for( int j = 0; j < m_nRow; j ++ )
		{
			for( int i = 0; i < m_nCol; i ++ )
			{
				// Row-major index as in the storage grid; slots past the list end stay empty.
				if( rParam.PARAM.Count <= (m_nCol * j + i) )
				{
					continue;
				}
				
				int x = CalcItemWidth() * i;
				int y = CalcItemHeight() * j;
				int cx = CalcItemWidth();
				int cy = CalcItemHeight();

				InfoWnd rInfo = new InfoWnd( GetChildID( i, j ), x, y, cx, cy, this);
				// rInfo.PARAM and rParamItem refer to the same list element.
				rInfo.PARAM = rParam.PARAM[m_nCol * j + i];

				GVSPItemCateEventHistory rParamItem	= rParam.PARAM[ m_nCol * j + i ];
				rParamItem.SetShift(j + i);

				MgrWnd.CreateWindow< GVSelItemCateEventHistory >( rInfo );
			}
		}
	}

	public override void Rebuild()
	{
		// Going from last to first keeps the remaining indices valid even if Destroy removes
		// children from m_arChild.
		for( int i = (m_arChild.Count - 1);  i >= 0; i-- )
		{
			m_arChild[ i ].Destroy();
		}

		MakeSelectItem();

		base.Rebuild();
	}

	public void Refresh( List< GVSPItemCateEventHistory > arList )
	{
		// パラメータセット
		GVSPGridCateEventHistory rParam	= GetParam<GVSPGridCateEventHistory>();
		rParam.PARAM					= arList;
		
		m_bInvalidate	= true;
	}

	/*===============================================*/
	//	ローカルメソッド

	protected override int	CalcItemWidth()		{ return( GVSelItemCateEventHistory.CalcWidth() );	}
	protected override int	CalcItemHeight()	{ return( GVSelItemCateEventHistory.CalcHeight() );	}
}
