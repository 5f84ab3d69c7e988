/*
 * Builds a fixed-height vertical list of ship-building entries and then updates the created rows
 * in place. MakeSelectItem creates a GVSelItemBuildShip child for each slot up to m_nItemNum that
 * has data, tagging the parameters with SetShift and SetDelay. RefreshSelected and SetCheck later
 * find those rows through MgrWnd using the same child IDs. RefreshSelected leaves exactly the
 * requested row selected, and SetCheck changes the check on one row. Both must run after the child
 * windows exist, because rows that cannot be found are silently ignored.
 */
using UnityEngine;
using System;

public class GVSelListBuildShip : SelListBase
{
    //===========================================================
    //<T>コンストラクタ</T>
    //===========================================================
    public GVSelListBuildShip()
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
        GVSPListBuildShip rParam = GetParam<GVSPListBuildShip>();

        for (int i = 0; i < m_nItemNum; i++)
        {
            // Slots without data are skipped, so their child IDs are never registered and the
            // lookups below will not find them.
            if (rParam.PARAM.Count <= i)
                continue;

            int Y = i * CalcItemHeight();
            int Width = CalcItemWidth();
            int Height = CalcItemHeight();
            InfoWnd rInfo = new InfoWnd(m_arChildID[i], 0, Y, Width, Height, this);

            GVSPItemBuildShip rItemParam = rParam.PARAM[i];
            // The row index goes to both SetShift and SetDelay before the parameter is attached.
            rItemParam.SetShift(i);
            SetDelay(rItemParam, i);
            rInfo.PARAM = rItemParam;
            MgrWnd.CreateWindow<GVSelItemBuildShip>(rInfo);
        }
    }

    //===========================================================
    //<T>選択肢アイテムの幅を計算。</T>
    //===========================================================
    protected override int CalcItemWidth()
    {
        // Width and height are both requested from the item class with the same fixed argument, 1.
        return GVSelItemBuildShip.CalcWidth(1);
    }

    //===========================================================
    //<T>選択肢アイテムの高さを計算。</T>
    //===========================================================
    protected override int CalcItemHeight()
    {
        return GVSelItemBuildShip.CalcHeight(1);
    }

    //===========================================================
    //<T>選択状態を更新</T>
    //===========================================================
    public void RefreshSelected(int nSelectedIndex)
    {
        // Every slot is visited so that the old selection is cleared in the same pass. An index
        // outside 0..m_nItemNum-1, such as -1, leaves no row selected.
        for(int i = 0; i < m_nItemNum; i++)
        {
            GVSelItemBuildShip rItemWnd = (MgrWnd.Find(m_arChildID[i])) as GVSelItemBuildShip;
            // The window is null for slots that were skipped or already destroyed, and such slots
            // are passed over.
            if (rItemWnd != null)
            {
                if (i == nSelectedIndex)
                {
                    rItemWnd.RefreshSelected(true);
                }
                else
                {
                    rItemWnd.RefreshSelected(false);
                }
            }
        }
    }

    //===========================================================
    //<T>選択状態を更新</T>
    //===========================================================
    public void SetCheck(bool bCheck, int nIndex)
    {
        // Only the row at nIndex is changed; all other rows keep their current check state.
        for (int i = 0; i < m_nItemNum; i++)
        {
            GVSelItemBuildShip rItemWnd = (MgrWnd.Find(m_arChildID[i])) as GVSelItemBuildShip;
            if (rItemWnd != null)
            {
                if (i == nIndex)
                {
                    rItemWnd.SetCheck(bCheck);
                }
            }
        }
    }
}
