/*
 * Builds a grid of GVSelItemLotParts windows from the lot-parts list held in the grid parameter,
 * sizing each cell from that parameter's MODE. Refresh stores a new list and sets m_bInvalidate.
 * Rebuild destroys the existing children in reverse order, recreates one window per list entry
 * with MakeSelectItem, then runs the base Rebuild.
 */
using System.Collections.Generic;
using UnityEngine;

public class GVSelGridLotParts : SelGridBase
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

    public void Refresh(List<GVSPItemLotParts> arList)
    {
        GVSPGridLotParts vParam = GetParam<GVSPGridLotParts>();
        vParam.PARAM = arList;
        m_bInvalidate = true;
    }

    protected override void MakeSelectItem()
    {
        GVSPGridLotParts vParam = GetParam<GVSPGridLotParts>();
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
                GVSPItemLotParts param = vParam.PARAM[m_nCol * row + col];
                // The shift is col + row, so cells (0,1) and (1,0) both get 1. The item parameter
                // is then passed to SetDelay along with its row and column.
                param.SetShift(col + row);
                SetDelay(param, row, col);

                initWnd.PARAM = param;
                MgrWnd.CreateWindow<GVSelItemLotParts>(initWnd);
            }
        }
    }

    /// <summary>
    /// Width and height both depend on MODE, so changing MODE changes the x, y and size of every
    /// cell.
    /// </summary>
    protected override int CalcItemWidth()
    {
        GVSPGridLotParts vParam = GetParam<GVSPGridLotParts>();
        return GVSelItemLotParts.CalcWidth(vParam.MODE);
    }

    protected override int CalcItemHeight()
    {
        GVSPGridLotParts vParam = GetParam<GVSPGridLotParts>();
        return GVSelItemLotParts.CalcHeight(vParam.MODE);
    }
}
