/*
 * Builds a fixed-height vertical list of event enhancement entries. MakeSelectItem creates a
 * GVSelItemEventEnhance child for each slot up to m_nItemNum that has data, tagging each parameter
 * with its row index through SetShift. Rows are placed at the index times the item height. The
 * list's own static CalcWidth and CalcHeight return 100, but the row layout uses the item class
 * sizes through CalcItemWidth and CalcItemHeight.
 */
using UnityEngine;
using System;

public class GVSelListEventEnhance : SelListBase
{
    //===========================================================
    //<T>コンストラクタ。</T>
    //===========================================================
    public GVSelListEventEnhance()
    { }

    //===========================================================
    //<T>スタート処理。</T>
    //===========================================================
    private void Start()
    {
        base.Start();
    }

    //===========================================================
    //<T>アップデート処理。</T>
    //===========================================================
    private void Update()
    {
        base.Update();
    }

    //===========================================================
    //<T>生成時処理。</T>
    //===========================================================
    public override void OnCreate()
    {
        base.OnCreate();
    }

    //===========================================================
    //<T>幅を計算。</T>
    //===========================================================
    public static int CalcWidth()
    {
        // This static size belongs to the list class and does not feed row placement, which uses
        // GVSelItemEventEnhance.CalcWidth.
        return 100;
    }

    //===========================================================
    //<T>高さを計算。</T>
    //===========================================================
    public static int CalcHeight()
    {
        return 100;
    }

    //===========================================================
    //<T>ウィンドウ作成。</T>
    //===========================================================
    protected override void MakeSelectItem()
    {
        GVSPListEventEnhance rParam = GetParam<GVSPListEventEnhance>();

        for (int i = 0; i < m_nItemNum; i++)
        {
            // A slot beyond the data count is skipped, so a short list leaves trailing child IDs
            // unused.
            if (rParam.PARAM.Count <= i)
                continue;

            // With an item height of 84, row 3 is placed at Y = 252.
            int Y = CalcItemHeight() * i;
            int Width = CalcItemWidth();
            int Height = CalcItemHeight();
            InfoWnd rInfo = new InfoWnd(m_arChildID[i], 0, Y, Width, Height, this);

            GVSPItemEventEnhance rItemParam = rParam.PARAM[i];
            // SetShift receives the row index before the parameter is attached to the window info.
            rItemParam.SetShift(i);
            rInfo.PARAM = rItemParam;
            MgrWnd.CreateWindow<GVSelItemEventEnhance>(rInfo);
        }
    }

    //===========================================================
    //<T>選択肢アイテムの幅を計算。</T>
    //===========================================================
    protected override int CalcItemWidth()
    {
        return GVSelItemEventEnhance.CalcWidth();
    }

    //===========================================================
    //<T>選択肢アイテムの高さを計算。</T>
    //===========================================================
    protected override int CalcItemHeight()
    {
        return GVSelItemEventEnhance.CalcHeight();
    }
}
