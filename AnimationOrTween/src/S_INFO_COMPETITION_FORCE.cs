/*
 * Holds the standings of each force in a force battle as four parallel arrays indexed by the same
 * slot: force ID, number of members, total points and rank. They start as five-element zero
 * arrays. Init swaps in the arrays held by the server structure, so their length then follows that
 * data, and writes made through the getters change those same arrays.
 */
using UnityEngine;

/// <summary>
/// 派閥バトル派閥情報.
/// </summary>
public class S_INFO_COMPETITION_FORCE
{
    private const byte MAX_FORCE_NUM = 5;

    //派閥ID.
    private byte[] m_arForceID = new byte[MAX_FORCE_NUM];

    //入軍人数.
    private uint[] m_arJoinedNum = new uint[MAX_FORCE_NUM];

    //合計ポイント.
    private ulong[] m_arTotalPoint = new ulong[MAX_FORCE_NUM];

    //順位.
    private byte[] m_arRank = new byte[MAX_FORCE_NUM];

    public S_INFO_COMPETITION_FORCE()
    {

    }

    /// <summary>
    /// 派閥ID.
    /// </summary>
    public byte[] FORCE_ID
    {
        get
        {
            return m_arForceID;
        }
    }

    /// <summary>
    /// 入軍人数.
    /// </summary>
    public uint[] JOINED_NUM
    {
        get
        {
            return m_arJoinedNum;
        }
    }

    /// <summary>
    /// 合計ポイント.
    /// </summary>
    public ulong[] TOTAL_POINT
    {
        get
        {
            return m_arTotalPoint;
        }
    }

    /// <summary>
    /// 順位.
    /// </summary>
    public byte[] RANK
    {
        get
        {
            return m_arRank;
        }
    }

    /// <summary>
    /// 初期化処理.
    /// </summary>
    public void Init(S_UT_COMPETITION_FORCE rInfo)
    {
        m_arForceID = rInfo.FORCE_ID;
        m_arJoinedNum = rInfo.JOINED_NUM;
        m_arTotalPoint = rInfo.TOTAL_POINT;
        m_arRank = rInfo.RANK;
    }
}
