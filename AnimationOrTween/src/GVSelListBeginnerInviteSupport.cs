/*
 * Builds a fixed-height vertical list of beginner-invite support entries. MakeSelectItem reads the
 * list parameter and creates a GVSelItemBeginnerInviteSupport child for each slot up to m_nItemNum
 * that has data. Before each item parameter is attached to its window, it is tagged with its row
 * index through SetShift. The item window class supplies static sizes, which set both the width
 * and height of every row.
 */
using UnityEngine;
using System;

public class GVSelListBeginnerInviteSupport : SelListBase
{
    //===========================================================
    //<T>コンストラクタ</T>
    //===========================================================
    public GVSelListBeginnerInviteSupport()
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
    //<T>ウィンドウ作成。</T>
    //===========================================================
    protected override void MakeSelectItem()
    {
        GVSPListBeginnerInviteSupport rParam = GetParam<GVSPListBeginnerInviteSupport>();

        for (int i = 0; i < m_nItemNum; i++)
        {
            // Slots beyond the data count are skipped instead of ending the loop, so a larger
            // m_nItemNum only leaves the trailing child IDs unused.
            if (rParam.PARAM.Count <= i)
                continue;

            // Rows stack top-down. With an item height of 80, row 3 is placed at Y = 240.
            int Y = i * CalcItemHeight();
            int Width = CalcItemWidth();
            int Height = CalcItemHeight();
            InfoWnd rInfo = new InfoWnd(m_arChildID[i], 0, Y, Width, Height, this);

            GVSPItemBeginnerInviteSupport rItemParam = rParam.PARAM[i];
            // SetShift receives the row index on the shared item parameter before that parameter
            // is handed to the new window.
            rItemParam.SetShift(i);
            rInfo.PARAM = rItemParam;
            MgrWnd.CreateWindow<GVSelItemBeginnerInviteSupport>(rInfo);
        }
    }

    //===========================================================
    //<T>選択肢アイテムの幅を計算。</T>
    //===========================================================
    protected override int CalcItemWidth()
    {
        return GVSelItemBeginnerInviteSupport.CalcWidth();
    }

    //===========================================================
    //<T>選択肢アイテムの高さを計算。</T>
    //===========================================================
    protected override int CalcItemHeight()
    {
        return GVSelItemBeginnerInviteSupport.CalcHeight();
    }
}
