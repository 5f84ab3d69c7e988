/*
 * Lays out item-pack detail entries as a grid of GVSelItemItemPackDetail windows. Refresh replaces
 * the list and marks the grid invalid, and Rebuild destroys and recreates all cells.
 * RefreshOnlyData also replaces the list, but it keeps the existing windows and only asks each
 * filled one to update its check state.
 */
using System.Collections.Generic;
using UnityEngine;

public class GVSelGridItemPackDetail : SelGridBase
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

    public void Refresh(List<GVSPItemItemPackDetail> arList)
    {
        GVSPGridItemPackDetail vParam = GetParam<GVSPGridItemPackDetail>();
        vParam.PARAM = arList;
        m_bInvalidate = true;
    }

    /// <summary>
    /// Walks every grid cell, not just the list's length, because it finds windows by child ID.
    /// Cells without a window, and cells whose window reports IS_EMPTY, are skipped.
    /// </summary>
    public void RefreshOnlyData(List<GVSPItemItemPackDetail> arList)
    {
        GVSPGridItemPackDetail vParam = GetParam<GVSPGridItemPackDetail>();
        vParam.PARAM = arList;

        for (int row = 0; row < m_nRow; row++)
        {
            for (int col = 0; col < m_nCol; col++)
            {
                // The direct cast expects any window found under this child ID to be a
                // GVSelItemItemPackDetail.
                GVSelItemItemPackDetail cChild = (GVSelItemItemPackDetail)MgrWnd.Find(GetChildID(col, row));

                if (cChild == null)
                {
                    continue;
                }

                if (cChild.IS_EMPTY)
                {
                    continue;
                }

                cChild.SetCheck();
            }
        }
    }

    protected override void MakeSelectItem()
    {
        GVSPGridItemPackDetail vParam = GetParam<GVSPGridItemPackDetail>();
        for (int row = 0; row < m_nRow; row++)
        {
            for (int col = 0; col < m_nCol; col++)
            {
                // Uses a row-major index: with 4 columns, row 2 col 1 reads entry 9. Cells past
                // the end of the list get no window.
                if (vParam.PARAM.Count <= (m_nCol * row) + col)
                {
                    continue;
                }

                int x = CalcItemWidth() * col;
                int y = CalcItemHeight() * row;
                int width = CalcItemWidth();
                int height = CalcItemHeight();
                InfoWnd initWnd = new InfoWnd(GetChildID(col, row), x, y, width, height, this);
                GVSPItemItemPackDetail param = vParam.PARAM[m_nCol * row + col];
                param.SetShift(col + row);
                SetDelay(param, row, col);

                initWnd.PARAM = param;
                MgrWnd.CreateWindow<GVSelItemItemPackDetail>(initWnd);
            }
        }
    }

    protected override int CalcItemWidth()
    {
        return GVSelItemItemPackDetail.CalcWidth();
    }

    protected override int CalcItemHeight()
    {
        return GVSelItemItemPackDetail.CalcHeight();
    }
}
