/*
 * Builds the rental list, one row window per entry up to m_nItemNum, stacked at the rental item's
 * height. Each entry's shift and delay are set from its index before the entry is passed as PARAM.
 * No Start or Update of its own is declared.
 */
using UnityEngine;
using System.Linq;

public class GVSelListRental : SelListBase 
{

	/*===========================================================================*/
	// セレクトアイテム生成
	protected override void MakeSelectItem()
	{
		GVSPListRental	pParam	= GetParam<GVSPListRental>();

		for( int i = 0; i < m_nItemNum; i ++ )
		{
			// A list shorter than m_nItemNum leaves later child IDs unused.
			if( pParam.PARAM.Count <= i )
			{
				continue;
			}

			int	nPosY	= i * CalcItemHeight();
			int	nW		= CalcItemWidth ();
			int	nH		= CalcItemHeight();
			InfoWnd	wndParam		= new InfoWnd (m_arChildID[i], 0, nPosY, nW, nH, this);
			GVSPItemRental	pItemParam	= pParam.PARAM[i];
			pItemParam.SetShift(i);	// ディレイにするためにセットシフト
			// Keyed to the same index as SetShift, and set before wndParam.PARAM.
			SetDelay<GVSPItemRental>(pItemParam,i);
			wndParam.PARAM      = pItemParam;

			MgrWnd.CreateWindow <GVSelItemRental>(wndParam);
		}
	}

	/*===========================================================================*/
	// 幅の計算
	protected override int CalcItemWidth ()
	{
		return GVSelItemRental.CalcWidth();
	}
	// 高さの計算
	protected override int CalcItemHeight ()
	{
		return GVSelItemRental.CalcHeight();	
	}
}
