/*
 * Shows sale-point entries one page at a time. A page holds m_nRow × m_nCol cells, and
 * MakeSelectItem slices the current page out of the full list before creating windows. FUNC_BTN_L
 * and FUNC_BTN_R step the page between 1 and m_nPageMax and then rebuild. Replace recomputes the
 * pages for a new list, clamps the page, reuses or destroys existing windows, creates missing
 * ones, and then adopts the new layout and parameter.
 */
using System.Collections.Generic;
using UnityEngine;

public class GVSelGridSalePoint : SelGridBase
{
    private const int BTN_TYPE_UI_TAP = 0;

    /// <summary>
    /// Holds the cells per page, the total page count and the current 1-based page. The first two
    /// are recomputed from the list on each MakeSelectItem and Replace.
    /// </summary>
    public int m_nPerPageMax;
    public int m_nPage = 1;
    public int m_nPageMax = 1;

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

    public void Refresh(List<GVSPItemSalePoint> arList)
    {
        GVSPGridSalePoint vParam = GetParam<GVSPGridSalePoint>();
        vParam.PARAM = arList;
        m_bInvalidate = true;
    }

    protected override void MakeSelectItem()
    {
        // The page count is (Count - 1) / cells per page + 1, and a Count below 2 gives 1 page.
        // With 6 cells per page, 12 entries give 2 pages and 13 give 3.
        GVSPGridSalePoint vParam = GetParam<GVSPGridSalePoint>();

        //最大表示数更新
        m_nPerPageMax = m_nRow * m_nCol;

        //最大ページ数更
        m_nPageMax = (((vParam.PARAM.Count - 1) <= 0 ? 0 : (vParam.PARAM.Count - 1)) / m_nPerPageMax) + 1;

        //リストとアイテムの配置が合わない
        List<GVSPItemSalePoint> cTmpParamList = new List<GVSPItemSalePoint>();

        {
            // Copies the current page's slice: page 2 with 6 cells per page takes entries 6 to 11,
            // stopping early at the end of the list.
            for (int col = 0; col < m_nPerPageMax; col++)
            {
                int nTbl = ((m_nPage - 1) * m_nPerPageMax) + col;

                if (nTbl >= vParam.PARAM.Count)
                {
                    break;
                }

                cTmpParamList.Add(vParam.PARAM[nTbl]);

            }
        }

        for (int row = 0; row < m_nRow; row++)
        {
            for (int col = 0; col < m_nCol; col++)
            {
                // Indexes into the page slice rather than the full list, so the first cell of
                // every page shows slice entry 0.
                if (cTmpParamList.Count <= (m_nCol * row) + col)
                {
                    continue;
                }

                int x = CalcItemWidth() * col;
                int y = CalcItemHeight() * row;
                int width = CalcItemWidth();
                int height = CalcItemHeight();
                InfoWnd initWnd = new InfoWnd(GetChildID(col, row), x, y, width, height, this);
                GVSPItemSalePoint param = cTmpParamList[m_nCol * row + col];
                param.SetShift(col + row);
                SetDelay(param, row, col);

                initWnd.PARAM = param;
                GVSelItemSalePoint cChildWnd = MgrWnd.CreateWindow<GVSelItemSalePoint>(initWnd);
            }
        }
    }

    /// <summary>
    /// Steps back one page but never below 1, and rebuilds even when already on page 1.
    /// </summary>
    public bool FUNC_BTN_L(int _type, object _param)
    {
        if (_type == BTN_TYPE_UI_TAP)
        {
            //ページ数を変更する
            //1より下にはしない
            if (m_nPage <= 1)
            {
                m_nPage = 1;
            }
            else
            {
                m_nPage--;
            }

            Rebuild();

            return true;
        }

        return false;
    }

    /// <summary>
    /// Steps forward but not past m_nPageMax, the value left by the last MakeSelectItem or Replace.
    /// It rebuilds every time.
    /// </summary>
    public bool FUNC_BTN_R(int _type, object _param)
    {
        if (_type == BTN_TYPE_UI_TAP)
        {
            //ページ数を変更する
            if (m_nPage >= m_nPageMax)
            {
                m_nPage = m_nPageMax;
            }
            else
            {
                m_nPage++;
            }

            Rebuild();

            return true;
        }

        return false;
    }

    public void Replace(GVSPGridSalePoint rInParam)
    {
        GVSPGridSalePoint vParam = GetParam<GVSPGridSalePoint>();
        List<GVSPItemSalePoint> arList = rInParam.PARAM;

        int nCnt = 0;
        int nMax = arList.Count;

        //最大表示数更新
        m_nPerPageMax = m_nRow * m_nCol;

        //最大ページ数更
        m_nPageMax = (((arList.Count - 1) <= 0 ? 0 : (arList.Count - 1)) / m_nPerPageMax) + 1;

        //ページが移動した場合
        if (m_nPage > m_nPageMax)
        {
            // A shorter list can leave the page past the end: on page 3, if the new list needs
            // only 2 pages, the page becomes 2.
            m_nPage = m_nPageMax;
        }

        //リストとアイテムの配置が合わない
        List<GVSPItemSalePoint> cTmpParamList = new List<GVSPItemSalePoint>();

        {
            for (int col = 0; col < m_nPerPageMax; col++)
            {
                int nTbl = ((m_nPage - 1) * m_nPerPageMax) + col;

                if (nTbl >= arList.Count)
                {
                    break;
                }

                cTmpParamList.Add(arList[nTbl]);

            }
        }

        // From here on, nMax counts only the entries on the current page.
        nMax = cTmpParamList.Count;

        //現在ある分を入れ替え&廃棄する

        for (int row = 0; row < m_nRow; row++)
        {
            for (int col = 0; col < m_nCol; col++)
            {
                GVSelItemSalePoint cChildWnd = MgrWnd.Find(GetChildID(col, row)) as GVSelItemSalePoint;

                if (cChildWnd != null)
                {
                    if (nCnt < nMax)
                    {
                        cChildWnd.Replace(cTmpParamList[nCnt]);
                    }
                    else
                    {
                        MgrWnd.FindDestroy(GetChildID(col, row));
                    }

                    // nCnt grows for each existing window, whether replaced or destroyed. So with
                    // 6 windows and 4 page entries, 4 are replaced, 2 are destroyed and nothing is
                    // created below.
                    nCnt++;
                }
            }
        }

        //残りを生成する

        for (int nRemain = nCnt; nRemain < cTmpParamList.Count; nRemain++)
        {
            // Creation continues from nCnt: 4 existing windows and 6 page entries create entries 4
            // and 5. A zero column count skips creation, which would otherwise divide by zero.
            if (m_nCol == 0)
            {
                continue;
            }

            int nRow = nRemain / m_nCol;
            int nCol = nRemain % m_nCol;

            int x = CalcItemWidth() * nCol;
            int y = CalcItemHeight() * nRow;
            int width = CalcItemWidth();
            int height = CalcItemHeight();

            InfoWnd initWnd = new InfoWnd(GetChildID(nCol, nRow), x, y, width, height, this);

            GVSPItemSalePoint param = cTmpParamList[nRemain];
            param.SetShift(nCol + nRow);

            initWnd.PARAM = param;

            MgrWnd.CreateWindow<GVSelItemSalePoint>(initWnd);
        }

        //リストの設定も入れれ替える

        m_nCol = rInParam.COL_MAX;
        // Rows and columns switch to the new parameter only after the windows have been placed
        // using the old counts.
        m_nRow = rInParam.ROW_MAX;

        SetScrollLock(rInParam);

        Rect oRect = m_infoInit.PARAM_SUBUI.CAM_RECT;
        // The flick range is the camera rect size against the full content size, which is the cell
        // size times the new counts.
        SetFlickableRange(/*とりあえず・・・*/(int)oRect.width, (int)oRect.height, CalcItemWidth() * m_nCol, CalcItemHeight() * m_nRow);

        m_infoInit.PARAM = rInParam;
    }

    protected override int CalcItemWidth()
    {
        return GVSelItemSalePoint.CalcWidth();
    }

    protected override int CalcItemHeight()
    {
        return GVSelItemSalePoint.CalcHeight();
    }
}
