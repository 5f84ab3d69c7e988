/*
 * Builds a fixed-height vertical list of bundle rewards and can rebuild it from scratch.
 * MakeSelectItem creates a GVSelItemBundleReward child for each slot up to m_nItemNum that has
 * data, tagging each parameter with its row index through SetShift. Rebuild destroys every current
 * child, creates the items again from the current parameter, and then runs the base rebuild. The
 * static CalcWidth and CalcHeight on this list return 100, but the row layout uses the item class
 * sizes instead.
 */
using UnityEngine;
using System;

public class GVSelListBundleReward : SelListBase
{
    //===========================================================
    //<T>コンストラクタ。</T>
    //===========================================================
    public GVSelListBundleReward()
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
        // This size belongs to the list class itself and does not feed the row layout, which uses
        // GVSelItemBundleReward.CalcWidth.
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
    //<T>リストを再構築する</T>
    //===========================================================
    public override void Rebuild()
    {
        //子ウィンドウをすべて削除しておく
        for (int i = (m_arChild.Count - 1); i >= 0; --i)
            m_arChild[i].Destroy();

        // Children are destroyed from the last index down, which keeps the loop valid even if
        // Destroy removes entries from m_arChild. New rows are then built from the current
        // parameter before the base rebuild step.
        MakeSelectItem();   //選択肢アイテム作成
        base.Rebuild();
    }

    //===========================================================
    //<T>ウィンドウ作成。</T>
    //===========================================================
    protected override void MakeSelectItem()
    {
        GVSPListBundleReward rParam = GetParam<GVSPListBundleReward>();

        for (int i = 0; i < m_nItemNum; i++)
        {
            // A slot beyond the data count is skipped, so a rebuild with a shorter list creates
            // fewer rows.
            if (rParam.PARAM.Count <= i)
                continue;

            // With an item height of 70, the row at index 2 is placed at Y = 140.
            int Y = CalcItemHeight() * i;
            int Width = CalcItemWidth();
            int Height = CalcItemHeight();
            InfoWnd rInfo = new InfoWnd(m_arChildID[i], 0, Y, Width, Height, this);

            GVSPItemBundleReward rItemParam = rParam.PARAM[i];
            rItemParam.SetShift(i);
            rInfo.PARAM = rItemParam;
            MgrWnd.CreateWindow<GVSelItemBundleReward>(rInfo);
        }
    }

    //===========================================================
    //<T>選択肢アイテムの幅を計算。</T>
    //===========================================================
    protected override int CalcItemWidth()
    {
        return GVSelItemBundleReward.CalcWidth();
    }

    //===========================================================
    //<T>選択肢アイテムの高さを計算。</T>
    //===========================================================
    protected override int CalcItemHeight()
    {
        return GVSelItemBundleReward.CalcHeight();
    }
}
