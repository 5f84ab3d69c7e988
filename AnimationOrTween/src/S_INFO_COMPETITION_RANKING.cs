/*
 * Holds one force's ranking snapshot. It keeps the top player names and points as parallel lists,
 * plus the player's own rank and reward status and the overall leader. It also holds the ranking
 * types with their update times, and the server time at which the data arrived. Init rebuilds
 * every list from the server structure.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// フォースバトルランキング情報.
/// </summary>
public class S_INFO_COMPETITION_RANKING
{

    //FORCEID.
    private int m_nForceID = 0;

    //上位プレイヤーの名前.
    private List<string> m_arPlayerName = new List<string>();
    
    //上位プレイヤーのポイント
    private List<int> m_arPoint = new List<int>();
    
    //自分の順位.
    private uint m_nSelfRanking = 0;

    //報酬獲得状況.
    private byte m_nRewardGetFlag = 0;

    //全体の一位の名前.
    private string m_strTopName;

    //全体の一位の点数.
    private uint m_nTopPoint = 0;

    //ランキングの種類(FIX_COMPETITION_RANKING).
    private List<int> m_arRankingType = new List<int>();

    //最終更新日時.
    private List<string> m_arUpdateTime = new List<string>();

    //一位非公開ボタンの表示.
    private int m_nRankingBtnClosed = 0;

    //現在時刻.
    private DateTime m_dtServerTime = MgrGVPlayer.SYSTEM.SERVER_TIME;

    /// <summary>
    /// The server time field is read from MgrGVPlayer.SYSTEM when the object is created, so that
    /// manager must be ready before construction. Init refreshes it.
    /// </summary>
    public S_INFO_COMPETITION_RANKING()
    {

    }

    public int FORCE_ID
    {
        get
        {
            return m_nForceID;
        }
    }

    public List<string> PLAYER_NAME
    {
        get
        {
            return m_arPlayerName;
        }
    }

    public List<int> POINT
    {
        get
        {
            return m_arPoint;
        }
    }

    public uint SELF_RANKING
    {
        get
        {
            return m_nSelfRanking;
        }
    }

    public int REWARD_GET_FLAG
    {
        get
        {
            return m_nRewardGetFlag;
        }
    }

    /// <summary>
    /// 全体の一位の名前.
    /// </summary>
    public string TOP_NAME
    {
        get
        {
            return m_strTopName;
        }
    }

    /// <summary>
    /// 全体の一位の点数.
    /// </summary>
    public uint TOP_SCORE
    {
        get
        {
            return m_nTopPoint;
        }
    }

    /// <summary>
    /// ランキングの種類(FIX_COMPETITION_RANKING).
    /// </summary>
    public List<int> RANKING_TYPE
    {
        get
        {
            return m_arRankingType;
        }
    }

    /// <summary>
    /// 最終更新日時.
    /// </summary>
    public List<string> UPDATE_TIME
    {
        get
        {
            return m_arUpdateTime;
        }
    }

    /// <summary>
    /// 一位非公開ボタンの表示.
    /// </summary>
    public int RANKING_BTN_CLOSED
    {
        get
        {
            return m_nRankingBtnClosed;
        }
    }


    /// <summary>
    /// 現在時刻.
    /// </summary>
    public DateTime SERVER_TIME
    {
        get
        {
            return m_dtServerTime;
        }
    }

    /// <summary>
    /// 初期化処理.
    /// </summary>
    public void Init(S_UT_COMPETITION_RANKING rInfo)
    {
        // Each list is replaced by a new one rather than cleared, so a list obtained earlier
        // through a getter keeps its old entries. A null source list leaves the matching list
        // empty instead of failing.
        m_nForceID = rInfo.FORCE_ID;
        m_arPlayerName = new List<string>();
        m_arPoint = new List<int>();

        if (rInfo.PLAYER_NAME_LIST != null)
        {
            foreach (var n in rInfo.PLAYER_NAME_LIST)
            {
                m_arPlayerName.Add(n);
            }
        }

        if (rInfo.POINT != null)
        {
            foreach (var i in rInfo.POINT)
            {
                // Each point is converted to int with an explicit cast before it is stored.
                int nPoint = (int)i;
                m_arPoint.Add(nPoint);
            }
        }

        m_nSelfRanking = rInfo.SELF_RANKING;
        m_nRewardGetFlag = rInfo.REWARD_GET_FLAG;
        // TOP_NAME stays null until Init and then takes whatever the server sends.
        m_strTopName = rInfo.TOP_NAME;
        m_nTopPoint = rInfo.TOP_SCORE;

        m_arRankingType = new List<int>();
        m_arUpdateTime = new List<string>();

        m_nRankingBtnClosed = rInfo.RANKING_BTN_CLOSED;

        // The ranking types and update times are copied entry by entry, in the order received.
        if (rInfo.RANKING_TYPE != null)
        {
            foreach (var n in rInfo.RANKING_TYPE)
            {
                m_arRankingType.Add(n);
            }
        }

        if (rInfo.UPDATE_TIME != null)
        {
            foreach (var n in rInfo.UPDATE_TIME)
            {
                m_arUpdateTime.Add(n);
            }
        }

        // Records when this snapshot was taken by the server clock, so SERVER_TIME reflects the
        // last Init rather than the current moment.
        m_dtServerTime = MgrGVPlayer.SYSTEM.SERVER_TIME;
    }
}
