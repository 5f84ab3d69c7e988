/*
 * Splits the kingdom relation packet's flat arrays into five relation entries, numbered 1 to 5,
 * with four intimacy and four contribution values each. Init clears the list first, so it always
 * reflects only the latest packet.
 */
using UnityEngine;
using System.Collections.Generic;


/// <summary>
/// 藩国関係情報(存在しない藩国は除く)リスト.
/// </summary>
public class S_LIST_KINGDOM_RELATION
{
    private List<S_INFO_KINGDOM_RELATION> m_arKingdomRelation;

    public S_LIST_KINGDOM_RELATION()
    {
        m_arKingdomRelation = new List<S_INFO_KINGDOM_RELATION>();
    }

    //==============================================================
    // アクセッサ
    //==============================================================
    public List<S_INFO_KINGDOM_RELATION> RELATION_ARRAY { get { return m_arKingdomRelation; } }

    //==============================================================
    // メソッド
    //==============================================================

    /// <summary>
    /// 藩国関係情報リストの初期化.
    /// メンバ配列を2次元に変換して格納.
    /// </summary>
    public void Init( S_UT_KINGDOM_RELATION rUtKingdomRel )
    {
        Clear();

        // INTIMACY must hold exactly 5×4 = 20 values. Otherwise the error is logged and the list
        // stays empty, because Clear has already run. The length of CONTRIBUTION is not checked.
        if( rUtKingdomRel.INTIMACY.Length != 20 )
        {
            Debug.LogError( "Invalid intimacy" );
            return;
        }

        for( int nMain = 0; nMain < 5; ++nMain )
        {
            S_INFO_KINGDOM_RELATION refRelation = new S_INFO_KINGDOM_RELATION();

            byte[] arIntimacy   = new byte[4];
            ushort[] arContribution = new ushort[4];

            for( int nSub = 0; nSub < arIntimacy.Length; ++nSub )
            {
                // Row-major slice. Example: nMain 2 and nSub 3 read flat index 2×4+3 = 11.
                arIntimacy[nSub] = rUtKingdomRel.INTIMACY[nMain * arIntimacy.Length + nSub];
                arContribution[nSub] = rUtKingdomRel.CONTRIBUTION[nMain * arContribution.Length + nSub];
            }

            // Entries get IDs 1 to 5, while TARGET_NATION and TARGET_POLICY are read at the
            // zero-based row index.
            refRelation.Init( (byte)(nMain + 1), arIntimacy, arContribution, rUtKingdomRel.TARGET_NATION[nMain], rUtKingdomRel.TARGET_POLICY[nMain] );

            Add( refRelation );
        }
    }

    /// <summary>
    /// クリア.
    /// </summary>
    public void Clear()
    {
        m_arKingdomRelation.Clear();
    }

    /// <summary>
    /// 要素追加.
    /// </summary>
    public void Add( S_INFO_KINGDOM_RELATION rKingdomRel  )
    {
        m_arKingdomRelation.Add( rKingdomRel );
    }
}
