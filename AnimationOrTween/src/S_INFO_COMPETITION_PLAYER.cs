/*
 * Holds the player's own force-battle entry: event ID, joined force, points, reward-received flag
 * and join time, all filled from the server structure by Init. SetRewardFlag changes the flag
 * locally, and the next Init replaces it with the server value.
 */
using UnityEngine;
using System;

/// <summary>
/// フォースバトルに参加しているプレイヤーの情報.
/// </summary>
public class S_INFO_COMPETITION_PLAYER
{
    //フォースバトルID.
    private int m_nCompetitionID = 0;

    //派閥ID.
    private int m_nForceID = 0;

    //ポイント.
    private ulong m_nPoint = 0;

    //報酬受取フラグ.
    private bool m_bRewardFlag = false;

    //派閥に入団した日時.
    private DateTime m_dtForceUpdateTime = DateTime.MinValue;

    public S_INFO_COMPETITION_PLAYER()
    {

    }

    /// <summary>
    /// フォースバトルID.
    /// </summary>
    public int COMPETITON_ID
    {
        get
        {
            return m_nCompetitionID;
        }
    }

    /// <summary>
    /// 派閥ID.
    /// </summary>
    public int FORCE
    {
        get
        {
            return m_nForceID;
        }
    }

    /// <summary>
    /// ポイント.
    /// </summary>
    public ulong POINT
    {
        get
        {
            return m_nPoint;
        }
    }

    /// <summary>
    /// 報酬受取フラグ.
    /// </summary>
    public bool REWARD_FLAG
    {
        get
        {
            return m_bRewardFlag;
        }
    }

    /// <summary>
    /// 派閥に入団した日時.
    /// </summary>
    public DateTime FORCE_UPDATE_TIME
    {
        get
        {
            return m_dtForceUpdateTime;
        }
    }

    /// <summary>
    /// 初期化処理.
    /// </summary>
    public void Init(S_UT_COMPETITION_PLAYER rInfo)
    {
        // rInfo must not be null. The reward counts as received for any REWARD_FLAG above 0.
        // DateTime.Parse throws a FormatException on an unreadable FORCE_UPDATETIME, and by then
        // the other four fields have already been set.
        m_nCompetitionID = rInfo.ID;
        m_nForceID = rInfo.FORCE;
        m_nPoint = rInfo.POINT;
        m_bRewardFlag = (rInfo.REWARD_FLAG > 0);
        m_dtForceUpdateTime = DateTime.Parse(rInfo.FORCE_UPDATETIME);
    }

    /// <summary>
    /// 派閥ID.
    /// FORCEバトル～(E_INSIGNA)
    /// どれかに入っているか.
    /// </summary>
    public bool IsJoinedCompetition()
    {    
        // Force ID 0 means the player has joined no force.
        if (FORCE == 0)
        {
            return false;
        }

        return true;
    }
    /// <summary>
    /// 報酬フラグ.
    /// </summary>
    /// <param name="_flag"></param>
    public void SetRewardFlag(bool _flag)
    {
        m_bRewardFlag = _flag;
    }
}
