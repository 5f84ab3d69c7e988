/*
 * Holds one force-battle event as received from the server: the participating force IDs, bonus
 * settings, reward IDs and four timestamps, all filled by Init. The timestamps split the event
 * into phases. GetState and the term checks compare them with the server clock held by
 * MgrGVPlayer.SYSTEM. The reward and victory checks depend on GetState returning END. The string
 * methods turn the bonus values and force names into display text through MgrGVFix messages and
 * fixed data tables.
 */
using UnityEngine;
using System;

/// <summary>
/// フォースバトル：フェイズ情報.
/// </summary>
public class S_INFO_COMPETITION
{
    //フォースバトルID.
    private int m_nCompetitionID = 0;

    //フォースバトル開催告知イメージID(IMAGE.IMAGEのみ使用.)
    private int m_nImageID = 0;

    //フォースバトル派閥ID1.
    private int m_nForceID1 = 0;

    //フォースバトル派閥ID2.
    private int m_nForceID2 = 0;
    
    //フォースバトル派閥ID3.
    private int m_nForceID3 = 0;

    //フォースバトル派閥ID4.
    private int m_nForceID4 = 0;

    //フォースバトル派閥ID5.
    private int m_nForceID5 = 0;

    //イベント文言FIX_COMPETITION_EXPLAINフォースバトルの募集文言.
    private int m_nTextID = 0;

    //海域ID.
    private int m_nSeaAreaID = 0;

    //海域ボーナス: 0:なし 1:討伐報酬の獲得量アップ 2:商売の獲得量アップ 3:敵襲の発生確率ダウン.
    private int m_nBonusType = 0;

    //海域ボーナス数値.
    private int m_nBonusNum = 0;

    //勝利海域ボーナス: 0:なし 1:討伐報酬の獲得量アップ 2:商売の獲得量アップ 3:敵襲の発生確率ダウン 4:– （海域探索で武将の捜索がない海域）.
    private int m_nVictoryBonusType = 0;

    //報酬ID(FIX_COMPETITION_FORCE_RANKING_REWARD).
    private int m_nRewardID = 0;

    //全軍単位の報酬ID.
    private int m_nRewardIDTopPlayer = 0;
    
    //勝利した派閥ID.
    private int m_nVictoryForceID = 0;

    //開催終了時刻1.報酬受取り可能日時.
    private DateTime m_dtNotice = DateTime.Now;

    //開催終了時刻2.終了-報酬受取り日時.
    private DateTime m_dtBegin = DateTime.Now;

    //開催終了時刻3.終了.
    private DateTime m_dtEnd = DateTime.Now;

    //開催終了時刻4.最終公開期間.
    private DateTime m_dtFinal = DateTime.Now;

    //報酬公開フラグ： 0:非公開　1:表示.
    private bool m_bRewardOpen = false;


    /// <summary>
    /// Until Init runs, the IDs are 0, the reward flag is off and all four timestamps hold the
    /// local time at construction.
    /// </summary>
    public S_INFO_COMPETITION()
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
    /// フォースバトル開催告知イメージID(IMAGE.IMAGEのみ使用.)
    /// </summary>
    public int IMAGE_ID
    {
        get
        {
            return m_nImageID;
        }
    }

    /// <summary>
    /// フォースバトル派閥ID1.
    /// </summary>
    public int FORCE_1
    {
        get
        {
            return m_nForceID1;
        }
    }

    /// <summary>
    /// フォースバトル派閥ID2.
    /// </summary>
    public int FORCE_2
    {
        get
        {
            return m_nForceID2;
        }
    }

    /// <summary>
    /// フォースバトル派閥ID3.
    /// </summary>
    public int FORCE_3
    {
        get
        {
            return m_nForceID3;
        }
    }

    /// <summary>
    /// フォースバトル派閥ID4.
    /// </summary>
    public int FORCE_4
    {
        get
        {
            return m_nForceID4;
        }
    }

    /// <summary>
    /// フォースバトル派閥ID5.
    /// </summary>
    public int FORCE_5
    {
        get
        {
            return m_nForceID5;
        }
    }

    /// <summary>
    /// イベント文言FIX_COMPETITION_EXPLAINフォースバトルの募集文言.
    /// </summary>
    public int TEXT
    {
        get
        {
            return m_nTextID;
        }
    }

    /// <summary>
    /// 海域ID.
    /// </summary>
    public int SEAAREA_ID
    {
        get
        {
            return m_nSeaAreaID;
        }
    }

    /// <summary>
    /// 海域ボーナス: 0:なし 1:討伐報酬の獲得量アップ 2:商売の獲得量アップ 3:敵襲の発生確率ダウン.
    /// </summary>
    public int BONUS_TYPE
    {
        get
        {
            return m_nBonusType;
        }
    }

    /// <summary>
    /// 海域ボーナス数値.
    /// </summary>
    public int BONUS_NUM
    {
        get
        {
            return m_nBonusNum;
        }
    }

    /// <summary>
    /// 勝利海域ボーナス: 0:なし 1:討伐報酬の獲得量アップ 2:商売の獲得量アップ 3:敵襲の発生確率ダウン 4:– （海域探索で武将の捜索がない海域）.
    /// </summary>
    public int VICTORY_BONUS_TYPE
    {
        get
        {
            return m_nVictoryBonusType;
        }
    }

    /// <summary>
    /// 報酬ID(FIX_COMPETITION_FORCE_RANKING_REWARD).
    /// </summary>
    public int REWARD_ID
    {
        get
        {
            return m_nRewardID;
        }
    }

    /// <summary>
    /// 全軍単位の報酬ID.
    /// </summary>
    public int REWARD_ID_TOP_PLAYER
    {
        get
        {
            return m_nRewardIDTopPlayer;
        }
    }

    /// <summary>
    /// 勝利した派閥ID.
    /// </summary>
    public int VICTORY_FORCE_ID
    {
        get
        {
            return m_nVictoryForceID;
        }
    }

    /// <summary>
    /// 報酬公開フラグ： 0:非公開　1:表示.
    /// </summary>
    public bool REWARD_FLAG
    {
        get
        {
            return m_bRewardOpen;
        }
    }

    /// <summary>
    /// 開催終了時刻1.報酬受取り可能日時.
    /// </summary>
    public DateTime NOTICE
    {
        get
        {
            return m_dtNotice;
        }
    }

    /// <summary>
    /// 開催終了時刻2.終了-報酬受取り日時.
    /// </summary>
    public DateTime BEGIN
    {
        get
        {
            return m_dtBegin;
        }
    }

    /// <summary>
    /// 開催終了時刻3.終了.
    /// </summary>
    public DateTime END
    {
        get
        {
            return m_dtEnd;
        }
    }

    /// <summary>
    /// 開催終了時刻4.最終公開期間.
    /// </summary>
    public DateTime FINAL
    {
        get
        {
            return m_dtFinal;
        }
    }

    /// <summary>
    /// 初期化処理.
    /// </summary>
    public void Init(S_UT_COMPETITION rInfo)
    {
        // rInfo must not be null. The dates are first reset to DateTime.MinValue. If one
        // DateTime.Parse then throws a FormatException on an unreadable string, that date and the
        // ones after it stay MinValue. The ID has already been replaced, while the integer fields
        // after the dates keep their earlier values.
        m_nCompetitionID = rInfo.ID;

        m_dtNotice = DateTime.MinValue;
        m_dtBegin = DateTime.MinValue;
        m_dtEnd = DateTime.MinValue;
        m_dtFinal = DateTime.MinValue;

        m_dtNotice = DateTime.Parse(rInfo.NOTICE);
        m_dtBegin = DateTime.Parse(rInfo.BEGIN);
        m_dtEnd = DateTime.Parse(rInfo.END);
        m_dtFinal = DateTime.Parse(rInfo.FINAL);


        m_nImageID = rInfo.IMAGE;
        m_nForceID1 = rInfo.FORCE1;
        m_nForceID2 = rInfo.FORCE2;
        m_nForceID3 = rInfo.FORCE3;
        m_nForceID4 = rInfo.FORCE4;
        m_nForceID5 = rInfo.FORCE5;
        m_nTextID = rInfo.TEXT;
        m_nSeaAreaID = rInfo.AREA;
        m_nBonusType = rInfo.BONUS_TYPE;
        m_nBonusNum = rInfo.BONUS_NUM;
        m_nVictoryBonusType = rInfo.VICTORY_BONUS_TYPE;
        m_nVictoryForceID = rInfo.VICTORY_FORCE_ID;
        m_nRewardID = rInfo.REWARD;
        m_nRewardIDTopPlayer = rInfo.REWARD_TOP;
        //0より大きければtrueにする
        m_bRewardOpen = (rInfo.REWARD_OPEN_FLAG > 0);
    }

    /// <summary>
    /// 派閥ID取得.
    /// </summary>
    public int GetForceID(int nIndex)
    {
        // Maps a 1-based slot to its force ID: 1 returns FORCE_1 and 5 returns FORCE_5, while 0, 6
        // or any other index returns 0.
        int nForceID = 0;

        switch (nIndex)
        {
            case 1: nForceID = m_nForceID1; break;
            case 2: nForceID = m_nForceID2; break;
            case 3: nForceID = m_nForceID3; break;
            case 4: nForceID = m_nForceID4; break;
            case 5: nForceID = m_nForceID5; break;
        }

        return nForceID;
    }

    /// <summary>
    /// 開催期間判定.
    /// </summary>
    public bool IsCompetitionTerm()
    {
        // True only strictly between BEGIN and END by server time, so at exactly BEGIN or END it
        // returns false.
        DateTime currentTime = MgrGVPlayer.SYSTEM.SERVER_TIME;
        if (DateTime.Compare(currentTime, m_dtBegin) > 0
            && DateTime.Compare(currentTime, m_dtEnd) < 0)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// 開催期間(表示)判定.
    /// </summary>
    public bool IsCompetitionShowTerm()
    {
        // The same strict check over the wider window from NOTICE to FINAL.
        DateTime currentTime = MgrGVPlayer.SYSTEM.SERVER_TIME;
        if (DateTime.Compare(currentTime, m_dtNotice) > 0
            && DateTime.Compare(currentTime, m_dtFinal) < 0)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// ステータスの取得.
    /// </summary>
    public E_EVENT_STATE GetState()
    {
        // Checks three windows in order: NOTICE to BEGIN, BEGIN to END, and END to FINAL, each
        // with both ends excluded. Any other time gives INVALID, including each boundary instant,
        // any time before NOTICE and any time after FINAL. For example, one second after END and
        // before FINAL the state is END, which the reward checks below require.
        DateTime currentTime = MgrGVPlayer.SYSTEM.SERVER_TIME;
        if (DateTime.Compare(currentTime, m_dtNotice) > 0
            && DateTime.Compare(currentTime, m_dtBegin) < 0)
        {
            return E_EVENT_STATE.NOTICE;
        }
        else if(DateTime.Compare(currentTime,m_dtBegin) > 0
            && DateTime.Compare(currentTime,m_dtEnd) < 0)
        {
            return E_EVENT_STATE.START;
        }
        else if(DateTime.Compare(currentTime,m_dtEnd) > 0
            && DateTime.Compare(currentTime,m_dtFinal) < 0)
        {
            return E_EVENT_STATE.END;
        }

        return E_EVENT_STATE.INVALID;
    }

    /// <summary>
    /// 報酬表示判定.
    /// </summary>
    public bool IsShowReward(uint nPlayerRank , ulong nPoint)
    {
        // Shows the ranking reward only when the reward flag is on, the event is in its END phase,
        // the player has points, and the player's rank is from 1 up to the last rewarded rank for
        // REWARD_ID. With a last rewarded rank of 100, rank 100 passes, while rank 101 or rank 0
        // fails.
        int nLastReward = MgrGVFix.GetArrayCompetitionForceRankingReward().GetLastRewardRank(REWARD_ID);
        if (REWARD_FLAG == false
            || nPlayerRank > nLastReward
            || nPlayerRank == 0
            || nPoint == 0
            || GetState() != E_EVENT_STATE.END)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// 全軍の１位報酬受け取り判定.
    /// </summary>
    public bool IsShowTopReward(uint nPlayerTotalRank,ulong nPoint)
    {
        // Uses the same rules as IsShowReward, except that only an overall rank of exactly 1
        // passes and no ranking table is consulted.
        if (REWARD_FLAG == false 
            || nPlayerTotalRank != 1 
            || nPoint == 0 
            || GetState() != E_EVENT_STATE.END)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// 最終的に勝利した軍として、自軍を表示できるか判定.
    /// </summary>
    public bool IsVictoryForcePlayer(int nPlayerForce)
    {
        // VICTORY_FORCE_ID 0 means no winner is set, so then no force matches, not even a player
        // force of 0. Otherwise the player's force must equal the winner during the END phase.
        if (VICTORY_FORCE_ID == 0 
            || nPlayerForce !=VICTORY_FORCE_ID
            || GetState() !=E_EVENT_STATE.END)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// 海域文章文字列を返す.
    /// </summary>
    public string GetAreaBonusString()
    {
        //文言入れる
        string strExplain = MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_NOTHING);
        // Victory bonus types 1 to 4 each replace the default message with their own text. Type 0
        // or any unknown value keeps the no-bonus message.
        switch (VICTORY_BONUS_TYPE)
        {
            case 1:
                strExplain = MgrGVFix.GetMes(E_SYS_MES.Competition_MSG_COMPETITION_BATTLEREWARD_UP_1);
                break;
            case 2:
                strExplain = MgrGVFix.GetMes(E_SYS_MES.Competition_MSG_COMPETITION_SALEAMMOUNT_UP_1);
                break;
            case 3:
                strExplain = MgrGVFix.GetMes(E_SYS_MES.Competition_MSG_COMPETITION_ENTERCERTAINLY);
                break;
            case 4:
                strExplain = MgrGVFix.GetMes(E_SYS_MES.Competition_MSG_COMPETITION_BADEBVENT_DOWN_1);
                break;
        }

        return strExplain;
    }

    /// <summary>
    /// 開催期間中のボーナスを示す文章を返す.
    /// </summary>
    public string GetCompetitionBonusString()
    {
        string strExplain = MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_NOTHING);

        // fNum starts at 100 and is replaced only when BONUS_NUM is above 100, by BONUS_NUM / 100.
        // So 150 gives 1.5, which the cross message shows with two decimals as 1.50. Any value up
        // to 100 leaves fNum at 100.
        float fNum = 100.0f;
        if (BONUS_NUM > 100)
        {
            fNum = (float)BONUS_NUM / 100.0f;
            strExplain = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_CROSS,string.Format("{0:f2}",fNum));
        }

        // Bonus types 1, 2 and 3 overwrite the text chosen above with their own message, passing
        // fNum as a float. Only other types keep the cross or no-bonus text. For example,
        // BONUS_NUM 150 with type 2 gives the trade message with 1.5, and with type 0 it gives the
        // cross message.
        switch (BONUS_TYPE)
        {
            case 3:
                strExplain = MgrGVFix.GetMes(E_SYS_MES.Competition_MSG_COMPETITION_BONUS_BATTLE,fNum);
                break;
            case 1: 
                strExplain = MgrGVFix.GetMes(E_SYS_MES.Competition_MSG_COMPETITION_BONUS_QUEST,fNum);
                break;
            case 2:
                strExplain = MgrGVFix.GetMes(E_SYS_MES.Competition_MSG_COMPETITION_BONUS_TRADE,fNum);
                break;
        }

        return strExplain;
    }

    /// <summary>
    /// フォースバトル説明文章を取得.
    /// </summary>
    public string GetCompetitionExpositionString(string strArea)
    {
        string strExplain = string.Empty;

        // The explanation row is looked up by the text ID of MgrGVPlayer.COMPETITION, while the
        // force names below come from this instance's FORCE fields. With no matching row, the
        // result is an empty string.
        S_FIX_COMPETITION_EXPLAIN data = MgrGVFix.FindDataCompetitionExplain(MgrGVPlayer.COMPETITION.TEXT);
        if (data == null)
        {
            return strExplain;
        }

        strExplain = data.MSG;

        // Holds five name slots, one per force. A slot stays empty when its force ID has no
        // fixed-data entry.
        string[] strForceName = {string.Empty,string.Empty,string.Empty,string.Empty,string.Empty};

        //戦う派閥の名前取得.
        for (int i = 0; i < (int)E_FORCE_BATTLE_FORCE_ID_COUNT.MAX_COUNT; i++)
        {
            int nForceID = 0;
            // Each index i takes the force ID whose E_FORCE_BATTLE_FORCE_ID_COUNT case equals i.
            // An index that matches no case looks up ID 0.
            switch (i)
            {
                case (int)E_FORCE_BATTLE_FORCE_ID_COUNT.FORCE_1: nForceID = FORCE_1; break;
                case (int)E_FORCE_BATTLE_FORCE_ID_COUNT.FORCE_2: nForceID = FORCE_2; break;
                case (int)E_FORCE_BATTLE_FORCE_ID_COUNT.FORCE_3: nForceID = FORCE_3; break;
                case (int)E_FORCE_BATTLE_FORCE_ID_COUNT.FORCE_4: nForceID = FORCE_4; break;
                case (int)E_FORCE_BATTLE_FORCE_ID_COUNT.FORCE_5: nForceID = FORCE_5; break;
            }

            S_FIX_COMPETITION_FORCE forceData = MgrGVFix.FindDataCompetitionForce(nForceID);
            if (forceData != null)
            {
                strForceName[i] = forceData.FORCE_NAME;
            }
        }

        //括弧の中に派閥を表示する.
        switch (data.FORCE_NUM)
        {
            case 1:
                strExplain = string.Format(strExplain,strArea,strForceName[0]);
                break;
            case 2:
                strExplain = string.Format(strExplain,strArea,strForceName[0],strForceName[1]);
                break;
            case 3:
                strExplain = string.Format(strExplain,strArea,strForceName[0],strForceName[1],strForceName[2]);
                break;
            case 4:
                strExplain = string.Format(strExplain,strArea,strForceName[0],strForceName[1],strForceName[2],strForceName[3]);
                break;
            case 5:
                strExplain = string.Format(strExplain,strArea,strForceName[0],strForceName[1],strForceName[2],strForceName[3],strForceName[4]);
                break;
        }

        return strExplain;
    }
}
