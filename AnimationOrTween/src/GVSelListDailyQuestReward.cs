/*
 * Builds a fixed-height vertical list of daily-quest rewards. MakeSelectItem creates a
 * GVSelItemDailyQuestReward child for each slot up to m_nItemNum that has data, tagging each
 * parameter with its row index through SetShift. Rows are placed at the index times the static
 * item height, and the item class sets both the width and the height.
 */
using UnityEngine;
using System;

public class GVSelListDailyQuestReward : SelListBase
{
    //===========================================================
    //<T>コンストラクタ</T>
    //===========================================================
    public GVSelListDailyQuestReward()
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
        GVSPListDailyQuestReward rParam = GetParam<GVSPListDailyQuestReward>();

        for (int i = 0; i < m_nItemNum; i++)
        {
            // Slots beyond the data count are skipped, and their child IDs stay unused.
            if (rParam.PARAM.Count <= i)
                continue;

            // With an item height of 64, row 5 is placed at Y = 320.
            int Y = i * CalcItemHeight();
            int Width = CalcItemWidth();
            int Height = CalcItemHeight();
            InfoWnd rInfo = new InfoWnd(m_arChildID[i], 0, Y, Width, Height, this);

            GVSPItemDailyQuestReward rItemParam = rParam.PARAM[i];
            // SetShift gets the row index before the parameter is attached to the window info.
            rItemParam.SetShift(i);
            rInfo.PARAM = rItemParam;
            MgrWnd.CreateWindow<GVSelItemDailyQuestReward>(rInfo);
        }
    }

    //===========================================================
    //<T>選択肢アイテムの幅を計算。</T>
    //===========================================================
    protected override int CalcItemWidth()
    {
        return GVSelItemDailyQuestReward.CalcWidth();
    }

    //===========================================================
    //<T>選択肢アイテムの高さを計算。</T>
    //===========================================================
    protected override int CalcItemHeight()
    {
        return GVSelItemDailyQuestReward.CalcHeight();
    }
}
