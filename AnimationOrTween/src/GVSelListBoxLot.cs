/*
 * Builds a fixed-height vertical list of box-lot entries. MakeSelectItem creates a GVSelItemBoxLot
 * child for each slot up to m_nItemNum that has data. Before attaching each item parameter, it
 * passes it through SetShift and SetDelay with the row index. Rows sit at the index times the
 * static item height, and the width is the same for every row.
 */
using UnityEngine;
using System;

public class GVSelListBoxLot : SelListBase
{
    //===========================================================
    //<T>コンストラクタ</T>
    //===========================================================
    public GVSelListBoxLot()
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
    public void Replace(GVSPListBoxLot rNewParam)
    {
    }

    //===========================================================
    //<T>ウィンドウ作成。</T>
    //===========================================================
    protected override void MakeSelectItem()
    {
        GVSPListBoxLot rParam = GetParam<GVSPListBoxLot>();

        for (int i = 0; i < m_nItemNum; i++)
        {
            // A slot without a matching data entry is skipped, so a list shorter than m_nItemNum
            // creates fewer windows.
            if (rParam.PARAM.Count <= i)
                continue;

            // Y grows linearly with the index. With a height of 90, row 4 starts at Y = 360.
            int Y = i * CalcItemHeight();
            int Width = CalcItemWidth();
            int Height = CalcItemHeight();
            InfoWnd rInfo = new InfoWnd(m_arChildID[i], 0, Y, Width, Height, this);

            GVSPItemBoxLot rItemParam = rParam.PARAM[i];
            // Both SetShift and SetDelay get the same row index i, and they run before the
            // parameter is attached through rInfo.
            rItemParam.SetShift(i);
            SetDelay(rItemParam, i);
            rInfo.PARAM = rItemParam;
            MgrWnd.CreateWindow<GVSelItemBoxLot>(rInfo);
        }
    }

    //===========================================================
    //<T>選択肢アイテムの幅を計算。</T>
    //===========================================================
    protected override int CalcItemWidth()
    {
        return GVSelItemBoxLot.CalcWidth();
    }

    //===========================================================
    //<T>選択肢アイテムの高さを計算。</T>
    //===========================================================
    protected override int CalcItemHeight()
    {
        return GVSelItemBoxLot.CalcHeight();
    }
}
