/*
 * Builds a vertical list of competition-ranking entries whose row size depends on the list
 * parameter's FLAG. MakeSelectItem creates a GVSelItemCompetitionRanking child for each slot up to
 * m_nItemNum that has data. Before attaching each parameter, it passes the row index to SetShift
 * and SetDelay. Every row has the same size, chosen by FLAG through static methods on the item
 * class.
 */
using UnityEngine;
using System;

public class GVSelListCompetitionRanking : SelListBase
{
    //===========================================================
    //<T>コンストラクタ</T>
    //===========================================================
    public GVSelListCompetitionRanking()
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
        GVSPListCompetitionRanking rParam = GetParam<GVSPListCompetitionRanking>();

        for (int i = 0; i < m_nItemNum; i++)
        {
            // Slots without a data entry are skipped, so a short list creates fewer windows.
            if (rParam.PARAM.Count <= i)
                continue;

            // CalcItemHeight reads FLAG on every call. With a height of 50 for the current FLAG,
            // row 6 sits at Y = 300.
            int Y = i * CalcItemHeight();
            int Width = CalcItemWidth();
            int Height = CalcItemHeight();
            InfoWnd rInfo = new InfoWnd(m_arChildID[i], 0, Y, Width, Height, this);

            GVSPItemCompetitionRanking rItemParam = rParam.PARAM[i];
            rItemParam.SetShift(i);
            SetDelay(rItemParam, i);
            rInfo.PARAM = rItemParam;
            MgrWnd.CreateWindow<GVSelItemCompetitionRanking>(rInfo);
        }
    }

    //===========================================================
    //<T>選択肢アイテムの幅を計算。</T>
    //===========================================================
    protected override int CalcItemWidth()
    {
        GVSPListCompetitionRanking rParam = GetParam<GVSPListCompetitionRanking>();
        // The size follows the list-wide FLAG, not any single entry, so one list never mixes row
        // sizes.
        return GVSelItemCompetitionRanking.CalcWidth(rParam.FLAG);
    }

    //===========================================================
    //<T>選択肢アイテムの高さを計算。</T>
    //===========================================================
    protected override int CalcItemHeight()
    {
        GVSPListCompetitionRanking rParam = GetParam<GVSPListCompetitionRanking>();
        return GVSelItemCompetitionRanking.CalcHeight(rParam.FLAG);
    }
}
