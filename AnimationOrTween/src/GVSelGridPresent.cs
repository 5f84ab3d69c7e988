/*
 * Lays out present entries as a grid of GVSelItemPresent windows at a fixed cell size. Refresh
 * replaces the list and sets m_bInvalidate, and Rebuild destroys and recreates every cell.
 * RefreshOnlyData also stores a new list, but it keeps the existing windows and only has the
 * filled ones update their check state.
 */
using System.Collections.Generic;
using UnityEngine;

public class GVSelGridPresent : SelGridBase
{
    public void Start()
    {
        base.Start();
    }

    public void Update()
    {
        base.Update();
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

    public void Refresh(List<GVSPItemPresent> arList)
    {
        GVSPGridPresent vParam = GetParam<GVSPGridPresent>();
        vParam.PARAM = arList;
        m_bInvalidate = true;
    }

    /// <summary>
    /// Avoids recreating windows: it stores the new list, then visits every cell by child ID and
    /// calls SetCheck on each existing, non-empty window. Cells with no window are skipped.
    /// </summary>
    public void RefreshOnlyData(List<GVSPItemPresent> arList)
    {
        GVSPGridPresent vParam = GetParam<GVSPGridPresent>();
        vParam.PARAM = arList;

        for (int row = 0; row < m_nRow; row++)
        {
            for (int col = 0; col < m_nCol; col++)
            {
                // The direct cast expects any window found under this child ID to be a
                // GVSelItemPresent.
                GVSelItemPresent cChild = (GVSelItemPresent)MgrWnd.Find(GetChildID(col, row));

                if (cChild == null)
                {
                    continue;
                }

                if(cChild.IS_EMPTY)
                {
                    continue;
                }

                cChild.SetCheck();
            }
        }
    }

    protected override void MakeSelectItem()
    {
        GVSPGridPresent vParam = GetParam<GVSPGridPresent>();
        for (int row = 0; row < m_nRow; row++)
        {
            for (int col = 0; col < m_nCol; col++)
            {
                // Uses a row-major index: with 2 columns, row 3 col 1 reads entry 7. Later cells
                // get no window.
                if (vParam.PARAM.Count <= (m_nCol * row) + col)
                {
                    continue;
                }

                int x = CalcItemWidth() * col;
                int y = CalcItemHeight() * row;
                int width = CalcItemWidth();
                int height = CalcItemHeight();
                InfoWnd initWnd = new InfoWnd(GetChildID(col, row), x, y, width, height, this);
                GVSPItemPresent param = vParam.PARAM[m_nCol * row + col];
                param.SetShift(col + row);
                SetDelay(param, row, col);

                initWnd.PARAM = param;
                MgrWnd.CreateWindow<GVSelItemPresent>(initWnd);
            }
        }
    }

    protected override int CalcItemWidth()
    {
        return GVSelItemPresent.CalcWidth();
    }

    protected override int CalcItemHeight()
    {
        return GVSelItemPresent.CalcHeight();
    }
}
