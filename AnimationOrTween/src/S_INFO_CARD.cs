/*
 * Holds one card's state: its card ID, level, break count, experience, deeds, bonus, skill and a
 * few cost and flag fields. Several initializers fill it, one each for owned cards, rental cards,
 * master-data cards, skill cards, NP cards and cards read from a match target, and each leaves the
 * fields it does not set unchanged. Values such as rarity, kind, power, name and maximum level are
 * looked up again through MgrGVFix.FindDataCard on every call, using m_nCardID. Only the peerage
 * is stored, worked out from deeds when the card is set up or cloned. Static filter and sort
 * helpers return new lists, and most comparators break ties with CompareIDAsc so the order does
 * not depend on input order.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

////////////////////////////////////////////////////
//
// S_INFO_CARD
// 
////////////////////////////////////////////////////
public class S_INFO_CARD
{
    public const int    W_CARD_PRODUCT = 150;
    public const int    H_CARD_PRODUCT = 200;
    public const int    W_CARD_MINI = 260;  // サムネイルサイズ幅
    public const int    H_CARD_MINI = 345;  // サムネイルサイズ高さ

    //----------------------------------------------------------------------
    // フィールド変数
    //----------------------------------------------------------------------

    // コンストラクタ
    public S_INFO_CARD()
    {

    }
    // 初期化
    public void    Init(S_INFO_UID rUID, int nCardID, int nLV, byte nBreakCount, int nEXP,
                        byte nDeeds, byte nBonus, ushort nSkill, byte nSkillLv, byte nState, int nSkillPt, int nTmstamp )
    {
        // Stores each argument as given. Fields it does not receive (m_nNum, the three cost
        // fields, m_bLock, m_nRentalHiddenSkill, m_nPresetFlag) keep their earlier values.
        m_nUniqueID = rUID;
        m_nCardID = nCardID;
        m_nLV = nLV;
        m_nBreakCount = nBreakCount;
        m_nEXP = nEXP;
        m_nDeeds = nDeeds;
        m_nBonus = nBonus;
        m_nSkill = nSkill;
        m_nSkillLv = nSkillLv;
        m_nState = nState;
        m_nPeerage = (byte)MgrGVFix.GetArrayPeerage().FindPeerageByDeeds(m_nDeeds);
        m_nSkillPoint = nSkillPt;
        // CompareNewDsc sorts on this value, so cards set up through InitRental, which never
        // writes it, keep 0 (on a new object) and sort with other zero-timestamp cards.
        m_nTmstamp = nTmstamp;
    }

    // レンタル官の場合の初期化（タイムスタンプなし）
    public void    InitRental(S_INFO_UID rUID, int nCardID, int nLV, byte nBreakCount, int nEXP,
                        byte nDeeds, byte nBonus, ushort nSkill, byte nSkillLv, byte nState, int nSkillPt, ushort nHiddenSkill)
    {
        // Same as Init except that it stores the hidden skill in place of a timestamp. m_nTmstamp
        // is left as it was, so it is 0 on a new object.
        m_nUniqueID = rUID;
        m_nCardID = nCardID;
        m_nLV = nLV;
        m_nBreakCount = nBreakCount;
        m_nEXP = nEXP;
        m_nDeeds = nDeeds;
        m_nBonus = nBonus;
        m_nSkill = nSkill;
        m_nSkillLv = nSkillLv;
        m_nState = nState;
        m_nPeerage = (byte)MgrGVFix.GetArrayPeerage().FindPeerageByDeeds(m_nDeeds);
        m_nSkillPoint = nSkillPt;
        m_nRentalHiddenSkill = nHiddenSkill;
    }

    // マスタデータから取ってくる感じの初期化
    public void SetDataFromFix(S_INFO_UID rUID, int nCardID, int nLV)
    {
        // Sets only the identity and level. Peerage is not recomputed, and break count and bonus
        // keep their current values, so GetPower on a new object uses break count 0 and bonus 0.
        m_nUniqueID = rUID;
        m_nCardID = nCardID;
        m_nLV = nLV;
    }

    // スキルカードのセット
    public void SetSkillCardData(int nCardID, int nNum)
    {
        // If no master record exists, the object is returned unchanged, with no UID, count or flag
        // written.
        S_FIX_CARD rFix = MgrGVFix.FindDataCard(nCardID);

        if (rFix == null) { return; }

        ulong nUIDint = 0;
        switch (nCardID)
        {
            case 943:
                nUIDint = GetSkillCard_R_UID();
                break;
            case 946:
                nUIDint = GetSkillCard_SR_UID();
                break;
            default:
                break;
        }

        m_nUniqueID = new S_INFO_UID(nUIDint);
        m_nCardID = nCardID;
        m_nNum = nNum;
        m_nLV = 1;
        // A skill point of -1 ranks below any non-negative value, so CompareShipSkillPointAsc puts
        // these cards first and CompareShipSkillPointDes puts them last.
        m_nSkillPoint = -1;
        // Only this method sets the flag. IsSkillCard does not read it; it compares the UID with
        // the reserved values.
        m_bIsSkillCard = true;
    }

    /// <summary>
    /// NPカードのセットアップ
    /// </summary>
    /// <param name="nCardID"></param>
    /// <param name="nNum"></param>
    public void SetNPCardData(int nCardID, int nNum)
    {
        S_FIX_CARD rFix = MgrGVFix.FindDataCard(nCardID);

        if (rFix == null) { return; }
        // IsNPCard recognises the card by this reserved UID. m_bIsSkillCard is not set, so it
        // keeps its earlier value.
        ulong nUIDint = GetNPCard_UID();
        m_nUniqueID = new S_INFO_UID(nUIDint);
        m_nCardID = nCardID;
        m_nNum = nNum;
        m_nLV = 1;
        m_nSkillPoint = -1;
    }

    /// <summary>
    /// Builds a card from a match target. eKind picks the AP, BP or CP arrays, nIndex picks the
    /// ship (0 to 3), and nListID picks the entry. Kinds other than those three leave the card
    /// fields from the match untouched.
    /// </summary>
    public void    Init(S_UT_MATCH_TARGET rUtMatch, E_OFFICER_POW_KIND eKind, int nIndex, int nListID = 0)
    {
        m_nUniqueID = new S_INFO_UID(0);
        switch (eKind)
        {
        case E_OFFICER_POW_KIND.AP:        SetMatchAP(rUtMatch, nIndex, nListID);        break;
        case E_OFFICER_POW_KIND.BP:        SetMatchBP(rUtMatch, nIndex, nListID);        break;
        case E_OFFICER_POW_KIND.CP:        SetMatchCP(rUtMatch, nIndex, nListID);        break;
        }
        m_nEXP      = 0;
        m_nDeeds    = 0;
        m_nState    = 0;
        // Peerage is fixed at 1 here instead of being looked up from deeds, so
        // GetCarryOverBonusAsMaterial adds no peerage bonus, because it only adds for PEERAGE > 1.
        m_nPeerage  = 1;
    }

    /// <summary>
    /// None of the initializers set these costs, so callers that need BRING_COST, AWAKE_COST or
    /// FIRE_NP call this separately. Clone copies the awake cost and fire NP but not the bring base
    /// cost.
    /// </summary>
    public void InitCost(ushort _fireNP, byte _bringCost, int _awakeCost)
    {
        m_nFireNP = _fireNP;
        m_nBringBaseCost = _bringCost;
        m_nAwakeCost = _awakeCost;
    }

    // AP官のセットアップ
    public void    SetMatchAP(S_UT_MATCH_TARGET rUtMatch, int nIndex, int nListID)
    {
        // nIndex 0 to 3 selects the SHIP1 to SHIP4 arrays. Any other value matches no case and
        // changes nothing. nListID indexes the chosen arrays, and all six fields are read at the
        // same position.
        switch (nIndex)
        {
        case 0:
            m_nCardID = rUtMatch.SHIP1_AP_ID     [nListID];
            m_nLV     = rUtMatch.SHIP1_AP_LV     [nListID];
            m_nSkill  = rUtMatch.SHIP1_AP_SKILL_ID[nListID];
            m_nSkillLv= rUtMatch.SHIP1_AP_SKILL_LV[nListID];
            m_nBonus  = rUtMatch.SHIP1_AP_BONUS  [nListID];
            m_nBreakCount  = rUtMatch.SHIP1_AP_BREAK_COUNT  [nListID];
            break;
        case 1:
            m_nCardID = rUtMatch.SHIP2_AP_ID     [nListID];
            m_nLV     = rUtMatch.SHIP2_AP_LV     [nListID];
            m_nSkill  = rUtMatch.SHIP2_AP_SKILL_ID[nListID];
            m_nSkillLv= rUtMatch.SHIP2_AP_SKILL_LV[nListID];
            m_nBonus  = rUtMatch.SHIP2_AP_BONUS  [nListID];
            m_nBreakCount  = rUtMatch.SHIP2_AP_BREAK_COUNT  [nListID];
            break;
        case 2:
            m_nCardID = rUtMatch.SHIP3_AP_ID     [nListID];
            m_nLV     = rUtMatch.SHIP3_AP_LV     [nListID];
            m_nSkill  = rUtMatch.SHIP3_AP_SKILL_ID[nListID];
            m_nSkillLv= rUtMatch.SHIP3_AP_SKILL_LV[nListID];
            m_nBonus  = rUtMatch.SHIP3_AP_BONUS  [nListID];
            m_nBreakCount  = rUtMatch.SHIP3_AP_BREAK_COUNT  [nListID];
            break;
        case 3:
            m_nCardID = rUtMatch.SHIP4_AP_ID     [nListID];
            m_nLV     = rUtMatch.SHIP4_AP_LV     [nListID];
            m_nSkill  = rUtMatch.SHIP4_AP_SKILL_ID[nListID];
            m_nSkillLv= rUtMatch.SHIP4_AP_SKILL_LV[nListID];
            m_nBonus  = rUtMatch.SHIP4_AP_BONUS  [nListID];
            m_nBreakCount  = rUtMatch.SHIP4_AP_BREAK_COUNT  [nListID];
            break;
        }
    }


    // BP官のセットアップ
    public void    SetMatchBP(S_UT_MATCH_TARGET rUtMatch, int nIndex, int nListID)
    {
        // Same layout as SetMatchAP, reading the BP arrays of the chosen ship.
        switch (nIndex)
        {
        case 0:
            m_nCardID = rUtMatch.SHIP1_BP_ID     [nListID];
            m_nLV     = rUtMatch.SHIP1_BP_LV     [nListID];
            m_nSkill  = rUtMatch.SHIP1_BP_SKILL_ID[nListID];
            m_nSkillLv= rUtMatch.SHIP1_BP_SKILL_LV[nListID];
            m_nBonus  = rUtMatch.SHIP1_BP_BONUS  [nListID];
            m_nBreakCount  = rUtMatch.SHIP1_BP_BREAK_COUNT  [nListID];
            break;
        case 1:
            m_nCardID = rUtMatch.SHIP2_BP_ID     [nListID];
            m_nLV     = rUtMatch.SHIP2_BP_LV     [nListID];
            m_nSkill  = rUtMatch.SHIP2_BP_SKILL_ID[nListID];
            m_nSkillLv= rUtMatch.SHIP2_BP_SKILL_LV[nListID];
            m_nBonus  = rUtMatch.SHIP2_BP_BONUS  [nListID];
            m_nBreakCount  = rUtMatch.SHIP2_BP_BREAK_COUNT  [nListID];
            break;
        case 2:
            m_nCardID = rUtMatch.SHIP3_BP_ID     [nListID];
            m_nLV     = rUtMatch.SHIP3_BP_LV     [nListID];
            m_nSkill  = rUtMatch.SHIP3_BP_SKILL_ID[nListID];
            m_nSkillLv= rUtMatch.SHIP3_BP_SKILL_LV[nListID];
            m_nBonus  = rUtMatch.SHIP3_BP_BONUS  [nListID];
            m_nBreakCount  = rUtMatch.SHIP3_BP_BREAK_COUNT  [nListID];
            break;
        case 3:
            m_nCardID = rUtMatch.SHIP4_BP_ID     [nListID];
            m_nLV     = rUtMatch.SHIP4_BP_LV     [nListID];
            m_nSkill  = rUtMatch.SHIP4_BP_SKILL_ID[nListID];
            m_nSkillLv= rUtMatch.SHIP4_BP_SKILL_LV[nListID];
            m_nBonus  = rUtMatch.SHIP4_BP_BONUS  [nListID];
            m_nBreakCount  = rUtMatch.SHIP4_BP_BREAK_COUNT  [nListID];
            break;
        }
    }


    // CP官のセットアップ
    public void    SetMatchCP(S_UT_MATCH_TARGET rUtMatch, int nIndex, int nListID)
    {
        // Same layout as SetMatchAP, reading the CP arrays of the chosen ship.
        switch (nIndex)
        {
        case 0:
            m_nCardID = rUtMatch.SHIP1_CP_ID     [nListID];
            m_nLV     = rUtMatch.SHIP1_CP_LV     [nListID];
            m_nSkill  = rUtMatch.SHIP1_CP_SKILL_ID[nListID];
            m_nSkillLv= rUtMatch.SHIP1_CP_SKILL_LV[nListID];
            m_nBonus  = rUtMatch.SHIP1_CP_BONUS  [nListID];
            m_nBreakCount  = rUtMatch.SHIP1_CP_BREAK_COUNT  [nListID];
            break;
        case 1:
            m_nCardID = rUtMatch.SHIP2_CP_ID     [nListID];
            m_nLV     = rUtMatch.SHIP2_CP_LV     [nListID];
            m_nSkill  = rUtMatch.SHIP2_CP_SKILL_ID[nListID];
            m_nSkillLv= rUtMatch.SHIP2_CP_SKILL_LV[nListID];
            m_nBonus  = rUtMatch.SHIP2_CP_BONUS  [nListID];
            m_nBreakCount  = rUtMatch.SHIP2_CP_BREAK_COUNT  [nListID];
            break;
        case 2:
            m_nCardID = rUtMatch.SHIP3_CP_ID     [nListID];
            m_nLV     = rUtMatch.SHIP3_CP_LV     [nListID];
            m_nSkill  = rUtMatch.SHIP3_CP_SKILL_ID[nListID];
            m_nSkillLv= rUtMatch.SHIP3_CP_SKILL_LV[nListID];
            m_nBonus  = rUtMatch.SHIP3_CP_BONUS  [nListID];
            m_nBreakCount  = rUtMatch.SHIP3_CP_BREAK_COUNT  [nListID];
            break;
        case 3:
            m_nCardID = rUtMatch.SHIP4_CP_ID     [nListID];
            m_nLV     = rUtMatch.SHIP4_CP_LV     [nListID];
            m_nSkill  = rUtMatch.SHIP4_CP_SKILL_ID[nListID];
            m_nSkillLv= rUtMatch.SHIP4_CP_SKILL_LV[nListID];
            m_nBonus  = rUtMatch.SHIP4_CP_BONUS  [nListID];
            m_nBreakCount  = rUtMatch.SHIP4_CP_BREAK_COUNT  [nListID];
            break;
        }
    }

    // 覚醒できるか判定する
    public bool IsEnableAwake()
    {
        // Returns true only when the master record exists, LV has reached GetMaxLevel for the
        // current break count, and the master awake step is not 2. For example, at LV 50 with a
        // maximum of 50 and awake step 0, the result is true.
        S_FIX_CARD rQ = MgrGVFix.FindDataCard( m_nCardID );

        if (rQ == null) {
            return false;
        }

        if (m_nLV < this.GetMaxLevel()) {
            return false;
        }

        if (rQ.GetAwakeStep() == 2) {
            return false;
        }
    
        return true;
    }

    public int GetAwakeCount()
    {
        S_FIX_CARD rQ = MgrGVFix.FindDataCard( m_nCardID );

        if (rQ == null)
        {
            // Returns -1 rather than 0 so callers can tell a missing master record apart from
            // awake step 0.
            return -1;
        }

        return rQ.GetAwakeStep();
    }

    /// <summary>
    /// 冒険交流できるか判定する
    /// </summary>
    /// <returns></returns>
    public bool IsEnableBreak()
    {
        S_FIX_CARD rQ = MgrGVFix.FindDataCard( m_nCardID );

        if (rQ == null) { // マスタ情報がなければ、なにか問題がおきている。
            return false;
        }

        // レベルが最大じゃなかったらダメ
        if (this.m_nLV < this.GetMaxLevel()) {
            return false;
        }

        // 最大値を超えていたらダメ
        if (this.BREAK_COUNT >= this.GetMaxBreakCount()) {
            // Requires BREAK_COUNT to be below the limit. When the break table is missing,
            // GetMaxBreakCount returns 0, so this check always fails.
            return false;
        }

        return true;
    }

    /// <summary>
    /// 最大交流回数を取得する
    /// </summary>
    /// <returns></returns>
    public int GetMaxBreakCount()
    {
        S_FIX_ARRAY_OFFICER_BREAK arFix = MgrGVFix.GetArrayOfficerBreak();
        if (arFix == null) { return 0; }

        // GetRarity returns 0 for an unknown card, so that case looks up rank value 0.
        return arFix.GetMaxBreakCount((E_OFFICER_RANK)this.GetRarity());
    }


    public void SetLevel(int nLevel)
    {
        // Stores the level with no check against GetMaxLevel. EXP and the level-up table are not
        // adjusted to match.
        m_nLV = nLevel;
    }
    public void SetEXP(int nEXP)
    {
        m_nEXP = nEXP;
    }
    public void SetSkillLevel(int nSkillLv)
    {
        // The cast to byte keeps the low 8 bits, so 256 would be stored as 0.
        m_nSkillLv = (byte)nSkillLv;
    }

    public void SetNum( int nNum ) { m_nNum = nNum; }
    public void SetIsLock( bool _bLock ) { m_bLock = _bLock; }

    /// <summary>
    /// Takes the master value for this kind at the current level and break count, adds BONUS as a
    /// percentage using integer division, and clamps the result to 0..65535. For example, raw 1200
    /// with BONUS 15 gives 1200*115/100 = 1380. Raw 101 with BONUS 10 gives 11110/100 = 111.
    /// </summary>
    public int    GetPower(E_OFFICER_POW_KIND eKind)
    {
        int nRet = 0;

        S_FIX_CARD arFix = MgrGVFix.FindDataCard( m_nCardID );
        // An unknown card has power 0 for every kind, which the AP, BP and CP comparators then
        // treat as the lowest value.
        if (arFix == null) { return nRet; }

        int nPowRaw = arFix.GetParam(eKind, m_nLV, this.BREAK_COUNT); // レベル
        int nPow    = nPowRaw * (100 + BONUS) / 100;                   // ボーナス
        // After the clamp, the ushort cast cannot change the value. The result is widened back to
        // int.
        int nPowWk  = (ushort)Mathf.Clamp(nPow, 0, ushort.MaxValue);
        return nPowWk;
    }

    /// <summary>
    /// レベルを指定して、値を取得
    /// </summary>
    /// <param name="eKind">カテゴリ</param>
    /// <param name="Level">レベル</param>
    /// <returns></returns>
    public int GetPowerByLevel(E_OFFICER_POW_KIND eKind, int Level)
    {
        // Works like GetPower, but uses the given level with the current break count. This lets
        // callers preview power at another level without changing m_nLV.
        int nRet = 0;

        S_FIX_CARD arFix = MgrGVFix.FindDataCard( m_nCardID );
        if (arFix == null) { return nRet; }

        int nPowRaw = arFix.GetParam(eKind, Level, m_nBreakCount);          // レベル
        int nPow    = nPowRaw * (100 + BONUS) / 100;                   // ボーナス
        int nPowWk  = (ushort)Mathf.Clamp(nPow, 0, ushort.MaxValue);
        return nPowWk;
    }

    public int    GetRarity()
    {
        S_FIX_CARD arFix = MgrGVFix.FindDataCard( m_nCardID );
        // Returns rarity 0 when the card has no master record. The rarity sorts, the event rank
        // checks and the break table lookup all receive this value.
        if (arFix == null) { return 0; }

        return arFix.RANK;
    }


    public E_OFFICER_POW_KIND   GetKind()
    {
        S_FIX_CARD arFix = MgrGVFix.FindDataCard( m_nCardID );
        // INVALID matches none of the AP, BP or CP filters in FilterByKind.
        if (arFix == null) { return E_OFFICER_POW_KIND.INVALID; }

        return arFix.GetKind();
    }


    public int GetImageID()
    {
        S_FIX_CARD arFix = MgrGVFix.FindDataCard( m_nCardID );
        if (arFix == null) { return 0; }

        return arFix.IMAGE_ID;
    }


    public int GetGroupID()
    {
        S_FIX_CARD arFix = MgrGVFix.FindDataCard( m_nCardID );
        if (arFix == null) { return 0; }

        return arFix.GROUP_ID;
    }

    /// <summary>
    /// 特別スキルを習得したスキルIDを取得
    /// </summary>
    /// <returns></returns>
    public int GetExtraSkillID()
    {
        // Uses the group ID to find the album entry. It returns master skill slot 1 only when that
        // entry has learned its extra skill. A missing album entry, an unlearned skill or a
        // missing master record all give 0.
        int nGroupID = GetGroupID();
        S_INFO_ALBUM_OFFICER album = MgrGVPlayer.ALBUM_LIST.FindOfficer( nGroupID );
        if (album == null) { return 0; }

        if (album.IsLearnExSkill()) {
            S_FIX_CARD arFix = MgrGVFix.FindDataCard( m_nCardID );
            if (arFix == null) { return 0; }
             
            return arFix.GetSkillID(1);
        }
        return 0;
    }

    /// <summary>
    /// スキルカードの場合はtrueを返す
    /// </summary>
    /// <returns>スキルカードならtrue</returns>
    public bool IsSkillCard()
    {
        // Decides by UID rather than by m_bIsSkillCard. The reserved values depend on
        // MgrGVPlayer.SYSTEM.CPU_32BIT_LIMIT at call time, so a card built under one setting of
        // that flag only matches while the flag is unchanged.
        if ((m_nUniqueID.ID == GetSkillCard_R_UID()) ||
            (m_nUniqueID.ID == GetSkillCard_SR_UID()))
        {
            return true;
        }
        return false;
    }


    /// <summary>
    /// NPカードの場合はtrueを返す
    /// </summary>
    /// <returns></returns>
    public bool IsNPCard()
    {
        if ( m_nUniqueID.ID == GetNPCard_UID() )
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// カードを餌としてAWAKEカードを進化させるとき
    /// カードごとに設定された特殊ボーナスを加算
    /// レアリティ、レベル、ペレージによって決まる
    /// </summary>
    /// <returns></returns>
    public int GetCarryOverBonusAsMaterial()
    {
        // Works out the carry-over bonus from two parts. Rarity is reduced with % 3, and level
        // progress is LV divided by GetMaxLevel. For example, rank 5 gives 2, rank 4 gives 1, and
        // rank 3 gives 0, which adds no level bonus.
        S_FIX_CARD fix = MgrGVFix.FindDataCard( this.ID );

        int    nRarity = GetRarity() % 3;
        // The division is in float. With a maximum of 0, a positive LV gives infinity, which
        // passes the 0.8 test but not the == 1 test. LV 0 over 0 gives NaN, which fails every
        // test, so no level bonus is added.
        float  fLevelPer = (float)LV / (float)GetMaxLevel();

        int     nRet = 0;

        // レア以下の場合 タチバナ級
        if ( nRarity == 1 )
        {
            // With LV 40 of 50 (0.8), this branch adds 3. With LV 9 of 50 (0.18), it adds nothing,
            // because 0.18 is below the 0.2 threshold.
            if (fLevelPer == 1) {
                nRet = 5;
            }
            else if (fLevelPer >= 0.8) {
                nRet = 3;
            }
            else if (fLevelPer >= 0.2) {
                nRet = 1;
            }
        }
        // スーパー以上の場合 ヤマト級
        if ( nRarity == 2 )
        {
            // Same thresholds with larger steps. For example, rarity value 2 at LV 50 of 50 with
            // PEERAGE 3 gives 10 + 3 = 13.
            if (fLevelPer == 1) {
                nRet = 10;
            }
            else if (fLevelPer >= 0.8) {
                nRet = 7;
            }
            else if (fLevelPer >= 0.2) {
                nRet = 4;
            }
        }

        // ペレージ追加
        if ( PEERAGE > 1 )
        {
            // A peerage of 0 or 1 adds nothing. Higher values are added as they are.
            nRet += PEERAGE;
        }

        return nRet;
    }

    public string GetPeerageName()
    {
        // Looks up the record by the stored PEERAGE, not by DEEDS, so the name reflects the
        // peerage from the last initializer or Clone.
        var p = MgrGVFix.FindDataPeerage( PEERAGE );
        return p.NAME;
    }

    /// <summary>
    /// 現レベル内でどれだけ経験値を積んでいるか
    /// </summary>
    public int  GetPureEXP()
    {
        // EXP is cumulative, and the table entry for LV-1 is the total subtracted to get the
        // amount earned within the current level. For example, at LV 5 with table(4) = 1000 and
        // EXP 1250, the result is 250. Values below the threshold are clamped to 0.
        if ( LV == 1 )
        {
            return EXP;
        }
        var currentLevelTotalEXP = MgrGVFix.FindDataLvUpTable( LV-1 ).OFFICER_EXP;
        return Mathf.Max( 0, EXP-currentLevelTotalEXP );
    }

    public int GetEXP()
    {
        return EXP;
    }

    /// <summary>
    /// 現レベル内での最大経験値
    /// </summary>
    /// <returns></returns>
    public int GetEXPToLvUp()
    {
        if(LV == 1)
        {
            // At LV 1, no lower level needs subtracting, so the threshold for level 1 itself is
            // the span.
            return MgrGVFix.FindDataLvUpTable(LV).OFFICER_EXP;
        }

        var     BeforeEXP = MgrGVFix.FindDataLvUpTable( LV-1 ).OFFICER_EXP;
        var     AfterEXP = MgrGVFix.FindDataLvUpTable( LV ).OFFICER_EXP;

        // The span of the current level is the difference of two cumulative thresholds. For
        // example, table(5) = 1600 and table(4) = 1000 give 600 at LV 5.
        return AfterEXP - BeforeEXP;
    }

    /// <summary>
    /// 名前を取得する
    /// </summary>
    /// <returns></returns>
    public string GetName()
    {
        // Goes through two lookups, card then officer, with no null checks. CompareNameAsc sorts
        // on this display name, not on the family name from GetNameSorting.
        var card = MgrGVFix.FindDataCard( this.ID );
        var arFix = MgrGVFix.FindDataOfficer( card.OFFICER_ID );
        return arFix.NAME;
    }

    /// <summary>
    /// 同一官ID取得(特化型同一名なら)
    /// </summary>
    /// <returns></returns>
    public ushort GetSameNameOfficerID()
    {
        // Reads the field straight from the master card record. Unlike GetRarity, there is no
        // fallback for a missing record.
        var fixCard = MgrGVFix.FindDataCard(this.ID);
        return fixCard.SAME_NAME_OFFICER_ID;
    }

    /// <summary>
    /// ソート時用の名前カナ取得
    /// </summary>
    /// <returns></returns>
    public string GetNameSorting()
    {
        var card = MgrGVFix.FindDataCard( this.ID );
        var arFix = MgrGVFix.FindDataOfficer( card.OFFICER_ID );
        // Returns the family-name field used for sorting rather than the display name.
        return arFix.NAME_FAMILY;
    }

    /// <summary>
    /// 国籍
    /// </summary>
    /// <returns></returns>
    public byte GetNation()
    {
        // Gets the nation through the master card record.
        var card = MgrGVFix.FindDataCard(this.ID);
        return card.GetNation();
    }


    public E_OFFICER_POW_KIND GetExcellentPowerKind()
    {
        // Each comparison calls GetPower, so the master lookup runs once per kind.
        int nPowerAP = GetPower( E_OFFICER_POW_KIND.AP );
        int nPowerBP = GetPower( E_OFFICER_POW_KIND.BP );
        int nPowerCP = GetPower( E_OFFICER_POW_KIND.CP );

        // On a tie, AP wins over BP and BP wins over CP. Of any three integers, one is always at
        // least as large as the other two, so one of the three branches always returns.
        if (( nPowerAP >= nPowerBP ) && 
            ( nPowerAP >= nPowerCP )) {
            return E_OFFICER_POW_KIND.AP;
        }
        else
        if (( nPowerBP >= nPowerAP ) && 
            ( nPowerBP >= nPowerCP )) {
            return E_OFFICER_POW_KIND.BP;
        }
        else
        if (( nPowerCP >= nPowerAP ) && 
            ( nPowerCP >= nPowerBP )) {
            return E_OFFICER_POW_KIND.CP;
        }
        return E_OFFICER_POW_KIND.INVALID;
    }


    /// <summary>
    /// 現在のブレーク数を考慮した最大レベルを取得する
    /// </summary>
    /// <returns></returns>
    public int GetMaxLevel()
    {
        // IsEnableAwake, IsEnableBreak and GetCarryOverBonusAsMaterial all compare LV against this
        // value.
        return GetMaxLevelBySpecialBreakCount( this.BREAK_COUNT );
    }

    /// <summary>
    /// 交流数を手動指定して最大レベルを取得する
    /// </summary>
    /// <param name="nBreakCount">交流</param>
    /// <returns></returns>
    public int GetMaxLevelBySpecialBreakCount(int nBreakCount)
    {
        S_FIX_CARD rCardFix = MgrGVFix.FindDataCard( this.m_nCardID );
        // An unknown card gives 0. IsEnableAwake and IsEnableBreak return false before they ever
        // reach this comparison.
        if ( rCardFix == null ) { return 0; }   
        return rCardFix.GetMaxLevelBySpecialBreakCount(nBreakCount); 
    }

    public byte GetSex( )
    {
        // A missing card or officer record gives 0, which is compared as is against the MALE and
        // FEMALE values.
        S_FIX_CARD card = MgrGVFix.FindDataCard( this.m_nCardID );
        if ( card == null ) { return 0; }

        var officer = MgrGVFix.FindDataOfficer( card.OFFICER_ID );
        if ( officer == null ) { return 0; }

        return officer.SEX;
    }

    public bool IsEventConditionCheck( E_EVENT_BONUS_CONDITION eEventCondition )
    {
        // The two rank conditions pass cards whose rarity is at or below the named rank. The two
        // sex conditions compare GetSex. Any condition not listed, INVALID included, passes every
        // card.
        switch ( eEventCondition )
        {
        case E_EVENT_BONUS_CONDITION.HR_OR_LOWER:
            if ( this.GetRarity() <= (int)E_OFFICER_RANK.OFFICER_RANK_HR ) 
            { return true; }
            break;
        case E_EVENT_BONUS_CONDITION.HN_OR_LOWER:
            if ( this.GetRarity() <= (int)E_OFFICER_RANK.OFFICER_RANK_HN ) 
            { return true; }
            break;
        case E_EVENT_BONUS_CONDITION.MALE_ONLY:
            if ( this.GetSex() == (int)E_OFFICER_SEX.MALE ) 
            { return true; }
            break;
        case E_EVENT_BONUS_CONDITION.FEMALE_ONLY:
            if ( this.GetSex() == (int)E_OFFICER_SEX.FEMALE ) 
            { return true; }
            break;
        default:
            return true;
        }
        return false;
    }

    //----------------------------------------------------------------------
    // 静的メンバ
    //----------------------------------------------------------------------

    public static List<S_INFO_CARD>     FilterByKind(List<S_INFO_CARD> arList, S_LIST_CARD.E_FILTER eFilter
            ,bool bEventCheck = false, E_EVENT_BONUS_CONDITION eEventCondition = E_EVENT_BONUS_CONDITION.INVALID)
    {
        // Builds a new list and leaves arList unchanged, keeping the input order. The event
        // condition is applied only by the ALL, AP, BP and CP filters. The captain, skill card and
        // EV filters ignore bEventCheck.
        List<S_INFO_CARD>   arRet = new List<S_INFO_CARD>();

        foreach( S_INFO_CARD rCard in arList )
        {
            switch (eFilter)
            {
            case S_LIST_CARD.E_FILTER.ALL:
                if ( bEventCheck )
                {
                    if (rCard.IsEventConditionCheck( eEventCondition ))
                    {
                        arRet.Add( rCard );
                    }
                }
                else
                {
                    arRet.Add( rCard );
                }
                break;
            case S_LIST_CARD.E_FILTER.AP:
                if (rCard.GetKind() == E_OFFICER_POW_KIND.AP) {
                    if ( bEventCheck )
                    {
                        if (rCard.IsEventConditionCheck( eEventCondition ))
                        {
                            arRet.Add( rCard );
                        }
                    }
                    else
                    {
                        arRet.Add( rCard );
                    }
                }
                break;
            case S_LIST_CARD.E_FILTER.BP:
                if (rCard.GetKind() == E_OFFICER_POW_KIND.BP) {
                    if ( bEventCheck )
                    {
                        if (rCard.IsEventConditionCheck( eEventCondition ))
                        {
                            arRet.Add( rCard );
                        }
                    }
                    else
                    {
                        arRet.Add( rCard );
                    }
                }
                break;
            case S_LIST_CARD.E_FILTER.CP:
                if (rCard.GetKind() == E_OFFICER_POW_KIND.CP) {
                    if ( bEventCheck )
                    {
                        if (rCard.IsEventConditionCheck( eEventCondition ))
                        {
                            arRet.Add( rCard );
                        }
                    }
                    else
                    {
                        arRet.Add( rCard );
                    }
                }
                break;

            // GVWndOrganize.IsSettingCaptain lets the card being assigned stay in the list even
            // when its kind differs.
            case S_LIST_CARD.E_FILTER.AP_CAPTAIN:
                // 設定対象が担当官ならその型を問わずに表示に含める
                if ((rCard.GetKind() == E_OFFICER_POW_KIND.AP) || (GVWndOrganize.IsSettingCaptain(rCard.UID)))
                {
                    arRet.Add( rCard );
                }
                break;
            case S_LIST_CARD.E_FILTER.BP_CAPTAIN:
                // 設定対象が担当官ならその型を問わずに表示に含める
                if ((rCard.GetKind() == E_OFFICER_POW_KIND.BP) || (GVWndOrganize.IsSettingCaptain(rCard.UID)))
                {
                    arRet.Add( rCard );
                }
                break;
            case S_LIST_CARD.E_FILTER.CP_CAPTAIN:
                // 設定対象が担当官ならその型を問わずに表示に含める
                if ((rCard.GetKind() == E_OFFICER_POW_KIND.CP) || (GVWndOrganize.IsSettingCaptain(rCard.UID)))
                {
                    arRet.Add( rCard );
                }
                break;
            case S_LIST_CARD.E_FILTER.SKILL_CARD:
                {
                    // スキルカードならそのまま登録
                    if ( rCard.IsSkillCard() )
                    {
                        arRet.Add( rCard );
                    }
                }
                break;
			// Excludes NP cards as well as skill cards. The SKILL_CARD filter keeps only skill
			// cards, so NP cards appear under neither of these two filters.
			case S_LIST_CARD.E_FILTER.NOT_SKILL_CARD:
                {
                    // スキルカードじゃないやつ
                    if ( !rCard.IsSkillCard() && !rCard.IsNPCard() )
                    {
                        arRet.Add( rCard );
                    }
                }
                break;
            case S_LIST_CARD.E_FILTER.EV:
                {
                    // イベント開催中のイベント経ての依頼の達成に必要な官および艦の絞込み
                    foreach( S_INFO_EVENT info in MgrGVPlayer.EVENT_LIST.LIST )
                    {
                        // Events in the INVALID state are skipped. For every other event, the card
                        // is added once for each matching entry in that event's killer list, so a
                        // card listed by two events appears twice.
                        if ( info.GetState() == E_EVENT_STATE.INVALID ) { continue; }
                        S_FIX_ARRAY_EVENT_KILLERCARD arFix = MgrGVFix.GetArrayEventKillerCard();
                        S_FIX_EVENT_KILLERCARD killer = arFix.FindByEventID( info.EVENT_ID );
                        foreach( int nKillerCard in killer.KILLER_CARDS )
                        {
                            if ( rCard.ID == nKillerCard )
                            {
                                arRet.Add( rCard );
                            }
                        }
                    }
                }
                break;

            default:
                // Unlisted filter values let every card through.
                arRet.Add( rCard );
                break;
            }
        }
        return arRet;
    }


    public static List<S_INFO_CARD>     OrderByID(List<S_INFO_CARD> arList)
    {
        // Sorts a copy. List.Sort is not stable, but CompareIDAsc ends on the UID, so cards with
        // different UIDs always get a fixed order.
        List<S_INFO_CARD>   arRet = new List<S_INFO_CARD>(arList);

        arRet.Sort( CompareIDAsc );

        return arRet;
    }

    public static List<S_INFO_CARD>     OrderBy(List<S_INFO_CARD> arList, S_LIST_CARD.E_SORTING eSort)
    {
        // Sorts a copy. A sort value with no case returns the copy in input order. Each pair of
        // SKILL keys shares one comparator.
        List<S_INFO_CARD>   arRet = new List<S_INFO_CARD>(arList);

        switch (eSort)
        {
        case S_LIST_CARD.E_SORTING.LV_DES:                  arRet.Sort( CompareLvDsc ); break;
        case S_LIST_CARD.E_SORTING.LV_ASC:                  arRet.Sort( CompareLvAsc ); break;
        case S_LIST_CARD.E_SORTING.AP_DES:                  arRet.Sort( CompareApDsc ); break;
        case S_LIST_CARD.E_SORTING.AP_ASC:                  arRet.Sort( CompareApAsc ); break;
        case S_LIST_CARD.E_SORTING.BP_DES:                  arRet.Sort( CompareBpDsc ); break;
        case S_LIST_CARD.E_SORTING.BP_ASC:                  arRet.Sort( CompareBpAsc ); break;
        case S_LIST_CARD.E_SORTING.CP_DES:                  arRet.Sort( CompareCpDsc ); break;
        case S_LIST_CARD.E_SORTING.CP_ASC:                  arRet.Sort( CompareCpAsc ); break;
        case S_LIST_CARD.E_SORTING.DEEDS_DES:               arRet.Sort( CompareDeedsDsc ); break;
        case S_LIST_CARD.E_SORTING.DEEDS_ASC:               arRet.Sort( CompareDeedsAsc ); break;
        case S_LIST_CARD.E_SORTING.NEW:                     arRet.Sort( CompareNewDsc ); break;
        case S_LIST_CARD.E_SORTING.RARITY_DES:              arRet.Sort( CompareRarityDsc ); break;
        case S_LIST_CARD.E_SORTING.RARITY_ASC:              arRet.Sort( CompareRarityAsc ); break;
        case S_LIST_CARD.E_SORTING.SKILL_DES:
        case S_LIST_CARD.E_SORTING.SKILL_DES_PRIOTIRY:      arRet.Sort( CompareSkillDsc ); break;
        case S_LIST_CARD.E_SORTING.SKILL_ASC:
        case S_LIST_CARD.E_SORTING.SKILL_ASC_PRIORITY:      arRet.Sort( CompareSkillAsc ); break;
        case S_LIST_CARD.E_SORTING.NAME:                    arRet.Sort( CompareNameAsc ); break;
        case S_LIST_CARD.E_SORTING.CAPTAIN:                 arRet.Sort( CompareCaptainAsc ); break;
        case S_LIST_CARD.E_SORTING.SKILL_NAME:              arRet.Sort( CompareSkillNameAsc ); break;
        case S_LIST_CARD.E_SORTING.SHIP_SKILL_POINT_DES:    arRet.Sort( CompareShipSkillPointDes ); break;
        case S_LIST_CARD.E_SORTING.SHIP_SKILL_POINT_ASC:    arRet.Sort( CompareShipSkillPointAsc ); break;
        case S_LIST_CARD.E_SORTING.SKILL_CARD:              arRet.Sort( CompareSkillCardAsc ); break;
        }

        return arRet;
    }


    public static int CompareIDAsc(S_INFO_CARD rA, S_INFO_CARD rB)
    {
        if (rA.ID != rB.ID) { return rA.ID - rB.ID; }
        // The ulong subtraction wraps, and in the default unchecked context the int cast keeps the
        // low 32 bits. For example, UIDs 5 and 7 give 2^64-2, which becomes -2, so A sorts first.
        return (int)(rA.UID.ID - rB.UID.ID);
    }


    public static int CompareLvAsc(S_INFO_CARD rA, S_INFO_CARD rB)
    {
        // Level is the primary key, and CompareIDAsc breaks ties. The descending and ascending
        // variants below follow the same pattern.
        if (rA.LV != rB.LV) { return rA.LV  - rB.LV; }
        return CompareIDAsc(rA, rB);
    }

    public static int CompareLvDsc(S_INFO_CARD rA, S_INFO_CARD rB)
    {
        if (rA.LV != rB.LV) { return rB.LV - rA.LV; }
        return CompareIDAsc(rA, rB);
    }


    public static int CompareApAsc(S_INFO_CARD rA, S_INFO_CARD rB)
    {
        // Power is computed again on every comparison, so sorting n cards calls GetPower and its
        // master lookup roughly 2·n·log n times.
        int nA = rA.GetPower( E_OFFICER_POW_KIND.AP );
        int nB = rB.GetPower( E_OFFICER_POW_KIND.AP );
        if (nA != nB) { return nA  - nB; }
        return CompareIDAsc(rA, rB);
    }

    public static int CompareApDsc(S_INFO_CARD rA, S_INFO_CARD rB)
    {
        int nA = rA.GetPower( E_OFFICER_POW_KIND.AP );
        int nB = rB.GetPower( E_OFFICER_POW_KIND.AP );
        if (nA != nB) { return nB - nA; }
        return CompareIDAsc(rA, rB);
    }


    public static int CompareBpAsc(S_INFO_CARD rA, S_INFO_CARD rB)
    {
        int nA = rA.GetPower( E_OFFICER_POW_KIND.BP );
        int nB = rB.GetPower( E_OFFICER_POW_KIND.BP );
        if (nA != nB) { return nA  - nB; }
        return CompareIDAsc(rA, rB);
    }

    public static int CompareBpDsc(S_INFO_CARD rA, S_INFO_CARD rB)
    {
        int nA = rA.GetPower( E_OFFICER_POW_KIND.BP );
        int nB = rB.GetPower( E_OFFICER_POW_KIND.BP );
        if (nA != nB) { return nB - nA; }
        return CompareIDAsc(rA, rB);
    }


    public static int CompareCpAsc(S_INFO_CARD rA, S_INFO_CARD rB)
    {
        int nA = rA.GetPower( E_OFFICER_POW_KIND.CP );
        int nB = rB.GetPower( E_OFFICER_POW_KIND.CP );
        if (nA != nB) { return nA  - nB; }
        return CompareIDAsc(rA, rB);
    }

    public static int CompareCpDsc(S_INFO_CARD rA, S_INFO_CARD rB)
    {
        int nA = rA.GetPower( E_OFFICER_POW_KIND.CP );
        int nB = rB.GetPower( E_OFFICER_POW_KIND.CP );
        if (nA != nB) { return nB - nA; }
        return CompareIDAsc(rA, rB);
    }


    public static int CompareDeedsAsc(S_INFO_CARD rA, S_INFO_CARD rB)
    {
        // DEEDS is a byte, so the difference always fits in int.
        if (rA.DEEDS != rB.DEEDS) { return rA.DEEDS - rB.DEEDS; }
        return CompareIDAsc(rA, rB);
    }

    public static int CompareDeedsDsc(S_INFO_CARD rA, S_INFO_CARD rB)
    {
        if (rA.DEEDS != rB.DEEDS) { return rB.DEEDS - rA.DEEDS; }
        return CompareIDAsc(rA, rB);
    }

    /// <summary>
    /// The card with the larger timestamp comes first. On equal timestamps, the larger UID comes
    /// first, and there is no card ID tie break.
    /// </summary>
    public static int CompareNewDsc(S_INFO_CARD rA, S_INFO_CARD rB)
    {
        //入手時間の近い順 = そのまま比較かますで逆になる（降順で比較して上が最も近い時間にしたいのため）
        return rA.TMSTAMP == rB.TMSTAMP ? (int)(rB.UID.ID - rA.UID.ID) : rB.TMSTAMP - rA.TMSTAMP;
    }

    public static int CompareRarityAsc(S_INFO_CARD rA, S_INFO_CARD rB)
    {
        // GetRarity is called up to four times per comparison, each time with its own master
        // lookup.
        if (rA.GetRarity() != rB.GetRarity()) { return rA.GetRarity() - rB.GetRarity(); }
        return CompareIDAsc(rA, rB);
    }

    public static int CompareRarityDsc(S_INFO_CARD rA, S_INFO_CARD rB)
    {
        if (rA.GetRarity() != rB.GetRarity()) { return rB.GetRarity() - rA.GetRarity(); }
        return CompareIDAsc(rA, rB);
    }

    public static int CompareSkillAsc(S_INFO_CARD rA, S_INFO_CARD rB)
    {
        // Skill level is compared first, then skill ID, then CompareIDAsc. The descending variant
        // reverses only the first two keys.
        int nA = rA.SKILL_LV;
        int nB = rB.SKILL_LV;
        if (nA != nB) { return nA - nB; }

        nA = rA.SKILL;
        nB = rB.SKILL;
        if(nA != nB) { return nA - nB; }

        return CompareIDAsc(rA, rB);
    }

    public static int CompareSkillDsc(S_INFO_CARD rA, S_INFO_CARD rB)
    {
        int nA = rA.SKILL_LV;
        int nB = rB.SKILL_LV;
        if (nA != nB) { return nB - nA; }

        nA = rA.SKILL;
        nB = rB.SKILL;
        if(nA != nB) { return nB - nA; }

        return CompareIDAsc(rA, rB);
    }


    public static int CompareNameAsc(S_INFO_CARD rA, S_INFO_CARD rB)
    {
        // Builds a case-insensitive comparer for the zh-CHT culture on every comparison. Names are
        // compared first, then card ID, then UID through CompareIDAsc.
        System.StringComparer ss = System.StringComparer.Create( new System.Globalization.CultureInfo("zh-CHT"), true );
        string st = rA.GetName();
        string su = rB.GetName();
        int n = ss.Compare( st, su );
        if ( n != 0 ) { return n; }
        n = rA.ID - rB.ID;
        if ( n != 0 ) { return n; }
        return CompareIDAsc( rA, rB );
    }

    public static int CompareCaptainAsc(S_INFO_CARD rA, S_INFO_CARD rB)
    {
        int captainOrderA = MgrGVPlayer.FLEET.GetCaptainOrder( rA.UID );
        int captainOrderB = MgrGVPlayer.FLEET.GetCaptainOrder( rB.UID );

        // A captain order of 0 becomes int.MaxValue, so cards that are not captains go after every
        // captain. For example, orders 2 and 0 compare as 2 and MaxValue, and the captain comes
        // first.
        if ( captainOrderA == 0 ) { captainOrderA = int.MaxValue; }
        if ( captainOrderB == 0 ) { captainOrderB = int.MaxValue; }

        if ( captainOrderA != captainOrderB ) { return captainOrderA - captainOrderB; }
        if ( rA.ID != rB.ID ) { return rA.ID - rB.ID; }
        return (int)(rA.UID.ID - rB.UID.ID);
    }

    /// <summary>
    /// Cards with skill 0 are moved after cards with a skill, and two cards without a skill are
    /// ordered by UID. When both have skills, the comparison uses skill name, then the higher skill
    /// level first, then CompareShipSkillPointDes.
    /// </summary>
    public static int CompareSkillNameAsc(S_INFO_CARD rA, S_INFO_CARD rB)
    {
        // スキルなしは存在として見えないものとして後ろに送る
        if( rA.SKILL == 0 || rB.SKILL == 0 )
        {
            // Giving a card with no skill ulong.MaxValue makes nb - na wrap to the right sign. For
            // example, if A has no skill and B has UID 10, nb - na is 10 - (2^64-1), which wraps
            // to 11, so A goes after B.
            var na = (rA.SKILL == 0) ? ulong.MaxValue : rA.UID.ID;
            var nb = (rB.SKILL == 0) ? ulong.MaxValue : rB.UID.ID;
            if ( na != nb )
            {
                return (int)(nb - na);
            }
            return (int)(rA.UID.ID - rB.UID.ID);
        }

        // A skill with no master record compares by the empty name, so it sorts before named
        // skills under this comparer.
        string st = string.Empty;
        string su = string.Empty;

        S_FIX_SKILL rSkillFixA = MgrGVFix.FindDataSkill( rA.SKILL );
        if (rSkillFixA != null) {
            st = rSkillFixA.NAME;
        }
        S_FIX_SKILL rSkillFixB = MgrGVFix.FindDataSkill( rB.SKILL );
        if (rSkillFixB != null) {
            su = rSkillFixB.NAME;
        }

        System.StringComparer ss = System.StringComparer.Create( new System.Globalization.CultureInfo("zh-CHT"), true );
        int n = ss.Compare( st, su );
        if ( n != 0 ) { return n; }

        int nA = rA.SKILL_LV;
        int nB = rB.SKILL_LV;
        // At this step a higher skill level comes first, even though names are ascending.
        if (nA != nB) { return nB - nA; }
        
        return CompareShipSkillPointDes(rA, rB);
    }


    // 育成力の少ないを前に
    public static int CompareShipSkillPointAsc(S_INFO_CARD rA, S_INFO_CARD rB)
    {
        // Skill point is compared first. Ties fall to rarity ascending, then to card ID and UID.
        int nA = rA.SKILL_POINT;
        int nB = rB.SKILL_POINT;
        if (nA != nB) { return nA - nB; }

        return CompareRarityAsc(rA, rB);
    }

    // 育成力の多いを前に
    public static int CompareShipSkillPointDes(S_INFO_CARD rA, S_INFO_CARD rB)
    {
        // Mirrors the ascending version, with both the skill point and the rarity tie break
        // reversed.
        int nA = rA.SKILL_POINT;
        int nB = rB.SKILL_POINT;
        if (nA != nB) { return nB - nA; }

        return CompareRarityDsc(rA, rB);
    }

    // 食材付きや修行可能艦を後ろに位置付ける.
    public static int CompareOfficerStateAsc(S_INFO_CARD rA, S_INFO_CARD rB)
    {
        // Lower STATE values come first. Ties fall to rarity descending, not ascending.
        int nA = rA.STATE;
        int nB = rB.STATE;
        if (nA != nB) { return nA - nB; }

        return CompareRarityDsc(rA, rB);
    }

    // 食材付きや修行可能艦を前に位置付ける.
    public static int CompareOfficerStateDes(S_INFO_CARD rA, S_INFO_CARD rB)
    {
        // Higher STATE values come first. Ties also fall to rarity descending.
        int nA = rA.STATE;
        int nB = rB.STATE;
        if (nA != nB) { return nB - nA; }

        return CompareRarityDsc(rA, rB);
    }

    public static int CompareSkillCardAsc(S_INFO_CARD rA, S_INFO_CARD rB)
    {
        // A missing master record counts as flag 0. Cards with a higher SKILL_CARD_FLAG come
        // first, then rarity ascending breaks ties.
        int nA = 0;
        int nB = 0;
        S_FIX_CARD rCardFixA = MgrGVFix.FindDataCard(rA.ID);
        if (rCardFixA != null) { nA = rCardFixA.SKILL_CARD_FLAG; }
        S_FIX_CARD rCardFixB = MgrGVFix.FindDataCard(rB.ID);
        if (rCardFixB != null) { nB = rCardFixB.SKILL_CARD_FLAG; }
        if (nA != nB) 
        { 
            return nB - nA; 
        }
        return CompareRarityAsc(rA, rB);
    }

    /// <summary>
    /// Copies every field except m_nBringBaseCost and m_nRentalHiddenSkill, which keep this
    /// object's own values.
    /// </summary>
    public void Clone(S_INFO_CARD rBase)
    {
        this.m_nUniqueID          = rBase.UID;
        this.m_nCardID            = rBase.m_nCardID;
        this.m_nNum               = rBase.m_nNum;
        this.m_nLV                = rBase.m_nLV;
        this.m_nEXP               = rBase.m_nEXP;
        this.m_nDeeds             = rBase.m_nDeeds;
        this.m_nBonus             = rBase.m_nBonus;
        this.m_nSkill             = rBase.m_nSkill;
        this.m_nSkillLv           = rBase.m_nSkillLv;
        this.m_nState             = rBase.m_nState;
        this.m_nAwakeCost         = rBase.m_nAwakeCost;
        this.m_nFireNP            = rBase.m_nFireNP;
        this.m_bLock              = rBase.m_bLock;
        // Peerage is recomputed from the source's deeds instead of copied, so a source built by
        // the match-target Init (peerage fixed at 1) may get a different peerage here.
        this.m_nPeerage           = (byte)MgrGVFix.GetArrayPeerage().FindPeerageByDeeds(rBase.m_nDeeds);
        this.m_nSkillPoint		  = rBase.m_nSkillPoint;
        this.m_bIsSkillCard       = rBase.m_bIsSkillCard;
        this.m_nPresetFlag        = rBase.m_nPresetFlag;
        // BREAK_COUNT widens the byte to int, and the cast takes it back, so the value is
        // unchanged.
        this.m_nBreakCount        = (byte)rBase.BREAK_COUNT;
        this.m_nTmstamp           = rBase.m_nTmstamp;
    }

    /// <summary>
    /// サーバー側実装可能な最大整数値を返す
    /// </summary>
    /// <returns></returns>
    private static ulong GetUintMaxValue()
    {
        // The base for the reserved UIDs depends on this player setting. With the flag set, the R
        // skill card UID is 4294967295 - 943 = 4294966352. Without it, the base is 281474976710656
        // (2^48), giving 281474976709713.
        if ( MgrGVPlayer.SYSTEM.CPU_32BIT_LIMIT )
        {
            return uint.MaxValue;
        }
        return 281474976710656UL;
    }


    /// <summary>
    /// スキルカードRのUIDを取得
    /// </summary>
    /// <returns></returns>
    public static ulong GetSkillCard_R_UID()
    {
        // SetSkillCardData stores this value for card 943, and IsSkillCard compares against it.
        return GetUintMaxValue() - 943;
    }


    /// <summary>
    /// スキルカードSRのUIDを取得
    /// </summary>
    /// <returns></returns>
    public static ulong GetSkillCard_SR_UID()
    {
        // SetSkillCardData stores this value for card 946. With the 32-bit flag set, it is
        // 4294966349.
        return GetUintMaxValue() - 946;
    }

    /// <summary>
    /// NPカードのUIDを取得
    /// </summary>
    public static ulong GetNPCard_UID()
    {
        // SetNPCardData stores this value, and IsNPCard compares against it. With the 32-bit flag
        // set, it is 4294965947.
        return GetUintMaxValue() - 1348;
    }

    //----------------------------------------------------------------------
    // プロパティ
    //----------------------------------------------------------------------
    public S_INFO_UID UID { get { return m_nUniqueID; } }

    public int  ID {get { return m_nCardID; } }
    /// <summary>
    /// NUM and PRESET_FLAG are the only properties with setters. All other state changes go through
    /// the initializer and setter methods.
    /// </summary>
    public int  NUM {get { return m_nNum; } set { m_nNum = value; } }
    public int  LV {get { return m_nLV; } }
    /// <summary>
    /// The stored value is a byte, so the break count is always between 0 and 255.
    /// </summary>
    public int  BREAK_COUNT {get { return m_nBreakCount; } }
    public int  EXP {get { return m_nEXP; } }
    public byte DEEDS {get { return m_nDeeds; } }
    public byte BONUS {get { return m_nBonus; } }
    public ushort SKILL {get { return m_nSkill; } }
    public byte SKILL_LV {get { return m_nSkillLv; } }
    public byte STATE {get { return m_nState; } }
    public byte PEERAGE {get { return m_nPeerage; } }
    public byte BRING_COST { get { return m_nBringBaseCost; } }
    public int AWAKE_COST { get { return m_nAwakeCost; } }
    public ushort FIRE_NP { get { return m_nFireNP; } }
    public bool IS_LOCK { get { return m_bLock; } }
    public int SKILL_POINT { get { return m_nSkillPoint; } }


    /// <summary>
    /// Reports the flag set by SetSkillCardData or copied by Clone. IsSkillCard answers from the
    /// UID instead, so the two can differ.
    /// </summary>
    public bool IS_SKILL_CARD { get { return m_bIsSkillCard; } }

    /// <summary>
    /// Set only by InitRental. Every other initializer leaves it at its earlier value.
    /// </summary>
    public ushort RENTAL_HIDDEN_SKILL { get { return m_nRentalHiddenSkill; } }
    public int PRESET_FLAG { get { return m_nPresetFlag; } set { m_nPresetFlag = value; } }

    public int TMSTAMP { get { return m_nTmstamp; } }

    //----------------------------------------------------------------------
    // プライベート変数
    //----------------------------------------------------------------------
    private S_INFO_UID  m_nUniqueID = new S_INFO_UID();
    /// <summary>
    /// Key for every master-data lookup in this class. An ID with no master record gives the
    /// fallback values: 0, false, INVALID or -1.
    /// </summary>
    private int         m_nCardID;
    private int         m_nLV;
    private byte        m_nBreakCount;
    private int         m_nEXP;
    private byte        m_nDeeds;
    /// <summary>
    /// Worked out from deeds in Init, InitRental and Clone, set to 1 by the match-target Init, and
    /// left unchanged by SetDataFromFix.
    /// </summary>
    private byte        m_nPeerage;
    private byte        m_nBonus;
    private ushort      m_nSkill;
    private byte        m_nSkillLv;
    private byte        m_nState;       // ※保留
    private byte        m_nBringBaseCost;
    private int         m_nAwakeCost;
    private ushort      m_nFireNP;
    private bool        m_bLock;
    /// <summary>
    /// Starts at 1. SetSkillCardData, SetNPCardData, SetNum, the NUM setter and Clone change it.
    /// Init does not.
    /// </summary>
    private int         m_nNum = 1;
    /// <summary>
    /// Set to -1 for skill and NP cards, otherwise taken from Init, InitRental or Clone.
    /// </summary>
    private int         m_nSkillPoint;
    private bool        m_bIsSkillCard;

    // レンタル官用の隠しスキル（レンタル官以外は参照しない）
    private ushort      m_nRentalHiddenSkill;

    private int         m_nPresetFlag;

    // タイムスタンプ（官の登録時間用）
    private int         m_nTmstamp;
};
