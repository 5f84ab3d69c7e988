/*
 * Builds the quest list, one row window per entry up to m_nItemNum, all at the quest item's fixed
 * height. Width is chosen per entry from its DISP_TYPE, so rows in one list can differ in width.
 * Each window is created as a SLAVE child.
 */
using UnityEngine;
using System.Linq;

public class GVSelListQuest : SelListBase 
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
		GVSPListQuest	pParam	= GetParam<GVSPListQuest>();
		
		
		for( int i = 0; i < m_nItemNum; i ++ )
		{
			// Slots past the list's count are skipped before the entry is read.
			if( pParam.PARAM.Count <= i )
			{
				continue;
			}
			
			// The entry is fetched first because its DISP_TYPE decides the row width below.
			GVSPItemQuest	pItemParam		= pParam.PARAM[i];

			int nPosY	= i * CalcItemHeight();
			int	nW		= CalcItemWidth ( pItemParam.DISP_TYPE );
			int	nH		= CalcItemHeight();
			InfoWnd	wndParam				= new InfoWnd (m_arChildID[i], 0, nPosY, nW, nH, this);
			pItemParam.SetShift(i);	// ディレイにするためにセットシフト
			wndParam.PARAM			= pItemParam;
			// Every quest row is marked SLAVE, unlike the lists that leave CHILD_TYPE unset.
			wndParam.CHILD_TYPE     = InfoWnd.E_CHILD_TYPE.SLAVE;

			GVSelItemQuest Wnd = MgrWnd.CreateWindow <GVSelItemQuest>(wndParam);
			
		}
	}

	/*===========================================================================*/
	// 幅の計算
	protected int CalcItemWidth (GVSPItemQuest.E_DISP_TYPE eType)
	{
		// Takes the display type, so it is an overload beside the base's parameterless
		// CalcItemWidth rather than an override of it.
		return GVSelItemQuest.CalcWidth( eType );
	}
	// 高さの計算
	protected override int CalcItemHeight ()
	{
		return GVSelItemQuest.CalcHeight();	
	}
}
