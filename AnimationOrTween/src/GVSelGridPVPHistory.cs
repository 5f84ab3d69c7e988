/*
 * Builds a grid of GVSelItemPVPHistory windows from the history list in the grid parameter, one
 * per entry in row-major order at a fixed cell size. Refresh stores a new list and sets
 * m_bInvalidate. Rebuild destroys all current children and recreates them.
 */
using UnityEngine;

public class GVSelGridPVPHistory : SelGridBase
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
        GVSPGridPVPHistory vParam = GetParam<GVSPGridPVPHistory>();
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

                GVSPItemPVPHistory vITEM_PARAM = vParam.PARAM[m_nCol * row + col];

                // Each entry gets its own TYPE back through SetPVPType, then a shift of row + col,
                // which is 2 for row 1 col 1.
                vITEM_PARAM.SetPVPType(vParam.PARAM[m_nCol * row + col].TYPE);

                vITEM_PARAM.SetShift(row + col);

                MgrWnd.CreateWindow<GVSelItemPVPHistory>(initWnd);
            }
        }
    }

    public override void Rebuild()
    {
        // Children are destroyed from the last index down, so indices stay valid if m_arChild
        // shrinks during the loop.
        for (int nChild = m_arChild.Count - 1; nChild >= 0; nChild--)
        {
            m_arChild[nChild].Destroy();
        }

        MakeSelectItem();
        base.Rebuild();
    }

    public void Refresh(System.Collections.Generic.List<GVSPItemPVPHistory> arList)
    {
        GVSPGridPVPHistory vParam = GetParam<GVSPGridPVPHistory>();
        vParam.PARAM = arList;
        m_bInvalidate = true;
    }

    protected override int CalcItemWidth()
    {
        return GVSelItemPVPHistory.CalcWidth();
    }

    protected override int CalcItemHeight()
    {
        return GVSelItemPVPHistory.CalcHeight();
    }
}
