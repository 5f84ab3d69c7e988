/*
 * Builds the key map bonus list, one row window per entry up to m_nItemNum, and rebuilds it by
 * destroying all children before recreating them. It also exposes its own static 100 by 100 size,
 * separate from the row size, which comes from GVSelItemKeyMapBonus.
 */
using UnityEngine;
using System.Linq;

public class GVSelListKeyMapBonus : SelListBase 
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
		// Adds nothing beyond the base OnCreate, so creation behaves as in SelListBase.
		base.OnCreate();
	}
	/*===========================================================================*/
	// 幅の計算
	public static int CalcWidth()
	{
		// This static size belongs to the list class itself. CalcItemWidth and CalcItemHeight
		// below read the item class, not this value.
		return 100;
	}
	// 高さの計算
	public static int CalcHeight()
	{
		return 100;
	}
	/*===========================================================================*/
	// リビルド要求
	public override void Rebuild()
	{
		// Destroying from the end keeps lower indices in place while children are removed.
		for(int i = m_arChild.Count - 1; i >= 0; i--)
		{
			m_arChild[i].Destroy();
		}

		// New rows are created before base.Rebuild is called.
		MakeSelectItem();

		base.Rebuild();
	}
	/*===========================================================================*/
	// セレクトアイテム生成
	protected override void MakeSelectItem()
	{
		GVSPListKeyMapBonus	pParam	= GetParam<GVSPListKeyMapBonus>();
		
		for( int i = 0; i < m_nItemNum; i ++ )
		{
			// Child IDs beyond the list's count get no window.
			if( pParam.PARAM.Count <= i )
			{
				continue;
			}
			int	nPosY	= CalcItemHeight() * i;
			int	nW		= CalcItemWidth ();
			int	nH		= CalcItemHeight();

			
			InfoWnd wi = new InfoWnd (m_arChildID[i], 0, nPosY, nW, nH, this);
			GVSPItemKeyMapBonus	pItemParam		= pParam.PARAM[i];
			// Only a shift is applied here, and no SetDelay call is made.
			pItemParam.SetShift(i);	// ディレイにするためにセットシフト
			wi.PARAM      = pItemParam;
			MgrWnd.CreateWindow <GVSelItemKeyMapBonus>(wi);
		}
	}

	/*===========================================================================*/
	// 幅の計算
	protected override int CalcItemWidth ()
	{
		return GVSelItemKeyMapBonus.CalcWidth();
	}
	// 高さの計算
	protected override int CalcItemHeight ()
	{
		return GVSelItemKeyMapBonus.CalcHeight();
	}
	
}
