/*
 * Builds the raid boss info list, one row window per entry up to m_nItemNum. Row width and height
 * depend on the list parameter's MODE, so all rows in one build share the size chosen by that
 * mode. Both size queries return 0 when GetParam yields null.
 */
using UnityEngine;
using System.Linq;

public class GVSelListRaidBossInfo : SelListBase 
{

	// Use this for initialization
	void	Start () {
		base.Start();
	}
	
	// Update is called once per frame
	void	Update () {
		base.Update();
	}
	/*===========================================================================*/
	public override void OnCreate()
	{
		// Adds nothing beyond the base OnCreate.
		base.OnCreate();
	}
	/*===========================================================================*/
	// セレクトアイテム生成
	protected override void MakeSelectItem()
	{
		GVSPListRaidBossInfo	pParam	= GetParam<GVSPListRaidBossInfo>();
		
		for( int i = 0; i < m_nItemNum; i ++ )
		{
			// Slots past the list's count are skipped without creating windows.
			if( pParam.PARAM.Count <= i )
			{
				continue;
			}
			// Height is looked up per row, but all rows share the current MODE, so row 2 of
			// 70-high rows lands at y = 140.
			int	nPosY	= CalcItemHeight() * i;
			int	nW		= CalcItemWidth ();
			int	nH		= CalcItemHeight();

			
			InfoWnd wi = new InfoWnd (m_arChildID[i], 0, nPosY, nW, nH, this);
			GVSPItemRaidBossInfo	pItemParam		= pParam.PARAM[i];
			// Only a shift is set, and no SetDelay call is made.
			pItemParam.SetShift(i);	// ディレイにするためにセットシフト
			wi.PARAM      = pItemParam;
			MgrWnd.CreateWindow <GVSelItemRaidBossInfo>(wi);
		}

	}

	/*===========================================================================*/
	// 幅の計算
	protected override int CalcItemWidth ()
	{
		GVSPListRaidBossInfo pParam = GetParam<GVSPListRaidBossInfo>();
		// Guards against a missing parameter by reporting zero width instead of reading MODE.
		if(pParam == null)
		{
			return 0;
		}
		return GVSelItemRaidBossInfo.CalcWidth(pParam.MODE);
	}
	// 高さの計算
	protected override int CalcItemHeight ()
	{
		GVSPListRaidBossInfo pParam = GetParam<GVSPListRaidBossInfo>();
		// Same guard as the width: a null parameter gives height 0.
		if(pParam == null)
		{
			return 0;
		}
		return GVSelItemRaidBossInfo.CalcHeight(pParam.MODE);
	}
}
