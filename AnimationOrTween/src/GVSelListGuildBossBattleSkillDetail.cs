/*
 * Lays out guild boss battle skill details as a grid of fixed-size cells. MakeSelectItem walks
 * m_nRow rows and m_nCol columns and maps each cell to an entry in row-major order. It places each
 * cell at its column times the width and its row times the height, then creates a
 * GVSelItemGuildBossBattleSkillDetail window for it. Rebuild destroys all children and runs
 * MakeSelectItem again before the base rebuild. Refresh only swaps the parameter's list and sets
 * m_bInvalidate. Start and Update have empty bodies.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class GVSelListGuildBossBattleSkillDetail : SelGridBase
{
    //===========================================================
    //<T>コンストラクタ</T>
    //===========================================================
    public GVSelListGuildBossBattleSkillDetail()
    { }

    //===========================================================
    //<T>スタート処理。</T>
    //===========================================================
    new public void Start()
    {
    }

    //===========================================================
    //<T>アップデート処理。</T>
    //===========================================================
    public void Update()
    {
    }

    //===========================================================
    //<T>ウィンドウ作成。</T>
    //===========================================================
    protected override void MakeSelectItem()
    {
        GVSPGridGuildBossBattileSkillDetail rParam = GetParam<GVSPGridGuildBossBattileSkillDetail>();

        for (int i = 0; i < m_nRow; i++)
        {
            for (int j = 0; j < m_nCol; j++)
            {
                // The entry index is row-major, m_nCol * i + j. With 3 columns and 7 entries, row
                // 2 creates only column 0 (index 6), and the cells after it are skipped.
                if (rParam.PARAM.Count <= (m_nCol * i) + j)
                    continue;
                // X follows the column and Y follows the row. With 100 × 80 cells, cell (row 1,
                // col 2) sits at (200, 80).
                int X = CalcItemWidth() * j;
                int Y = CalcItemHeight() * i;
                int Width = CalcItemWidth();
                int Height = CalcItemHeight();

                // GetChildID takes the column first and then the row.
                InfoWnd rInfo = new InfoWnd(GetChildID(j, i), X, Y, Width, Height, this);
                rInfo.PARAM = rParam.PARAM[((m_nCol * i) + j)];
                GVSPItemGuildBossBattleSkillDetail rMPP= rParam.PARAM[((m_nCol * i) + j)];
                // The shift is the row plus the column, so cells (0,1) and (1,0) both get 1.
                rMPP.SetShift(i + j);
                MgrWnd.CreateWindow<GVSelItemGuildBossBattleSkillDetail>(rInfo);
            }
        }
    }

    //===========================================================
    //<T>リストを再構築する</T>
    //===========================================================
    public override void Rebuild()
    {
        //子ウィンドウをすべて削除しておく
        for (int i = (m_arChild.Count - 1); i >= 0; --i)
            m_arChild[i].Destroy();

        // Cells are recreated from the current parameter only after all old children have been
        // destroyed, from the end backwards.
        MakeSelectItem();   //選択肢アイテム作成

        base.Rebuild();
    }

    //===========================================================
    //<T>リストを再構築する</T>
    //===========================================================
    public void Refresh(List<GVSPItemGuildBossBattleSkillDetail> arList)
    {
        // パラメータ更新
        GVSPGridGuildBossBattileSkillDetail rParam = GetParam<GVSPGridGuildBossBattileSkillDetail>();
        // The list on the existing parameter object is replaced and the grid is marked invalid; no
        // cells are touched here.
        rParam.PARAM = arList;
        m_bInvalidate = true;
    }

    //===========================================================
    //<T>選択肢アイテムの幅を計算。</T>
    //===========================================================
    protected override int CalcItemWidth()
    {
        return GVSelItemGuildBossBattleSkillDetail.CalcWidth();
    }

    //===========================================================
    //<T>選択肢アイテムの高さを計算。</T>
    //===========================================================
    protected override int CalcItemHeight()
    {
        return GVSelItemGuildBossBattleSkillDetail.CalcHeight();
    }
}
