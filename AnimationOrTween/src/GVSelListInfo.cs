/*
 * Builds a generic info list with one row per entry, up to m_nItemNum. Each row is a window at
 * index times the info item's height, given its entry after SetShift and SetDelay have stamped the
 * row index on it.
 */
using UnityEngine;
using System.Linq;

public class GVSelListInfo : SelListBase 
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
		GVSPListInfo	pParam	= GetParam<GVSPListInfo>();

		for( int i = 0; i < m_nItemNum; i ++ )
		{
			// An entry count below m_nItemNum leaves the remaining child IDs without windows.
			if( pParam.PARAM.Count <= i )
			{
				continue;
			}

			// With a 50-high item, entry 4 is drawn at y = 200. The x offset is always 0, so rows
			// form one column.
			int	nPosY	= i * CalcItemHeight();
			int	nW		= CalcItemWidth ();
			int	nH		= CalcItemHeight();
			InfoWnd	wndParam		= new InfoWnd (m_arChildID[i], 0, nPosY, nW, nH, this);
			GVSPItemInfo	pItemParam	= pParam.PARAM[i];
			pItemParam.SetShift(i);
			// SetDelay is given the same index as SetShift, so each row's values follow its
			// position.
			SetDelay<GVSPItemInfo>(pItemParam,i);
			wndParam.PARAM      = pItemParam;

			MgrWnd.CreateWindow <GVSelItemInfo>(wndParam);
		}
	}

	/*===========================================================================*/
	// 幅の計算
	protected override int CalcItemWidth ()
	{
		return GVSelItemInfo.CalcWidth();
	}
	// 高さの計算
	protected override int CalcItemHeight ()
	{
		return GVSelItemInfo.CalcHeight();	
	}
}
