/*
 * Shows chat entries as a vertical list that can be built, rebuilt or updated in place.
 * MakeSelectItem lays out fresh rows at the index times the fixed height. Rebuild destroys all
 * children and calls MakeSelectItem again. Refresh only swaps the parameter's list and sets
 * m_bInvalidate. Replace reuses the existing windows one by one for the new entries, destroys
 * windows left over when the new list is shorter, and creates windows for any extra entries.
 * Afterwards it updates the flickable range, m_infoInit.PARAM, m_nItemNum and the stored
 * parameter, so later calls see the new count.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class GVSelListChatSystem : SelListBase
{
    //===========================================================
    //<T>コンストラクタ</T>
    //===========================================================
    public GVSelListChatSystem()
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
        GVSPListChatSystem rParam = GetParam<GVSPListChatSystem>();

        for (int i = 0; i < m_nItemNum; i++)
        {
            // Slots without data are skipped, so their child IDs have no window for Replace to
            // find later.
            if (rParam.PARAM.Count <= i)
                continue;

            int Y = i * CalcItemHeight();
            int Width = CalcItemWidth();
            int Height = CalcItemHeight();
            InfoWnd rInfo = new InfoWnd(m_arChildID[i], 0, Y, Width, Height, this);

            GVSPItemChatSystem rItemParam = rParam.PARAM[i];
            rItemParam.SetShift(i);
            rInfo.PARAM = rItemParam;
            MgrWnd.CreateWindow<GVSelItemChatSystem>(rInfo);
        }
    }

    //===========================================================
    //<T>選択肢アイテムの幅を計算。</T>
    //===========================================================
    protected override int CalcItemWidth()
    {
        return GVSelItemChatSystem.CalcWidth();
    }

    //===========================================================
    //<T>選択肢アイテムの高さを計算。</T>
    //===========================================================
    protected override int CalcItemHeight()
    {
        return GVSelItemChatSystem.CalcHeight();
    }

    //===========================================================
    //<T>リストを再構築する</T>
    //===========================================================
    public override void Rebuild()
    {
        //子ウィンドウをすべて削除しておく
        for (int i = (m_arChild.Count - 1); i >= 0; --i)
            m_arChild[i].Destroy();

        // Every child is destroyed first, from the end backwards, so the recreated rows start from
        // an empty list.
        MakeSelectItem();   //選択肢アイテム作成

        base.Rebuild();
    }

    //===========================================================
    //<T>リストを再構築する</T>
    //===========================================================
    public void Refresh(List<GVSPItemChatSystem> arList)
    {
        // パラメータ更新
        GVSPListChatSystem rParam = GetParam<GVSPListChatSystem>();
        // The new list is written onto the existing parameter object and the list is marked
        // invalid; no windows are created or removed here.
        rParam.PARAM = arList;
        m_bInvalidate = true;
    }

    //===========================================================
    //<T>リストを再構築する</T>
    //===========================================================
    public void Replace(GVSPListChatSystem rNewParam)
    {
        // 現在の値を取得
        List<GVSPItemChatSystem> arList = rNewParam.PARAM;

        // nOldIndex counts the existing windows handled so far. nInitX is the running vertical
        // offset, and each placed row adds its height to it.
        int nOldIndex = 0;
        int nCount = arList.Count;
        int nInitX = 0;
        int nWidth = GVSelItemChatSystem.CalcWidth();

        for (int i = 0; i < m_nItemNum; i++)
        {
            // The lookup uses the slot's child ID; a slot with no live window is skipped and does
            // not advance nOldIndex.
            GVSelItemChatSystem rItemWnd = (MgrWnd.Find(GetChildID(i))) as GVSelItemChatSystem;
            if (rItemWnd != null)
            {
                // 今のやつあり
                if (nOldIndex < nCount)
                {
                    // The height comes from the item class, while nInitHeight is the height the
                    // window was created with.
                    int nHeight = GVSelItemChatSystem.CalcHeight();
                    int nInitHeight = rItemWnd.INIT_INFO.HEIGHT;
                    int nInitY = rItemWnd.INIT_Y;

                    int nOffsetY = 0;

                    // ウィンドウサイズ変更
                    if (nHeight != nInitHeight)
                    {
                        rItemWnd.Resize(new Vector2(nWidth, nHeight), E_RESIZE_MODE.TOPLEFT);
                        // When the window changes size, the offset passed to the item is minus
                        // half the change. From 80 to 100 this gives -(20)/2 = -10, and from 80 to
                        // 101 integer division gives -10 as well.
                        nOffsetY = -(nHeight - nInitHeight) / 2;
                    }

                    // ウィンドウ座標変更
                    if (nInitX != nInitY)
                    {
                        // The window keeps its initial X, and its second coordinate becomes the
                        // running offset nInitX.
                        rItemWnd.SetPos(new Vector2(rItemWnd.INIT_X, nInitX));
                    }

                    // 入れ替える
                    rItemWnd.Replace(arList[nOldIndex], nOffsetY);

                    nInitX += nHeight;
                }
                // 今のやつなし
                else
                {
                    // When the new list has fewer entries than there are existing windows, the
                    // window whose child ID sits at the running index is destroyed.
                    MgrWnd.FindDestroy(m_arChildID[nOldIndex]);
                }

                // nOldIndex advances for every found window, whether reused or destroyed, so
                // creation below starts after the last existing one.
                ++nOldIndex;
            }
        }

        // 新しくウィンドウ作成
        for (int i = nOldIndex; i < nCount; i++)
        {
            GVSPItemChatSystem rItemParam = arList[i];

            rItemParam.SetShift(i);

            // New rows continue below the reused ones at nInitX, and each one adds its height to
            // the total.
            int nHeight = GVSelItemChatSystem.CalcHeight();
            MgrWnd.CreateWindow<GVSelItemChatSystem>(new InfoWnd(GetChildID(i), 0, nInitX, nWidth, nHeight, this) { PARAM = rItemParam });

            nInitX += nHeight;
        }

        // フリックレンジ更新
        Rect camRect = m_infoInit.PARAM_SUBUI.CAM_RECT;
        // The content height passed here is nInitX, the sum of the heights of all reused and new
        // rows.
        SetFlickableRange((int)camRect.width, (int)camRect.height, nWidth, nInitX);

        m_infoInit.PARAM = rNewParam;   //初期情報をセットしておく。（表示に使う情報）
        // m_nItemNum becomes the new entry count, so later loops over the slots cover the new
        // list.
        m_nItemNum = nCount;    //確達数を記憶しておく

        SetParam(rNewParam);    // パラメータ設定
    }
}
