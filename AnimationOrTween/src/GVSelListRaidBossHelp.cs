/*
 * Builds the raid boss help list, one row window per entry up to m_nItemNum, stacked at the help
 * item's height. Refresh replaces the stored list and sets m_bInvalidate. Rebuild destroys all
 * children, recreates rows from the stored list, then calls the base Rebuild.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

public class GVSelListRaidBossHelp : SelListBase 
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
	// リビルド要求
	public override void Rebuild()
	{
		// Destroying from the last child down keeps earlier indices stable while removing.
		for(int i = m_arChild.Count - 1; i >= 0; i--)
		{
			m_arChild[i].Destroy();
		}

		// Rows are recreated before the base Rebuild runs.
		MakeSelectItem();

		base.Rebuild();
	}

	/*===========================================================================*/
	// リフレッシュ要求
	public void Refresh( List<GVSPItemRaidBossHelp> arList )
	{
		GVSPListRaidBossHelp pParam	= GetParam<GVSPListRaidBossHelp>();
		pParam.PARAM	= arList;
		// Only flags the list. No windows are created or destroyed here.
		m_bInvalidate	= true;
	}

	protected override void MakeSelectItem()
	{
		GVSPListRaidBossHelp 	pParam	= GetParam<GVSPListRaidBossHelp>();
		for( int i = 0; i < m_nItemNum; i ++ )
		{	
			// If the list is shorter than m_nItemNum, the remaining child IDs get no window.
			if( pParam.PARAM.Count <= i )
			{
				continue;
			}
			
			int	nPosY	= CalcItemHeight () * i;
			int	nW		= CalcItemWidth  ();
			int	nH		= CalcItemHeight ();
		
			
			InfoWnd wi = new InfoWnd (m_arChildID[i], 0, nPosY, nW, nH, this);
			GVSPItemRaidBossHelp	pItemParam		= pParam.PARAM[i];
			// Only a shift from the row index is set, with no delay.
			pItemParam.SetShift(i);
			wi.PARAM      = pItemParam;
			MgrWnd.CreateWindow <GVSelItemRaidBossHelp>(wi);
		}
		
	}

	protected override int CalcItemWidth ()
	{
		return GVSelItemRaidBossHelp.CalcWidth();
	}
	protected override int CalcItemHeight ()
	{
		return GVSelItemRaidBossHelp.CalcHeight();
	}
}
