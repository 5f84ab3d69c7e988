/*
 * Lays out guild boss history entries as a grid of m_nRow by m_nCol cells, with one child window
 * per entry, sized by the history item class. Refresh only stores a new list and sets
 * m_bInvalidate. Rebuild destroys the current children, creates new ones from the stored list, and
 * only then calls the base Rebuild.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

public class GVSelListGuildBossHistory : SelGridBase 
{

	// Use this for initialization
	public	void	Start () {
	}
	
	// Update is called once per frame
	public	void	Update () {
	}

	/*===========================================================================*/
	// セレクトアイテム生成
	protected override void MakeSelectItem()
	{
		GVSPGridGuildBossHistory pParam	= GetParam<GVSPGridGuildBossHistory>();

		for( int nY = 0; nY < m_nRow; nY ++ )
		{
			for( int nX = 0; nX < m_nCol; nX ++ )
			{
				// Entries map row by row at index m_nCol * nY + nX. With 3 columns, cell nX=2,
				// nY=1 reads entry 5, and cells past the end of the list get no window.
				if( pParam.PARAM.Count <= m_nCol * nY + nX )
				{
					continue;
				}

				int	nPosX	= CalcItemWidth () * nX;
				int	nPosY	= CalcItemHeight() * nY;
				int	nW		= CalcItemWidth ();
				int	nH		= CalcItemHeight();

				InfoWnd i	= new InfoWnd (GetChildID (nX, nY), nPosX, nPosY, nW, nH, this);
				i.PARAM		= pParam.PARAM[m_nCol * nY + nX];

				GVSPItemGuildBossHistory pItemparam = pParam.PARAM[m_nCol * nY + nX];
				// The shift is the cell's diagonal index, so cells on one diagonal share it: cell
				// (2,0) and cell (1,1) both get 2.
				pItemparam.SetShift(nY+nX);	// ディレイにするためにセットシフト値

				MgrWnd.CreateWindow <GVSelItemGuildBossHistory>( i );
			}
		}
	}

	/*===========================================================================*/
	// リビルド要求
	public override void Rebuild()
	{
		// Children are destroyed from the last index down, so removing one never shifts an entry
		// that has not been visited yet.
		for(int i = m_arChild.Count - 1; i >= 0; i--)
		{
			m_arChild[i].Destroy();
		}

		MakeSelectItem();

		base.Rebuild();
	}

	/*===========================================================================*/
	// リフレッシュ要求
	public void Refresh( List<GVSPItemGuildBossHistory> arList )
	{
		GVSPGridGuildBossHistory	pParam	= GetParam<GVSPGridGuildBossHistory>();
		pParam.PARAM	= arList;
		m_bInvalidate	= true;
	}

	/*===========================================================================*/
	// 幅の計算
	protected override int CalcItemWidth ()
	{
		return GVSelItemGuildBossHistory.CalcWidth();
	}
	// 高さの計算
	protected override int CalcItemHeight ()
	{
		return GVSelItemGuildBossHistory.CalcHeight();
	}
}
