/*
 * Builds the guild search result list with one row window per entry, up to m_nItemNum, stacked at
 * the guild search item's fixed height. Before each entry is handed to its window as PARAM, it
 * gets a shift and a delay, both keyed to its row index.
 */
using UnityEngine;
using System.Linq;

public class GVSelListGuildSearch : SelListBase 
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
		GVSPListGuildSearch	pParam	= GetParam<GVSPListGuildSearch>();

		for( int i = 0; i < m_nItemNum; i ++ )
		{
			// Slots beyond the list's count are skipped, so three results with m_nItemNum of 5
			// produce three rows.
			if( pParam.PARAM.Count <= i )
			{
				continue;
			}
			
			int	nPosY	= i * CalcItemHeight();
			int	nW		= CalcItemWidth ();
			int	nH		= CalcItemHeight();
			InfoWnd	wndParam		= new InfoWnd (m_arChildID[i], 0, nPosY, nW, nH, this);
			
			GVSPItemGuildSearch	pItemParam	= pParam.PARAM[i];
			pItemParam.SetShift(i);	// ディレイにするためにセットシフト
			// SetDelay gets the same index as SetShift, and both run before the entry is assigned
			// to the window, so the window receives an already prepared entry.
			SetDelay<GVSPItemGuildSearch>(pItemParam,i);
			wndParam.PARAM      = pItemParam;

			MgrWnd.CreateWindow <GVSelItemGuildSearch>(wndParam);
		}
	}

	/*===========================================================================*/
	// 幅の計算
	protected override int CalcItemWidth ()
	{
		// ギルド概要の横幅
		return GVSelItemGuildSearch.CalcWidth();
	}
	// 高さの計算
	protected override int CalcItemHeight ()
	{
		// ギルド概要の高さ
		return GVSelItemGuildSearch.CalcHeight();	
	}
}
