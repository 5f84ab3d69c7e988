/*
 * Builds a vertical list of daily events whose rows can differ in height. MakeSelectItem keeps a
 * running Y. It sizes each row through the CalcItemHeight overload, choosing by whether the
 * entry's RANKING_ALERT is anything other than NONE. After placing each row it adds that row's
 * height to Y, and then sets the flickable range to the total. The rows are GVSelItemEvent
 * windows, and the width follows the list parameter's FLAG.
 */
using UnityEngine;
using System;

public class GVSelListEventDaily : SelListBase
{
    //===========================================================
    //<T>コンストラクタ</T>
    //===========================================================
    public GVSelListEventDaily()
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

        // Y is a running total, not the index times a height. With heights 100, 120 and 100, the
        // rows start at 0, 100 and 220, and the total is 320.
        int Y = 0;
        for (int i = 0; i < m_nItemNum; i++)
        {
            // Skipped slots add no height, because Y grows only after a window is created.
            if (rParam.PARAM.Count <= i)
                continue;

            GVSPItemEvent rItemParam = rParam.PARAM[i];

            int Width = CalcItemWidth();
            // The alert flag is true for any RANKING_ALERT value other than NONE, so only such
            // entries can get the alternate height.
            int Height = CalcItemHeight(rItemParam.RANKING_ALERT != GVSPItemEvent.E_RANKING_ALERT.NONE);
            InfoWnd rInfo = new InfoWnd(m_arChildID[i], 0, Y, Width, Height, this);

            rItemParam.SetShift(i);
            SetDelay(rItemParam, i);
            rInfo.PARAM = rItemParam;
            MgrWnd.CreateWindow<GVSelItemEvent>(rInfo);

            Y += Height;
        }

        // フリックレンジ更新
        Rect camRect = m_infoInit.PARAM_SUBUI.CAM_RECT;
        // The content height is the final Y, the sum of all the created row heights.
        SetFlickableRange((int)camRect.width, (int)camRect.height, CalcItemWidth(), Y);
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
    protected int CalcItemHeight(bool bAlertFlag)
    {
        // This overload takes the alert flag from the caller. MakeSelectItem in this class never
        // calls the parameterless CalcItemHeight.
        GVSPListEvent rParam = GetParam<GVSPListEvent>();
        return GVSelItemEvent.CalcHeight(rParam.FLAG, bAlertFlag);
    }
}
