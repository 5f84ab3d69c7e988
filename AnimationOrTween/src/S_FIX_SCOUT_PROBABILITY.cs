/*
 * Holds two scout odds tables. Each S_FIX_SCOUT_PROBABILITY row has one weight for each of twelve
 * card ranks, and GetProb maps an E_OFFICER_RANK value to the matching column. S_FIX_SCOUT_SPECIAL
 * rows list weighted card entries by group number. S_FIX_ARRAY_SCOUT_SPECIAL scans all of these
 * entries for an option kind and option ID to compute a card's share, a rank's percentage, the
 * card list and the highest-rarity message. An entry is included when its GROUP equals the option
 * ID, and also when its GROUP is 0 and the option kind is 7.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class S_FIX_SCOUT_PROBABILITY : S_FIX_BASE
{
    //===================================================================
    //  オリジナル定義	
    //===================================================================
    protected ushort m_nNormal;	
    protected ushort m_nNormal_Plus;	
    protected ushort m_nHigh_Normal;	
    protected ushort m_nRare;	
    protected ushort m_nRare_Plus;	
    protected ushort m_nHigh_Rare;	
    protected ushort m_nS_Rare;	
    protected ushort m_nS_Rare_Plus;	
    protected ushort m_nSS_Rare;	
    protected ushort m_nUltra_Rare;	
    protected ushort m_nUltra_Rare_Plus;	
    protected ushort m_nSuper_Ultra_Rare;	

    //===================================================================
    //  関数定義	
    //===================================================================
    public S_FIX_SCOUT_PROBABILITY( string _line, string _line_local )
    {
        //生xmlのデータ入力
        ushort[] strLine = new ushort[12];

        if( _line != null )
        {
            string[] temp = _line.Split(","[0]);

            m_nID = ParseINT(temp, 0);

            // Columns 1 to 12 are read in the field order below, from NORMAL up to
            // SUPER_ULTRA_RARE. Without a raw line, every weight stays 0.
            for (int i = 0; i < 12; ++i)
            {
                strLine[i] = ParseUSHORT(temp, i + 1);
            }

            m_nNormal = strLine[0];
            m_nNormal_Plus = strLine[1];
            m_nHigh_Normal = strLine[2];
            m_nRare = strLine[3];
            m_nRare_Plus = strLine[4];
            m_nHigh_Rare = strLine[5];
            m_nS_Rare = strLine[6];
            m_nS_Rare_Plus = strLine[7];
            m_nSS_Rare = strLine[8];
            m_nUltra_Rare = strLine[9];
            m_nUltra_Rare_Plus = strLine[10];
            m_nSuper_Ultra_Rare = strLine[11];
        }
    }

    //===================================================================
    //   public メソッド	
    public int NORMAL{ get { return m_nNormal;}}
    public int NORMAL_PLUS{ get { return m_nNormal_Plus;}}
    public int HIGH_NORMAL{ get { return m_nHigh_Normal;}}
    public int RARE{ get { return m_nRare;}}
    public int RARE_PLUS{ get { return m_nRare_Plus;}}
    public int HIGH_RARE{ get { return m_nHigh_Rare;}}
    public int S_RARE{ get { return m_nS_Rare;}}
    public int S_RARE_PLUS{ get { return m_nS_Rare_Plus;}}
    public int SS_RARE{ get { return m_nSS_Rare;}}
    public int ULTRA_RARE{ get { return m_nUltra_Rare;}}
    public int ULTRA_RARE_PLUS{ get { return m_nUltra_Rare_Plus;}}
    public int SUPER_ULTRA_RARE{ get { return m_nSuper_Ultra_Rare;}}
    /// 
    /// レアリティから提供割合を取得する
    /// 
    /// 
    /// 
    public int GetProb(int nRank)
    {
        // Any rank outside the twelve listed cases gets 0.
        switch (nRank)
        {
            case (int)E_OFFICER_RANK.NORMAL:
                return NORMAL;
            case (int)E_OFFICER_RANK.NORMAL_PLUS:
                return NORMAL_PLUS;
            case (int)E_OFFICER_RANK.HIGHNORMAL:
                return HIGH_NORMAL;
            case (int)E_OFFICER_RANK.RARE:
                return RARE;
            case (int)E_OFFICER_RANK.RARE_PLUS:
                return RARE_PLUS;
            case (int)E_OFFICER_RANK.HIGHRARE:
                return HIGH_RARE;
            case (int)E_OFFICER_RANK.SUPERRARE:
                return S_RARE;
            case (int)E_OFFICER_RANK.SUPERRARE_PLUS:
                return S_RARE_PLUS;
            case (int)E_OFFICER_RANK.S_SUPERRARE:
                return SS_RARE;
            case (int)E_OFFICER_RANK.ULTRARARE:
                return ULTRA_RARE;
            case (int)E_OFFICER_RANK.ULTRARARE_PLUS:
                return ULTRA_RARE_PLUS;
            case (int)E_OFFICER_RANK.S_ULTRARARE:
                return SUPER_ULTRA_RARE;
        }
        return 0;
    }
}

public class S_FIX_ARRAY_SCOUT_PROBABILITY : S_FIX_ARRAY_BASE
{
    //===================================================================
    //  関数定義	
    //===================================================================
    //---------------------------------------
    //生成
    public S_FIX_ARRAY_SCOUT_PROBABILITY():base() {}

    //---------------------------------------
    //IDから検索
    public S_FIX_SCOUT_PROBABILITY FindByID(int _id)
    {
        // Returns null when the ID is absent or the stored row is of another type.
        if (!m_htData.ContainsKey(_id))
        {
            return null;
        }
        return m_htData[_id] as S_FIX_SCOUT_PROBABILITY;
    }

    //---------------------------------------

    protected override S_FIX_BASE CreateData(string _line, string _line_local)
    {
        return (new S_FIX_SCOUT_PROBABILITY(_line, _line_local));
    }
}

/// <summary>
/// One weighted card entry. GROUP 0 holds entries that are mixed into option kind 7 requests; any
/// other group is chosen by option ID.
/// </summary>
public class S_FIX_SCOUT_SPECIAL : S_FIX_BASE
{
    //===================================================================
    //  オリジナル定義	
    //===================================================================
    protected byte m_nGroup;	
    protected ushort m_nCardID;	
    protected ushort m_nProb;	
    protected byte m_nPickUpFlag;	

    //===================================================================
    //  関数定義	
    //===================================================================
    public S_FIX_SCOUT_SPECIAL( string _line, string _line_local )
    {
        //生xmlのデータ入力
        if( _line != null )
        {
            string[] temp = _line.Split(","[0]);

            // Columns: 0 ID, 1 group, 2 card ID, 3 weight, 4 pickup flag.
            m_nID = ParseINT(temp, 0);
            m_nGroup = ParseBYTE(temp, 1);
            m_nCardID = ParseUSHORT(temp,2);
            m_nProb = ParseUSHORT(temp,3);
            m_nPickUpFlag	= ParseBYTE(temp, 4);

        }
    }

    //===================================================================
    //   public メソッド	
    public byte GROUP{ get { return  m_nGroup;}}
    public ushort CARD_ID{ get { return  m_nCardID;}}
    public ushort PROB { get { return m_nProb; } }
    public byte PICKUP_FLAG{ get { return  m_nPickUpFlag;}}
}

public class S_FIX_ARRAY_SCOUT_SPECIAL : S_FIX_ARRAY_BASE
{
    //===================================================================
    //  関数定義	
    //===================================================================
    //---------------------------------------
    //生成
    public S_FIX_ARRAY_SCOUT_SPECIAL():base() {}

    //---------------------------------------
    //IDから検索
    public S_FIX_SCOUT_SPECIAL FindByID(int _id)
    {
        if (!m_htData.ContainsKey(_id))
        {
            return null;
        }
        return m_htData[_id] as S_FIX_SCOUT_SPECIAL;
    }

    //--------------------------------------------------
    //提示確率を取得
    //--------------------------------------------------
    public float FindProb( int nOptionKind, int nOptionID, int nCardID )
    {
        // Returns the card's weight divided by the total weight of all included entries. Example:
        // group weights 10, 30 and 60 give 0.3 for the card weighted 30.
        bool bNoizeInclude = IsIncludeNoize(nOptionKind);

        int nNum = 0;
        int nProb = 0;

        foreach (KeyValuePair<int, S_FIX_BASE> pair in m_htData)
        {
            S_FIX_SCOUT_SPECIAL fixData = pair.Value as S_FIX_SCOUT_SPECIAL;

            // If the card appears in more than one included entry, the last one enumerated sets
            // nProb; those weights are not added together.
            if ((fixData.GROUP == nOptionID || (fixData.GROUP == 0 && bNoizeInclude)) && fixData.CARD_ID == nCardID )
            {
                nProb = fixData.PROB;
            }

            // Every included entry adds its weight to the denominator, whatever card it holds.
            if( fixData.GROUP == 0 && bNoizeInclude)
            {//ノイズ混入タイプの特別スカウトのみ
                nNum += fixData.PROB;

            }else if( fixData.GROUP == nOptionID )
            {
                nNum += fixData.PROB;
            }
        }

        return (float)nProb/(float)nNum;
    }
    //--------------------------------------------------
    //レアリティごとの提示確率を取得
    //--------------------------------------------------
    public int FindRareProb( int nOptionKind, int nOptionID, int nRare )
    {
        bool bNoizeInclude = IsIncludeNoize(nOptionKind);

        int nAllProb = 0;
        int nRareProb = 0;


        foreach (KeyValuePair<int, S_FIX_BASE> pair in m_htData)
        {
            S_FIX_SCOUT_SPECIAL fixData = pair.Value as S_FIX_SCOUT_SPECIAL;

            // Entries whose card is not found in the card table are left out of both sums.
            S_FIX_CARD fixCard = MgrGVFix.FindDataCard( fixData.CARD_ID );

            if( fixCard == null )
            {
                continue;
            }

            if( fixCard.RANK == nRare )
            {
                
                if (fixData.GROUP == nOptionID)
                {
                    nRareProb += fixData.PROB;
                    nAllProb += fixData.PROB;
                }
                else if( fixData.GROUP == 0 && bNoizeInclude )
                {
                    nRareProb += fixData.PROB;
                    nAllProb += fixData.PROB;
                }

            }else 
            {
                if( fixData.GROUP == nOptionID )
                {
                    nAllProb += fixData.PROB;
                }
                else if( fixData.GROUP == 0 && bNoizeInclude )
                {
                    nAllProb += fixData.PROB;
                }
            }
        }

        // The percentage is truncated: rank weight 30 out of 200 gives 15, and 1 out of 300 gives
        // 0.
        return (int)( 100f * nRareProb / nAllProb);
    }
    //--------------------------------------------------
    // 排出するカードのリスト
    //--------------------------------------------------
    public List<S_FIX_CARD> GetScout( int nOptionKind, int nOptionID )
    {
        // Returns each included entry's card once per entry, in enumeration order, skipping
        // entries with no card data. Weights are not applied.
        bool bNoizeInclude = IsIncludeNoize(nOptionKind);
        List<S_FIX_CARD> arRet = new List<S_FIX_CARD>();


        foreach (KeyValuePair<int, S_FIX_BASE> pair in m_htData)
        {
            S_FIX_SCOUT_SPECIAL fixData = pair.Value as S_FIX_SCOUT_SPECIAL;

            S_FIX_CARD fixCard = MgrGVFix.FindDataCard(fixData.CARD_ID);

            if (fixCard == null)
            {
                continue;
            }

            if (fixData.GROUP == nOptionID)
            {
                arRet.Add(fixCard);
            }
            else if (fixData.GROUP == 0 && bNoizeInclude)
            {
                arRet.Add(fixCard);
            }
        }
        return arRet;
    }
    //--------------------------------------------------
    // 最大レアリティを取得
    //--------------------------------------------------
    public string GetMaxRarityStr(int nOptionKind, int nOptionID)
    {
        // Starts at rank 1, so if no entries are included, the message for rank 1 is returned.
        int nRetRequest = 1;

        bool bNoizeInclude = IsIncludeNoize(nOptionKind);


        foreach (KeyValuePair<int, S_FIX_BASE> pair in m_htData)
        {
            S_FIX_SCOUT_SPECIAL fixData = pair.Value as S_FIX_SCOUT_SPECIAL;

            S_FIX_CARD fixCard = MgrGVFix.FindDataCard(fixData.CARD_ID);

            if (fixCard == null)
            {
                continue;
            }

            if (fixData.GROUP == nOptionID)
            {
                if (fixCard.GetRareRank() > nRetRequest)
                {
                    nRetRequest = fixCard.GetRareRank();
                }
            }
            else if (fixData.GROUP == 0 && bNoizeInclude && fixCard.GetRareRank() > nRetRequest)
            {
                    nRetRequest = fixCard.GetRareRank();
            }
        }
        // Rarity rank r selects the message r-1 steps after SCOUT_REQUEST_RARE in E_SYS_MES; for
        // example, rank 3 selects SCOUT_REQUEST_RARE + 2.
        return MgrGVFix.GetMes((E_SYS_MES)((int)E_SYS_MES.SCOUT_REQUEST_RARE + nRetRequest-1));
    }


    /// <summary>
    /// Only option kind 7 adds the group-0 entries to a request.
    /// </summary>
    protected bool IsIncludeNoize(int nOptionKind)
    {
        switch (nOptionKind)
        {
        case 7:
            return true;
        }
        return false;
    }

    //---------------------------------------

    protected override S_FIX_BASE CreateData(string _line, string _line_local)
    {
        // Row factory override: builds one special-scout entry from a raw line.
        return (new S_FIX_SCOUT_SPECIAL(_line, _line_local));
    }
}
