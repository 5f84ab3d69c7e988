/*
 * Builds a grid of recipe cells, one GVSelItemHomebaseFacilityFactoryRecipe child window per list
 * entry, placed row by row at a fixed cell size. Refresh only swaps the list held in the grid
 * parameter and sets m_bInvalidate. Rebuild destroys every current child, recreates the cells
 * through MakeSelectItem and then calls the base Rebuild.
 */
using System.Collections.Generic;
using UnityEngine;

public class GVSelGridHomebaseFacilityFactoryRecipe : SelGridBase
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
        // Counts down from the last child, which keeps the remaining indices valid if a Destroy
        // call removes its entry from m_arChild.
        for (int nChild = m_arChild.Count - 1; nChild >= 0; nChild--)
        {
            m_arChild[nChild].Destroy();
        }

        MakeSelectItem();
        base.Rebuild();
    }

    public void Refresh(List<GVSPItemHomebaseFacilityFactoryRecipe> arList)
    {
        GVSPGridHomebaseFacilityFactoryRecipe vParam = GetParam<GVSPGridHomebaseFacilityFactoryRecipe>();
        vParam.PARAM = arList;
        m_bInvalidate = true;
    }

    protected override void MakeSelectItem()
    {
        GVSPGridHomebaseFacilityFactoryRecipe vParam = GetParam<GVSPGridHomebaseFacilityFactoryRecipe>();
        for (int row = 0; row < m_nRow; row++)
        {
            for (int col = 0; col < m_nCol; col++)
            {
                // Cells past the end of the list stay empty: with m_nCol 3, the cell at row 1, col
                // 2 maps to index 5 and is skipped when the list has 5 or fewer entries.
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
                GVSPItemHomebaseFacilityFactoryRecipe param = vParam.PARAM[m_nCol * row + col];

                param.SetShift(col + row);
                SetDelay(param, row, col);

                initWnd.PARAM = param;
                MgrWnd.CreateWindow<GVSelItemHomebaseFacilityFactoryRecipe>(initWnd);
            }
        }
    }

    protected override int CalcItemWidth()
    {
        return GVSelItemHomebaseFacilityFactoryRecipe.CalcWidth();
    }

    protected override int CalcItemHeight()
    {
        return GVSelItemHomebaseFacilityFactoryRecipe.CalcHeight();
    }
}
