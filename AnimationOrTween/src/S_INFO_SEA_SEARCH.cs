/*
 * Holds one player's treasure-sea search state, copied from an S_UT_SEA_SEARCH record by Init and
 * exposed through read-only properties. The helper methods derive values from that state: the
 * treasure map holding limit comes from the unlock count and a fixed bonus table, and the chart
 * icon comes from the towing status.
 */
using UnityEngine;

/// <summary>
/// 秘宝海域の情報
/// </summary>
public class S_INFO_SEA_SEARCH
{
	private int m_nSalvagePoint;        // サルベージポイント
	private ushort m_nTowingStatus;     // 曳航状態
	private ushort m_nFishingTargetID;      //レア魚のID
	private byte m_nFishingProgress;    // レア魚の釣りの進行状態
	private string m_strFishingStartDate;        // 釣り開始日時
	private ushort m_nUnlockCount;           // 謎解きの回数
    
    // コンストラクタ
    public S_INFO_SEA_SEARCH()
    {
        
    }
    /// <summary>
    /// 持っているサルベージポイント
    /// </summary>
    public int SALVAGE_POINT
    {
        get { return m_nSalvagePoint; }
    }

    /// <summary>
    /// 曳航状態　１：船から出している　２：海に出している
    /// </summary>
    public ushort TOWING_STATUS
    {
        get { return m_nTowingStatus; }
    }

    /// <summary>
    /// 試験中のレア魚のID
    /// </summary>
    public ushort FISHING_TARGET_ID
    {
        get { return m_nFishingTargetID; }
    }

    /// <summary>
    /// レア魚の釣りの進行度
    /// </summary>
    public byte FISHING_PROGRESS
    {
        get { return m_nFishingProgress; }
    }

    /// <summary>
    /// 釣り開始日時
    /// </summary>
    public string FISHING_START_DATE
    {
        get { return m_strFishingStartDate; }
    }

    /// <summary>
    /// エリアの解放回数
    /// </summary>
    public ushort UNLOCK_CNT
    {
        get { return m_nUnlockCount; }
    }
    
    // 初期化
    public void Init(S_UT_SEA_SEARCH rInfo)
    {
        // A null record leaves every field unchanged, so a fresh instance keeps 0 values and a
        // null start date.
        if (rInfo == null) return;
        
        m_nSalvagePoint = rInfo.SALVAGE_POINT;
		m_nTowingStatus = rInfo.TOWING_STATUS;
		m_nFishingTargetID = rInfo.FISHING_TARGET_ID;
		m_nFishingProgress = rInfo.FISHING_PROGRESS;
		m_strFishingStartDate = rInfo.FISHING_START_DATE;
		m_nUnlockCount = rInfo.UNLOCK_CNT;
    }
	
	
    public int GetTreasureUnlockCnt()
    {
        return UNLOCK_CNT;
    }
    /// <summary>
    /// 宝の地図の所持最大数
    /// </summary>
    public int GetTreasureMapHeldMax()
    {
        //基本3個
        int nNum = 3;
        // The unlock count is read from the global MgrGVPlayer.SEA_SEARCH instance, not from this
        // object's own field.
        int nUnlockCnt = MgrGVPlayer.SEA_SEARCH.GetTreasureUnlockCnt();
        Debug.Log("nUnlockCnt" + nUnlockCnt);
  		S_FIX_ARRAY_TREASURE_UNLOCK_BONUS Array = MgrGVFix.GetArrayTreasureUnlockBonus();
		foreach (S_FIX_TREASURE_UNLOCK_BONUS info in Array) 
        {
            if (info == null) continue;
            // Entries whose NEED_CNT is above the count are skipped. For example, with a count of
            // 2 and two map bonus entries needing 1 and 3, only the first applies, giving 3 + 1 =
            // 4.
            if (nUnlockCnt < info.NEED_CNT) continue;
            // An entry that lists this bonus in both kinds still adds only one.
            if (info.BONUS_KIND1 == (int)E_BONUS.TREASURE_MAP_MAX || info.BONUS_KIND2 == (int)E_BONUS.TREASURE_MAP_MAX)
            {
                nNum++;
            }
        }       
        return nNum;
    }

    /// <summary>
    /// 曳航中であればアイコンを切り替える
    /// </summary>
    public E_SYS_ICON GetMyIcon()
    {
        // Any nonzero status, whether 1 or 2, selects the towing icon.
        return TOWING_STATUS > 0 ? E_SYS_ICON.CHART_TOW : E_SYS_ICON.CHART_MYSELF;
    }

    /// <summary>
    /// 解除ボーナスの種別（S_FIX_TREASURE_UNLOCK_BONUS.BONUS_KIND1/2 の値）
    /// </summary>
    public enum E_BONUS
    {
        INVALID = 0,
        /// <summary>
        /// This value is 1 and is compared as an int against BONUS_KIND1 and BONUS_KIND2.
        /// </summary>
        TREASURE_MAP_MAX,   // 宝の地図の所持上限+1
    }
}
