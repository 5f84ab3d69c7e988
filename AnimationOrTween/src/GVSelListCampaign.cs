/*
 * Builds a fixed-height vertical list of campaign entries. MakeSelectItem creates a
 * GVSelItemCampaign child for each slot up to m_nItemNum that has data. Before attaching each item
 * parameter, it passes the row index to SetShift and SetDelay. Rows are stacked at the index times
 * the static item height, all with the same static width.
 */
using UnityEngine;
using System;

public class GVSelListCampaign : SelListBase
{
    //===========================================================
    //<T>コンストラクタ</T>
    //===========================================================
    public GVSelListCampaign()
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
        GVSPListCampaign rParam = GetParam<GVSPListCampaign>();

        for (int i = 0; i < m_nItemNum; i++)
        {
            // Slots past the end of the data are skipped, and their child IDs are left unused.
            if (rParam.PARAM.Count <= i)
                continue;

            // Placement is linear in the index. With a height of 100, row 3 is placed at Y = 300.
            int Y = i * CalcItemHeight();
            int Width = CalcItemWidth();
            int Height = CalcItemHeight();
            InfoWnd rInfo = new InfoWnd(m_arChildID[i], 0, Y, Width, Height, this);

            GVSPItemCampaign rItemParam = rParam.PARAM[i];
            // SetShift and SetDelay receive the same row index on the parameter before it reaches
            // the window.
            rItemParam.SetShift(i);
            SetDelay(rItemParam, i);
            rInfo.PARAM = rItemParam;
            MgrWnd.CreateWindow<GVSelItemCampaign>(rInfo);
        }
    }

    //===========================================================
    //<T>選択肢アイテムの幅を計算。</T>
    //===========================================================
    protected override int CalcItemWidth()
    {
        return GVSelItemCampaign.CalcWidth();
    }

    //===========================================================
    //<T>選択肢アイテムの高さを計算。</T>
    //===========================================================
    protected override int CalcItemHeight()
    {
        return GVSelItemCampaign.CalcHeight();
    }
}
