/*
 * Creates one GVSelItemReward window per entry of the reward list, filling the grid row by row at
 * a fixed cell size. Each item is shifted by row + col and passed to SetDelay. There is no Refresh
 * and no Rebuild override.
 */
using UnityEngine;

public class GVSelGridReward : SelGridBase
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
        GVSPGridReward vParam = GetParam<GVSPGridReward>();
        for (int row = 0; row < m_nRow; row++)
        {
            for (int col = 0; col < m_nCol; col++)
            {
                // With 3 columns, the cell at row 1 col 1 shows entry 4 and is left empty when the
                // list has 4 or fewer entries.
                if (vParam.PARAM.Count <= (m_nCol * row) + col)
                {
                    continue;
                }

                int x = CalcItemWidth() * col;
                int y = CalcItemHeight() * row;
                int width = CalcItemWidth();
                int height = CalcItemHeight();
                InfoWnd initWnd = new InfoWnd(GetChildID(col, row), x, y, width, height, this);
                GVSPItemReward param = vParam.PARAM[m_nCol * row + col];
                param.SetShift(col + row);
                SetDelay(param, row, col);

                initWnd.PARAM = param;
                MgrWnd.CreateWindow<GVSelItemReward>(initWnd);
            }
        }
    }

    protected override int CalcItemWidth()
    {
        return GVSelItemReward.CalcWidth();
    }

    protected override int CalcItemHeight()
    {
        return GVSelItemReward.CalcHeight();
    }
}
