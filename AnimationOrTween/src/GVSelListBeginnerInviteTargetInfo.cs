/*
 * Builds a vertical list of beginner-invite target entries whose row size depends on the list
 * parameter's TYPE. MakeSelectItem walks the slots up to m_nItemNum and skips those without data.
 * It tags each item parameter with its row index through SetShift and creates a
 * GVSelItemBeginnerInviteTargetInfo window for it. Width and height are computed again for each
 * row from the same TYPE, so every row in one list has the same size.
 */
using UnityEngine;
using System;

public class GVSelListBeginnerInviteTargetInfo : SelListBase
{
    //===========================================================
    //<T>コンストラクタ</T>
    //===========================================================
    public GVSelListBeginnerInviteTargetInfo()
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
        GVSPListBeginnerInviteTargetInfo rParam = GetParam<GVSPListBeginnerInviteTargetInfo>();

        for (int i = 0; i < m_nItemNum; i++)
        {
            // Slots past the data count are skipped, and rows after them keep the Y given by their
            // own index.
            if (rParam.PARAM.Count <= i)
                continue;

            // CalcItemHeight reads TYPE from the parameter on every call. With a height of 60 for
            // the current TYPE, row 2 lands at Y = 120.
            int Y = i * CalcItemHeight();
            int Width = CalcItemWidth();
            int Height = CalcItemHeight();
            InfoWnd rInfo = new InfoWnd(m_arChildID[i], 0, Y, Width, Height, this);

            GVSPItemBeginnerInviteTargetInfo rItemParam = rParam.PARAM[i];
            rItemParam.SetShift(i);
            rInfo.PARAM = rItemParam;
            MgrWnd.CreateWindow<GVSelItemBeginnerInviteTargetInfo>(rInfo);
        }
    }

    //===========================================================
    //<T>選択肢アイテムの幅を計算。</T>
    //===========================================================
    protected override int CalcItemWidth()
    {
        // The size comes from the item class for the list-wide TYPE, not from any single entry, so
        // all rows in one list share one width.
        GVSPListBeginnerInviteTargetInfo rParam = GetParam<GVSPListBeginnerInviteTargetInfo>();
        return GVSelItemBeginnerInviteTargetInfo.CalcWidth(rParam.TYPE);
    }

    //===========================================================
    //<T>選択肢アイテムの高さを計算。</T>
    //===========================================================
    protected override int CalcItemHeight()
    {
        GVSPListBeginnerInviteTargetInfo rParam = GetParam<GVSPListBeginnerInviteTargetInfo>();
        return GVSelItemBeginnerInviteTargetInfo.CalcHeight(rParam.TYPE);
    }
}
