/*
 * Creates one GVSelItemMarketDetail window per entry of the grid parameter's list, laid out row by
 * row at a fixed cell size. It has no Refresh and no Rebuild override, and it gives each item a
 * shift but no delay.
 */
using UnityEngine;

public class GVSelGridMarketDetail : SelGridBase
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
        GVSPGridMarketDetail vParam = GetParam<GVSPGridMarketDetail>();

        // Without a grid parameter, no cells are created at all.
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

                GVSPItemMarketDetail param = vParam.PARAM[m_nCol * row + col];
                // The shift is set on the list entry itself before its window is built; for
                // example, row 2 col 1 gets 3.
                param.SetShift(col + row);

                int x = CalcItemWidth() * col;
                int y = CalcItemHeight() * row;
                int width = CalcItemWidth();
                int height = CalcItemHeight();
                InfoWnd initWnd = new InfoWnd(GetChildID(col, row), x, y, width, height, this);
                initWnd.PARAM = param;
                MgrWnd.CreateWindow<GVSelItemMarketDetail>(initWnd);
            }
        }
    }

    protected override int CalcItemWidth()
    {
        return GVSelItemMarketDetail.CalcWidth();
    }

    protected override int CalcItemHeight()
    {
        return GVSelItemMarketDetail.CalcHeight();
    }
}
