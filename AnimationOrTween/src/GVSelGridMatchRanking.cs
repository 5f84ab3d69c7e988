/*
 * Shows ranking entries as a grid of GVSelItemMatchRanking windows, sized by the grid parameter's
 * MODE. Before each window is created, its list entry receives a shift plus the grid's MODE and
 * TYPE. Refresh swaps the list and sets m_bInvalidate, and Rebuild destroys all children and
 * recreates them from the list.
 */
using System.Collections.Generic;
using UnityEngine;

public class GVSelGridMatchRanking : SelGridBase
{
    public void Start()
    {
        base.Start();
    }

    public void Update()
    {
        base.Update();
    }

    protected override void MakeSelectItem()
    {
        GVSPGridMatchRanking vParam = GetParam<GVSPGridMatchRanking>();
        for (int row = 0; row < m_nRow; row++)
        {
            for (int col = 0; col < m_nCol; col++)
            {
                if (vParam.PARAM.Count <= (m_nCol * row) + col)
                {
                    continue;
                }

                int x = CalcItemWidth() * col;
                int y = CalcItemHeight() * row;
                int width = CalcItemWidth();
                int height = CalcItemHeight();
                InfoWnd initWnd = new InfoWnd(GetChildID(col, row), x, y, width, height, this);

                initWnd.PARAM = vParam.PARAM[m_nCol * row + col];

                GVSPItemMatchRanking vITEM_PARAM = vParam.PARAM[m_nCol * row + col];

                // MODE and TYPE are copied from the grid parameter into every entry, overwriting
                // whatever the entry held. The shift for row 1 col 2 is 3.
                vITEM_PARAM.SetShift(row + col);
                vITEM_PARAM.SetMode(vParam.MODE);
                vITEM_PARAM.SetType(vParam.TYPE);

                MgrWnd.CreateWindow<GVSelItemMatchRanking>(initWnd);
            }
        }
    }

    public override void Rebuild()
    {
        for (int nChild = m_arChild.Count - 1; nChild >= 0; nChild--)
        {
            m_arChild[nChild].Destroy();
        }

        MakeSelectItem();
        base.Rebuild();
    }

    public void Refresh(List<GVSPItemMatchRanking> arList)
    {
        GVSPGridMatchRanking vParam = GetParam<GVSPGridMatchRanking>();
        vParam.PARAM = arList;
        m_bInvalidate = true;
    }

    /// <summary>
    /// MODE selects the cell size, so the x and y offsets in MakeSelectItem scale with it as well.
    /// </summary>
    protected override int CalcItemWidth()
    {
        GVSPGridMatchRanking vParam = GetParam<GVSPGridMatchRanking>();
        return GVSelItemMatchRanking.CalcWidth(vParam.MODE);
    }

    protected override int CalcItemHeight()
    {
        GVSPGridMatchRanking vParam = GetParam<GVSPGridMatchRanking>();
        return GVSelItemMatchRanking.CalcHeight(vParam.MODE);
    }
}
