/*
 * Builds a vertical list of event entries whose row size depends on the list parameter's FLAG.
 * MakeSelectItem creates a GVSelItemEvent child for each slot up to m_nItemNum that has data.
 * Before attaching each parameter, it passes the row index to SetShift and SetDelay. The height is
 * requested with a fixed false second argument, so all rows share one height and no entry's data
 * can change it.
 */
using UnityEngine;
using System;

public class GVSelListEvent : SelListBase
{
    //===========================================================
    //<T>コンストラクタ</T>
    //===========================================================
    public GVSelListEvent()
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
        GVSPListEvent rParam = GetParam<GVSPListEvent>();

        for (int i = 0; i < m_nItemNum; i++)
        {
            // A slot without data is skipped, and the rows after it keep positions based on their
            // own indexes.
            if (rParam.PARAM.Count <= i)
                continue;

            // With a height of 110 for the current FLAG, row 2 is placed at Y = 220.
            int Y = i * CalcItemHeight();
            int Width = CalcItemWidth();
            int Height = CalcItemHeight();
            InfoWnd rInfo = new InfoWnd(m_arChildID[i], 0, Y, Width, Height, this);

            GVSPItemEvent rItemParam = rParam.PARAM[i];
            rItemParam.SetShift(i);
            SetDelay(rItemParam, i);
            rInfo.PARAM = rItemParam;
            MgrWnd.CreateWindow<GVSelItemEvent>(rInfo);
        }
    }

    //===========================================================
    //<T>選択肢アイテムの幅を計算。</T>
    //===========================================================
    protected override int CalcItemWidth()
    {
        GVSPListEvent rParam = GetParam<GVSPListEvent>();
        return GVSelItemEvent.CalcWidth(rParam.FLAG);
    }

    //===========================================================
    //<T>選択肢アイテムの高さを計算。</T>
    //===========================================================
    protected override int CalcItemHeight()
    {
        GVSPListEvent rParam = GetParam<GVSPListEvent>();
        // The second argument is always false here, so the row height depends only on FLAG.
        return GVSelItemEvent.CalcHeight(rParam.FLAG, false);
    }
}
