/*
 * Builds the intimacy list as a column of row windows, one per entry up to m_nItemNum, each at
 * index times the intimacy item's height. Every entry is stamped with its row index through
 * SetShift and SetDelay before the window is created with it.
 */
using UnityEngine;
using System.Linq;

public class GVSelListIntimacy : SelListBase 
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
		GVSPListIntimacy	pParam	= GetParam<GVSPListIntimacy>();

		for( int i = 0; i < m_nItemNum; i ++ )
		{
			// Indices at or past the list count are skipped instead of read, so no out-of-range
			// access occurs for short lists.
			if( pParam.PARAM.Count <= i )
			{
				continue;
			}

			// The second row of 70-high items starts at y = 70.
			int	nPosY	= i * CalcItemHeight();
			int	nW		= CalcItemWidth ();
			int	nH		= CalcItemHeight();
			InfoWnd	wndParam		= new InfoWnd (m_arChildID[i], 0, nPosY, nW, nH, this);
			
			GVSPItemIntimacy	pItemParam		= pParam.PARAM[i];
			pItemParam.SetShift(i);	// ディレイにするためにセットシフト
			// Paired with SetShift on the line above, and both run before the entry is attached to
			// wndParam.
			SetDelay<GVSPItemIntimacy>(pItemParam,i);
			wndParam.PARAM      = pItemParam;

			MgrWnd.CreateWindow <GVSelItemIntimacy>(wndParam);
		}
	}

	/*===========================================================================*/
	// 幅の計算
	protected override int CalcItemWidth ()
	{
		return GVSelItemIntimacy.CalcWidth();
	}
	// 高さの計算
	protected override int CalcItemHeight ()
	{
		return GVSelItemIntimacy.CalcHeight();	
	}
}
