/*
 * Holds one owned ship part's instance data: unique ID, fix ID, state, lock flag, upgrade bonus
 * and upgrade count. All of it is read from one index of a user table's parallel arrays. Kind,
 * effect type, effect value and name are not stored; each getter looks them up in MgrGVFix by fix
 * ID on every call and falls back to INVALID, 0 or an empty string when the row is missing. Static
 * helpers turn kind and effect codes into message text. OrderBy sorts a copy by kind, then effect
 * type ascending, then effect value descending, using those lookups.
 */
using UnityEngine;
using System.Collections.Generic;


public class S_INFO_SHIP_PART
{
    public struct SHIP_PART
    {
        public ulong UID;
        public int ID;
        public int UPGRADE_BONUS;
        public int UPGRADE_COUNT;
        /// <summary>
        /// Upgrade bonus and upgrade count default to 0 when only the UID and fix ID are given.
        /// </summary>
        public SHIP_PART(ulong nUID, int nFixID, int nUpgradeBonus = 0, int nUpgradeCount = 0)
        {
            UID = nUID;
            ID = nFixID;
            UPGRADE_BONUS = nUpgradeBonus;
            UPGRADE_COUNT = nUpgradeCount;
        }
    }

    /// <summary>
    /// Plain value pair like SHIP_PART but without the upgrade fields. It is not used by the class
    /// itself.
    /// </summary>
    public struct SHIP_EMBLEM
	{
		public ulong UID;
		public int ID;
		public SHIP_EMBLEM(ulong nUID, int nFixID)
		{
			UID = nUID;
            ID = nFixID;
        }
	}

    //====================
    // クラス変数
    //====================
    private S_INFO_UID    m_nUID         = new S_INFO_UID( 0 );  // ユニークID
    /// <summary>
    /// Stored as ushort, so FIX_ID widens it back to int for callers.
    /// </summary>
    private ushort  m_nFixID       = 0;                    // データID
    private byte    m_nState       = 0;                    // ステイト(装備時は装備状態)
    private int     m_nLockFlag    = 0;                    // ロックフラグ
    private int     m_nUpgradeBonus= 0;                    // 強化ボーナス
    private int     m_nUpgradeCount= 0;                    // 強化回数

    /// <summary>
    /// コンストラクタ
    /// </summary>
    public S_INFO_SHIP_PART(S_UT_SHIP_PARTS rUtParts, int nIndex)
    {
        // Every field comes from the same index of six arrays, which must be parallel and in range
        // for nIndex.
        m_nUID          = new S_INFO_UID( rUtParts.UID[ nIndex ] );
        m_nFixID        = rUtParts.ID[ nIndex ];
        m_nState        = rUtParts.STATE[ nIndex ];
        m_nLockFlag     = rUtParts.LOCK[ nIndex ];
        m_nUpgradeBonus = rUtParts.UPGRADE_BONUS[ nIndex ];
        m_nUpgradeCount = rUtParts.UPGRADE_COUNT[ nIndex ];
    }

    //====================
    // Public関数
    //====================
    public S_INFO_UID UID { get { return m_nUID; } }                    // ユニークID
    public int FIX_ID { get { return m_nFixID; } }                      // データID
    /// <summary>
    /// The setter casts to byte. In the default unchecked context, values outside 0-255 wrap; for
    /// example, 256 is stored as 0 and reads back as 0.
    /// </summary>
    public int STATE { get { return m_nState; } set { m_nState = ( byte )value; } }                  // ステイト(装備時は装備状態)
    public int LOCK_FLAG { get { return m_nLockFlag; } set { m_nLockFlag = value; } }                // ロックフラグ
    public int UPGRADE_BONUS { get { return m_nUpgradeBonus; } }        // 強化ボーナス
    public int UPGRADE_COUNT { get { return m_nUpgradeCount; } }        // 強化回数

    /// <summary>
    /// 役割取得
    /// </summary>
    public E_SHIP_EQUIPMENT_KIND GetKind()
    {
        // A fresh table lookup runs on every call. A missing row yields INVALID, which then takes
        // part in sorting like any other kind.
        S_FIX_SHIP_PARTS rFix = MgrGVFix.FindDataShipParts( m_nFixID );
        if( null == rFix )
        { return E_SHIP_EQUIPMENT_KIND.INVALID; }

        return ( E_SHIP_EQUIPMENT_KIND )rFix.KIND;
    }

    /// <summary>
    /// 効果値取得
    /// </summary>
    public int GetEffectValue()
    {
        // A missing row gives 0, so such parts compare as effect value 0 in CompareAsc.
        S_FIX_SHIP_PARTS rFix = MgrGVFix.FindDataShipParts( m_nFixID );
        if( null == rFix )
        { return 0; }

        return rFix.ADD_VALUE;
    }

    /// <summary>
    /// 効果種類取得
    /// </summary>
    public int GetEffectType()
    {
        // A missing row gives effect type 0, which sorts alongside genuine type-0 entries.
        S_FIX_SHIP_PARTS rFix = MgrGVFix.FindDataShipParts( m_nFixID );
        if( null == rFix )
        { return 0; }

        return rFix.ADD_TYPE;
    }

    /// <summary>
    /// 装備品名称取得
    /// </summary>
    public string GetPartsName()
    {
        S_FIX_SHIP_PARTS rFix = MgrGVFix.FindDataShipParts( m_nFixID );
        if( null == rFix )
        { return string.Empty; }

        return rFix.NAME;
    }

    /// <summary>
    /// ロック判定
    /// </summary>
    public bool IsLock()
    {
        // Only exactly 1 counts as locked, the same rule as blueprints.
        return ( 1 == m_nLockFlag );
    }

    /// <summary>
    /// 装備ステータス種別名取得
    /// </summary>
    public static string GetEffectName( int _effectType )
    {
        // The int is cast straight to the enum. Codes that match no case, including values the
        // enum does not name, return an empty string.
        switch( ( E_SHIP_EQUIP_EFFECT )_effectType )
        {
        case E_SHIP_EQUIP_EFFECT.ATTACK:			return MgrGVFix.GetMes( E_SYS_MES.Info_INFO_SHIP_PARTS_EFFECT_ATTACK );
        case E_SHIP_EQUIP_EFFECT.CREW_NUM:			return MgrGVFix.GetMes( E_SYS_MES.Info_INFO_SHIP_PARTS_EFFECT_CREW_NUM );
        case E_SHIP_EQUIP_EFFECT.LUCK:				return MgrGVFix.GetMes( E_SYS_MES.Info_INFO_SHIP_PARTS_EFFECT_LUCK );
        case E_SHIP_EQUIP_EFFECT.SHIP_LIFE:			return MgrGVFix.GetMes( E_SYS_MES.Info_INFO_SHIP_PARTS_EFFECT_SHIP_LIFE_MAX );
        case E_SHIP_EQUIP_EFFECT.DEFENCE_SHORT_RANGE:return MgrGVFix.GetMes( E_SYS_MES.Info_INFO_SHIP_PARTS_EFFECT_DEFENCE_SHORT_RANGE );
        case E_SHIP_EQUIP_EFFECT.DEFENCE_MIDDLE_RANGE:return MgrGVFix.GetMes( E_SYS_MES.Info_INFO_SHIP_PARTS_EFFECT_DEFENCE_MIDDLE_RANGE );
        case E_SHIP_EQUIP_EFFECT.DEFENCE_LONG_RANGE:return MgrGVFix.GetMes( E_SYS_MES.Info_INFO_SHIP_PARTS_EFFECT_DEFENCE_LONG_RANGE );
        case E_SHIP_EQUIP_EFFECT.ARMOR:				return MgrGVFix.GetMes( E_SYS_MES.Info_INFO_SHIP_PARTS_EFFECT_ARMOR );
        }

        return string.Empty;
    }

    /// <summary>
    /// 装備品装備箇所名称取得
    /// </summary>
    public static string GetKindName( int _kind )
    {
        // Same mapping pattern as GetEffectName. Unlisted kinds, including INVALID, return an
        // empty string.
        switch( ( E_SHIP_EQUIPMENT_KIND )_kind )
        {
        case E_SHIP_EQUIPMENT_KIND.ARMOR:	return MgrGVFix.GetMes( E_SYS_MES.Info_INFO_SHIP_PARTS_ARMOR_PLATE );
        case E_SHIP_EQUIPMENT_KIND.FIGURE:	return MgrGVFix.GetMes( E_SYS_MES.Info_INFO_SHIP_PARTS_FIGUREHEAD );
        case E_SHIP_EQUIPMENT_KIND.SYMBOL:	return MgrGVFix.GetMes( E_SYS_MES.Info_INFO_SHIP_PARTS_SAIL_EMBLEM );
        case E_SHIP_EQUIPMENT_KIND.OTHERS:	return MgrGVFix.GetMes( E_SYS_MES.Info_INFO_SHIP_PARTS_OTHERS );
        case E_SHIP_EQUIPMENT_KIND.CANNON_S:	return MgrGVFix.GetMes( E_SYS_MES.Info_INFO_SHIP_PARTS_CANNON_S );
        case E_SHIP_EQUIPMENT_KIND.CANNON_M:	return MgrGVFix.GetMes( E_SYS_MES.Info_INFO_SHIP_PARTS_CANNON_M );
        case E_SHIP_EQUIPMENT_KIND.CANNON_L:	return MgrGVFix.GetMes( E_SYS_MES.Info_INFO_SHIP_PARTS_CANNON_L );
        case E_SHIP_EQUIPMENT_KIND.CANIN:	return MgrGVFix.GetMes( E_SYS_MES.Info_INFO_SHIP_PARTS_CAVIN );
        case E_SHIP_EQUIPMENT_KIND.POOP:	return MgrGVFix.GetMes( E_SYS_MES.Info_INFO_SHIP_PARTS_POOP );
        case E_SHIP_EQUIPMENT_KIND.SAIL:	return MgrGVFix.GetMes( E_SYS_MES.Info_INFO_SHIP_PARTS_SAIL );
        }

        return string.Empty;
    }

    // Comparator
    public static List<S_INFO_SHIP_PART> OrderBy(List<S_INFO_SHIP_PART> arList)
    {
        // Sorts a copy, so the caller's list order is kept. Each comparison can trigger up to six
        // table lookups.
        List<S_INFO_SHIP_PART> arListCopy = new List<S_INFO_SHIP_PART>(arList);
        arListCopy.Sort(CompareAsc);
        return arListCopy;
    }

    public static int CompareAsc(S_INFO_SHIP_PART rA, S_INFO_SHIP_PART rB)
    {
        // Kind and effect type sort ascending. Only the final key reverses order; for example,
        // values 10 (A) and 25 (B) give 25-10=15, so B comes first.
        int nKindA = ( int )rA.GetKind();
        int nKindB = ( int )rB.GetKind();
        if(nKindA != nKindB)
        { return nKindA - nKindB; }

        int nEffectTypeA = rA.GetEffectType();
        int nEffectTypeB = rB.GetEffectType();
        if(nEffectTypeA != nEffectTypeB)
        { return nEffectTypeA - nEffectTypeB;}

        int nEffectValueA = rA.GetEffectValue();
        int nEffectValueB = rB.GetEffectValue();
        // 効果量降順
        return nEffectValueB - nEffectValueA;
    }
}
