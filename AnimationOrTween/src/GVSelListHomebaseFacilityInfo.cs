/*
 * Creates the facility info list, one row window per entry up to m_nItemNum, stacked at the info
 * item's fixed height. Each entry's shift and delay are set from its index before it is passed to
 * the window as PARAM.
 */
using UnityEngine;
using System.Linq;

public class GVSelListHomebaseFacilityInfo : SelListBase 
{

	// Use this for initialization
	public	void	Start () {
		base.Start();
	}
	
	// Update is called once per frame
	public	void	Update () {
		base.Update();
	}

	/*===========================================================================*/
	// セレクトアイテム生成
	protected override void MakeSelectItem()
	{
		GVSPListHomebaseFacilityInfo	pParam	= GetParam<GVSPListHomebaseFacilityInfo>();

		for( int i = 0; i < m_nItemNum; i ++ )
		{
			// Child IDs beyond the list's count are simply not used, so an empty list creates no
			// rows.
			if( pParam.PARAM.Count <= i )
			{
				continue;
			}

			// Each row is placed at its index times the row height, and all rows share one width,
			// so row 2 of 50-high rows starts at y = 100.
			int	nPosY	= i * CalcItemHeight();
			int	nW		= CalcItemWidth ();
			int	nH		= CalcItemHeight();
			InfoWnd	wndParam		= new InfoWnd (m_arChildID[i], 0, nPosY, nW, nH, this);
			GVSPItemHomebaseFacilityInfo	pItemParam	= pParam.PARAM[i];
			pItemParam.SetShift(i);
			// Both calls take the row index, and they must come before wndParam.PARAM is set for
			// the window to receive the prepared entry.
			SetDelay<GVSPItemHomebaseFacilityInfo>(pItemParam,i);
			wndParam.PARAM      = pItemParam;

			MgrWnd.CreateWindow <GVSelItemHomebaseFacilityInfo>(wndParam);
		}
	}

	/*===========================================================================*/
	// 幅の計算
	protected override int CalcItemWidth ()
	{
		return GVSelItemHomebaseFacilityInfo.CalcWidth();
	}
	// 高さの計算
	protected override int CalcItemHeight ()
	{
		return GVSelItemHomebaseFacilityInfo.CalcHeight();	
	}
}
