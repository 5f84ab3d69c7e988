/*
 * Shows item entries as a grid of GVSelItemItem child windows, with the cell size taken from the
 * grid parameter's FLAG. Refresh with a list replaces the entries and marks the grid invalid,
 * while the parameterless Refresh only marks it invalid. Rebuild tears down all children before
 * recreating them from the current list.
 */
using System.Collections.Generic;
using UnityEngine;

public class GVSelGridItem : SelGridBase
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

    public void Refresh(List<GVSPItemItem> arList)
    {
        GVSPGridItem vParam = GetParam<GVSPGridItem>();
        vParam.PARAM = arList;
        m_bInvalidate = true;
    }

    /// <summary>
    /// Sets only the invalidation flag and leaves the stored list untouched.
    /// </summary>
    public void Refresh()
    {
        m_bInvalidate = true;
    }

    protected override void MakeSelectItem()
    {
        GVSPGridItem vParam = GetParam<GVSPGridItem>();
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
                GVSPItemItem param = vParam.PARAM[m_nCol * row + col];
                // Cells on the same diagonal share a shift value: row 0 col 1 and row 1 col 0 both
                // get 1.
                param.SetShift(col + row);
                SetDelay(param, row, col);

                initWnd.PARAM = param;
                MgrWnd.CreateWindow<GVSelItemItem>(initWnd);
            }
        }
    }

    /// <summary>
    /// FLAG is read on every call, so a FLAG change alters both the cell positions and the sizes
    /// computed in MakeSelectItem.
    /// </summary>
    protected override int CalcItemWidth()
    {
        GVSPGridItem vParam = GetParam<GVSPGridItem>();
        return GVSelItemItem.CalcWidth(vParam.FLAG);
    }

    protected override int CalcItemHeight()
    {
        GVSPGridItem vParam = GetParam<GVSPGridItem>();
        return GVSelItemItem.CalcHeight(vParam.FLAG);
    }
}
