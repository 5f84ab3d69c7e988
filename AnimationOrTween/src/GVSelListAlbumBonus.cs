/*
 * A list that rebuilds one GVSelItemAlbumBonus row per entry of its GVSPListAlbumBonus parameter,
 * stacked vertically. Refresh swaps in a new list and sets m_bInvalidate. Rebuild destroys every
 * child, recreates rows through MakeSelectItem and then runs the base rebuild.
 */
using UnityEngine;
using System.Collections.Generic;

public class GVSelListAlbumBonus : SelListBase
{
    public GVSelListAlbumBonus()
    {
    }

	public override void Rebuild()
    {
		// Iterating from the last index keeps the loop valid even if Destroy removes the child
		// from m_arChild.
		for( int i = m_arChild.Count - 1; i >= 0; --i )
        {
            m_arChild[ i ].Destroy();
        }
        MakeSelectItem();
        base.Rebuild();
    }

	/// <summary>
	/// Only replaces the data and marks the list invalid; no rows are rebuilt in this call.
	/// </summary>
	public void Refresh(List<GVSPItemAlbumBonus> arList )
    {
		GVSPListAlbumBonus rParam = GetParam<GVSPListAlbumBonus>();

        rParam.PARAM = arList;
        m_bInvalidate = true;
    }

    /// <summary>開始</summary>
    public void Start()
    {
        base.Start();
    }

    /// <summary>更新</summary>
    public void Update()
    {
        base.Update();
    }

    protected override void MakeSelectItem()
    {
		GVSPListAlbumBonus rParam = GetParam<GVSPListAlbumBonus>();

		for( int i = 0; i < m_nItemNum; i++ )
        {
			// When m_nItemNum exceeds the data count, the extra slots get no row.
			if( rParam.PARAM.Count <= i )
            {
                continue;
            }
            // Rows stack by index: with row height h, item 2 starts at y 2h. Each row reuses its
            // pre-assigned ID from m_arChildID.
            int nPosY = CalcItemHeight() * i;
            int nW = CalcItemWidth();
            int nH = CalcItemHeight();

			InfoWnd rInfo = new InfoWnd( m_arChildID[ i ], 0, nPosY, nW, nH, this );
			GVSPItemAlbumBonus rData = rParam.PARAM[i];
			// Each entry is told its index through SetShift before being passed to its row window.
			rData.SetShift(i);
			rInfo.PARAM = rData;
			// アイテムの作成
			MgrWnd.CreateWindow<GVSelItemAlbumBonus>( rInfo );
        }
    }
    protected override int CalcItemWidth()
    {
        return GVSelItemAlbumBonus.CalcWidth();
    }

    protected override int CalcItemHeight()
    {
        return GVSelItemAlbumBonus.CalcHeight();
    }
}
