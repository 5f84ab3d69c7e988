/*
 * Lays out officer cards as a grid of GVSelItemOfficer windows, optionally placed under a
 * full-size layer button whose taps and flicks are re-posted under the grid's own ID. Bits in the
 * parameter's FLAG control the layer button, the report tutorial arrow and the card size. Refresh
 * swaps the list and marks the grid invalid, and Rebuild recreates every card. Replace updates
 * cards in place, destroys the ones it cannot reuse and creates the rest; only after that does it
 * adopt the new rows, columns, scroll lock, flick range and parameter.
 */
using System.Collections.Generic;
using UnityEngine;

public class GVSelGridOfficer : SelGridBase
{
    /// <summary>
    /// These are bit flags tested against the parameter's FLAG: 32 puts the cards under a layer
    /// button, and 64 allows the tutorial arrow on report cards.
    /// </summary>
    private const int FLAG_LAYER_BUTTON = 32;
    private const int FLAG_REPORT_CONVERT = 64;

    private const int BTN_TAP = 0;
    private const int END_FLICK = 5;
    private const int START_FLICK = 7;

    /// <summary>
    /// Each grid instance takes its own window ID for the layer button when it is constructed.
    /// </summary>
    private int ID_LAYER_BUTTON = MgrWnd.GetNewWindowID();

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
        //リストが2つあり上にイベントのようなボタンが必要となるためその場合はレイヤー用のボタンと作成する

        WndBase pLayerWnd = MakeLayerButton();
        // pLayerWnd is either this grid or the new layer button, and every card created below
        // becomes its child.
        GVSPGridOfficer vParam = GetParam<GVSPGridOfficer>();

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
                InfoWnd initWnd = new InfoWnd(GetChildID(col, row), x, y, width, height, pLayerWnd);
                GVSPItemOfficer param = vParam.PARAM[m_nCol * row + col];

                param.SetShift(col + row);

                // SetDelay runs only when the parameter's DELAY is set; the shift is applied in
                // every case.
                if (vParam.DELAY)
                {
                    SetDelay(param, row, col);
                }

                initWnd.PARAM = param;
                GVSelItemOfficer cChildWnd = MgrWnd.CreateWindow<GVSelItemOfficer>(initWnd);

                //レポート画面でコンバートピースを光らせる
                //ゲストで起動した場合は考えない
                if((vParam.FLAG & FLAG_REPORT_CONVERT) != 0 && param.ID != 0 
                    && TBL_TUTORIAL.IsHistoryTutorial())
                {
                    // Reached only when bit 64 is set, the officer ID is nonzero and
                    // TBL_TUTORIAL.IsHistoryTutorial() returns true.
                    TBL_TUTORIAL.SetArrow(cChildWnd, false, 0);
                }
            }
        }
    }

    protected WndBase MakeLayerButton()
    {
        GVSPGridOfficer vParam = GetParam<GVSPGridOfficer>();

        //レイヤナシの場合は何もしない
        if ((vParam.FLAG & FLAG_LAYER_BUTTON) == 0)
        {
            // Without bit 32, the grid itself serves as the parent and no button is made.
            return this;
        }

        // The command is registered only when no window with this ID exists yet, but CreateBtn
        // below runs on every call.
        WndBtn child = MgrWnd.Find(ID_LAYER_BUTTON) as WndBtn;

        if (child == null)
        {
            RegCommand(ID_LAYER_BUTTON, FUNC_BT_LAYER_BUTTON);
        }

        // The button starts at 0,0 and spans the grid's full initial width and height, as a SLAVE
        // child of this grid.
        WndBtn pLayerWnd = MgrWnd.CreateBtn(new InfoWnd(ID_LAYER_BUTTON, MgrWnd.Inst.ATLAS, MgrWnd.Inst.PATH_FRAME_NULL,
            0, 0, m_infoInit.WIDTH, m_infoInit.HEIGHT, this, (UIAtlas)null, null) { CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE });

        //選択した場合の選択エフェクトをなくす
        pLayerWnd.EnableOffset(false);
        pLayerWnd.SetParam(m_objParam);

        return pLayerWnd;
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

    public void Refresh(List<GVSPItemOfficer> arList)
    {
        GVSPGridOfficer vParam = GetParam<GVSPGridOfficer>();
        vParam.PARAM = arList;
        m_bInvalidate = true;
    }

    /// <summary>
    /// Reuses existing cards in row-major order by handing each one the next new entry. Once a
    /// card's Replace returns false, bReplace stays false, so that card and every later one is
    /// destroyed and nCnt stops growing. Example: with 5 cards and 4 entries, if the third Replace
    /// fails, cards 1 and 2 are kept (nCnt is 2), cards 3 to 5 are destroyed, and entries 2 and 3
    /// are created fresh below.
    /// </summary>
    public void Replace(GVSPGridOfficer rInParam)
    {
        GVSPGridOfficer vParam = GetParam<GVSPGridOfficer>();
        List<GVSPItemOfficer> arList = rInParam.PARAM;

        int nCnt = 0;
        int nMax = arList.Count;
        bool bReplace = true;

        //現在ある分を入れ替え&廃棄する

        for (int row = 0; row < m_nRow; row++)
        {
            for (int col = 0; col < m_nCol; col++)
            {
                // This scan is bounded by the length of the old list held in the current
                // parameter.
                if (vParam.PARAM.Count <= (m_nCol * row) + col)
                {
                    continue;
                }

                GVSelItemOfficer cCard = MgrWnd.Find(GetChildID(col, row)) as GVSelItemOfficer;

                if (cCard != null)
                {
                    if (nCnt < nMax)
                    {
                        if(bReplace)
                        {
                            bReplace = cCard.Replace(arList[nCnt]);
                        }

                        if(!bReplace)
                        {
                            MgrWnd.FindDestroy(GetChildID(col, row));
                        }
                    }
                    else
                    {
                        MgrWnd.FindDestroy(GetChildID(col, row));
                    }

                    if(bReplace)
                    {
                        nCnt++;
                    }
                }
            }
        }

        //残りを生成する

        for (int nRemain = nCnt; nRemain < arList.Count; nRemain++)
        {
            if (m_nCol == 0)
            {
                continue;
            }

            // Placement uses the column count in effect before the update at the end. With 4
            // columns, entry 6 goes to row 1, col 2.
            int nRow = nRemain / m_nCol;
            int nCol = nRemain % m_nCol;

            int x = CalcItemWidth() * nCol;
            int y = CalcItemHeight() * nRow;
            int width = CalcItemWidth();
            int height = CalcItemHeight();

            // Cards created here are parented to the grid itself, not to the layer button that
            // MakeSelectItem may use.
            InfoWnd initWnd = new InfoWnd(GetChildID(nCol, nRow), x, y, width, height, this);

            GVSPItemOfficer param = arList[nRemain];
            param.SetShift(nCol + nRow);

            if (vParam.DELAY)
            {
                SetDelay(param, nRow, nCol);
            }

            initWnd.PARAM = param;

            MgrWnd.CreateWindow<GVSelItemOfficer>(initWnd);
        }

        //リストの設定も入れれ替える

        m_nCol = rInParam.COL_MAX;
        // The new column and row counts are adopted only after all cards have been placed.
        m_nRow = rInParam.ROW_MAX;

        SetScrollLock(rInParam);

        Rect oRect = m_infoInit.PARAM_SUBUI.CAM_RECT;
        // The flick range pairs the camera rect size with the full content size; for example, 3
        // columns of width 200 give 600.
        SetFlickableRange(/*とりあえず・・・*/(int)oRect.width, (int)oRect.height, CalcItemWidth() * m_nCol, CalcItemHeight() * m_nRow);

        m_infoInit.PARAM = rInParam;
    }

    protected override int CalcItemWidth()
    {
        GVSPGridOfficer vParam = GetParam<GVSPGridOfficer>();
        return GVSelItemOfficer.CalcWidth(vParam.FLAG);
    }

    protected override int CalcItemHeight()
    {
        GVSPGridOfficer vParam = GetParam<GVSPGridOfficer>();
        return GVSelItemOfficer.CalcHeight(vParam.FLAG);
    }

    /// <summary>
    /// The return ends the whole scan at the first cell past the end of the list, while cells
    /// without a card are skipped.
    /// </summary>
    public void SetBlink(bool isBlink)
    {
        GVSPGridOfficer vParam = GetParam<GVSPGridOfficer>();

        for (int row = 0; row < m_nRow; row++)
        {
            for (int col = 0; col < m_nCol; col++)
            {
                if (vParam.PARAM.Count <= (m_nCol * row) + col)
                {
                    return;
                }

                GVSelItemOfficer cCard = MgrWnd.Find(GetChildID(col, row)) as GVSelItemOfficer;

                if (cCard == null)
                {
                    continue;
                }

                cCard.SetBlink(isBlink);
            }
        }
    }

    /// <summary>
    /// Re-posts tap, start-flick and end-flick from the layer button under m_nID with the same type
    /// and parameter. Any other type returns false.
    /// </summary>
    protected virtual bool FUNC_BT_LAYER_BUTTON(int _type, object _param)
    {
        switch (_type)
        {
            case BTN_TAP:
                PostCommand(m_nID, BTN_TAP, _param);
                break;
            case START_FLICK:
                PostCommand(m_nID, START_FLICK, _param);
                break;
            case END_FLICK:
                PostCommand(m_nID, END_FLICK, _param);
                break;
            default:
                return false;
        }

        return true;
    }
}
