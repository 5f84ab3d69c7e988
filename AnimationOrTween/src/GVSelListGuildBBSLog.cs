/*
 * Shows guild board log entries as a vertical list whose row heights depend on each entry's text.
 * MakeSelectItem keeps a running Y and sizes each GVSelItemGuildBBSLog window from its entry's
 * text, then sets the flickable range to the total height. Rebuild destroys all children, raises
 * m_nItemNum to the data count if needed, and builds again. Refresh swaps the parameter's list and
 * sets m_bInvalidate without touching windows. Replace reuses existing windows for the new
 * entries, resizing and moving them, destroys leftovers, and appends new rows. It then updates the
 * flickable range, m_infoInit.PARAM, m_nItemNum and the stored parameter.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class GVSelListGuildBBSLog : SelListBase
{
    //===========================================================
    //<T>コンストラクタ</T>
    //===========================================================
    public GVSelListGuildBBSLog()
    { }

    //===========================================================
    //<T>スタート処理。</T>
    //===========================================================
    new public void Start()
    {
        base.Start();
    }

    //===========================================================
    //<T>アップデート処理。</T>
    //===========================================================
    public void Update()
    {
        base.Update();
    }

    //===========================================================
    //<T>リストを再構築する</T>
    //===========================================================
    public override void Rebuild()
    {
        //子ウィンドウをすべて削除しておく
        for (int i = (m_arChild.Count - 1); i >= 0; --i)
            m_arChild[i].Destroy();

        // データ数で調整
        GVSPListGuildBBSLog rParam = GetParam<GVSPListGuildBBSLog>();
        // m_nItemNum is raised to match the data and never lowered here. With 8 slots and 12
        // entries it becomes 12; with 15 slots and 12 entries it stays 15.
        if(rParam.PARAM.Count > m_nItemNum)
            m_nItemNum = rParam.PARAM.Count;

        // Items are rebuilt only after every old child has been destroyed, from the last index
        // down.
        MakeSelectItem();   //選択肢アイテム作成

        base.Rebuild();
    }

    //===========================================================
    //<T>リストを再構築する</T>
    //===========================================================
    public void Refresh(List<GVSPItemGuildBBSLog> arList)
    {
        // パラメータ更新
        GVSPListGuildBBSLog rParam = GetParam<GVSPListGuildBBSLog>();
        // Only the list on the existing parameter object changes, and the m_bInvalidate flag
        // records that the list needs rebuilding.
        rParam.PARAM = arList;
        m_bInvalidate = true;
    }

    //===========================================================
    //<T>リストを再構築する</T>
    //===========================================================
    public void Replace(GVSPListGuildBBSLog rNewParam)
    {
        // パラメータ取得
        GVSPListGuildBBSLog rParam = GetParam<GVSPListGuildBBSLog>();

        // 現在の値を取得
        List<GVSPItemGuildBBSLog> arList = rNewParam.PARAM;

        // nInitY is the running vertical offset; each reused or appended row adds its own height
        // to it.
        int nOldIndex = 0;
        int nCount = arList.Count;
        int nInitX = 0;
        int nInitY = 0;
        int nWidth = GVSelItemGuildBBSLog.CalcWidth();

        //今の表示数が足りないならゴースト作成
        for (int i = 0; i < m_nItemNum; i++)
        {
            // Only slots that held data under the current parameter can have a window to reuse.
            if(rParam.PARAM.Count <= i)
                continue;

            GVSelItemGuildBBSLog rItemWnd = (MgrWnd.Find(GetChildID(i))) as GVSelItemGuildBBSLog;
            if (rItemWnd != null)
            {
                // 今のやつあり
                if (nOldIndex < nCount)
                {
                    GVSPItemGuildBBSLog rItemParam = arList[nOldIndex];
                    // The new height comes from the new entry's text, so a longer message can
                    // resize a reused window.
                    int nHeight = GVSelItemGuildBBSLog.CalcItemHeight(rItemParam.BBS_DATA.TEXT);
                    int nInitHeight = rItemWnd.INIT_INFO.HEIGHT;
                    int nInitY1 = rItemWnd.INIT_Y;

                    int nOffsetY = 0;

                    // ウィンドウサイズ変更
                    if (nHeight != nInitHeight)
                    {
                        rItemWnd.Resize(new Vector2(nWidth, nHeight), E_RESIZE_MODE.TOPLEFT);
                        // The item gets minus half the height change. Going from 60 to 90 gives
                        // -(30)/2 = -15.
                        nOffsetY = -(nHeight - nInitHeight) / 2;
                    }

                    // ウィンドウ座標変更
                    if (nInitY != nInitY1)
                    {
                        // A window moves only when its initial Y differs from the running offset;
                        // its initial X is kept.
                        rItemWnd.SetPos(new Vector2(rItemWnd.INIT_X, nInitY));
                    }

                    // 入れ替える
                    rItemWnd.Replace(arList[nOldIndex], nOffsetY);

                    nInitY += nHeight;
                }
                // 今のやつなし
                else
                {
                    // When the new list is shorter, the window whose child ID sits at the running
                    // index is destroyed.
                    MgrWnd.FindDestroy(m_arChildID[nOldIndex]);
                }

                // nOldIndex advances for every found window, so appended rows start right after
                // the handled ones.
                ++nOldIndex;
            }
        }

        // 新しくウィンドウ作成
        for (int i = nOldIndex; i < nCount; i++)
        {
            if (rParam.PARAM.Count <= i)
                continue;

            GVSPItemGuildBBSLog rItemParam = arList[i];

            rItemParam.SetShift(i);
            // The delay counts down. With nCount 6, index 4 gets 2 and index 5 gets 1.
            SetDelay(rItemParam, nCount - i);

            // Each appended row is as tall as its own text needs and is placed at the current
            // running offset.
            int nHeight = GVSelItemGuildBBSLog.CalcItemHeight(rItemParam.BBS_DATA.TEXT);
            MgrWnd.CreateWindow<GVSelItemGuildBBSLog>(new InfoWnd(GetChildID(i), 0, nInitY, nWidth, nHeight, this) { PARAM = rItemParam });

            nInitY += nHeight;
        }

        // フリックレンジ更新
        Rect camRect = m_infoInit.PARAM_SUBUI.CAM_RECT;
        // The content height is nInitY, the sum of the heights of all reused and appended rows.
        SetFlickableRange((int)camRect.width, (int)camRect.height, nWidth, nInitY);

        m_infoInit.PARAM = rNewParam;   //初期情報をセットしておく。（表示に使う情報）
        m_nItemNum = nCount;    //確達数を記憶しておく

        // The new parameter is stored both in m_infoInit.PARAM and through SetParam, so later
        // GetParam calls return it.
        SetParam(rNewParam);    // パラメータ設定
    }

    //===========================================================
    //<T>ウィンドウ作成。</T>
    //===========================================================
    protected override void MakeSelectItem()
    {
        GVSPListGuildBBSLog rParam = GetParam<GVSPListGuildBBSLog>();

        int Y = 0;
        // The width is taken straight from the item class. The CalcItemWidth and CalcItemHeight
        // overrides below return 0 and are not used by this layout.
        int Width = GVSelItemGuildBBSLog.CalcWidth();

        for (int i = 0; i < m_nItemNum; i++)
        {
            if (rParam.PARAM.Count <= i)
                continue;

            GVSPItemGuildBBSLog rItemParam = rParam.PARAM[i];
            // The delay counts down from m_nItemNum. With 4 slots, rows 0 to 3 get 4, 3, 2 and 1.
            SetDelay(rItemParam, m_nItemNum - i);

            // With text heights of 40, 80 and 40, the rows start at Y = 0, 40 and 120.
            int Height = GVSelItemGuildBBSLog.CalcItemHeight(rItemParam.BBS_DATA.TEXT);
            MgrWnd.CreateWindow<GVSelItemGuildBBSLog>(new InfoWnd(GetChildID(i), 0, Y, Width, Height, this) { PARAM = rItemParam });

            Y += Height;
        }

        // フリックレンジ更新
        Rect camRect = m_infoInit.PARAM_SUBUI.CAM_RECT;
        // The scrollable height is the final Y after all the created rows.
        SetFlickableRange((int)camRect.width, (int)camRect.height, Width, Y);
    }

    //===========================================================
    //<T>選択肢アイテムの幅を計算。</T>
    //===========================================================
    protected override int CalcItemWidth()
    {
        // ダミー
        return 0;
    }

    //===========================================================
    //<T>選択肢アイテムの高さを計算。</T>
    //===========================================================
    protected override int CalcItemHeight()
    {
        // ダミー
        return 0;
    }
}
