/*
 * Reads a treasure map row of ID, kind and seven rank probabilities, each exposed through its own
 * property, and keeps rows for lookup by ID.
 */
using UnityEngine;

#region S_FIX
public class S_FIX_TREASURE_MAP_TABLE : S_FIX_BASE
{
    /// <summary>
    /// Sets both how many rank columns are read and the size of the temporary buffer; the seven
    /// fields below are filled by position, so it must stay 7.
    /// </summary>
    private const byte RANK_NUM = 7; // 生成ランクの数

    // 宝の地図の種類
    private byte m_nKind;
    // ランク抽選の確率
    private byte m_nProbRank1;
    private byte m_nProbRank2;
    private byte m_nProbRank3;
    private byte m_nProbRank4;
    private byte m_nProbRank5;
    private byte m_nProbRank6;
    private byte m_nProbRank7;

    public S_FIX_TREASURE_MAP_TABLE(string _line, string _line_local)
    {
        if (_line != null)
        {
            string[] values = _line.Split(','); // コンマ区切りで分割

            int cnt = 0;

            // ID
            m_nID = ParseINT(values, cnt);
            ++cnt;

            // KIND
            m_nKind = ParseBYTE(values, cnt);
            ++cnt;

            // RANK
            byte[] params_rank = new byte[RANK_NUM];
            // Rank columns start right after the kind: values 2 to 8 go into buffer slots 0 to 6.
            for (int i = 0; i < RANK_NUM; i++)
            {
                params_rank[i] = ParseBYTE(values, i + cnt);
            }
            // Moves cnt past the rank block, so it points at column 9 when parsing ends.
            cnt += RANK_NUM;

            int cnt_rank = 0;
            // Buffer slot 0 becomes rank 1, and slot 6 becomes rank 7.
            m_nProbRank1 = params_rank[cnt_rank++];
            m_nProbRank2 = params_rank[cnt_rank++];
            m_nProbRank3 = params_rank[cnt_rank++];
            m_nProbRank4 = params_rank[cnt_rank++];
            m_nProbRank5 = params_rank[cnt_rank++];
            m_nProbRank6 = params_rank[cnt_rank++];
            m_nProbRank7 = params_rank[cnt_rank++];
        }
    }

    public byte KIND { get { return m_nKind; } }
    public byte PROB_RANK_1 { get { return m_nProbRank1; } }
    public byte PROB_RANK_2 { get { return m_nProbRank2; } }
    public byte PROB_RANK_3 { get { return m_nProbRank3; } }
    public byte PROB_RANK_4 { get { return m_nProbRank4; } }
    public byte PROB_RANK_5 { get { return m_nProbRank5; } }
    public byte PROB_RANK_6 { get { return m_nProbRank6; } }
    public byte PROB_RANK_7 { get { return m_nProbRank7; } }
}
#endregion

#region S_FIX_ARRAY
public class S_FIX_ARRAY_TREASURE_MAP_TABLE : S_FIX_ARRAY_BASE
{
    public S_FIX_TREASURE_MAP_TABLE FindByID(int _id)
    {
        if (!m_htData.ContainsKey(_id))
        {
            return null;
        }
        return m_htData[_id] as S_FIX_TREASURE_MAP_TABLE;
    }

    protected override S_FIX_BASE CreateData(string _line, string _line_local)
    {
        return new S_FIX_TREASURE_MAP_TABLE(_line, _line_local);
    }
}
#endregion
