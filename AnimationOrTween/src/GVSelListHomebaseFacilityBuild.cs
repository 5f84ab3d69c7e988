/*
 * Creates the facility build list, one row window per entry up to m_nItemNum, each placed at index
 * times the build item's height. Each entry is given a shift and a delay from its index before it
 * becomes the window's PARAM.
 */
using UnityEngine;
using System.Linq;

public class GVSelListHomebaseFacilityBuild : SelListBase 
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
		GVSPListHomebaseFacilityBuild	pParam	= GetParam<GVSPListHomebaseFacilityBuild>();

		for( int i = 0; i < m_nItemNum; i ++ )
		{
			// The loop bound is m_nItemNum, not the list count, so a short list ends early by
			// skipping and never indexes past its end.
			if( pParam.PARAM.Count <= i )
			{
				continue;
			}

			// Row y grows by one item height per index: with a height of 60, entry 3 lands at y =
			// 180.
			int	nPosY	= i * CalcItemHeight();
			int	nW		= CalcItemWidth ();
			int	nH		= CalcItemHeight();
			InfoWnd	wndParam		= new InfoWnd (m_arChildID[i], 0, nPosY, nW, nH, this);
			GVSPItemHomebaseFacilityBuild	pItemParam	= pParam.PARAM[i];
			pItemParam.SetShift(i);
			// Delay and shift both use the row index, so the first row gets 0 for each.
			SetDelay<GVSPItemHomebaseFacilityBuild>(pItemParam,i);
			wndParam.PARAM      = pItemParam;

			MgrWnd.CreateWindow <GVSelItemHomebaseFacilityBuild>(wndParam);
		}
	}

	/*===========================================================================*/
	// 幅の計算
	protected override int CalcItemWidth ()
	{
		return GVSelItemHomebaseFacilityBuild.CalcWidth();
	}
	// 高さの計算
	protected override int CalcItemHeight ()
	{
		return GVSelItemHomebaseFacilityBuild.CalcHeight();	
	}
}
