/*
 * Builds the card line-up for one scout draw. The constructor stores the result card ID, the lot
 * type and an optional demo ID array, then fills a five-entry sample list with card IDs drawn at
 * random from master data. The result card's own rank picks, with fixed odds, one of three
 * samplers that differ only in their rank filter. All three samplers also reject duplicates, IDs
 * with no record and cards not offered for the lot type. Afterwards the result card is written
 * into the demo array and into the sample list unless already present, in the fixed order Clear,
 * sample, demo insert, result insert.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// モデルデータ：スカウト.
/// </summary>
public class GVPPScout
{
    //! カードID.
    private int m_nCardID = 0;

    //! ロットタイプ.
    private byte m_nLotType = 0;

    //! デモ用カードID用.
    private int[] m_arDemoCardID = null;

    //! カードサンプルリスト.
    private List<int> m_arCardSample = new List<int>();


    /// <summary>
    /// Does the whole build in one pass, so SAMPLE_ARRAY is complete once construction returns. The
    /// demo array is kept by reference, so InsertDemoCard writes into the caller's own array.
    /// </summary>
    public GVPPScout( int nCardID, byte nLotType, int[] arDemoCardID = null )
    {
        m_nCardID = nCardID;
        m_nLotType = nLotType;
        m_arDemoCardID = arDemoCardID;

        // リスト内をクリア.
        m_arCardSample.Clear();

        // 設定カードを取得.
        var rCard = MgrGVFix.FindDataCard( m_nCardID );
        // A card ID with no master record gives no rank to choose a sampler with.
        if ( rCard != null )
        {
            // カードサンプルを作る.
            SetCardSample( rCard.GetCardRank() );
        }
        else
        {
            // Five placeholder entries of ID 1 keep the list at the usual size of five. An error
            // is logged, and the demo and result inserts below still run on this list.
            m_arCardSample.Add( 1 );
            m_arCardSample.Add( 1 );
            m_arCardSample.Add( 1 );
            m_arCardSample.Add( 1 );
            m_arCardSample.Add( 1 );
            Debug.LogError( "critical" );
        }

        // デモ用のカードが1つ以上あるかどうか.
        if ( arDemoCardID != null )
        {
            // デモ用のカードを入れ込む.
            InsertDemoCard();
        }

        // 返すカードを入れ込む.
        InsertRetCard();
    }

    /// <summary> 返すカードID. </summary>
    public int CARD_ID
    {
        get { return m_nCardID; }
    }

    /// <summary> デモ用のカードID. </summary>
    public int[] DEMO_CARD_ID
    {
        // Returns the same array that was passed in, already changed by InsertDemoCard when one
        // was given.
        get { return m_arDemoCardID; }
    }

    /// <summary> カードインデックスサンプル. </summary>
    public List<int> SAMPLE_ARRAY
    {
        // Returns the live list, not a copy, so a caller that changes it changes this object's
        // sample.
        get { return m_arCardSample; }
    }


    /// <summary>
    /// カードのサンプルを作る.
    /// </summary>
    private void SetCardSample( int _nCardRank )
    {
        // 0～99の数えを出す.
        int nRandom = UnityEngine.Random.Range( 0, 100 );

        // ガチャの結果判定.
        switch ( _nCardRank )
        {
            // type1.
            case 0:
                // Rank 0 splits the roll three ways. Rolls 0–69 (70%) take only rank-0 cards,
                // 70–94 (25%) take any rank, and 95–99 (5%) take rank 1 or higher. For example, a
                // roll of 80 fails the first test and passes nRandom < 95, so SetCardAll runs.
                if ( nRandom < 70 )
                {
                    // カードランク1以上で指定したランク.
                    SetCardFromRank( 0 );
                }
                else if ( nRandom < 95 )
                {
                    // 全ての候補カード.
                    SetCardAll();
                }
                else
                {
                    // カードランク2以上.
                    SetCardFromRankUpper( 1 );
                }
                break;

            // type2.
            case 1:

                // Rank 1 splits the roll three ways. Rolls 0–49 (50%) take any rank, 50–79 (30%)
                // take exactly rank 1, and 80–99 (20%) take rank 1 or higher.
                if ( nRandom < 50 )
                {
                    // 全ての候補カード.
                    SetCardAll();
                }
                else if ( nRandom < 80 )
                {
                    // 指定したランクのみ.
                    SetCardFromRank( 1 );
                }
                else
                {
                    // カードランク2以上.
                    SetCardFromRankUpper( 1 );
                }
                break;

            // type3.
            case 2:

                // Rank 2 splits the roll three ways. Rolls 0–19 (20%) take any rank, 20–59 (40%)
                // take rank 1 or higher, and 60–99 (40%) take rank 2 or higher.
                if ( nRandom < 20 )
                {
                    // 全ての候補カード.
                    SetCardAll();
                }
                else if ( nRandom < 60 )
                {
                    // カードランク2以上.
                    SetCardFromRankUpper( 1 );
                }
                else
                {
                    // カードランク3以上.
                    SetCardFromRankUpper( 2 );
                }
                break;

            // type4.
            case 3:

                // 全ての候補カード.
                SetCardAll();
                // Rank 3 always draws from every rank. A rank outside 0–3 matches no case, so no
                // sampler runs and the list stays as cleared.
                break;
        }
    }

    /// <summary>
    /// カードを設定しているIDに設定する.
    /// </summary>
    private void SetCardFromRank( int _nCardRank )
    {
        // データがいっぱいになるまで.
        while ( true )
        {
            // 候補から1つのカードIDを取得する.
            int nRandom = UnityEngine.Random.Range( 1, MgrGVFix.GetArrayCard().NUM );

            // IDs are drawn from 1 up to NUM - 1, because Random.Range excludes its upper bound.
            // An ID already held is skipped, so the entries stay distinct. The loop ends only when
            // the shared list reaches five entries, after a candidate passes every filter.
            if ( m_arCardSample.Contains( nRandom ) )
            {
                // すでにリスト内に入っている.
                continue;
            }

            // カードを取得.
            var rFixCard = MgrGVFix.FindDataCard( nRandom );
            // IDs in the range with no master record cost only another draw.
            if ( rFixCard == null )
            {
                // 無い場合.
                continue;
            }

            // Exact match: a higher rank is rejected here as well as a lower one.
            if ( rFixCard.GetCardRank() != _nCardRank )
            {
                // 指定カードランクと違う場合.
                continue;
            }

            // ロットタイプと合わない場合.
            if ( !IsLotType( rFixCard ) ) { continue; }

            // リストに取得したカードIDを入れる.
            m_arCardSample.Add( nRandom );

            // リストに規定の数入ったかどうか.
            if ( m_arCardSample.Count >= 5 )
            {
                // 入った場合は抜ける.
                break;
            }
        }
    }

    /// <summary>
    /// カードを設定しているIDに設定する.
    /// </summary>
    private void SetCardFromRankUpper( int _nCardRank )
    {
        // データがいっぱいになるまで.
        while ( true )
        {
            // 候補から1つのカードIDを取得する.
            int nRandom = UnityEngine.Random.Range( 1, MgrGVFix.GetArrayCard().NUM );

            // Same draw and filters as SetCardFromRank, except that the rank test below is a lower
            // bound.
            if ( m_arCardSample.Contains( nRandom ) )
            {
                // すでにリスト内に入っている.
                continue;
            }

            // カードを取得.
            var rFixCard = MgrGVFix.FindDataCard( nRandom );
            if ( rFixCard == null )
            {
                // 無い場合.
                continue;
            }

            // With _nCardRank 1, rank 0 is skipped and rank 1 and above pass.
            if ( rFixCard.GetCardRank() < _nCardRank )
            {
                // 指定カードランク未満の場合.
                continue;
            }

            // ロットタイプと合わない場合.
            if ( !IsLotType( rFixCard ) ) { continue; }

            // リストに取得したカードIDを入れる.
            m_arCardSample.Add( nRandom );

            // リストに規定の数入ったかどうか.
            if ( m_arCardSample.Count >= 5 )
            {
                // 入った場合は抜ける.
                break;
            }
        }
    }

    /// <summary>
    /// カードを設定しているIDに設定する.
    /// </summary>
    private void SetCardAll()
    {
        // データがいっぱいになるまで.
        while ( true )
        {
            // 候補から1つのカードIDを取得する.
            int nRandom = UnityEngine.Random.Range( 1, MgrGVFix.GetArrayCard().NUM );

            // There is no rank filter here, so any existing card that passes the lot type test is
            // accepted.
            if ( m_arCardSample.Contains( nRandom ) )
            {
                // すでにリスト内に入っている.
                continue;
            }

            // カードを取得.
            var rFixCard = MgrGVFix.FindDataCard( nRandom );
            if ( rFixCard == null )
            {
                // 無い場合.
                continue;
            }

            // ロットタイプと合わない場合.
            if ( !IsLotType( rFixCard ) ) { continue; }

            // リストに取得したカードIDを入れる.
            m_arCardSample.Add( nRandom );

            // リストに規定の数入ったかどうか.
            if ( m_arCardSample.Count >= 5 )
            {
                // 入った場合は抜ける.
                break;
            }
        }
    }

    /// <summary>
    /// Decides whether a card may appear for this scout's lot type.
    /// </summary>
    private bool IsLotType( S_FIX_CARD rFixCard )
    {
        // Lot type 1 checks the free lot flag, and every other lot type value checks the paid lot
        // flag. A card passes only when the chosen flag equals exactly 1.
        if ( m_nLotType == 1 )
        {
            return ( rFixCard.LOT_PROB_FREE == 1 );
        }
        return ( rFixCard.LOT_PROB_PAY == 1 );
    }

    /// <summary>
    /// 返却するカードを指定するカードのインデックスに入れる.
    /// </summary>
    private void InsertRetCard()
    {
        // リスト内に返却カードと同じカードIDがあるかどうか.
        for ( int i = 0; i < m_arCardSample.Count; i++ )
        {
            // If a sampler already drew the result card, the list is left unchanged, so it never
            // holds that card twice. Otherwise one slot is overwritten at an index from
            // Random.Range(0, Count - 1). With five entries that is Range(0, 4), which gives 0 to
            // 3.
            if ( m_arCardSample[i] == m_nCardID )
            {
                // 返却カードと同じカードIDがリスト内にあるのでリターン.
                return;
            }
        }

        // ランダムでリスト内のインデックスを取る.
        int nRandom = UnityEngine.Random.Range( 0, m_arCardSample.Count - 1 );

        // 取得したランダム値にカードIDを入れる.
        m_arCardSample[nRandom] = m_nCardID;
    }

    /// <summary>
    /// デモ用のカードを指定するカードのインデックスに入れる.
    /// </summary>
    private void InsertDemoCard()
    {
        // リスト内に返却カードと同じカードIDがあるかどうか.
        for ( int i = 0; i < m_arDemoCardID.Length; i++ )
        {
            // Uses the same scheme on the demo array. If the array already holds the result card,
            // nothing changes. Otherwise the element at an index from Random.Range(0, Length - 1)
            // is overwritten in place, and the caller sees the change.
            if ( m_arDemoCardID[i] == m_nCardID )
            {
                // 返却カードと同じカードIDがリスト内にあるのでリターン.
                return;
            }
        }

        // ランダムでリスト内のインデックスを取る.
        int nRandom = UnityEngine.Random.Range( 0, m_arDemoCardID.Length - 1 );

        // 取得したランダム値にカードIDを入れる.
        m_arDemoCardID[nRandom] = m_nCardID;
    }
}
