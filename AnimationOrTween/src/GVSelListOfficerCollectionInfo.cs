/*
 * Creates the officer collection info list, one row window per entry up to m_nItemNum. Row height
 * is not fixed: it is derived from the list parameter's CARDNUM, and every row in one build shares
 * that same height.
 */
using UnityEngine;
using System.Linq;

public class GVSelListOfficerCollectionInfo : SelListBase 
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
		GVSPListOfficerCollectionInfo	pParam	= GetParam<GVSPListOfficerCollectionInfo>();

		for( int i = 0; i < m_nItemNum; i ++ )
		{
			// Slots past the list's count are skipped without creating windows.
			if( pParam.PARAM.Count <= i )
			{
				continue;
			}

			// Because CalcItemHeight reads CARDNUM, changing CARDNUM between builds changes every
			// row's y position, not just its height.
			int	nPosY	= i * CalcItemHeight();
			int	nW		= CalcItemWidth ();
			int	nH		= CalcItemHeight();
			InfoWnd	wndParam		= new InfoWnd (m_arChildID[i], 0, nPosY, nW, nH, this);
			GVSPItemOfficerCollectionInfo	pItemParam	= pParam.PARAM[i];
			// Only a shift is set here, with no SetDelay.
			pItemParam.SetShift(i);
			wndParam.PARAM      = pItemParam;

			MgrWnd.CreateWindow <GVSelItemOfficerCollectionInfo>(wndParam);
		}
	}

	/*===========================================================================*/
	// 幅の計算
	protected override int CalcItemWidth ()
	{
		// オフィサーギャラリーの横幅
		return GVSelItemOfficerCollectionInfo.CalcWidth();
	}
	// 高さの計算
	protected override int CalcItemHeight ()
	{
		// オフィサーギャラリーの高さ
		GVSPListOfficerCollectionInfo	pParam	= GetParam<GVSPListOfficerCollectionInfo>();

		// The card count is read on every height query, so each call in MakeSelectItem sees the
		// current CARDNUM.
		int nCardNum = pParam.CARDNUM;
		//オフィサーギャラリーの高さ
		return GVSelItemOfficerCollectionInfo.CalcHeight( nCardNum );	
	}
}
