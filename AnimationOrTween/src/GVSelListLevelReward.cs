using UnityEngine;
using System.Linq;

/// <summary>
/// Vertical list of level reward rows; each row gets a shift from its index but no delay.
/// </summary>
public class GVSelListLevelReward : SelListBase 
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
		GVSPListLevelReward	pParam	= GetParam<GVSPListLevelReward>();

		for( int i = 0; i < m_nItemNum; i ++ )
		{
			// Slots beyond the entry count are skipped, so a short list creates fewer rows.
			if( pParam.PARAM.Count <= i )
			{
				continue;
			}

			// Row origin is the index times the fixed row height; x is always zero.
			int	nPosY	= i * CalcItemHeight();
			int	nW		= CalcItemWidth ();
			int	nH		= CalcItemHeight();
			InfoWnd	wndParam		= new InfoWnd (m_arChildID[i], 0, nPosY, nW, nH, this);
			GVSPItemLevelReward	pItemParam	= pParam.PARAM[i];
			// Only the shift is set; this list does not call SetDelay.
			pItemParam.SetShift(i);
			wndParam.PARAM      = pItemParam;

			MgrWnd.CreateWindow <GVSelItemLevelReward>(wndParam);
		}
	}

	/*===========================================================================*/
	// 幅の計算
	protected override int CalcItemWidth ()
	{
		return GVSelItemLevelReward.CalcWidth();
	}
	// 高さの計算
	protected override int CalcItemHeight ()
	{
		return GVSelItemLevelReward.CalcHeight();	
	}
}
