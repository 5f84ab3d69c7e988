/*
 * Shows build-ship blueprints as a grid of GVSelItemBuildShip windows. Item size comes from that
 * class's CalcWidth and CalcHeight, both called with 2. Refresh swaps the param list and raises
 * the invalidate flag. Rebuild destroys all children, recreates the items and then runs the base
 * rebuild. Each filled cell gets a shift and a delay from its row and column.
 */
using System.Collections.Generic;


/// <summary>
/// 設計図の選択肢.
/// </summary>
public class GVSelGridBluePrint : SelGridBase
{
    /// <summary>
    /// コンストラクタ.
    /// </summary>
    public GVSelGridBluePrint()
    {
    }

    /// <summary>
    /// 開始.
    /// </summary>
    public void Start()
    {
        base.Start();
    }

    /// <summary>
    /// 更新.
    /// </summary>
    public void Update()
    {
        base.Update();
    }

    /// <summary>
    /// 再構築.
    /// </summary>
    public override void Rebuild()
    {
        // 子を全削除.
        for (int i = m_arChild.Count - 1; i >= 0; --i)
        {
            // Walks backward so that, if Destroy removes the child from the list, the remaining
            // indices do not move.
            m_arChild[i].Destroy();
        }

        MakeSelectItem();

        // 親を再構築.
        base.Rebuild();
    }

    /// <summary>
    /// スクロールする.
    /// </summary>
    public void Refresh(List<GVSPItemBuildShip> arList)
    {
        var rPP = GetParam<GVSPGridBluePrint>();

        rPP.PARAM = arList;

        // Nothing is recreated here; only the invalidate flag is set.
        m_bInvalidate = true;
    }

    /// <summary>
    /// 選択肢作成.
    /// </summary>
    protected override void MakeSelectItem()
    {
        // パラメータを取得.
        var rPP = GetParam<GVSPGridBluePrint>();
        for (int i = 0; i < m_nRow; ++i)
        {
            for (int j = 0; j < m_nCol; ++j)
            {
                // The index is row-major: with 2 columns, row 3 column 1 reads entry 7. A cell
                // whose index reaches the list count stays empty.
                if (rPP.PARAM.Count <= (m_nCol * i) + j) { continue; }

                int nX = CalcItemWidth() * j;
                int nY = CalcItemHeight() * i;
                int nW = CalcItemWidth();
                int nH = CalcItemHeight();

                // 各選択肢ウィンドウ(ボタン)を生成.
                InfoWnd atBtnParent = new InfoWnd(GetChildID(j, i), nX, nY, nW, nH, this);
                var param = rPP.PARAM[(m_nCol * i) + j];
                // The shift is row plus column, so cells on one diagonal share a value.
                param.SetShift(j + i);
                SetDelay(param, i, j);
                atBtnParent.PARAM = param;
                MgrWnd.CreateWindow<GVSelItemBuildShip>(atBtnParent);
            }
        }
    }

    /// <summary>
    /// アイテム一つの幅の取得.
    /// </summary>
    protected override int CalcItemWidth() {
        return GVSelItemBuildShip.CalcWidth(2);
    }

    /// <summary>
    /// アイテム一つの縦の高さ.
    /// </summary>
    protected override int CalcItemHeight() {
        return GVSelItemBuildShip.CalcHeight(2);
    }
}
