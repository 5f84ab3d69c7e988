/*
 * The same list pattern as the album bonus list, for anecdote entries. Refresh replaces the
 * GVSPListAnecdote data and sets m_bInvalidate, and Rebuild destroys every child before
 * MakeSelectItem stacks one GVSelItemAnecdote row per entry at y = index times row height.
 */
using UnityEngine;
using System.Collections.Generic;

public class GVSelListAnecdote : SelListBase
{
    public GVSelListAnecdote()
    {
    }

	public override void Rebuild()
    {
		// Iterating backward keeps indices valid even if a child is removed from m_arChild while
		// it is destroyed.
		for( int i = m_arChild.Count - 1; i >= 0; --i )
        {
            m_arChild[ i ].Destroy();
        }
        MakeSelectItem();
        base.Rebuild();
    }

	public void Refresh(List<GVSPItemAnecdote> arList )
    {
		GVSPListAnecdote rParam = GetParam<GVSPListAnecdote>();

        rParam.PARAM = arList;
        // Marks the list for rebuilding; this call does not recreate any rows.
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
		GVSPListAnecdote rParam = GetParam<GVSPListAnecdote>();

		for( int i = 0; i < m_nItemNum; i++ )
        {
			// Slots beyond the data count stay empty when m_nItemNum is larger than the list.
			if( rParam.PARAM.Count <= i )
            {
                continue;
            }
            int nPosY = CalcItemHeight() * i;
            int nW = CalcItemWidth();
            int nH = CalcItemHeight();

			InfoWnd rInfo = new InfoWnd( m_arChildID[ i ], 0, nPosY, nW, nH, this );
			GVSPItemAnecdote rData = rParam.PARAM[i];
			// SetShift receives the row index before the entry is passed to its row window.
			rData.SetShift(i);
			rInfo.PARAM = rData;
			// アイテムの作成
			MgrWnd.CreateWindow<GVSelItemAnecdote>( rInfo );
        }
    }
    protected override int CalcItemWidth()
    {
        return GVSelItemAnecdote.CalcWidth();
    }

    protected override int CalcItemHeight()
    {
        return GVSelItemAnecdote.CalcHeight();
    }
}
