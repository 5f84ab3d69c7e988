/*
 * Creates one GVSelItemSeasonCPPurchaseDetail window per list entry of the grid parameter, in
 * row-major cells of fixed size, giving each entry a shift but no delay. Refresh only sets
 * m_bInvalidate and leaves the list as it is.
 */
using UnityEngine;

public class GVSelGridSeasonCPPurchaseDetail : SelGridBase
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
        GVSPGridSeasonCPPurchaseDetail vParam = GetParam<GVSPGridSeasonCPPurchaseDetail>();

        // With no grid parameter, no cells are created.
        if (vParam == null)
        {
            return;
        }

        for (int row = 0; row < m_nRow; row++)
        {
            for (int col = 0; col < m_nCol; col++)
            {
                if (vParam.PARAM.Count <= (m_nCol * row) + col)
                {
                    continue;
                }

                GVSPItemSeasonCPPurchaseDetail param = vParam.PARAM[m_nCol * row + col];
                // The shift is row + col, so every cell on one diagonal, such as (0,2), (1,1) and
                // (2,0), gets 2.
                param.SetShift(col + row);

                int x = CalcItemWidth() * col;
                int y = CalcItemHeight() * row;
                int width = CalcItemWidth();
                int height = CalcItemHeight();
                InfoWnd initWnd = new InfoWnd(GetChildID(col, row), x, y, width, height, this);
                initWnd.PARAM = param;

                MgrWnd.CreateWindow<GVSelItemSeasonCPPurchaseDetail>(initWnd);
            }
        }
    }

    protected override int CalcItemWidth()
    {
        return GVSelItemSeasonCPPurchaseDetail.CalcWidth();
    }

    protected override int CalcItemHeight()
    {
        return GVSelItemSeasonCPPurchaseDetail.CalcHeight();
    }

    public void Refresh()
    {
        m_bInvalidate = true;
    }
}
