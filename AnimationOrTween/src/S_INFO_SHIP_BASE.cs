/*
 * Holds one ship's unique ID and the stats copied from its fixed-table row: slot count, crew max,
 * durability max and name. SetDataFromFix fills it by storing the given UID and data ID first,
 * then looking up the row with MgrGVFix.FindDataShipBase and copying its values.
 */
using UnityEngine;

public class S_INFO_SHIP_BASE
{

    // 船のIDなのでユニーク
    private S_INFO_UID m_rUniqueID = new S_INFO_UID(0);

    // 固定値テーブルの船番号
    protected int m_nFixShipDataID = 0;
    // 装備品スロット数
    protected byte m_nPartsSlotNum = 0;
    // 船員数の最大値
    protected int m_nSailorMax = 0;
    // 耐久度の最大値
    protected int m_nDurabilityMax = 0;
    // スキルポイント
    protected int m_nSkillPoint = 0;
    // スキルポイント最大
    protected int m_nSkillPointMax = 0;

    // 名前
    protected string m_strName = string.Empty;

    /// <summary>
    /// コンストラクタ
    /// </summary>
    public S_INFO_SHIP_BASE()
    {
    }

    /// <summary>
    /// ユニークID
    /// </summary>
    public S_INFO_UID UID
    {
        get { return m_rUniqueID; }
    }

    /// <summary>
    /// データID
    /// </summary>
    public int ID
    {
        get { return m_nFixShipDataID; }
    }

    /// <summary>
    /// パーツスロットの数
    /// </summary>
    public byte PARTS_SLOT_NUM { get { return m_nPartsSlotNum; } }

    /// <summary>
    /// 人数最大値
    /// </summary>
    public int SAILOR_MAX { get { return m_nSailorMax; } }

    /// <summary>
    /// 耐久値最大値
    /// </summary>
    public int DURABILITY_MAX { get { return m_nDurabilityMax; } }

    /// <summary>
    /// スキルポイント最大値
    /// </summary>
    public int SKILL_POINT_MAX { get { return m_nSkillPointMax; } }

    /// <summary>
    /// 名前
    /// </summary>
    public string NAME { get { return m_strName; } }

    /// <summary>
    /// Derived classes can extend this loader. The UID and data ID are set before the lookup, so
    /// they stay set even when no fixed row is found.
    /// </summary>
    public virtual void SetDataFromFix(S_INFO_UID _rUID, int _nFixShipDataID)
    {
        // 船のユニークIDはブループリントと共有なのでここで格納
        m_rUniqueID = _rUID;

        m_nFixShipDataID = _nFixShipDataID;


        S_FIX_SHIP_BASE _rFix = MgrGVFix.FindDataShipBase(m_nFixShipDataID);
        // On a missing row, slot count, crew max, durability max and name keep their earlier
        // values, which on a fresh object are 0 and an empty string.
        if (_rFix == null)
        { return; }

        m_nPartsSlotNum = _rFix.SLOT;
        m_nSailorMax = _rFix.MAX_CREW;
        m_nDurabilityMax = _rFix.MAX_DURABILITY;
        m_strName = _rFix.NAME;
    }

}
