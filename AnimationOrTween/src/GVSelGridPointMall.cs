/*
 * Builds a grid of GVSelItemPointMall windows, wrapping each point-mall entry in a new item
 * parameter rather than passing the list entry itself. It defines no Refresh and no Rebuild
 * override.
 */
using UnityEngine;

public class GVSelGridPointMall : SelGridBase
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
        GVSPGridPointMall vParam = GetParam<GVSPGridPointMall>();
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
                int nCurrentIDX = GetIdx(col, row);
                InfoWnd initWnd = new InfoWnd(m_arChildID[nCurrentIDX], x, y, width, height, this);

                // The wrapper receives the cell index from GetIdx, the same index that picks the
                // child ID from m_arChildID.
                GVSPItemPointMall param = new GVSPItemPointMall(nCurrentIDX, vParam.PARAM[m_nCol * row + col]);

                param.SetShift(col + row);

                // Items whose campaign ID is 0 are created disabled.
                param.SetEnable(param.POINT_MALL.CAMPAIGN_ID != 0);

                SetDelay(param, row, col);

                initWnd.PARAM = param;

                MgrWnd.CreateWindow<GVSelItemPointMall>(initWnd);
            }
        }
    }

    protected override int CalcItemWidth()
    {
        return GVSelItemPointMall.CalcWidth();
    }

    protected override int CalcItemHeight()
    {
        return GVSelItemPointMall.CalcHeight();
    }
}
