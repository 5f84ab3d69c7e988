/*
 * Builds the lottery list, one row window per entry up to m_nItemNum. It also lets callers find an
 * open chance table window or parts chance table window belonging to any row. Refresh stores a new
 * list and sets m_bInvalidate without creating windows itself.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

public class GVSelListLottery : SelListBase 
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
	// セレクトアイテム生成
	protected override void MakeSelectItem()
	{
		GVSPListLottery	pParam	= GetParam<GVSPListLottery>();
		
		for( int i = 0; i < m_nItemNum; i ++ )
		{
			// Entries beyond the list's count create no window, so their child IDs stay unfound in
			// the lookups below.
			if( pParam.PARAM.Count <= i )
			{
				continue;
			}
			
			// Rows stack downward from y = 0, so with 90-high rows entry 2 is at y = 180.
			int	nPosY	= CalcItemHeight() * i;
			int	nW		= CalcItemWidth();
			int	nH		= CalcItemHeight();

			InfoWnd wi = new InfoWnd (m_arChildID[i], 0, nPosY, nW, nH, this);
			GVSPItemLottery pItemParam	= pParam.PARAM[i];
			// Only a shift is set, and no SetDelay call is made for lottery rows.
			pItemParam.SetShift(i);	// ディレイにするためにセットシフト
			wi.PARAM      = pItemParam;
			MgrWnd.CreateWindow <GVSelItemLottery>(wi);
		}
	}

	/*===========================================================================*/
	// リフレッシュ要求
	public void Refresh( List<GVSPItemLottery> arList )
	{
		GVSPListLottery	pParam	= GetParam<GVSPListLottery>();
		pParam.PARAM	= arList;
		// Marks the list invalid after replacing its data.
		m_bInvalidate	= true;
	}

	/*===========================================================================*/
	// 確率表子ウィンドウのポインタを取り出します
	public GVChildScoutChanceTable SelItemLotteryChanceWnd()
	{
		// Rows are checked in index order, and the first row whose chance table window exists
		// wins. Null is returned when no row is found or none has an open table.
		for( int i = 0; i < m_nItemNum; i ++ )
		{
			GVSelItemLottery pSelItemLotteryWnd	= MgrWnd.Find<GVSelItemLottery>( m_arChildID[i] );
			// A child ID with no window, such as one past the end of a short list, is passed over.
			if( pSelItemLotteryWnd != null )
			{
				// 確率表子ウィンドウが表示されていたらポインタを返却
				if( MgrWnd.Find <GVChildScoutChanceTable>( pSelItemLotteryWnd.ScoutChanceWndID() ) != null )
				{
					// Find is run a second time with the same ID to fetch the window that the
					// check above confirmed exists.
					return MgrWnd.Find <GVChildScoutChanceTable>( pSelItemLotteryWnd.ScoutChanceWndID() );
				}
			}
		}

		return null;
	}

	/*===========================================================================*/
	// 部品ガチャ確率表子ウィンドウのポインタを取り出します
	public GVChildPartsLotTable SelItemShipPartsChanceWnd()
	{	
		// Works like SelItemLotteryChanceWnd, but looks up each row's parts chance table ID and
		// returns the first one found in index order, or null.
		for( int i = 0; i < m_nItemNum; i ++ )
		{
			GVSelItemLottery pSelItemLotteryWnd	= MgrWnd.Find<GVSelItemLottery>( m_arChildID[i] );
			if( pSelItemLotteryWnd != null )
			{
				// 部品ガチャ確率表子ウィンドウが表示されていたらポインタを返却
				if( MgrWnd.Find <GVChildPartsLotTable>( pSelItemLotteryWnd.PartsChanceWndID() ) != null )
				{
					// Returns the first row's parts table window; later rows are not checked.
					return MgrWnd.Find <GVChildPartsLotTable>( pSelItemLotteryWnd.PartsChanceWndID() );
				}
			}
		}

		return null;

	}
	/*===========================================================================*/
	// 幅の計算
	protected override int CalcItemWidth ()
	{
		return GVSelItemLottery.CalcWidth();
	}
	// 高さの計算
	protected override int CalcItemHeight ()
	{
		return GVSelItemLottery.CalcHeight();
	}
}
