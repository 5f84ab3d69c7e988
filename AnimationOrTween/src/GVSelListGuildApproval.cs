/*
 * Shows guild approval entries as a fixed-height vertical list that can be updated in place.
 * MakeSelectItem creates the first set of GVSelItemGuildApproval rows at the index times the
 * height. Replace walks the old slots that had data and hands each found window the next new
 * entry. It destroys windows left over when the new list is shorter, then creates windows for any
 * further entries. Finally it resets the flickable range to the count times the height and stores
 * the new parameter and count.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class GVSelListGuildApproval : SelListBase
{
    //===========================================================
    //<T>コンストラクタ</T>
    //===========================================================
    public GVSelListGuildApproval()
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
    public void Replace(GVSPListGuildApproval rNewParam)
    {
        // The old parameter limits the first loop to slots that had data before the replacement.
        GVSPListGuildApproval rOldParam = GetParam<GVSPListGuildApproval>();

        List<GVSPItemGuildApproval> arList = rNewParam.PARAM;

        int nOldIndex = 0;
        int nCount = arList.Count;

        int nWidth = GVSelItemGuildApproval.CalcWidth();

        for (int i = 0; i < m_nItemNum; i++)
        {
            // Slots beyond the old data count were never created, so they are not looked up.
            if (rOldParam.PARAM.Count <= i)
                continue;
            GVSelItemGuildApproval rItemWnd = (MgrWnd.Find(GetChildID(i))) as GVSelItemGuildApproval;
            if (rItemWnd != null)
            {
                // 今のやつあり
                if (nOldIndex < nCount)
                {
                    // 入れ替える
                    rItemWnd.Replace(arList[nOldIndex]);
                }
                // 今のやつなし
                else
                {
                    // When the new list is shorter, the window whose child ID sits at the running
                    // index is destroyed.
                    MgrWnd.FindDestroy(m_arChildID[nOldIndex]);
                }

                // nOldIndex counts every found window, whether reused or destroyed, so new windows
                // start right after them.
                ++nOldIndex;
            }
        }

        // 新しくウィンドウ作成
        for (int i = nOldIndex; i < nCount; i++)
        {
            if (arList.Count <= i)
                continue;

            GVSPItemGuildApproval rItemParam = arList[i];

            rItemParam.SetShift(i);
            // The delay counts down toward the end. With nCount 5, the new row at index 3 gets 2
            // and index 4 gets 1.
            SetDelay(rItemParam, (nCount - i));

            // New rows keep the fixed-height grid. With a height of 90, index 6 lands at Y = 540.
            int nInitY = (i * CalcItemHeight());
            int nHeight = GVSelItemGuildApproval.CalcHeight();

            MgrWnd.CreateWindow<GVSelItemGuildApproval>(new InfoWnd(GetChildID(i), 0, nInitY, nWidth, nHeight, this) { PARAM = rItemParam });
        }

        // フリックレンジ更新
        Rect camRect = m_infoInit.PARAM_SUBUI.CAM_RECT;
        // The content height is the new count times the item height, for example 7 × 90 = 630.
        SetFlickableRange((int)camRect.width, (int)camRect.height, nWidth, nCount * CalcItemHeight());

        m_infoInit.PARAM = rNewParam;   //初期情報をセットしておく。（表示に使う情報）
        // m_nItemNum now matches the new list, so later loops cover exactly the new entries.
        m_nItemNum = nCount;    //確達数を記憶しておく
    }


    //===========================================================
    //<T>ウィンドウ作成。</T>
    //===========================================================
    protected override void MakeSelectItem()
    {
        GVSPListGuildApproval rParam = GetParam<GVSPListGuildApproval>();

        for (int i = 0; i < m_nItemNum; i++)
        {
            if (rParam.PARAM.Count <= i)
                continue;

            // With an item height of 90, row 2 starts at Y = 180.
            int Y = i * CalcItemHeight();
            int Width = CalcItemWidth();
            int Height = CalcItemHeight();
            InfoWnd rInfo = new InfoWnd(m_arChildID[i], 0, Y, Width, Height, this);

            GVSPItemGuildApproval rItemParam = rParam.PARAM[i];
            rItemParam.SetShift(i);
            // The delay here uses the index as it counts up, while Replace passes nCount - i.
            SetDelay(rItemParam, i);
            rInfo.PARAM = rItemParam;
            MgrWnd.CreateWindow<GVSelItemGuildApproval>(rInfo);
        }
    }

    //===========================================================
    //<T>選択肢アイテムの幅を計算。</T>
    //===========================================================
    protected override int CalcItemWidth()
    {
        return GVSelItemGuildApproval.CalcWidth();
    }

    //===========================================================
    //<T>選択肢アイテムの高さを計算。</T>
    //===========================================================
    protected override int CalcItemHeight()
    {
        return GVSelItemGuildApproval.CalcHeight();
    }
}
