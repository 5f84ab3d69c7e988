/*
 * Keeps the player's status on the client and hands it to the rest of the game through read-only
 * properties. Init copies a player record into private fields, turning notice counters into flags
 * and setting a default maximum level. Setter methods then overwrite single values as later
 * updates arrive. UpdateVital and UpdateDrivePoint recompute water and drive points from the
 * wall-clock time since the last stamp, so the matching Init or Set call must run first. Other
 * checks combine these values with the MgrGVPlayer and MgrGVFix managers: gold rush and victory
 * chance compare stored end dates with server time.
 */
using UnityEngine;
using System;

/// <summary>
/// 情報提供クラス - プレイヤーステータス
/// </summary>
public class S_INFO_STATUS
{
    // メンバー変数
    private string m_strName = string.Empty;
    private string m_strSelfIntroduction = string.Empty;

    private int m_nLevel = 0;
    private int m_nMaxLevel = 0;
    private int m_nExp = 0;
    private int m_nExpAdd = 0;

    private int m_nWater = 0;
    private int m_nWaterMax = 0;
    /// <summary>
    /// Seconds left until water is full. UpdateVital counts this down and derives the current water
    /// from it at 180 seconds per point.
    /// </summary>
    private int m_nWaterRecoverTime = 0;
    /// <summary>
    /// Time of the last water set or recompute. UpdateVital measures elapsed time from here and
    /// resets it on each successful pass.
    /// </summary>
    private DateTime m_dtWaterUpdate = DateTime.Now;

    private int m_nFood = 0;
    private int m_nFoodMax = 0;

    /// <summary>
    /// Public field, so other code can read and clear it directly. Init sets it from the record's
    /// SHOW_DLG value, where any non-zero value means true.
    /// </summary>
    public bool m_bShowJewelDlg = false;

    /// <summary>
    /// Free and purchased jewels are kept separately as 16-bit counts. JEWEL_TOTAL adds them.
    /// </summary>
    private ushort m_nJewelFree = 0;
    private ushort m_nJewelPurchased = 0;

    private int m_nSilver = 0;
    private int m_nMileage = 0;
    private int m_nLotteryPoint = 0;

    private int m_nMaterialShip = 0;
    private int m_nMaterialRepair = 0;
    private int m_nMaterialShipMax = 0;

    private int m_nCardMax = 0;
    private int m_nCardMaxNum = 0;

    private int m_nDigPoint = 0;

    private byte m_nExecutionFlag = 0;
    private byte m_nKeymanFlag = 0;
    private ushort m_nKeymanBonusProb = 0;

    private byte m_nCardStockMaxNum = 0;
    private byte m_nShipStockMaxNum = 0;
    private byte m_nShipPartStockMaxNum = 0;
    private byte m_nBlueprintStockMaxNum = 0;

    /// <summary>
    /// Compared with a point base ID in IsCarpenterStayPort.
    /// </summary>
    private int m_nCarpenterPosition = 0;

    private int m_nOfficerLotSilver = 0;
    private int m_nOfficerLotGold = 0;
    private int m_nOfficerLotPlatinum = 0;
    private int m_nPartsLotSilver = 0;
    private int m_nPartsLotGold = 0;
    private int m_nPartsLotPlatinum = 0;

    private int m_nTotalLoginDays = 0;

    private bool m_bFreeLot = false;
    private bool m_bDailyQuest = false;
    private int m_nFriendRequestNum = 0;
    private int m_nPresentNum = 0;
    private bool m_bRentalReturn = false;
    private bool m_bSalvageShopReset = false;

    private int m_nBundleRewardNum = 0;

    private int m_nLadderPVPHint = 0; 

    /// <summary>
    /// Zero means there is no fever ruin, and IsGoldRash then returns false at once. Any other
    /// value is matched against ruin base IDs.
    /// </summary>
    private int m_nFeverRuinID = 0;

    /// <summary>
    /// Compared with server time by IsGoldRash. Init fills it from a date string, and outside code
    /// can replace it through FEVER_END_DATE.
    /// </summary>
    private DateTime m_dtFeverEndDate = DateTime.Today;

    /// <summary>
    /// Init does not assign this. It changes only through VICTORY_END_DATE, and until then it keeps
    /// the local date at construction.
    /// </summary>
    private DateTime m_dtVictoryEndDate = DateTime.Today;

    /// <summary>
    /// Drive points stay between 0 and 6. UpdateDrivePoint restores one point per 1200 seconds of
    /// the recovery time that is left.
    /// </summary>
    private byte m_nDrivePoint = 0;
    private int m_nDPRecoverTime = 0;
    private DateTime m_dtDPUpdate = DateTime.Now;

    private int m_nPlatformMemberGrade = 0;

    /// <summary>
    /// Each fever field starts as INVALID. Each changes only through its own Set...EventFerver
    /// method.
    /// </summary>
    private E_EVENT_BTL_FEVER m_eBtlEventFerver = E_EVENT_BTL_FEVER.INVALID;

    private E_EVENT_INVEST_FEVER m_eInvestEventFerver = E_EVENT_INVEST_FEVER.INVALID;

    private E_EVENT_MATCH_FEVER m_eMatchEventFerver = E_EVENT_MATCH_FEVER.INVALID;

    private E_EVENT_DIG_FEVER m_eDigEventFerver = E_EVENT_DIG_FEVER.INVALID;

    private E_EVENT_CATE_FEVER m_eCateEventFerver = E_EVENT_CATE_FEVER.INVALID;

    /// <summary>
    /// Nested enum declared at the end of this class. It is settable through STATUS_PACK.
    /// </summary>
    private E_STATUS_PACK m_eStatusPack = E_STATUS_PACK.OFFCER;

    private bool m_bTutorialFlag = false;

    private E_KEYMAP_COMMAND_STEP m_eKeyMapStep = E_KEYMAP_COMMAND_STEP.COMPLETE;

    private byte m_nSystemLevelCap = 0;

    private int m_nVipLevel = 0;
    private int m_nFreeGachaNum = 0;
    /// <summary>
    /// Bit flags read by IsFreeVitalRecv (bit 1), IsFreeDigRecv (bit 4) and IsFreePVPRecv (bit 8).
    /// </summary>
    private int m_nVipFreelFlag = 0;
    private int m_nFreeVitalNum = 0;

    private int m_nVipIndex = 0;
    private string m_strInviteCode = string.Empty;
    private int   m_nInvitePresent = 0;
    /// <summary>
    /// Parallel to m_arLevelRewardRecvLevel: the entry at index i is the received flag for the
    /// level at the same index. Both stay null until their setters run, and IsLevelRewardRecv needs
    /// both.
    /// </summary>
    private int[] m_arLevelRewardRecvFlag;
    private int[] m_arLevelRewardRecvLevel ;
    private int m_nFirstChargeFlag = 0;

    private bool m_bFreeVitalRecoverFlagByBeginner = false;
    private int m_nFreeVitalRecoverNumByBeginner = 0;

    /// <summary>
    /// Only increases through SetBeginnerChallengeNinaFlag. It returns to zero only through
    /// CleartBeginnerChallengeNinaFlag.
    /// </summary>
    private int m_nBeginnerChallengeNinaFlag = 0;

    private int m_nBeginnerChallengeFlag = 0;

    private string m_strPlayerCreateTime = string.Empty;

    private int m_nBeginnerInviteSupportRecvFlag = 0;

    private string m_strBeginnerInviteSupportRecvName = string.Empty;

    private int m_nSalvagePoint = 0;

    // エイリアス
    public string NAME { get { return m_strName; } }
    public string SELF_INTRODUCTION { get { return m_strSelfIntroduction; } }

    public int     LEVEL             { get { return m_nLevel;             } }
    public int     MAX_LEVEL         { get { return m_nMaxLevel;          } }
    public int     EXP               { get { return m_nExp;               } }
    public int     EXP_ADD           { get { return m_nExpAdd;            } }

    public int     WATER             { get { return m_nWater;             } }
    public int     WATER_MAX         { get { return m_nWaterMax;          } }
    public int     WATER_RECOVER_TIME { get { return m_nWaterRecoverTime; } }
    public DateTime WATER_UPDATE     { get { return m_dtWaterUpdate;      } }

    public int     FOOD              { get { return m_nFood;              } }
    public int     FOOD_MAX          { get { return m_nFoodMax;           } }

    public ushort  JEWEL_PURCHASED   { get { return m_nJewelPurchased;       } }
    public ushort  JEWEL_FREE        { get { return m_nJewelFree;            } }
    /// <summary>
    /// Adding two ushort values yields an int, so the total cannot wrap. For example, 65535 free
    /// plus 1 purchased returns 65536.
    /// </summary>
    public int     JEWEL_TOTAL       { get { return  m_nJewelFree + m_nJewelPurchased;} }
    public int     SILVER            { get { return m_nSilver;            } }

    public int     MILEAGE           { get { return m_nMileage;           } }
    public int     LOTTERY_POINT     { get { return m_nLotteryPoint;      } }

    public int     MATERIAL_SHIP     { get { return m_nMaterialShip;      } }
    public int     MATERIAL_REPAIR   { get { return m_nMaterialRepair;    } }
    public int     MATERIAL_SHIP_MAX { get { return m_nMaterialShipMax;   } }

    public int     CARD_MAX          { get { return m_nCardMax;           } }
    public int     CARD_MAX_NUM      { get { return m_nCardMaxNum;        } }

    public int     DIG_POINT         { get { return m_nDigPoint;          } }

    public int     OFFICER_LOT_SILVER    { get { return m_nOfficerLotSilver;      } }
    public int     OFFICER_LOT_GOLD      { get { return m_nOfficerLotGold;        } }
    public int     OFFICER_LOT_PLATINUM  { get { return m_nOfficerLotPlatinum;    } }

    public int     PARTS_LOT_SILVER      { get { return m_nPartsLotSilver;      } }
    public int     PARTS_LOT_GOLD        { get { return m_nPartsLotGold;        } }
    public int     PARTS_LOT_PLATINUM    { get { return m_nPartsLotPlatinum;    } }

    public byte    EXECUTION_FLAG    { get { return m_nExecutionFlag;     } }
    public byte    KEYMAN_FLAG       { get { return m_nKeymanFlag;        } }
    public ushort  KEYMAN_BONUS_PROB { get { return m_nKeymanBonusProb;   } }

    public byte CARD_STOCK_MAX_NUM       { get { return m_nCardStockMaxNum;     } }
    public byte SHIP_STOCK_MAX_NUM      { get { return m_nShipStockMaxNum;    } }
    public byte SHIP_PART_STOCK_MAX_NUM { get { return m_nShipPartStockMaxNum; } }
    public byte BLUEPRINT_STOCK_MAX_NUM  { get { return m_nBlueprintStockMaxNum; } }

    public int    CARPENTER_POSITION     { get { return m_nCarpenterPosition;     } }

    public bool     FREE_LOT            { get { return m_bFreeLot;            } }
    public bool     DAILY_QUEST         { get { return m_bDailyQuest;         } }
    public int      FRIEND_REQUEST_NUM  { get { return m_nFriendRequestNum;   } }
    public int      PRESENT_NUM         { get { return m_nPresentNum;         } }
    public bool     RENTAL_RETURN       { get { return m_bRentalReturn;       } }
    public bool     SALVAGE_SHOP_RESET  { get { return m_bSalvageShopReset;   } }
    public int      BUNDLE_REWARD_NUM   { get { return m_nBundleRewardNum;    } }
    public int      LADDER_PVP_HINT     { get { return m_nLadderPVPHint;      } }
    public int      FEVER_RUIN_ID       { get { return m_nFeverRuinID;        } }
    /// <summary>
    /// One of the few properties with a setter: outside code can move the fever end date without
    /// calling Init.
    /// </summary>
    public DateTime FEVER_END_DATE      { get { return m_dtFeverEndDate; } set { m_dtFeverEndDate = value; } }
    public DateTime VICTORY_END_DATE { get { return m_dtVictoryEndDate; } set { m_dtVictoryEndDate = value; } }
    public E_EVENT_INVEST_FEVER EVENT_INVEST_FERVER { get { return m_eInvestEventFerver; } }
    public E_EVENT_BTL_FEVER EVENT_BTL_FERVER { get { return m_eBtlEventFerver; } }
    public E_EVENT_MATCH_FEVER EVENT_MATCH_FERVER { get { return m_eMatchEventFerver; } }
    public E_EVENT_DIG_FEVER EVENT_DIG_FERVER { get { return m_eDigEventFerver; } }
    public E_EVENT_CATE_FEVER EVENT_CATE_FERVER { get { return m_eCateEventFerver; } }
    public E_KEYMAP_COMMAND_STEP KEYMAP_COMMAND_STEP { get { return m_eKeyMapStep; } }

    /// <summary>
    /// Defaults to OFFCER, and nothing in this class other than this setter changes it.
    /// </summary>
    public E_STATUS_PACK STATUS_PACK { get { return m_eStatusPack; } set { m_eStatusPack = value; } }

    public byte    DRIVE_POINT         { get { return m_nDrivePoint; } }
    public int     DP_RECOVER_TIME     { get { return m_nDPRecoverTime; } }
    public DateTime DP_UPDATE          { get { return m_dtDPUpdate; } }


    public int TOTAL_LOGIN_DAY { get { return m_nTotalLoginDays; } }

    /// <summary>
    /// Settable only from outside. IsPlatformMemberGradeRegular reads it, treating 2 and above as
    /// regular.
    /// </summary>
    public int     PLATFORM_MEMBER_GRADE     { get { return m_nPlatformMemberGrade;            } set { m_nPlatformMemberGrade = value; } }

    public bool TUTORIAL_FLAG { get { return m_bTutorialFlag; } }

    public byte SYSTEM_LEVEL_CAP { get { return m_nSystemLevelCap; } }

    public int VIP_LEVEL { get { return m_nVipLevel; } }
    public int VIP_FREE_FLAG { get { return m_nVipFreelFlag; } }
    public int FREE_GACHA_NUM { get { return m_nFreeGachaNum; } }
    public int FREE_VITAL_NUM { get { return m_nFreeVitalNum; } }
    public string INVITE_CODE { get { return m_strInviteCode; } }
    public int INVITE_PRESENT  { get { return m_nInvitePresent; } }
    public int VIP_INDEX { get { return m_nVipIndex; } }
    /// <summary>
    /// Returns the stored array itself, not a copy, so element changes made by a caller are seen
    /// here too.
    /// </summary>
    public int[] LEVEL_REWARD_RECV_FLAG { get { return m_arLevelRewardRecvFlag; } }
    public int[] LEVEL_REWARD_RECV_LEVEL { get { return m_arLevelRewardRecvLevel; } }
    public int FIRST_CHARGE_FLAG { get { return m_nFirstChargeFlag; } }

    public string PLAYER_CREATE_TIME        { get { return m_strPlayerCreateTime; } }
    public bool FREE_VITAL_RECOVER_FLAG_BY_BEGINNER { get { return m_bFreeVitalRecoverFlagByBeginner; } }
    public int FREE_VITAL_RECOVER_NUM_BY_BEGINNER { get { return m_nFreeVitalRecoverNumByBeginner; } }
    public int BEGINNER_CHALLENGE_NINA_FLAG { get { return m_nBeginnerChallengeNinaFlag; } }
    public int BEGINNER_CHALLENGE_FLAG { get { return m_nBeginnerChallengeFlag; } }
    public int BEGINNER_INVITE_SUPPORT_RECV_FLAG { get { return m_nBeginnerInviteSupportRecvFlag; } }
    public string BEGINNER_INVITE_SUPPORT_RECV_NAME { get { return m_strBeginnerInviteSupportRecvName; } }
    public int SALVAGE_PT { get { return m_nSalvagePoint; } set { m_nSalvagePoint = value; } }



    // 初期化
    public void Init (S_UT_PLAYER rUtPlayer)
    {
        // rUtPlayer must not be null, because its members are read right away.
        m_strName               = rUtPlayer.NAME;
        m_strSelfIntroduction   = rUtPlayer.SELF_INTRODUCTION;

        m_nLevel                = rUtPlayer.LEVEL;
        m_nMaxLevel             = rUtPlayer.MAX_LEVEL;

        // A record maximum level of 0 is replaced by 75, so a record without a cap still gives a
        // usable MAX_LEVEL.
        if (m_nMaxLevel == 0) 
        {
            m_nMaxLevel = 75;
        }

        m_nExp                  = rUtPlayer.EXP;
        m_nExpAdd               = rUtPlayer.EXP_ADD;
        m_nWater                = rUtPlayer.WATER_NOW;
        m_nWaterMax             = rUtPlayer.WATER_MAX;
        m_nWaterRecoverTime     = rUtPlayer.WATER_TO_RECOVER;
        // Stamping now makes UpdateVital count recovery only from the moment these values were
        // loaded.
        m_dtWaterUpdate         = DateTime.Now;
        m_nFood                 = rUtPlayer.FOOD_NOW;
        m_nFoodMax              = rUtPlayer.FOOD_MAX;

        m_nLotteryPoint         = rUtPlayer.LOTTERY_POINT;

        m_nSilver               = rUtPlayer.SILVER;
        m_nMileage              = rUtPlayer.MILEAGE;
        
        m_nCardMax              = rUtPlayer.CARD_MAX;
        m_nCardMaxNum           = rUtPlayer.CARD_MAX_NUM;

        m_nMaterialShip         = rUtPlayer.MATERIAL_SHIP;
        m_nMaterialRepair       = rUtPlayer.MATERIAL_REPAIR;
        m_nMaterialShipMax      = rUtPlayer.MATERIAL_SHIP_MAX;

        m_nDigPoint             = rUtPlayer.DIG_POINT;

        m_nExecutionFlag        = rUtPlayer.EXEC_FLAG;

        m_nCardStockMaxNum          = rUtPlayer.CARD_STOCK_MAX_NUM;
        m_nShipStockMaxNum          = rUtPlayer.SHIP_STOCK_MAX_NUM;
        m_nCarpenterPosition        = rUtPlayer.CARPENTER_POSITION;
        m_nShipPartStockMaxNum      = rUtPlayer.SHIP_PART_STOCK_MAX_NUM;
        m_nBlueprintStockMaxNum     = rUtPlayer.BLUEPRINT_STOCK_MAX_NUM;

        // Notice counters become flags: any positive value means true, and 0 or negative means
        // false.
        m_bFreeLot              = rUtPlayer.NOTICE_FREE_LOT             > 0 ? true : false;
        m_bDailyQuest           = rUtPlayer.NOTICE_DAILY_QUEST          > 0 ? true : false;
        m_nFriendRequestNum     = rUtPlayer.NOTICE_FRIEND_NUM;
        m_nPresentNum           = rUtPlayer.NOTICE_PRESENT_NUM;
        m_bRentalReturn         = rUtPlayer.NOTICE_RENTAL_RETURN        > 0 ? true : false;
        m_bSalvageShopReset     = rUtPlayer.NOTICE_SALVAGE_SHOP_RESET   > 0 ? true : false;
        m_nBundleRewardNum      = rUtPlayer.NOTICE_BUNDLE_REWARD_NUM; 
        m_nLadderPVPHint        = rUtPlayer.LADDER_PVP_HINT;

        m_nFeverRuinID          = rUtPlayer.FEVER_RUIN_ID;
        m_dtFeverEndDate        = Util.StrToDate( rUtPlayer.FEVER_END_DATE );
        // Only the drive-point timestamp is reset here. The point count and its recovery time come
        // from SetDrivePoint.
        m_dtDPUpdate            = DateTime.Now;

        m_nTotalLoginDays       = rUtPlayer.TOTAL_LOGIN_DAY;

        m_bTutorialFlag         = rUtPlayer.TUTORIAL_FLAG               > 0 ? true : false;

        m_nSystemLevelCap       = rUtPlayer.SYSTEM_LEVEL_CAP;
        m_nVipLevel             = rUtPlayer.VIP_LEVEL;
        m_nVipFreelFlag         = rUtPlayer.VIP_FREE_FLAG;
        m_nFreeGachaNum         = rUtPlayer.FREE_GACHA_NUM;
        m_nFreeVitalNum         = rUtPlayer.FREE_VITAL_NUM;
        m_nFirstChargeFlag      = rUtPlayer.FIRST_CHARGE_FLAG;
        m_nBeginnerChallengeFlag= rUtPlayer.BEGINNER_CHALLENGE_FLAG;
        // Plain cast of the raw value to the enum. Values outside the defined steps are kept as
        // they are.
        m_eKeyMapStep = (E_KEYMAP_COMMAND_STEP)rUtPlayer.KEYMAP_COMMAND_STEP;

        m_nJewelFree            = rUtPlayer.JEWEL_FREE;
        m_nJewelPurchased       = rUtPlayer.JEWEL_PURCHASED;
        m_bShowJewelDlg         = rUtPlayer.SHOW_DLG == 0 ? false : true;

        // Blueprint UIDs, data and lock flags go to the shared blueprint list held by MgrGVPlayer,
        // not to this object.
        MgrGVPlayer.SHIP_BLUEPRINT_LIST.Init(rUtPlayer.BLUE_PRINT_UID, rUtPlayer.BLUE_PRINT, rUtPlayer.BLUE_PRINT_LOCKFLAG);
    }

    public bool IsEnableFreeLot()
    {
        // Both conditions are required: the free-lot notice flag, and the tutorial table reporting
        // FREE_LOT as open.
        if ( true == FREE_LOT && TBL_TUTORIAL.IsOpen(TBL_TUTORIAL.E_COM_TBL.FREE_LOT) )
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// デイリークエスト可能かどうか
    /// </summary>
    public bool IsEnableDailyQuest()
    {
        return DAILY_QUEST;
    }

    public bool IsPlatformMemberGradeRegular()
    {
        // A grade of 2 or higher counts as regular. For example, 1 returns false and 3 returns
        // true.
        if (m_nPlatformMemberGrade >= 2)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// 名前を設定
    /// </summary>
    public void SetName( string _name )
    {
        m_strName = _name;
    }

    /// <summary>
    /// コメント変更
    /// </summary>
    public void SetSelfIntroduction(string _text)
    {
        m_strSelfIntroduction = _text;
    }

    /// <summary>
    /// 行動力の更新
    /// </summary>
    public void UpdateVital ()
    {
        // 行動力
        if ( m_nWater < m_nWaterMax && m_nWaterRecoverTime > 0 )
        {
            // Runs only while water is below max and recovery time remains. Less than one whole
            // second since the last stamp returns early, leaving the stamp untouched.
            TimeSpan sub = DateTime.Now - m_dtWaterUpdate;
            if ( (int)sub.TotalSeconds < 1 ) return;
            
            // Recovery time shrinks by the whole elapsed seconds, never below 0. The fraction of a
            // second is dropped at each call, because the stamp is then reset.
            m_nWaterRecoverTime = Math.Max(0, m_nWaterRecoverTime - (int)sub.TotalSeconds );

            // Water is rebuilt from the remaining time, not added to, and a partly recovered point
            // is not counted. For example, with max 100 and 500 s left, after 140 s there are 360
            // s left, ceil(360/180) = 2, so water becomes 98; 361 s left gives 3 and water 97.
            int nMinRecover = Mathf.CeilToInt( m_nWaterRecoverTime / 180.0f );
            m_nWater = Mathf.Clamp( m_nWaterMax - nMinRecover, 0, m_nWaterMax);

            // The stamp moves forward so the next call subtracts only newly elapsed time.
            m_dtWaterUpdate = DateTime.Now;
        }
    }

    public void UpdateDrivePoint()
    {
        if ( m_nDrivePoint < 6 )
        {
            // Same scheme as UpdateVital with a cap of 6 and 1200 seconds per point. There is no
            // check that recovery time is positive, so a remaining time of 0 sets the points to 6.
            System.TimeSpan sub = System.DateTime.Now - m_dtDPUpdate;
            if ( (int)sub.TotalSeconds < 1 ) { return; }
            
            m_nDPRecoverTime = System.Math.Max( 0, m_nDPRecoverTime - (int)sub.TotalSeconds );

            // For example, 1500 s left and 300 s elapsed leaves 1200, ceil(1200/1200) = 1, so
            // drive points become 5. Clamping to 0..6 keeps the byte cast exact.
            int nMinRecover = Mathf.CeilToInt( m_nDPRecoverTime / (20.0f * 60.0f)  );
            m_nDrivePoint = (byte)Mathf.Clamp( 6 - nMinRecover, 0, 6);

            m_dtDPUpdate = System.DateTime.Now;
        }

    }

    public void SetLevel (int nLevel, int nExp, int nAdd = 0)
    {
        m_nLevel = nLevel;
        m_nExp = nExp;
        // EXP_ADD is reset to 0 unless a gain is passed.
        m_nExpAdd = nAdd;
    }

    public void SetVital (int _now , int _max,  int _to_recover )
    {
        m_nWater = _now;
        m_nWaterMax = _max;
        // Recovery time is derived from the missing points at 180 seconds each, matching
        // UpdateVital. For example, 95 of 100 gives 900 seconds.
        m_nWaterRecoverTime = (m_nWaterMax - m_nWater) * (3 * 60);
        m_dtWaterUpdate = DateTime.Now;
    }

    public void SetVital(S_UT_SYNC_WATER rWater)
    {
        m_nWater = rWater.NOW;
        m_nWaterMax = rWater.MAX;
        // This overload takes the record's recovery time as given, instead of deriving it from the
        // missing points.
        m_nWaterRecoverTime = rWater.TO_RECOVER;
        m_dtWaterUpdate = DateTime.Now;
    }

    public void SetDrivePoint(S_UT_SYNC_DP rDP)
    {
        m_nDrivePoint = rDP.NOW;
        m_nDPRecoverTime = rDP.TO_RECOVER;
        m_dtDPUpdate = System.DateTime.Now;
    }

    public void SetBtlEventFerver(E_EVENT_BTL_FEVER eFerver)
    {
        m_eBtlEventFerver = eFerver;
    }

    public void SetInvestEventFerver(E_EVENT_INVEST_FEVER eFerver)
    {
        m_eInvestEventFerver = eFerver;
    }

    public void SetMatchEventFerver(E_EVENT_MATCH_FEVER eFerver)
    {
        m_eMatchEventFerver = eFerver;
    }

    public void SetDigEventFerver(E_EVENT_DIG_FEVER eFerver)
    {
        m_eDigEventFerver = eFerver;
    }

    public void SetCateEventFerver(E_EVENT_CATE_FEVER eFerver)
    {
        m_eCateEventFerver = eFerver;
    }

    public void SetFood (int _now , int _max)
    {
        m_nFood = _now;
        m_nFoodMax = _max;
    }

    public void SetMoney (ushort? nJewelFree , ushort? nJewelPurchased, int? nSilver)
    {
        // A null argument leaves that value unchanged. The jewel arguments follow the same rule in
        // SetJewel.
        if( nSilver != null )
        { 
            m_nSilver = (int)nSilver;
        }

        SetJewel( nJewelFree, nJewelPurchased );
    }

    public void SetJewel( ushort? nJewelFree , ushort? nJewelPurchased )
    {
        if( nJewelFree != null )
        { 
            m_nJewelFree = (ushort)nJewelFree;
        }
        if( nJewelPurchased != null )
        { 
            m_nJewelPurchased = (ushort)nJewelPurchased;
        }
    }
    
    public void SetSilver( int nSilver )
    {
        m_nSilver = nSilver;
    }

    public void SetLottery(int nLotteryPoint)
    {
        // Clamps the stored points to 0..50000. For example, 60000 becomes 50000 and -5 becomes 0.
        if (nLotteryPoint > 50000)
            nLotteryPoint = 50000;
        if ( nLotteryPoint < 0 )
            nLotteryPoint = 0;
        m_nLotteryPoint = nLotteryPoint;

    }

    public void SetMaterialShip (int _mtrship)
    {
        m_nMaterialShip = _mtrship;
    }

    public void SetMaterialRepair (int _mtrrepair)
    {
        m_nMaterialRepair = _mtrrepair;
    }

    public void SetCardMax(int _card_max)
    {
        m_nCardMax = _card_max;
    }

    public void SetDigPoint(int _nDigPoint)
    {
        m_nDigPoint = _nDigPoint;
    }

    public void SetMaxLevel(int _nMaxLevel)
    {
        m_nMaxLevel = _nMaxLevel;
    }

    public void SetLotteryTickets(S_UT_LOTTERY_TICKET rUTLot)
    {
        m_nOfficerLotSilver = rUTLot.OFFICER_SILVER;
        m_nOfficerLotGold = rUTLot.OFFICER_GOLD;
        m_nOfficerLotPlatinum = rUTLot.OFFICER_PLATINUM;
        m_nPartsLotSilver = rUTLot.PARTS_SILVER;
        m_nPartsLotGold = rUTLot.PARTS_GOLD;
        m_nPartsLotPlatinum = rUTLot.PARTS_PLATINUM;
    }

    public int GetMaxShip(int nLevel = 0)
    {
        // Zero means "use the current level", so level 0 itself cannot be asked about.
        if( nLevel == 0) { nLevel = m_nLevel; }

        if( nLevel < 10 ) { return 1; }

        // One extra ship per ten levels, capped at 12. For example, level 35 gives 3 + 1 = 4, and
        // level 120 gives 13, clamped to 12; the cap is first reached at level 110.
        int nMaxShip = nLevel/10 + 1;
        return Mathf.Clamp( nMaxShip, 1, 12 );
    }
    /// <summary>
    /// For example, 3 expansions give 20 + 15 = 35 cards.
    /// </summary>
    public int GetMaxCardStock()
    {
        int nMax = 20;      // 所持できるカードは 20枚が基本
        nMax += 5 * m_nCardStockMaxNum; // 以降、容量拡張アイテムで増やせる数（いわゆる +PT）
        return nMax;
    }

    /// <summary>
    /// For example, 2 expansions give 1 + 2 = 3 ships.
    /// </summary>
    public int GetMaxShipStock()
    {
        int nMax = 1;       // 船を持てるのは 1隻分が基本
        nMax += 1 * m_nShipStockMaxNum; // 以降、容量拡張アイテムで増やせる数（いわゆる +PT）
        return nMax;
    }

    /// <summary>
    /// For example, 4 expansions give 100 + 20 = 120 parts.
    /// </summary>
    public int GetMaxShipPartStock()
    {
        int nMax = 100;      // 所持できる船パーツは 100個が基本
        nMax += 5 * m_nShipPartStockMaxNum; // 以降、容量拡張アイテムで増やせる数（いわゆる +PT）
        return nMax;
    }

    /// <summary>
    /// For example, 10 expansions give 20 + 10 = 30 blueprints.
    /// </summary>
    public int GetMaxBlueprintStock()
    {
        int nMax = 20;      // 所持できる設計図は 20個が基本
        nMax += 1 * m_nBlueprintStockMaxNum; // 以降、容量拡張アイテムで増やせる数（いわゆる +PT）
        return nMax;
    }

    /// <summary>
    /// 建造可能船
    /// </summary>
    public void SetExecutionFlag(byte _exec)
    {
        m_nExecutionFlag = _exec;
    }

    /// <summary>
    /// キーマン取得
    /// </summary>
    public void SetKeymanFlag(byte _keyman)
    {
        m_nKeymanFlag = _keyman;
    }

    /// <summary>
    /// キーマン取得フラグと、取得確率ボーナスフラグをまとめて設定
    /// </summary>
    public void SetKeymanFlagAndBonusProb(byte _keyman, ushort _nBonusProb)
    {
        m_nKeymanFlag = _keyman;
        m_nKeymanBonusProb = _nBonusProb;
    }

    /// <summary>
    /// キーマン取得確率ボーナス設定
    /// </summary>
    public void SetKeymanBonusProb(ushort _nBonusProb)
    {
        m_nKeymanBonusProb = _nBonusProb;
    }

    /// <summary>
    /// 最大DP
    /// </summary>
    public int GetMaxDigPoint(int nLevel = 0)
    {
        // As in GetMaxShip, 0 selects the player's own level.
        if(nLevel == 0){nLevel = m_nLevel;}

        // Tiers rise by one for every five levels from 10. For example, level 17 gives tier 7 and
        // 7 × 18 = 126, below 10 gives 90, and 30 or more gives 180.
        int nTier = 0;
        if     ( nLevel < 10 ) { nTier = 5;  }
        else if( nLevel < 15 ) { nTier = 6;  }
        else if( nLevel < 20 ) { nTier = 7;  }
        else if( nLevel < 25 ) { nTier = 8;  }
        else if( nLevel < 30 ) { nTier = 9;  }
        else                   { nTier = 10; }

        return nTier * 18;
    }

    /// <summary>
    /// プレゼント未受領数設定
    /// </summary>
    public void SetPresentNum(int _nNum)
    {
        m_nPresentNum = _nNum;
    }

    public void SetEXP(int _EXP)
    {
        m_nExp = _EXP;
    }

    public void SetKeyMapCommandStep(E_KEYMAP_COMMAND_STEP eStep)
    {
        m_eKeyMapStep = eStep;
    }

    public void EndNoticeReturn()
    {
        m_bRentalReturn = false;
    }

    public void EndSalvageShopResetNoticeReturn()
    {
        m_bSalvageShopReset = false;
    }

    public void EndLadderPVPHintReturn()
    {
        // Marks the hint with the value 2 rather than clearing it to 0.
        m_nLadderPVPHint = 2;      
    }

    /// <summary>
    /// 黄金期一覧時に出せるかどうかチェック
    /// </summary>
    /// <param name="bPortChk">港のチェックを飛ばす場合、false</param>
    public bool IsGoldRash(bool bPortChk = true)
    { 
        // Any failed check returns false. Passing all of them returns true.
        if( m_nFeverRuinID == 0 )
        { 
            return false;
        }

        // The gold rush counts as over only when the end date is strictly before server time. An
        // equal time still passes.
        if (m_dtFeverEndDate < MgrGVPlayer.SYSTEM.SERVER_TIME)
        { 
            return false;
        }

        // Any current event ID other than 0 suppresses the gold rush.
        if (MgrGVPlayer.EVENT_LIST.CURRENT_ID != 0)
        {
            return false;
        }

        if( true == bPortChk )
        { 
            // The port check needs the ruin's point base to equal the point base of the fleet's
            // current point. Missing fixed data for either also returns false.
            S_FIX_RUIN_BASE      kRuinBase  = MgrGVFix.FindDataRuinBase( m_nFeverRuinID );
            if( null == kRuinBase )     { return false; }

            S_FIX_POINT          kPoint     = MgrGVFix.FindDataPoint( MgrGVPlayer.FLEET.POINT_ID );
            if( null == kPoint )        { return false; }

            if( kRuinBase.POINT_BASE_ID != kPoint.POINT_BASE_ID )     { return false; }
        }

        return true;
    }

    /// <summary>
    /// 勝利チャンス状態
    /// </summary>
    public bool IsVictoryChance()
    {
        // Needs an active event list, a current event object, and a victory end date not before
        // server time.
        if( !MgrGVPlayer.EVENT_LIST.IsActive())
        {
            return false;
        }

        if(null == MgrGVPlayer.EVENT_LIST.GetCurrentEvent())
        {
            return false;
        }

        // 勝利チャンスフラグをみる
        if( m_dtVictoryEndDate < MgrGVPlayer.SYSTEM.SERVER_TIME )
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// さっきの（ポイントチェック無し）関数＋指定海域に黄金遺跡があるか
    /// </summary>
    /// <param name="nRuinBaseID">海域ID</param>
    public bool IsGoldRashRuinBase(int nRuinBaseID)
    {
        // Runs the gold-rush checks without the port test, then requires the fever ruin to be the
        // given one.
        if( false == IsGoldRash(false) )
        {
            return false;
        }

        return m_nFeverRuinID == nRuinBaseID;
    }

    /// <summary>
    /// 黄金遺跡が眠る場所名を取得
    /// </summary>
    public string GetGoldRashPointNmae()
    {
        // Two lookups, ruin base and then point base. An empty string comes back if either is
        // missing.
        S_FIX_RUIN_BASE      kRuinBase  = MgrGVFix.FindDataRuinBase( m_nFeverRuinID );
        if( null == kRuinBase )         { return string.Empty; }

        S_FIX_POINT_BASE     kPointBase = MgrGVFix.FindDataPointBase( kRuinBase.POINT_BASE_ID );
        if( null == kPointBase )        { return string.Empty; }

        return kPointBase.NAME;
    }

    /// <summary>
    /// クルーが最後にいた港にいるかどうかの判定
    /// </summary>
    public bool IsCarpenterStayPort()
    {
        // A missing point returns false rather than comparing.
        S_FIX_POINT      kPoint       = MgrGVFix.FindDataPoint( MgrGVPlayer.FLEET.POINT_ID );
        if( null == kPoint )            { return false; }

        // Reads the position through MgrGVPlayer.STATUS rather than through this instance, so the
        // result follows whichever status object that manager holds.
        return MgrGVPlayer.STATUS.CARPENTER_POSITION == kPoint.POINT_BASE_ID;
    }

    /// <summary>
    /// 一括報酬数を設定
    /// </summary>
    public void SetBundleRewardNum(int _nNum)
    {
        m_nBundleRewardNum = _nNum;
    }

    /// <summary>
    /// レベル20未満かどうか
    /// </summary>
    public bool IsDeptBonusLessThanLv()
    {
        // True for levels 0 through 19, and false from 20.
        return m_nLevel < 20;
    }

    /// <summary>
    /// 食料最大値計算(ボーナス適用無し)
    /// </summary>
    public int GetMaxFoodWithoutBonus()
    {
        // Starts at 10 and adds one per level above 1, read through MgrGVPlayer.STATUS. For
        // example, level 1 gives 10 and level 30 gives 39.
        return 10 + ( MgrGVPlayer.STATUS.LEVEL - 1);
    }

    public bool IsLevelRewardRecv()
    {
        // Walks the level thresholds with a matching index into the flag array, so the flag array
        // must be at least as long. For example, at level 25 with levels [10, 20, 30] and flags
        // [1, 0, 0], index 1 is reached but its flag is 0, so the result is false.
        int i = 0;
        foreach( int iLevel in m_arLevelRewardRecvLevel )
        {
            if (m_nLevel >= iLevel && m_arLevelRewardRecvFlag[i] == 0)
            {
                return false;
            }
            i++;
        }
        // Also true when the level array is empty, or when every reached level's flag is non-zero.
        return true;
    }

    public void SetVipLevel(int _nVipLevel)
    {
        m_nVipLevel = _nVipLevel;
    }

    public bool IsVipLevelLargeThan(int _nVipLevel)
    {
        // Strictly greater, so an equal VIP level returns false.
        if(m_nVipLevel > _nVipLevel)
        {
            return true;
        }
        return false;
    }

    public bool IsFreeVitalRecv()
    {
        // Each of these checks tests one bit of the flag word. Bit 2 is not read by any of them.
        return (m_nVipFreelFlag & 1) > 0;
    }

    public bool IsFreeDigRecv()
    {
        return (m_nVipFreelFlag & 4) > 0;
    }

    public bool IsFreePVPRecv()
    {
        return (m_nVipFreelFlag & 8) > 0;
    }

    public void SetVipIndex(int _nVipIndex)
    {
        m_nVipIndex = _nVipIndex;
    }

    public void SetInviteCode(string _strInvideCode)
    {
        m_strInviteCode = _strInvideCode;
    }

    public void SetInvitePresent(int _nInvidePresent)
    {
        m_nInvitePresent = _nInvidePresent;
    }

    public void SetLevelRewardRecvFlag(int[] _arLevelRewardRecvFlag)
    {
        m_arLevelRewardRecvFlag = _arLevelRewardRecvFlag;
    }

    public void SetLevelRewardRecvLevel(int[] _arLevelRewardRecvLevel)
    {
        m_arLevelRewardRecvLevel = _arLevelRewardRecvLevel;
    }

    public void SetFirstChargeFlag(int _nFirstChargeFlag)
    {
        m_nFirstChargeFlag = _nFirstChargeFlag;
    }

    public bool IsFirstCharge()
    {
        // True only when the stored flag is exactly 0.
        if (m_nFirstChargeFlag == 0)
        {
            return true;
        }
        return false;
    }

    public void SetPlayerCreateTime(string _strPlayerCreateTime)
    {
        m_strPlayerCreateTime = _strPlayerCreateTime;
    }

    public void InitFreeRecover(S_UT_FREE_RECOVER rData)
    {
        // Only the beginner vital-recovery count is taken from the record.
        m_nFreeVitalRecoverNumByBeginner = rData.VITAL_NUM_BY_BEGINNER;
    }


    public void SetFreeVitalRecoverNumByBeginner(int _NUM)
    {
        m_nFreeVitalRecoverNumByBeginner = _NUM;
    }

    public bool CanUsedFreeVitalRecoverByBeginner()
    {
        // Needs both a level of 10 or below and at least one use remaining.
        if (m_nLevel <= 10 && m_nFreeVitalRecoverNumByBeginner > 0)
        {
            return true;
        }
        return false;
    }

    public void SetBeginnerChallengeNinaFlag(int _nNinaFlag)
    {
        //海域・港ごとにvalueが積み重なっていくので、「次よりも小さければ=既に挑戦済み」なものは上書きしない
        if( m_nBeginnerChallengeNinaFlag < _nNinaFlag)
        {
            m_nBeginnerChallengeNinaFlag = _nNinaFlag;
            Debug.Log(m_nBeginnerChallengeNinaFlag);
        }
    }

    public void CleartBeginnerChallengeNinaFlag()
    {
        // After this reset, the next positive value passes the greater-than test in
        // SetBeginnerChallengeNinaFlag.
        m_nBeginnerChallengeNinaFlag = 0;
         Debug.Log("0");
    }

    public bool IsBeginnerChallenge()
    {
        // True only when the stored flag is exactly 0.
        if (m_nBeginnerChallengeFlag == 0)
        {
            return true;
        }
        return false;
    }

    public void SetBeginnerInviteSupportRecvFlag(int _nRecvFlag)
    {
       m_nBeginnerInviteSupportRecvFlag = _nRecvFlag;
    }

    public void SetBeginnerInviteSupportRecvName(string _strRecvName)
    {
       m_strBeginnerInviteSupportRecvName = _strRecvName;
    }

    /// <summary>
    /// Values are given explicitly from 0 to 5. STATUS_PACK starts at OFFCER (0).
    /// </summary>
    public enum E_STATUS_PACK : int
    {
        OFFCER = 0,
        MATERIAL = 1,
        BTL_POINT = 2,
        DIG_POINT = 3,
        MILEAGE = 4,
        CHANCE = 5,
    }
}
