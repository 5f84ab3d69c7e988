/*
 * Builds the port list, one row window per entry up to m_nItemNum, each shifted and delayed by its
 * index. Refresh replaces the stored list and sets m_bInvalidate. Rebuild destroys every child,
 * creates fresh rows from the stored list, and then runs the base Rebuild.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

public class GVSelListPort : SelListBase 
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
		GVSPListPort	pParam	= GetParam<GVSPListPort>();

		for( int i = 0; i < m_nItemNum; i ++ )
		{
			// A list shorter than m_nItemNum stops creating rows at its last entry.
			if( pParam.PARAM.Count <= i )
			{
				continue;
			}

			int	nPosY	= i * CalcItemHeight();
			int	nW		= CalcItemWidth ();
			int	nH		= CalcItemHeight();
			InfoWnd	wndParam		= new InfoWnd (m_arChildID[i], 0, nPosY, nW, nH, this);
			GVSPItemPort	pItemParam	= pParam.PARAM[i];
			pItemParam.SetShift(i);	// ディレイにするためにセットシフト
			// SetDelay takes the same index as SetShift, and both come before PARAM is set.
			SetDelay<GVSPItemPort>(pItemParam,i);
			wndParam.PARAM      = pItemParam;

			MgrWnd.CreateWindow <GVSelItemPort>(wndParam);
		}
	}

	/*===========================================================================*/
	// 幅の計算
	protected override int CalcItemWidth ()
	{
		// 部隊編成リストの横幅
		return GVSelItemPort.CalcWidth();
	}
	// 高さの計算
	protected override int CalcItemHeight ()
	{
		// 部隊編成リストの高さ
		return GVSelItemPort.CalcHeight();	
	}

	/*===========================================================================*/
	// リビルド要求
	public override void Rebuild()
	{
		// Children are destroyed last to first, so removal does not shift indices not yet visited.
		for(int i = m_arChild.Count - 1; i >= 0; i--)
		{
			m_arChild[i].Destroy();
		}

		// The new rows must exist before base.Rebuild is called.
		MakeSelectItem();

		base.Rebuild();
	}

	/*===========================================================================*/
	// リフレッシュ要求
	public void Refresh( List<GVSPItemPort> arList )
	{
		GVSPListPort	pParam	= GetParam<GVSPListPort>();
		// The new list is stored by reference in the parameter. The following flag is the only
		// other change made here.
		pParam.PARAM	= arList;
		m_bInvalidate	= true;
	}
}
