/*
 * Holds one ship's stats and turns them into the numbers the game shows and fights with. Three
 * Init overloads fill the object from a different source: a row of the player's own ship table, a
 * borrowed fleet ship, or one ship of a matched opponent. Each overload then rebuilds the part and
 * emblem bonuses through InitShipParts or InitRentalShipParts, and reads model, image, aptitude
 * BP, price and enhancement limit from the ship-base master for its kind. The total properties add
 * the base, part and enhancement values, mostly capped at 999. GetAttack and GetDefense feed BP,
 * crew morale and aptitude into those totals, and other methods work out skill effects,
 * free-repair limit, enhancement gain and cost, blueprint rank and rebuild results.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// All state is protected, so Clone and the two SetNewShipAttr overloads can read another
/// instance's fields directly. The slot arrays have fixed lengths set in the constructor, and every
/// loop and Init overload assumes those lengths.
/// </summary>
public class S_INFO_SHIP {

	/// <summary>
	/// These percentages are the ceilings that GetShipRepairValue chooses between. The plain value
	/// of 80 is also the floor it returns.
	/// </summary>
	public const int MAX_FREE_REPAIR_WITH_SHIP_SKILL = 90;
	public const int MAX_FREE_REPAIR_WITH_VIP9 = 85;
	public const int MAX_FREE_REPAIR_WITH_VIP11 = 90;
	public const int MAX_FREE_REPAIR = 80;
	public const float CALC_REPAIR_COST = 1600f;
	public const int MAX_FREE_REPAIR_SEASON_CP = 90;

	/// <summary>
	/// Starts at 0, and rental and match ships keep 0. GetShipSkillEffectValue and GetWeight look
	/// the ship up in the player's fleet by this UID.
	/// </summary>
	protected S_INFO_UID m_rUID = new S_INFO_UID(0);
	protected int m_nModelID;
	protected int m_nStillID;
	protected int m_nKindID;
	protected string m_strName = string.Empty;
	/// <summary>
	/// Rental and match ships always get E_SHIP_STATE.COMMISION. Owned ships take the value from
	/// their data row.
	/// </summary>
	protected byte m_nState;
	protected int m_nPresetFlag;
	/// <summary>
	/// Percentage from 0 to 100 that moves together with m_nDurability through SetDurability and
	/// SetCondition. Both Init*Parts methods recompute durability from it.
	/// </summary>
	protected byte m_nCondition;
	/// <summary>
	/// Current crew. SetCrew clamps it to 0..MAX_CREW, and the ushort field holds the capped total
	/// of at most 999.
	/// </summary>
	protected ushort m_nCrew;

	/// <summary>
	/// Number of usable part slots. Every parts loop and index check stops here rather than at the
	/// array length of 8, and a rebuild can lower it.
	/// </summary>
	protected byte m_nMaxParts;
	/// <summary>
	/// One part UID per slot, eight slots. A value of 0 marks an empty slot, which InitShipParts
	/// skips.
	/// </summary>
	protected ulong[] m_arPartsUID;

	protected int m_nSymbolCol;
	protected int m_nBodyCol;
	protected int m_nSailCol;
	/// <summary>
	/// Base maximum stats before part bonuses (m_nAdd*) and enhancements (m_nEnhance*) are added by
	/// the total properties.
	/// </summary>
	protected int m_nMaxDurability;
	protected int m_nMaxCrew;
	protected int m_nMaxCargo;
	protected int m_nMaxCruseRange;
	protected int m_nAttack;
	protected int m_nDefense;
	/// <summary>
	/// Each Init overload overwrites this, and the match overload takes it from its nWaveResist
	/// parameter. The borrow overload does not set it, so it keeps this default or an earlier
	/// value.
	/// </summary>
	protected byte m_nWaveResist = 100;	// 波の耐久性
	/// <summary>
	/// Selects the icon in GetAttrIcon.
	/// </summary>
	protected E_BATTLE_ATTR m_eAttr;
	/// <summary>
	/// Current cargo and cruise range, as opposed to the maximums above. A borrowed ship starts
	/// with both at its full totals.
	/// </summary>
	protected int m_nCargo;
	protected int m_nCruseRange;

	/// <summary>
	/// Three skill IDs, with 0 meaning no skill. Order matters because skill points are spent
	/// cumulatively in slot order in GetShipSkillEffectValue.
	/// </summary>
	protected ushort[] m_arShipSkill;
	/// <summary>
	/// Part and emblem bonuses. ClearPartsStats zeroes them, and InitShipParts or
	/// InitRentalShipParts sums them again from the equipped parts.
	/// </summary>
	protected int m_nAddAttack = 0;
	protected int m_nAddDefense = 0;
	protected int m_nAddDurability = 0;
	protected int m_nAddCrew = 0;
	/// <summary>
	/// Luck comes only from parts and the emblem. It has no base or enhancement component.
	/// </summary>
	protected int m_nLuck = 0;
	/// <summary>
	/// Extra defence against short, middle and long range shots, from parts. The DEF_S/M/L
	/// properties add the matching enhancement value.
	/// </summary>
	protected int m_nDefS = 0;	// 近距離砲
	protected int m_nDefM = 0;	// 中距離砲
	protected int m_nDefL = 0;	// 遠距離砲

	/// <summary>
	/// Emblem as a player part UID. InitShipParts and GetSymbolID resolve it to a master ID through
	/// the player's parts list. Rental and match ships set it to 0 and use m_nRentalEmblemID
	/// instead.
	/// </summary>
	protected S_INFO_UID m_rEmblemUID;

	/// <summary>
	/// Read from the ship-base master for the kind. GetAttackValue and GetDefenceValue use it as
	/// the reference BP for their adjustment factor.
	/// </summary>
	protected int m_nAptitudeBP;	// 適正BP
	/// <summary>
	/// Copied from the ship-base master in each Init overload.
	/// </summary>
	protected int m_nPrice;

	/// <summary>
	/// Current hull durability. In every Init path it comes from MAX_DURABILITY times m_nCondition,
	/// not from a stored value.
	/// </summary>
	protected int m_nDurability;
	
	/// <summary>
	/// Total number of enhancements applied. GetEnhanceCost raises the price by 20% for each one.
	/// </summary>
	protected int m_nEnhanceNum;			//改造回数
	/// <summary>
	/// Amounts added by enhancement to each stat. GetNextEnhanceVal treats a zero amount as "this
	/// stat has never been enhanced".
	/// </summary>
	protected int m_nEnhanceDurability;		//改造船体耐久力
	protected int m_nEnhanceCruise;			//改造航続距離
	protected int m_nEnhanceCargo;			//改造積載重量
	protected int m_nEnhanceCrew;			//改造最大乗員
	protected int m_nEnhanceAttack;			//改造基礎攻撃力
	protected int m_nEnhanceDefence;		//改造基礎防御力
	protected int m_nEnhanceDefShort;		//改造基礎防御力近
	protected int m_nEnhanceDefMiddle;		//改造基礎防御力中
	protected int m_nEnhanceDefLong;		//改造基礎防御力遠
	/// <summary>
	/// Limit taken from the ship-base master.
	/// </summary>
	protected int m_nMaxEnhanceNum;			//最大改造回数

	/// <summary>
	/// Master part IDs, not player UIDs, for rental and match ships. They are read only by
	/// InitRentalShipParts.
	/// </summary>
	protected ushort[] m_arRentalPartsID;	// レンタル船の装備パーツID
	/// <summary>
	/// Extra amount for each slot, added to the same stat as that slot's part.
	/// </summary>
	protected int[] m_arRentalPartsAddition;// レンタル船の装備パーツ向上値
	/// <summary>
	/// AP, BP and CP skill points of a borrowed ship. AddValidShipSkillList adds all three to the
	/// ship's points when bRental is true.
	/// </summary>
	protected byte[] m_arRentalSkillPoint;	//スキルポイント
	/// <summary>
	/// Master part ID of the emblem for rental and match ships. It is used directly, with no lookup
	/// in the player's list.
	/// </summary>
	protected int m_nRentalEmblemID;

	/// <summary>
	/// Creates the fixed-size arrays: 8 part slots and 3 skill slots. Init overloads write these
	/// indexes without checking.
	/// </summary>
	public S_INFO_SHIP() {
		m_arPartsUID = new ulong[8];
		m_arRentalPartsID = new ushort[8];
		m_arRentalPartsAddition = new int[8];
		m_arShipSkill = new ushort[3];
		m_arRentalSkillPoint = new byte[3];
	}

	//------------------------
	//	property
	//------------------------
	//-----------------------------------------------------------------
	//! <summary>
	//! 外見モデルID
	//! </summary>
	//-----------------------------------------------------------------
	public int MODEL_ID { get{ return m_nModelID; } }
	//-----------------------------------------------------------------
	//! <summary>
	//! 外見船影ID
	//! </summary>
	//-----------------------------------------------------------------
	public int STILL_ID { get{ return m_nStillID; } }

	//-----------------------------------------------------------------
	//! <summary>
	//! ユニークID
	//! </summary>
	//-----------------------------------------------------------------
	public S_INFO_UID UID { get{ return m_rUID; } }
	//-----------------------------------------------------------------
	//! <summary>
	//! 艦種ID
	//! </summary>
	//-----------------------------------------------------------------
	public int KIND_ID { get{ return m_nKindID; } }
	//-----------------------------------------------------------------
	//! <summary>
	//! 艦名
	//! </summary>
	//-----------------------------------------------------------------
	public string NAME { get{ return m_strName; } }
	//-----------------------------------------------------------------
	//! <summary>
	//! コンディション
	//! </summary>
	//-----------------------------------------------------------------
	public int CONDITION { get{ return m_nCondition; } }
	//-----------------------------------------------------------------
	//! <summary>
	//! 乗員数
	//! </summary>
	//-----------------------------------------------------------------
	public ushort CREW { get{ return m_nCrew; } }
	//-----------------------------------------------------------------
	//! <summary>
	//! 最大パーツ数
	//! </summary>
	//-----------------------------------------------------------------
	public int MAX_PARTS { get{ return m_nMaxParts; } }
	//-----------------------------------------------------------------
	//! <summary>
	//! 装着パーツ
	//! </summary>
	//-----------------------------------------------------------------
	public ulong[] PARTS { get{ return m_arPartsUID; } }
	//-----------------------------------------------------------------
	//! <summary>
	//! 表示色・シンボル
	//! </summary>
	//-----------------------------------------------------------------
	public int SYMBOL_COLOR { get{ return m_nSymbolCol; } }
	//-----------------------------------------------------------------
	//! <summary>
	//! 表示色・船体
	//! </summary>
	//-----------------------------------------------------------------
	public int BODY_COLOR { get{ return m_nBodyCol; } }
	//-----------------------------------------------------------------
	//! <summary>
	//! 表示色・帆
	//! </summary>
	//-----------------------------------------------------------------
	public int SAIL_COLOR { get{ return m_nSailCol; } }
	//-----------------------------------------------------------------
	//! <summary>
	//! 最大耐久度
	//! </summary>
	//-----------------------------------------------------------------
	public int MAX_DURABILITY { get{ return Mathf.Min( m_nMaxDurability+m_nAddDurability+m_nEnhanceDurability, 999 ); } }
	//-----------------------------------------------------------------
	//! <summary>
	//! 最大乗員
	//! </summary>
	//-----------------------------------------------------------------
	public int MAX_CREW { get{ return Mathf.Min( m_nMaxCrew+m_nAddCrew+m_nEnhanceCrew, 999 ); } }
	//-----------------------------------------------------------------
	//! <summary>
	//! 最大積み荷
	//! </summary>
	//-----------------------------------------------------------------
	public int MAX_CARGO { get{ return m_nMaxCargo+m_nEnhanceCargo; } }
	//-----------------------------------------------------------------
	//! <summary>
	//! 最大航続距離
	//! </summary>
	//-----------------------------------------------------------------
	public int MAX_CRUSE_RANGE { get{ return m_nMaxCruseRange+m_nEnhanceCruise; } }
	//-----------------------------------------------------------------
	//! <summary>
	//! 攻撃力
	//! </summary>
	//-----------------------------------------------------------------
	public int ATTACK { get{ return Mathf.Min( m_nAttack+m_nAddAttack+m_nEnhanceAttack, 999 ); } }
	//-----------------------------------------------------------------
	//! <summary>
	//! 守備力
	//! </summary>
	//-----------------------------------------------------------------
	public int DEFENSE { get{ return Mathf.Min( m_nDefense+m_nAddDefense+m_nEnhanceDefence, 999 ); } }
	//-----------------------------------------------------------------
	//! <summary>
	//! 砲撃の属性
	//! </summary>
	//-----------------------------------------------------------------
	public E_BATTLE_ATTR ATTR { get{ return m_eAttr; } }
	//-----------------------------------------------------------------
	//! <summary>
	//! 積み荷
	//! </summary>
	//-----------------------------------------------------------------
	public int CARGO { get{ return m_nCargo; } }
	//-----------------------------------------------------------------
	//! <summary>
	//! 航続距離
	//! </summary>
	//-----------------------------------------------------------------
	public int CRUSE_RANGE { get{ return m_nCruseRange; } }
	
	//-----------------------------------------------------------------
	//! <summary>
	//! 船スキルID
	//! </summary>
	//-----------------------------------------------------------------
	public ushort[] SHIP_SKILL_ID { get{ return m_arShipSkill; } }
	//-----------------------------------------------------------------
	//! <summary>
	//! 幸運
	//! </summary>
	//-----------------------------------------------------------------
	public int LUCK { get{ return m_nLuck; } }
	//-----------------------------------------------------------------
	//! <summary>
	//! 防御力 砲弾毎に追加
	//! 近距離砲
	//-----------------------------------------------------------------
	public int DEF_S { get{ return m_nDefS+m_nEnhanceDefShort; } }
	//-----------------------------------------------------------------
	//! <summary>
	//! 防御力 砲弾毎に追加
	//! 中距離砲
	//-----------------------------------------------------------------
	public int DEF_M { get{ return m_nDefM+m_nEnhanceDefMiddle; } }
	//-----------------------------------------------------------------
	//! <summary>
	//! 防御力 砲弾毎に追加
	//! 遠距離砲
	//-----------------------------------------------------------------
	public int DEF_L { get{ return m_nDefL+m_nEnhanceDefLong; } }
	//-----------------------------------------------------------------
	//! <summary>
	//! 適正BP
	//-----------------------------------------------------------------
	public int APTITUDE_BP { get{ return m_nAptitudeBP; } }
	//-----------------------------------------------------------------
	//! <summary>
	//! 耐久度
	//-----------------------------------------------------------------
	public int DURABILITY { get{ return m_nDurability; } }
	//-----------------------------------------------------------------
	//! <summary>
	//! 波の耐久度
	//-----------------------------------------------------------------
	public byte WAVE_RESIST { get{ return m_nWaveResist; } }
	//-----------------------------------------------------------------
	//! <summary>
	//! レンタル船の補強値
	//-----------------------------------------------------------------
	public int[] RENTAL_PARTS_ADDITION { get{ return m_arRentalPartsAddition; } }
	
	//パーツ付けるとめっちゃわかりにくくなるので基礎値を足す
	//-----------------------------------------------------------------
	//! <summary>
	//! 攻撃力（パーツ値なし）
	//-----------------------------------------------------------------
	public int ATTACK_BASE { get{ return m_nAttack + m_nEnhanceAttack; } }
	//-----------------------------------------------------------------
	//! <summary>
	//! 守備力（パーツ値なし）
	//-----------------------------------------------------------------
	public int DEFENSE_BASE { get{ return m_nDefense + m_nEnhanceDefence; } }
	//-----------------------------------------------------------------
	//! <summary>
	//! 攻撃力（パーツ値のみ）
	//-----------------------------------------------------------------
	public int ATTACK_ADD { get{ return m_nAddAttack; } }
	//-----------------------------------------------------------------
	//! <summary>
	//! 守備力（パーツ値のみ）
	//-----------------------------------------------------------------
	public int DEFENSE_ADD { get{ return m_nAddDefense; } }
	//-----------------------------------------------------------------
	//! <summary>
	//! 艦のステータス
	//-----------------------------------------------------------------
	public byte STATE { get{ return m_nState; } }
	//-----------------------------------------------------------------
	//! <summary>
	//! プリセットフラグ
	//-----------------------------------------------------------------
	public int PRESET_FLAG { get{ return m_nPresetFlag; } set{ m_nPresetFlag = value; } }
	//-----------------------------------------------------------------
	//! <summary>
	//! 旗のUID
	//-----------------------------------------------------------------
	public S_INFO_UID EMBLEM_UID { get{ return m_rEmblemUID; } }
	//-----------------------------------------------------------------
	//! <summary>
	//! 改造回数
	//-----------------------------------------------------------------
	public int ENHANCE_NUM { get{ return m_nEnhanceNum; } }
	//-----------------------------------------------------------------
	//! <summary>
	//! 改造X
	//-----------------------------------------------------------------
	public int ENHANCE_DURABILITY { get{ return m_nEnhanceDurability; } }
	/// <summary>
	/// Raw enhancement amounts, without base values or caps.
	/// </summary>
	public int ENHANCE_CRUISE { get{ return m_nEnhanceCruise; } }
	public int ENHANCE_CARGO { get{ return m_nEnhanceCargo; } }
	public int ENHANCE_CREW { get{ return m_nEnhanceCrew; } }
	public int ENHANCE_ATTACK { get{ return m_nEnhanceAttack; } }
	public int ENHANCE_DEFENCE { get{ return m_nEnhanceDefence; } }
	public int ENHANCE_DEF_S { get{ return m_nEnhanceDefShort; } }
	public int ENHANCE_DEF_M { get{ return m_nEnhanceDefMiddle; } }
	public int ENHANCE_DEF_L { get{ return m_nEnhanceDefLong; } }
	public int MAX_ENHANCE_NUM { get{ return m_nMaxEnhanceNum; } }

	/// <summary>
	/// These return the internal arrays themselves, so a caller that writes into them changes this
	/// ship.
	/// </summary>
	public ushort[] RENTAL_PARTS_ID { get{ return m_arRentalPartsID; } }
	public byte[] RENTAL_SKILL_POINT { get{ return m_arRentalSkillPoint; } }
	public int RENTAL_EMBLEM_ID { get{ return m_nRentalEmblemID; } }

	/// <summary>
	/// Base plus enhancement, capped at 999, leaving part bonuses out. MAX_CARGO and
	/// MAX_CRUSE_RANGE add the same two values but have no cap.
	/// </summary>
	public int EB_DURABILITY { get{ return Mathf.Min( m_nMaxDurability + m_nEnhanceDurability, 999 ); } }
	public int EB_CRUISE { get{ return Mathf.Min( m_nMaxCruseRange + m_nEnhanceCruise, 999 ); } }
	public int EB_CARGO { get{ return Mathf.Min( m_nMaxCargo + m_nEnhanceCargo, 999 ); } }
	public int EB_CREW { get{ return Mathf.Min( m_nMaxCrew + m_nEnhanceCrew, 999 ); } }
	public int EB_ATTACK { get{ return Mathf.Min( m_nAttack + m_nEnhanceAttack, 999 ); } }
	public int EB_DEFENCE { get{ return Mathf.Min( m_nDefense + m_nEnhanceDefence, 999 ); } }
	//------------------------
	//	public func
	//------------------------
	//----------------------------------------------------
	// 生成・初期化・クローン生成関係
	//----------------------------------------------------
	//-----------------------------------------------------------------
	//! <summary>
	//! 配列から初期化
	//! </summary>
	//! <param name="rUtShip">基本配列</param>
	//! <param name="nIndex">配列のindex</param>
	//-----------------------------------------------------------------
	public virtual void Init( S_UT_SHIP rUtShip, int nIndex ) {
		// Only the UID column is checked against nIndex. Every other column array is assumed to be
		// at least as long.
		if(nIndex >= rUtShip.UID.Length){
			return;
		}

		// 基本データ
		m_rUID = new S_INFO_UID( rUtShip.UID[nIndex] );
		// Every field comes from a column array of the table, all read at the same row nIndex.
		m_strName = rUtShip.NAME[nIndex];
		m_nKindID = rUtShip.KIND_ID[nIndex];
		m_nState = rUtShip.STATE[nIndex];
		m_nPresetFlag = rUtShip.PRESET_FLAG[nIndex];
		m_nCondition = rUtShip.CONDITION[nIndex];
		m_nCrew = rUtShip.CREW[nIndex];
		// Sets how many of the eight slots InitShipParts will read.
		m_nMaxParts = rUtShip.MAX__PARTS[nIndex];
		// Slots are copied one by one into the existing 8-element array rather than replacing it.
		m_arPartsUID[0] = rUtShip.PARTS1UID[nIndex];
		m_arPartsUID[1] = rUtShip.PARTS2UID[nIndex];
		m_arPartsUID[2] = rUtShip.PARTS3UID[nIndex];
		m_arPartsUID[3] = rUtShip.PARTS4UID[nIndex];
		m_arPartsUID[4] = rUtShip.PARTS5UID[nIndex];
		m_arPartsUID[5] = rUtShip.PARTS6UID[nIndex];
		m_arPartsUID[6] = rUtShip.PARTS7UID[nIndex];
		m_arPartsUID[7] = rUtShip.PARTS8UID[nIndex];
		m_nSymbolCol = rUtShip.SYMBOL_COL[nIndex];
		m_nSailCol = rUtShip.SAIL_COL[nIndex];
		m_nBodyCol = rUtShip.BODY_COL[nIndex];
		m_nMaxDurability = rUtShip.MAX_DURABILITY[nIndex];
		m_nMaxCrew = rUtShip.MAX_CREW[nIndex];
		m_nMaxCargo = rUtShip.MAX_CARGO[nIndex];
		m_nMaxCruseRange = rUtShip.MAX_CRUSERANGE[nIndex];
		m_nAttack = rUtShip.ATTACK[nIndex];
		m_nDefense = rUtShip.DEFENSE[nIndex];
		// The raw number is cast straight to E_BATTLE_ATTR with no range check.
		m_eAttr = (E_BATTLE_ATTR)rUtShip.ATTR[nIndex];
		m_nCargo = rUtShip.CARGO[nIndex];
		m_nCruseRange = rUtShip.CRUSERANGE[nIndex];
		// Owned ships take wave resistance from their row.
		m_nWaveResist = rUtShip.WAVE_RESIST_VAL[nIndex];

		m_arShipSkill[0] = rUtShip.SKILL_ID1[nIndex];
		m_arShipSkill[1] = rUtShip.SKILL_ID2[nIndex];
		m_arShipSkill[2] = rUtShip.SKILL_ID3[nIndex];
		m_rEmblemUID = new S_INFO_UID( rUtShip.EMBLEM_UID[nIndex] );

		// The enhancement amounts must be loaded before InitShipParts runs, because its durability
		// recompute reads MAX_DURABILITY, which includes m_nEnhanceDurability.
		m_nEnhanceNum = rUtShip.ENHANCE_NUM[nIndex];
		m_nEnhanceDurability = rUtShip.ENHANCE_DUR[nIndex];
		m_nEnhanceCruise = rUtShip.ENHANCE_CRUISE[nIndex];
		m_nEnhanceCargo = rUtShip.ENHANCE_CARGO[nIndex];
		m_nEnhanceCrew = rUtShip.ENHANCE_CREW[nIndex];
		m_nEnhanceAttack = rUtShip.ENHANCE_ATTACK[nIndex];
		m_nEnhanceDefence = rUtShip.ENHANCE_DEFENCE[nIndex];
		m_nEnhanceDefShort = rUtShip.ENHANCE_DEF_SHORT[nIndex];
		m_nEnhanceDefMiddle = rUtShip.ENHANCE_DEF_MIDDLE[nIndex];
		m_nEnhanceDefLong = rUtShip.ENHANCE_DEF_LONG[nIndex];

		//-------------------
		// パーツステータス初期化
		InitShipParts();
		// フレームに依存するデータを取る
		S_FIX_SHIP_BASE rBaseBase = MgrGVFix.FindDataShipBase( m_nKindID );
		// If the kind has no master record, aptitude BP, price, model, image and max enhance count
		// keep their previous values (0 on a new object).
		if( rBaseBase != null ) {
			m_nAptitudeBP = rBaseBase.APTITUDE_BP;
			m_nPrice = rBaseBase.PRICE;
			m_nModelID = rBaseBase.MODEL_ID;
			m_nStillID = rBaseBase.IMAGE_ID;
			m_nMaxEnhanceNum = rBaseBase.MAX_ENHANCE_NUM;
		}
	}

	//-----------------------------------------------------------------
	//! <summary>
	//! 艦隊レンタル船情報から初期化
	//! </summary>
	//! <param name="rBorrow">レンタル船情報</param>
	//-----------------------------------------------------------------
	public void Init( S_UT_BORROW rBorrow ) {
		// 基本データ
		m_rUID = new S_INFO_UID( 0 );	// UIDはレンタル船なので持たない
		// The borrowed-ship record is flat, one field per value, so there is no index here.
		m_strName = rBorrow.SHIP_NAME;
		m_nKindID = rBorrow.SHIP_ID;
		// A borrowed ship always counts as commissioned and at full condition. The durability
		// computed later therefore equals MAX_DURABILITY.
		m_nState = (byte)E_SHIP_STATE.COMMISION;	// 固定
		m_nCondition = 100;
		// This early value is replaced further down by the capped MAX_CREW, once part bonuses are
		// known.
		m_nCrew = rBorrow.MAX_CREW;	// 最大乗員数, 現在と最大は同値
		// Fixed at 8, so InitRentalShipParts reads every rental slot.
		m_nMaxParts = 8;  // 基本のスロット数. たぶん追加が可能.

		// Master part IDs for each slot, read later by InitRentalShipParts.
		m_arRentalPartsID[0] = rBorrow.PARTS1;
		m_arRentalPartsID[1] = rBorrow.PARTS2;
		m_arRentalPartsID[2] = rBorrow.PARTS3;
		m_arRentalPartsID[3] = rBorrow.PARTS4;
		m_arRentalPartsID[4] = rBorrow.PARTS5;
		m_arRentalPartsID[5] = rBorrow.PARTS6;
		m_arRentalPartsID[6] = rBorrow.PARTS7;
		m_arRentalPartsID[7] = rBorrow.PARTS8;
		// The per-slot additions must be in place before InitRentalShipParts, which adds them to
		// the stat of the matching part.
		m_arRentalPartsAddition[0] = rBorrow.PARTS1_ADDITION;
		m_arRentalPartsAddition[1] = rBorrow.PARTS2_ADDITION;
		m_arRentalPartsAddition[2] = rBorrow.PARTS3_ADDITION;
		m_arRentalPartsAddition[3] = rBorrow.PARTS4_ADDITION;
		m_arRentalPartsAddition[4] = rBorrow.PARTS5_ADDITION;
		m_arRentalPartsAddition[5] = rBorrow.PARTS6_ADDITION;
		m_arRentalPartsAddition[6] = rBorrow.PARTS7_ADDITION;
		m_arRentalPartsAddition[7] = rBorrow.PARTS8_ADDITION;

		m_nSymbolCol = rBorrow.SYMBOL_COLOR;
		m_nSailCol = rBorrow.SAIL_COLOR;
		m_nBodyCol = rBorrow.BODY_COLOR;
		// Base maximums. The totals are built from these plus part and enhancement bonuses.
		m_nMaxDurability = rBorrow.MAX_DURABILITY;
		m_nMaxCrew = rBorrow.MAX_CREW;
		m_nMaxCargo = rBorrow.MAX_CARGO;
		m_nMaxCruseRange = rBorrow.MAX_CRUSE_RANGE;
		m_nAttack = rBorrow.ATTACK;
		m_nDefense = rBorrow.DEFENSE;
		m_eAttr = (E_BATTLE_ATTR)rBorrow.ATTR;

		// The three skill IDs and their AP, BP and CP points fill parallel slot arrays.
		m_arShipSkill[0] = rBorrow.SKILL_ID1;
		m_arShipSkill[1] = rBorrow.SKILL_ID2;
		m_arShipSkill[2] = rBorrow.SKILL_ID3;
		// Stored only for the bRental path of AddValidShipSkillList.
		m_arRentalSkillPoint[0] = rBorrow.AP_SHIP_SKILL_POINT;
		m_arRentalSkillPoint[1] = rBorrow.BP_SHIP_SKILL_POINT;
		m_arRentalSkillPoint[2] = rBorrow.CP_SHIP_SKILL_POINT;

		// ゲーム直後に数値を持ちたいので持たせる.
		m_nCruseRange = m_nMaxCruseRange;
		// Temporary full values. They are overwritten below once enhancements are loaded.
		m_nCargo = m_nMaxCargo;

		// With a zero emblem UID, the emblem bonus comes from m_nRentalEmblemID in
		// InitRentalShipParts.
		m_rEmblemUID = new S_INFO_UID(0); // 艦隊レンタルでは旗不要
		// Master part ID, also checked by GetRentalSymbolID.
		m_nRentalEmblemID = rBorrow.EMBLEM_ID;

		// Enhancements must be set before the current values are filled from the total properties
		// below, or the totals would miss them.
		m_nEnhanceNum = rBorrow.ENHANCE_NUM;
		m_nEnhanceDurability = rBorrow.ENHANCE_DUR;
		m_nEnhanceCargo = rBorrow.ENHANCE_CARGO;
		m_nEnhanceCruise = rBorrow.ENHANCE_CRUISE;
		m_nEnhanceCrew = rBorrow.ENHANCE_CREW;
		m_nEnhanceAttack = rBorrow.ENHANCE_ATTACK;
		m_nEnhanceDefence = rBorrow.ENHANCE_DEFENCE;
		m_nEnhanceDefShort = rBorrow.ENHANCE_DEF_SHORT;
		m_nEnhanceDefMiddle = rBorrow.ENHANCE_DEF_MIDDLE;
		m_nEnhanceDefLong = rBorrow.ENHANCE_DEF_LONG;
		// parts
		InitRentalShipParts();

		// コンストラクタ時に計算
		m_nDurability = MAX_DURABILITY;
		// These must come after InitRentalShipParts so the totals include part bonuses. For
		// example, base crew 120, part bonus 30 and enhancement 10 give 160 crew.
		m_nCrew = (ushort)MAX_CREW;
		m_nCargo = MAX_CARGO;
		m_nCruseRange = MAX_CRUSE_RANGE;

		// フレームに依存するデータを取る
		S_FIX_SHIP_BASE rBaseBase = MgrGVFix.FindDataShipBase( m_nKindID );
		// Same master lookup as the other overloads. With no master record, these fields stay
		// unchanged.
		if( rBaseBase != null ) {
			m_nAptitudeBP = rBaseBase.APTITUDE_BP;
			m_nPrice = rBaseBase.PRICE;
			m_nModelID = rBaseBase.MODEL_ID;
			m_nStillID = rBaseBase.IMAGE_ID;
			m_nMaxEnhanceNum = rBaseBase.MAX_ENHANCE_NUM;
		}
	}

	//-----------------------------------------------------------------
	//! <summary>
	//! マッチング対戦相手情報から初期化
	//! </summary>
	//! <param name="rUtMatch">マッチング対戦相手情報</param>
	//! <param name="nIndex">艦隊のどこか</param>
	//! <param name="nListID">サーバーからのリストID</param>
	//-----------------------------------------------------------------
	public void Init( S_UT_MATCH_TARGET rUtMatch, int nIndex, int nListID = 0, byte nWaveResist = 100 ) {
		// 基本データ
		m_rUID = new S_INFO_UID( 0 );	// UIDはレンタル船なので持たない
		// Opponent ships are treated like rentals: UID 0, commissioned, and at 100 condition.
		m_nState = (byte)E_SHIP_STATE.COMMISION;	// 固定
		m_nCondition = 100;
		// Match data carries no cargo or cruise range, so both maximums are 0. m_nCargo and
		// m_nCruseRange are not touched.
		m_nMaxCargo = 0;
		m_nMaxCruseRange = 0;

		// nIndex picks which of the four ship column sets (SHIP1..SHIP4) to read, and nListID
		// picks the opponent row inside them. Any nIndex outside 0..3 matches no case, so name,
		// kind, parts, stats and enhancements keep their previous values.
		switch( nIndex ) {
			case 0:
			{
				// Fills the same fields as the borrow overload, from the SHIP1 columns.
				m_strName = rUtMatch.SHIP1_NAME[nListID];
				m_nKindID = rUtMatch.SHIP1_KIND[nListID];
				// Unlike the borrow overload, crew stays at the base maximum here and is not
				// raised to the MAX_CREW total.
				m_nCrew = rUtMatch.SHIP1_MAX_CREW[nListID];	// 最大乗員数, 現在と最大は同値
				// Fixed at 8, as for borrowed ships.
				m_nMaxParts = 8;  // 基本のスロット数. たぶん追加が可能.

				// Master part IDs and per-slot additions go into the rental arrays, so
				// InitRentalShipParts computes the bonuses.
				m_arRentalPartsID[0] = rUtMatch.SHIP1_PARTS1[nListID];
				m_arRentalPartsID[1] = rUtMatch.SHIP1_PARTS2[nListID];
				m_arRentalPartsID[2] = rUtMatch.SHIP1_PARTS3[nListID];
				m_arRentalPartsID[3] = rUtMatch.SHIP1_PARTS4[nListID];
				m_arRentalPartsID[4] = rUtMatch.SHIP1_PARTS5[nListID];
				m_arRentalPartsID[5] = rUtMatch.SHIP1_PARTS6[nListID];
				m_arRentalPartsID[6] = rUtMatch.SHIP1_PARTS7[nListID];
				m_arRentalPartsID[7] = rUtMatch.SHIP1_PARTS8[nListID];
				m_arRentalPartsAddition[0] = rUtMatch.SHIP1_PARTS1_ADDITION[nListID];
				m_arRentalPartsAddition[1] = rUtMatch.SHIP1_PARTS2_ADDITION[nListID];
				m_arRentalPartsAddition[2] = rUtMatch.SHIP1_PARTS3_ADDITION[nListID];
				m_arRentalPartsAddition[3] = rUtMatch.SHIP1_PARTS4_ADDITION[nListID];
				m_arRentalPartsAddition[4] = rUtMatch.SHIP1_PARTS5_ADDITION[nListID];
				m_arRentalPartsAddition[5] = rUtMatch.SHIP1_PARTS6_ADDITION[nListID];
				m_arRentalPartsAddition[6] = rUtMatch.SHIP1_PARTS7_ADDITION[nListID];
				m_arRentalPartsAddition[7] = rUtMatch.SHIP1_PARTS8_ADDITION[nListID];

				m_nSymbolCol = rUtMatch.SHIP1_SYMBOL_COLOR[nListID];
				m_nSailCol = rUtMatch.SHIP1_SAIL_COLOR[nListID];
				m_nBodyCol = rUtMatch.SHIP1_BODY_COLOR[nListID];
				m_nMaxDurability = rUtMatch.SHIP1_MAX_DURABILITY[nListID];
				m_nMaxCrew = rUtMatch.SHIP1_MAX_CREW[nListID];
				m_nAttack = rUtMatch.SHIP1_ATTACK[nListID];
				m_nDefense = rUtMatch.SHIP1_DEFENSE[nListID];
				// Raw value cast to the attribute enum.
				m_eAttr = (E_BATTLE_ATTR)rUtMatch.SHIP1_ATTR[nListID];

				// Enhancement amounts for this ship, used by the total properties.
				m_nEnhanceNum = rUtMatch.SHIP1_ENHANCE_NUM[nListID];
				m_nEnhanceDurability = rUtMatch.SHIP1_ENHANCE_DUR[nListID];
				m_nEnhanceCruise = rUtMatch.SHIP1_ENHANCE_CRUISE[nListID];
				m_nEnhanceCargo = rUtMatch.SHIP1_ENHANCE_CARGO[nListID];
				m_nEnhanceCrew = rUtMatch.SHIP1_ENHANCE_CREW[nListID];
				m_nEnhanceAttack = rUtMatch.SHIP1_ENHANCE_ATTACK[nListID];
				m_nEnhanceDefence = rUtMatch.SHIP1_ENHANCE_DEFENCE[nListID];
				m_nEnhanceDefShort = rUtMatch.SHIP1_ENHANCE_DEF_SHORT[nListID];
				m_nEnhanceDefMiddle = rUtMatch.SHIP1_ENHANCE_DEF_MIDDLE[nListID];
				m_nEnhanceDefLong = rUtMatch.SHIP1_ENHANCE_DEF_LONG[nListID];

				// The emblem works the same way as for borrowed ships: no UID, and a master ID in
				// m_nRentalEmblemID.
				m_rEmblemUID = new S_INFO_UID(0);
				m_nRentalEmblemID = rUtMatch.SHIP1_EMBLEM_ID[nListID];
			}
			break;
			// Same field set, read from the SHIP2 columns.
			case 1:
			{
				m_strName = rUtMatch.SHIP2_NAME[nListID];
				m_nKindID = rUtMatch.SHIP2_KIND[nListID];
				m_nCrew = rUtMatch.SHIP2_MAX_CREW[nListID];	// 最大乗員数, 現在と最大は同値
				m_nMaxParts = 8;  // 基本のスロット数. たぶん追加が可能.

				m_arRentalPartsID[0] = rUtMatch.SHIP2_PARTS1[nListID];
				m_arRentalPartsID[1] = rUtMatch.SHIP2_PARTS2[nListID];
				m_arRentalPartsID[2] = rUtMatch.SHIP2_PARTS3[nListID];
				m_arRentalPartsID[3] = rUtMatch.SHIP2_PARTS4[nListID];
				m_arRentalPartsID[4] = rUtMatch.SHIP2_PARTS5[nListID];
				m_arRentalPartsID[5] = rUtMatch.SHIP2_PARTS6[nListID];
				m_arRentalPartsID[6] = rUtMatch.SHIP2_PARTS7[nListID];
				m_arRentalPartsID[7] = rUtMatch.SHIP2_PARTS8[nListID];
				m_arRentalPartsAddition[0] = rUtMatch.SHIP2_PARTS1_ADDITION[nListID];
				m_arRentalPartsAddition[1] = rUtMatch.SHIP2_PARTS2_ADDITION[nListID];
				m_arRentalPartsAddition[2] = rUtMatch.SHIP2_PARTS3_ADDITION[nListID];
				m_arRentalPartsAddition[3] = rUtMatch.SHIP2_PARTS4_ADDITION[nListID];
				m_arRentalPartsAddition[4] = rUtMatch.SHIP2_PARTS5_ADDITION[nListID];
				m_arRentalPartsAddition[5] = rUtMatch.SHIP2_PARTS6_ADDITION[nListID];
				m_arRentalPartsAddition[6] = rUtMatch.SHIP2_PARTS7_ADDITION[nListID];
				m_arRentalPartsAddition[7] = rUtMatch.SHIP2_PARTS8_ADDITION[nListID];

				m_nSymbolCol = rUtMatch.SHIP2_SYMBOL_COLOR[nListID];
				m_nSailCol = rUtMatch.SHIP2_SAIL_COLOR[nListID];
				m_nBodyCol = rUtMatch.SHIP2_BODY_COLOR[nListID];
				m_nMaxDurability = rUtMatch.SHIP2_MAX_DURABILITY[nListID];
				m_nMaxCrew = rUtMatch.SHIP2_MAX_CREW[nListID];
				m_nAttack = rUtMatch.SHIP2_ATTACK[nListID];
				m_nDefense = rUtMatch.SHIP2_DEFENSE[nListID];
				m_eAttr = (E_BATTLE_ATTR)rUtMatch.SHIP2_ATTR[nListID];

				m_nEnhanceNum = rUtMatch.SHIP2_ENHANCE_NUM[nListID];
				m_nEnhanceDurability = rUtMatch.SHIP2_ENHANCE_DUR[nListID];
				m_nEnhanceCruise = rUtMatch.SHIP2_ENHANCE_CRUISE[nListID];
				m_nEnhanceCargo = rUtMatch.SHIP2_ENHANCE_CARGO[nListID];
				m_nEnhanceCrew = rUtMatch.SHIP2_ENHANCE_CREW[nListID];
				m_nEnhanceAttack = rUtMatch.SHIP2_ENHANCE_ATTACK[nListID];
				m_nEnhanceDefence = rUtMatch.SHIP2_ENHANCE_DEFENCE[nListID];
				m_nEnhanceDefShort = rUtMatch.SHIP2_ENHANCE_DEF_SHORT[nListID];
				m_nEnhanceDefMiddle = rUtMatch.SHIP2_ENHANCE_DEF_MIDDLE[nListID];
				m_nEnhanceDefLong = rUtMatch.SHIP2_ENHANCE_DEF_LONG[nListID];

				m_rEmblemUID = new S_INFO_UID(0);
				m_nRentalEmblemID = rUtMatch.SHIP2_EMBLEM_ID[nListID];
			}
			break;
			// Same field set, read from the SHIP3 columns.
			case 2:
			{
				m_strName = rUtMatch.SHIP3_NAME[nListID];
				m_nKindID = rUtMatch.SHIP3_KIND[nListID];
				m_nCrew = rUtMatch.SHIP3_MAX_CREW[nListID];	// 最大乗員数, 現在と最大は同値
				m_nMaxParts = 8;  // 基本のスロット数. たぶん追加が可能.

				m_arRentalPartsID[0] = rUtMatch.SHIP3_PARTS1[nListID];
				m_arRentalPartsID[1] = rUtMatch.SHIP3_PARTS2[nListID];
				m_arRentalPartsID[2] = rUtMatch.SHIP3_PARTS3[nListID];
				m_arRentalPartsID[3] = rUtMatch.SHIP3_PARTS4[nListID];
				m_arRentalPartsID[4] = rUtMatch.SHIP3_PARTS5[nListID];
				m_arRentalPartsID[5] = rUtMatch.SHIP3_PARTS6[nListID];
				m_arRentalPartsID[6] = rUtMatch.SHIP3_PARTS7[nListID];
				m_arRentalPartsID[7] = rUtMatch.SHIP3_PARTS8[nListID];
				m_arRentalPartsAddition[0] = rUtMatch.SHIP3_PARTS1_ADDITION[nListID];
				m_arRentalPartsAddition[1] = rUtMatch.SHIP3_PARTS2_ADDITION[nListID];
				m_arRentalPartsAddition[2] = rUtMatch.SHIP3_PARTS3_ADDITION[nListID];
				m_arRentalPartsAddition[3] = rUtMatch.SHIP3_PARTS4_ADDITION[nListID];
				m_arRentalPartsAddition[4] = rUtMatch.SHIP3_PARTS5_ADDITION[nListID];
				m_arRentalPartsAddition[5] = rUtMatch.SHIP3_PARTS6_ADDITION[nListID];
				m_arRentalPartsAddition[6] = rUtMatch.SHIP3_PARTS7_ADDITION[nListID];
				m_arRentalPartsAddition[7] = rUtMatch.SHIP3_PARTS8_ADDITION[nListID];

				m_nSymbolCol = rUtMatch.SHIP3_SYMBOL_COLOR[nListID];
				m_nSailCol = rUtMatch.SHIP3_SAIL_COLOR[nListID];
				m_nBodyCol = rUtMatch.SHIP3_BODY_COLOR[nListID];
				m_nMaxDurability = rUtMatch.SHIP3_MAX_DURABILITY[nListID];
				m_nMaxCrew = rUtMatch.SHIP3_MAX_CREW[nListID];
				m_nAttack = rUtMatch.SHIP3_ATTACK[nListID];
				m_nDefense = rUtMatch.SHIP3_DEFENSE[nListID];
				m_eAttr = (E_BATTLE_ATTR)rUtMatch.SHIP3_ATTR[nListID];

				m_nEnhanceNum = rUtMatch.SHIP3_ENHANCE_NUM[nListID];
				m_nEnhanceDurability = rUtMatch.SHIP3_ENHANCE_DUR[nListID];
				m_nEnhanceCruise = rUtMatch.SHIP3_ENHANCE_CRUISE[nListID];
				m_nEnhanceCargo = rUtMatch.SHIP3_ENHANCE_CARGO[nListID];
				m_nEnhanceCrew = rUtMatch.SHIP3_ENHANCE_CREW[nListID];
				m_nEnhanceAttack = rUtMatch.SHIP3_ENHANCE_ATTACK[nListID];
				m_nEnhanceDefence = rUtMatch.SHIP3_ENHANCE_DEFENCE[nListID];
				m_nEnhanceDefShort = rUtMatch.SHIP3_ENHANCE_DEF_SHORT[nListID];
				m_nEnhanceDefMiddle = rUtMatch.SHIP3_ENHANCE_DEF_MIDDLE[nListID];
				m_nEnhanceDefLong = rUtMatch.SHIP3_ENHANCE_DEF_LONG[nListID];

				m_rEmblemUID = new S_INFO_UID(0);
				m_nRentalEmblemID = rUtMatch.SHIP3_EMBLEM_ID[nListID];
			}
			break;
			// Same field set, read from the SHIP4 columns.
			case 3:
			{
				m_strName = rUtMatch.SHIP4_NAME[nListID];
				m_nKindID = rUtMatch.SHIP4_KIND[nListID];
				m_nCrew = rUtMatch.SHIP4_MAX_CREW[nListID];	// 最大乗員数, 現在と最大は同値
				m_nMaxParts = 8;  // 基本のスロット数. たぶん追加が可能.

				m_arRentalPartsID[0] = rUtMatch.SHIP4_PARTS1[nListID];
				m_arRentalPartsID[1] = rUtMatch.SHIP4_PARTS2[nListID];
				m_arRentalPartsID[2] = rUtMatch.SHIP4_PARTS3[nListID];
				m_arRentalPartsID[3] = rUtMatch.SHIP4_PARTS4[nListID];
				m_arRentalPartsID[4] = rUtMatch.SHIP4_PARTS5[nListID];
				m_arRentalPartsID[5] = rUtMatch.SHIP4_PARTS6[nListID];
				m_arRentalPartsID[6] = rUtMatch.SHIP4_PARTS7[nListID];
				m_arRentalPartsID[7] = rUtMatch.SHIP4_PARTS8[nListID];
				m_arRentalPartsAddition[0] = rUtMatch.SHIP4_PARTS1_ADDITION[nListID];
				m_arRentalPartsAddition[1] = rUtMatch.SHIP4_PARTS2_ADDITION[nListID];
				m_arRentalPartsAddition[2] = rUtMatch.SHIP4_PARTS3_ADDITION[nListID];
				m_arRentalPartsAddition[3] = rUtMatch.SHIP4_PARTS4_ADDITION[nListID];
				m_arRentalPartsAddition[4] = rUtMatch.SHIP4_PARTS5_ADDITION[nListID];
				m_arRentalPartsAddition[5] = rUtMatch.SHIP4_PARTS6_ADDITION[nListID];
				m_arRentalPartsAddition[6] = rUtMatch.SHIP4_PARTS7_ADDITION[nListID];
				m_arRentalPartsAddition[7] = rUtMatch.SHIP4_PARTS8_ADDITION[nListID];

				m_nSymbolCol = rUtMatch.SHIP4_SYMBOL_COLOR[nListID];
				m_nSailCol = rUtMatch.SHIP4_SAIL_COLOR[nListID];
				m_nBodyCol = rUtMatch.SHIP4_BODY_COLOR[nListID];
				m_nMaxDurability = rUtMatch.SHIP4_MAX_DURABILITY[nListID];
				m_nMaxCrew = rUtMatch.SHIP4_MAX_CREW[nListID];
				m_nAttack = rUtMatch.SHIP4_ATTACK[nListID];
				m_nDefense = rUtMatch.SHIP4_DEFENSE[nListID];
				m_eAttr = (E_BATTLE_ATTR)rUtMatch.SHIP4_ATTR[nListID];

				m_nEnhanceNum = rUtMatch.SHIP4_ENHANCE_NUM[nListID];
				m_nEnhanceDurability = rUtMatch.SHIP4_ENHANCE_DUR[nListID];
				m_nEnhanceCruise = rUtMatch.SHIP4_ENHANCE_CRUISE[nListID];
				m_nEnhanceCargo = rUtMatch.SHIP4_ENHANCE_CARGO[nListID];
				m_nEnhanceCrew = rUtMatch.SHIP4_ENHANCE_CREW[nListID];
				m_nEnhanceAttack = rUtMatch.SHIP4_ENHANCE_ATTACK[nListID];
				m_nEnhanceDefence = rUtMatch.SHIP4_ENHANCE_DEFENCE[nListID];
				m_nEnhanceDefShort = rUtMatch.SHIP4_ENHANCE_DEF_SHORT[nListID];
				m_nEnhanceDefMiddle = rUtMatch.SHIP4_ENHANCE_DEF_MIDDLE[nListID];
				m_nEnhanceDefLong = rUtMatch.SHIP4_ENHANCE_DEF_LONG[nListID];

				m_rEmblemUID = new S_INFO_UID(0);
				m_nRentalEmblemID = rUtMatch.SHIP4_EMBLEM_ID[nListID];
			}
			break;
		}
		// Computed before part bonuses exist. InitRentalShipParts recomputes it right after, and
		// that is the value that stays.
		m_nDurability = Mathf.CeilToInt(MAX_DURABILITY * m_nCondition / 100f);
		// Wave resistance comes from the caller, defaulting to 100, rather than from the match
		// data.
		m_nWaveResist = nWaveResist;
		// parts
		InitRentalShipParts();
		// フレームに依存するデータを取る
		S_FIX_SHIP_BASE rBaseBase = MgrGVFix.FindDataShipBase( m_nKindID );
		// Master lookup keyed by the kind chosen in the switch.
		if( rBaseBase != null ) {
			m_nAptitudeBP = rBaseBase.APTITUDE_BP;
			m_nPrice = rBaseBase.PRICE;
			m_nModelID = rBaseBase.MODEL_ID;
			m_nStillID = rBaseBase.IMAGE_ID;
			m_nMaxEnhanceNum = rBaseBase.MAX_ENHANCE_NUM;
		}
	}

	//-----------------------------------------------------------------
	//! <summary>
	//! 情報から複製
	//! </summary>
	//! <param name="rBase">参照船</param>
	//-----------------------------------------------------------------
	public void Clone( S_INFO_SHIP rBase ) {
		// The reference-type fields are shared with rBase, not copied: the UID, the emblem UID,
		// the rental parts, skill and skill-point arrays. Writing into one ship's array changes
		// the other. The parts array alone is copied.
		m_rUID = rBase.UID;
		// Plain value fields are copied one for one.
		m_nKindID = rBase.KIND_ID;
		m_strName = rBase.NAME;
		// Reads the source's protected fields directly, which C# allows between instances of the
		// same class.
		m_nState = rBase.m_nState;
		m_nPresetFlag = rBase.m_nPresetFlag;
		m_nCondition = rBase.m_nCondition;
		m_nCrew = rBase.m_nCrew;
		// Current durability and condition are copied as they are, with no recompute from
		// MAX_DURABILITY.
		m_nDurability = rBase.m_nDurability;
		m_nMaxParts= rBase.m_nMaxParts;
		// A copy, so SetNewShipAttr clearing slots on this ship leaves rBase's parts in place.
		m_arPartsUID = (ulong[])rBase.PARTS.Clone();
		// Colours, base maximums and attribute follow.
		m_nSymbolCol = rBase.m_nSymbolCol;
		m_nSailCol = rBase.m_nSailCol;
		m_nBodyCol = rBase.m_nBodyCol;
		m_nMaxDurability = rBase.m_nMaxDurability;
		m_nMaxCrew = rBase.m_nMaxCrew;
		m_nMaxCargo = rBase.m_nMaxCargo;
		m_nMaxCruseRange = rBase.m_nMaxCruseRange;
		m_nAttack = rBase.m_nAttack;
		m_nDefense = rBase.m_nDefense;
		m_eAttr = rBase.m_eAttr;
		// This takes the same array object as rBase.
		m_arRentalPartsID = rBase.RENTAL_PARTS_ID;
		// The source's skill-point array is shared, not copied.
		m_arRentalSkillPoint = rBase.m_arRentalSkillPoint;
		m_nAptitudeBP = rBase.m_nAptitudeBP;
		m_nModelID = rBase.m_nModelID;
		m_nStillID = rBase.m_nStillID;
		// The summed part bonuses are copied directly, so the clone shows the same totals without
		// calling InitShipParts. Fields not assigned in this method (current cargo and cruise
		// range, wave resistance, rental additions, price, max enhance count) keep this object's
		// earlier values.
		m_nAddAttack = rBase.m_nAddAttack;
		m_nAddDefense = rBase.m_nAddDefense;
		m_nAddDurability = rBase.m_nAddDurability;
		m_nAddCrew = rBase.m_nAddCrew;
		m_nLuck = rBase.m_nLuck;
		m_nDefL = rBase.m_nDefL;
		m_nDefM = rBase.m_nDefM;
		m_nDefS = rBase.m_nDefS;
		// Skill IDs are shared with rBase through the same array.
		m_arShipSkill = rBase.m_arShipSkill;
		m_rEmblemUID = rBase.EMBLEM_UID;
		// The enhancement values are read through the public properties, which return the raw
		// fields.
		m_nRentalEmblemID = rBase.RENTAL_EMBLEM_ID;
		m_nEnhanceNum = rBase.ENHANCE_NUM;
		m_nEnhanceDurability = rBase.ENHANCE_DURABILITY;
		m_nEnhanceCruise = rBase.ENHANCE_CRUISE;
		m_nEnhanceCargo = rBase.ENHANCE_CARGO;
		m_nEnhanceCrew = rBase.ENHANCE_CREW;
		m_nEnhanceAttack = rBase.ENHANCE_ATTACK;
		m_nEnhanceDefence = rBase.ENHANCE_DEFENCE;
		m_nEnhanceDefShort = rBase.ENHANCE_DEF_S;
		m_nEnhanceDefMiddle = rBase.ENHANCE_DEF_M;
		m_nEnhanceDefLong = rBase.ENHANCE_DEF_L;
	}

	//-----------------------------------------------------------------
	//! <summary>
	//! 積み荷の重量
	//! </summary>
	//-----------------------------------------------------------------
	public int GetWeight() {
		// Looks up the ship's position in the player's fleet by UID, then asks the trade-goods
		// list for the weight loaded at that position. It depends on this ship being in the
		// player's fleet.
		int nOrder = MgrGVPlayer.FLEET.GetShipOrderByUID( UID );
		// 積み荷一覧から積載量を求める
		return MgrGVPlayer.TRADEGOODS_LIST.GetWeightByOrder(nOrder);
	}
	//------------------------
	//	耐久値
	//------------------------
	//-----------------------------------------------------------------
	//! <summary>
	//! 耐久値・コンディションの連動
	//! </summary>
	//! <param name="nVal">耐久値</param>
	//-----------------------------------------------------------------
	public void SetDurability( int nVal ) {
		// Stores the value as given, with no clamp. Only the derived condition is clamped.
		m_nDurability = nVal;
		// Condition is durability as a percentage of MAX_DURABILITY, rounded up and clamped to
		// 0..100. For example, 183 of 250 gives 73.2, so 74.
		m_nCondition = (byte)Mathf.Clamp( Mathf.CeilToInt(100f * m_nDurability / MAX_DURABILITY), 0, 100 );
	}
	//-----------------------------------------------------------------
	//! <summary>
	//! コンディション・耐久値の連動
	//! </summary>
	//! <param name="nVal">コンディション</param>
	//-----------------------------------------------------------------
	public void SetCondition( byte nVal ) {
		// The reverse of SetDurability, with durability rounded up again. For example, condition
		// 73 on a max of 250 gives 182.5, so 183. The pair do not round-trip exactly: 73 → 183 →
		// 74.
		m_nCondition = nVal;
		// Uses the MAX_DURABILITY total, so part bonuses must already be summed for the result to
		// be current.
		m_nDurability = Mathf.CeilToInt( MAX_DURABILITY*m_nCondition/100f );
	}
	//------------------------
	//	乗員
	//------------------------
	//-----------------------------------------------------------------
	//! <summary>
	//! 乗員数をセットする
	//! </summary>
	//! <param name="nCrew">乗員数</param>
	//-----------------------------------------------------------------
	public void SetCrew( int nCrew ) {
		// Clamps to 0..MAX_CREW before casting, so negative input becomes 0 and no value overflows
		// the ushort.
		m_nCrew = (ushort)Mathf.Clamp( nCrew, 0, MAX_CREW );
	}

	//--------------------
	// マスタから取得系
	//--------------------
	public int GetSymbolID() {
		// The emblem UID is resolved to a master part ID through the player's parts list.
		ulong nUID =EMBLEM_UID.ID;
		int nFixID = MgrGVPlayer.SHIP_PARTS_LIST.GetFixID( nUID );
		// A non-positive fix ID means the UID was not resolved, and 0 is returned.
		if( nFixID > 0 ) {
			S_FIX_SHIP_PARTS rParts = MgrGVFix.FindDataShipParts(nFixID);
			// The master ID is returned only when its master record is a SYMBOL kind part. Any
			// other kind, or a missing record, returns 0.
			if( rParts != null && rParts.KIND == (int)E_SHIP_EQUIPMENT_KIND.SYMBOL ) {
				return nFixID;
			}
		}
		return 0;
	}
	public int GetRentalSymbolID() {
		// Rental and match ships hold the emblem's master ID directly, so only the kind check
		// remains.
		S_FIX_SHIP_PARTS rParts = MgrGVFix.FindDataShipParts(m_nRentalEmblemID);
		if( rParts != null && rParts.KIND == (int)E_SHIP_EQUIPMENT_KIND.SYMBOL ) {
			return m_nRentalEmblemID;
		}
		return 0;
	}

	//--------------------
	// 艦が装備しているパーツ系
	//--------------------
	//-----------------------------------------------------------------
	//! <summary>
	//! パーツマスターID
	//! </summary>
	//! <param name="nIndex">装備スロット</param>
	//-----------------------------------------------------------------
	public int GetPartFixID(int nIndex) {
		// Indexes at or beyond MAX_PARTS return 0. A slot holding UID 0 is passed on to the parts
		// list as it is.
		if( nIndex < MAX_PARTS ){
			// パーツUIDからパーツマスターIDに解決
			ulong nUID =PARTS[nIndex];
			// Turns the player-owned part UID in that slot into its master ID.
			return MgrGVPlayer.SHIP_PARTS_LIST.GetFixID( nUID );
		}
		return 0;
	}
	public int GetEmblemPartsFixID() {
		// Uses the overload of GetFixID that takes the emblem's S_INFO_UID object.
		return MgrGVPlayer.SHIP_PARTS_LIST.GetFixID( EMBLEM_UID );
	}

	public int GetPartUpgradeBonus(int nIndex) {
		// Same slot check as GetPartFixID. The upgrade bonus comes from the player's parts list.
		if( nIndex < MAX_PARTS ){
			ulong nUID =PARTS[nIndex];
			return MgrGVPlayer.SHIP_PARTS_LIST.GetUpgradeBonus( nUID );
		}
		return 0;
	}

	public int GetPartUpgradeCount(int nIndex) {
		// Same slot check. It returns how many times the part in that slot was upgraded.
		if( nIndex < MAX_PARTS ){
			ulong nUID =PARTS[nIndex];
			return MgrGVPlayer.SHIP_PARTS_LIST.GetUpgradeCount( nUID );
		}
		return 0;
	}

	public bool IsUseUpgradeParts() {
		// True as soon as any usable slot has an upgrade bonus above 0. With MAX_PARTS 0 the loop
		// does not run and the result is false.
		for( int i=0; i<MAX_PARTS; i++ ) {
			int nUpValue = GetPartUpgradeBonus(i);
			if( nUpValue > 0 ) {
				return true;
			}
		}
		return false;
	}
	/// <summary>
	/// Finds the player part in the slot and reports its lock flag. An out-of-range slot or an
	/// unknown UID gives false.
	/// </summary>
	public bool GetPartLockFlag(int nIndex) {
		if( nIndex < MAX_PARTS ){
			ulong nUID = PARTS[nIndex];
			S_INFO_SHIP_PART rPart = MgrGVPlayer.SHIP_PARTS_LIST.Find( nUID );
			if( rPart != null ) {
				return rPart.IsLock();
			}
		}
		return false;
	}
	public int GetAttrIcon() {
		// Maps the attack attribute to an icon number. Any value other than MIDDLE or SHORT,
		// including unknown ones, falls through to the LONG icon.
		switch(m_eAttr){
			default:
			case E_BATTLE_ATTR.LONG:	return 275;
			case E_BATTLE_ATTR.MIDDLE:	return 276;
			case E_BATTLE_ATTR.SHORT:	return 277;
		}
	}

	//-----------------------------------------------------------------
	//! <summary>
	//! 艦が装着しているパーツのセット
	//! </summary>
	//! <param name="arParts">array</param>
	//-----------------------------------------------------------------
	public void SetParts( ulong[] arParts ) {
		// Stores the caller's array itself. Later writes by either side show in both, and the
		// array should keep at least MAX_PARTS elements.
		m_arPartsUID = arParts;
	}
	//-----------------------------------------------------------------
	//! <summary>
	//! 艦が装着している旗のセット
	//! </summary>
	//! <param name="rEmblem">UID</param>
	//-----------------------------------------------------------------
	public void SetEmblem( S_INFO_UID rEmblem ) {
		// Only stores the UID. The emblem's stat bonus appears after InitShipParts runs again.
		m_rEmblemUID = rEmblem;
	}

	//----------------------
	// パーツのステータス最新化
	//----------------------
	//-----------------------------------------------------------------
	//! <summary>
	//! 艦隊船のパーツのステータスを最新化
	//! </summary>
	//-----------------------------------------------------------------
	public void InitRentalShipParts() {
		// Zeroing first makes this rebuild repeatable. Without it, each call would add the bonuses
		// on top of the previous sums.
		ClearPartsStats();
		// Loops over MAX_PARTS slots. Slots with ID 0 and IDs with no master record add nothing.
		for( int i = 0; i < MAX_PARTS; i++ ) {
			if( m_arRentalPartsID[i] > 0 ) {
				S_FIX_SHIP_PARTS rMasterParts = MgrGVFix.FindDataShipParts( m_arRentalPartsID[i] );
				if( rMasterParts == null ) {
					continue;
				}

				// addtype
				switch( rMasterParts.ADD_TYPE ) {
				// ADD_TYPE picks the stat: 1 durability, 2 attack, 3 crew, 4 luck, 6/7/8
				// short/middle/long defence, 9 defense. Any other type adds nothing.
				case 2:		m_nAddAttack += rMasterParts.ADD_VALUE;		break;	// attack
				case 9:		m_nAddDefense += rMasterParts.ADD_VALUE;	break;	// defense
				case 1:		m_nAddDurability += rMasterParts.ADD_VALUE;	break;	// durability
				case 3:		m_nAddCrew += rMasterParts.ADD_VALUE;		break;	// crew
				case 4:		m_nLuck += rMasterParts.ADD_VALUE;			break;	// luck
				case 6:		m_nDefS += rMasterParts.ADD_VALUE;			break;	// short
				case 7:		m_nDefM += rMasterParts.ADD_VALUE;			break;	// middle
				case 8:		m_nDefL += rMasterParts.ADD_VALUE;			break;	// long
				}

				// rental補強値
				switch( rMasterParts.ADD_TYPE ) {
				// The slot's rental addition goes to the same stat as its part. For example, an
				// attack part with ADD_VALUE 40 and addition 12 adds 52 to m_nAddAttack.
				case 2:		m_nAddAttack	+= m_arRentalPartsAddition[i];	break;	// attack
				case 9:		m_nAddDefense	+= m_arRentalPartsAddition[i];	break;	// defense
				case 1:		m_nAddDurability+= m_arRentalPartsAddition[i];	break;	// durability
				case 3:		m_nAddCrew		+= m_arRentalPartsAddition[i];	break;	// crew
				case 4:		m_nLuck			+= m_arRentalPartsAddition[i];	break;	// luck
				case 6:		m_nDefS			+= m_arRentalPartsAddition[i];	break;	// short
				case 7:		m_nDefM			+= m_arRentalPartsAddition[i];	break;	// middle
				case 8:		m_nDefL			+= m_arRentalPartsAddition[i];	break;	// long
				}
			}
		}

		// 旗のステータスも追加
		S_FIX_SHIP_PARTS rMasterEmblem = MgrGVFix.FindDataShipParts( m_nRentalEmblemID );
		// The emblem adds only its master ADD_VALUE, with no per-slot addition.
		if( rMasterEmblem != null ) {
			switch( rMasterEmblem.ADD_TYPE ) {
			case 2:	m_nAddAttack += rMasterEmblem.ADD_VALUE;	break;	// attack
			case 9: m_nAddDefense += rMasterEmblem.ADD_VALUE;	break;	// defense
			case 1:	m_nAddDurability += rMasterEmblem.ADD_VALUE;	break;	// durability
			case 3:	m_nAddCrew += rMasterEmblem.ADD_VALUE;	break;	// crew
			case 4:	m_nLuck += rMasterEmblem.ADD_VALUE;		break;	// luck
			case 6:	m_nDefS += rMasterEmblem.ADD_VALUE;		break;	// short
			case 7:	m_nDefM += rMasterEmblem.ADD_VALUE;		break;	// middle
			case 8:	m_nDefL += rMasterEmblem.ADD_VALUE;		break;	// long
			}
		}

		// MAX_DURABILITY now includes the new part bonuses, so durability is rebuilt from
		// condition. For example, a total of 600 at condition 100 gives 600.
		m_nDurability = Mathf.CeilToInt( MAX_DURABILITY*m_nCondition/100f );
	}
	//-----------------------------------------------------------------
	//! <summary>
	//! 艦パーツのステータスを最新化
	//! </summary>
	//-----------------------------------------------------------------
	public void InitShipParts() {
		// Same rebuild as InitRentalShipParts, but for owned ships. Slots hold player UIDs that
		// must be resolved to master IDs.
		ClearPartsStats();
		for( int i = 0; i < MAX_PARTS; i++ ) {
			if( m_arPartsUID[i] > 0 ) {
				// The UID goes to a master ID through the player's parts list, then to the master
				// part record. Unresolvable parts are skipped.
				S_FIX_SHIP_PARTS rMasterParts = MgrGVFix.FindDataShipParts( MgrGVPlayer.SHIP_PARTS_LIST.GetFixID(m_arPartsUID[i]) );
				if(rMasterParts == null)continue;

				// addtype
				switch( rMasterParts.ADD_TYPE ) {
				// ADD_TYPE picks the stat the same way as in InitRentalShipParts.
				case 2:		m_nAddAttack += rMasterParts.ADD_VALUE;		break;	// attack
				case 9:		m_nAddDefense += rMasterParts.ADD_VALUE;	break;	// defense
				case 1:		m_nAddDurability += rMasterParts.ADD_VALUE;	break;	// durability
				case 3:		m_nAddCrew += rMasterParts.ADD_VALUE;		break;	// crew
				case 4:		m_nLuck += rMasterParts.ADD_VALUE;			break;	// luck
				case 6:		m_nDefS += rMasterParts.ADD_VALUE;			break;	// short
				case 7:		m_nDefM += rMasterParts.ADD_VALUE;			break;	// middle
				case 8:		m_nDefL += rMasterParts.ADD_VALUE;			break;	// long
				}

				// 強化値
				switch( rMasterParts.ADD_TYPE ) {
				// The part's own upgrade bonus, taken from the player's parts list, goes to the
				// same stat. For example, a defense part with ADD_VALUE 30 upgraded by 8 adds 38.
				case 2:		m_nAddAttack	+= MgrGVPlayer.SHIP_PARTS_LIST.GetUpgradeBonus( m_arPartsUID[i] );	break;	// attack
				case 9:		m_nAddDefense	+= MgrGVPlayer.SHIP_PARTS_LIST.GetUpgradeBonus( m_arPartsUID[i] );	break;	// defense
				case 1:		m_nAddDurability+= MgrGVPlayer.SHIP_PARTS_LIST.GetUpgradeBonus( m_arPartsUID[i] );	break;	// durability
				case 3:		m_nAddCrew		+= MgrGVPlayer.SHIP_PARTS_LIST.GetUpgradeBonus( m_arPartsUID[i] );	break;	// crew
				case 4:		m_nLuck			+= MgrGVPlayer.SHIP_PARTS_LIST.GetUpgradeBonus( m_arPartsUID[i] );	break;	// luck
				case 6:		m_nDefS			+= MgrGVPlayer.SHIP_PARTS_LIST.GetUpgradeBonus( m_arPartsUID[i] );	break;	// short
				case 7:		m_nDefM			+= MgrGVPlayer.SHIP_PARTS_LIST.GetUpgradeBonus( m_arPartsUID[i] );	break;	// middle
				case 8:		m_nDefL			+= MgrGVPlayer.SHIP_PARTS_LIST.GetUpgradeBonus( m_arPartsUID[i] );	break;	// long
				}
			}
		}

		// 旗のステータスも追加
		S_FIX_SHIP_PARTS rMasterEmblem = MgrGVFix.FindDataShipParts( MgrGVPlayer.SHIP_PARTS_LIST.GetFixID(m_rEmblemUID) );
		// The emblem resolves through the player's list too, and adds only its ADD_VALUE.
		if( rMasterEmblem != null ) {
			switch( rMasterEmblem.ADD_TYPE ) {
			case 2:	m_nAddAttack += rMasterEmblem.ADD_VALUE;	break;	// attack
			case 9: m_nAddDefense += rMasterEmblem.ADD_VALUE;	break;	// defense
			case 1:	m_nAddDurability += rMasterEmblem.ADD_VALUE;	break;	// durability
			case 3:	m_nAddCrew += rMasterEmblem.ADD_VALUE;	break;	// crew
			case 4:	m_nLuck += rMasterEmblem.ADD_VALUE;		break;	// luck
			case 6:	m_nDefS += rMasterEmblem.ADD_VALUE;		break;	// short
			case 7:	m_nDefM += rMasterEmblem.ADD_VALUE;		break;	// middle
			case 8:	m_nDefL += rMasterEmblem.ADD_VALUE;		break;	// long
			}
		}

		// Keeps durability in step with condition after MAX_DURABILITY changes.
		m_nDurability = Mathf.CeilToInt( MAX_DURABILITY*m_nCondition/100f );
	}
	//-----------------------------------------------------------------
	//! <summary>
	//! 艦パーツのステータスをクリア
	//! </summary>
	//-----------------------------------------------------------------
	public void ClearPartsStats() {
		// Resets every part-derived field. Base, enhancement and current values are left alone.
		m_nAddAttack = 0;
		m_nAddDefense = 0;
		m_nAddDurability = 0;
		m_nAddCrew = 0;
		m_nLuck = 0;
		m_nDefL = 0;
		m_nDefM = 0;
		m_nDefS = 0;
	}

	//--------------------------------
	// ステータス系
	//--------------------------------
	//-----------------------------------------------------------------
	//! <summary>
	//! 攻撃力
	//! </summary>
	//-----------------------------------------------------------------
	public int GetAttackValue(int nBP, int nMoral) {
		// Starts from the capped ATTACK total, which already includes part bonuses and
		// enhancements.
		float fValue = ATTACK;		// base attack
		fValue = Mathf.Min(fValue, 999);
		// 帆のバトルボーナス
		float fBPBonus = (float)nBP;
		// Each 100 BP adds one point, so 300 BP adds 3.
		fValue += fBPBonus / 100f;
		// 乗員の士気による補正
		float fDemoB = Mathf.Max( (float)nMoral+150f, 1f );
		// Morale factor (nMoral+150)/200, floored at 1/200: morale 50 keeps the value, and morale
		// -150 or less leaves 0.5% of it.
		fValue = fValue*fDemoB/200f;

		// 上限値 1.5*適正BP
		// 適正BP以下 補正0.5～1
		// 適正BP以上 補正1～2
		float fMaxBPRange = 1.5f * (float)APTITUDE_BP;
		// The BP factor is (BP+aptitude)/(1.5×aptitude). BP at half the aptitude gives 1, and BP
		// at twice the aptitude gives the cap of 2. Worked example: ATTACK 400, BP 300, morale 50,
		// aptitude 200 gives 403, then 403, then ×1.667 ≈ 671.
		float fAdj = ( (float)nBP+(float)APTITUDE_BP ) / fMaxBPRange;
		fAdj = Mathf.Clamp( fAdj, 0.5f, 2f );
		fValue *= fAdj;

		// The cast truncates toward zero.
		return (int)fValue;
	}

	//-----------------------------------------------------------------
	//! <summary>
	//! 守備力
	//! </summary>
	//-----------------------------------------------------------------
	public int GetDefenceValue(int nBP, int nMoral) {
		// Same pipeline as GetAttackValue, starting from the capped DEFENSE total.
		float fValue = DEFENSE;		// base defense
		fValue = Mathf.Min(fValue, 999);

		// 帆のバトルボーナス
		float fBPBonus = (float)nBP;
		// After this BP step, the value is scaled by morale, (nMoral+150)/200, and by condition,
		// (CONDITION+100)/200. Condition 100 keeps the value and condition 0 halves it.
		fValue += fBPBonus / 100f;

		// 乗員の士気による補正
		fValue = fValue*((float)nMoral+150f)/200f;

		// 耐久度による補正
		fValue = fValue*((float)CONDITION+100f)/200f;

		// 上限値 1.5*適正BP
		// 適正BP以下 補正0.5～1
		// 適正BP以上 補正1～2
		float fMaxBPRange = 1.5f * (float)APTITUDE_BP;
		// Same BP factor as attack. Example: DEFENSE 300, BP 200, morale 50, condition 60,
		// aptitude 200 gives 302, then 302, then 241.6, then ×1.333 ≈ 322.
		float fAdj = ((float)nBP + (float)APTITUDE_BP) / fMaxBPRange;
		fAdj = Mathf.Clamp( fAdj, 0.5f, 2f );
		fValue *= fAdj;

		return (int)fValue;
	}

	//-----------------------------------------------------------------
	//! <summary>
	//! 帆の値と殺しカードBonus
	//! </summary>
	//-----------------------------------------------------------------
	public int CalcBP( S_INFO_CARD rCard, bool bEnableKillerCard=true ) {
		// With no card, a fixed BP of 300 is used.
		if( rCard == null ) {
			return 300;
		}

		// Otherwise the card's BP power is used, adjusted below by the current event's card ratio.
		int nBP = rCard.GetPower(E_OFFICER_POW_KIND.BP);
		// 有効ならカード補正
		if( bEnableKillerCard && MgrGVPlayer.EVENT_LIST.IsBattleEventEffect()) {
			S_FIX_EVENT_KILLERCARD rEventKillerCard = MgrGVFix.FindDataEventKillerCard(MgrGVPlayer.EVENT_LIST.CURRENT_ID);
			if(rEventKillerCard == null) return nBP;

			int rate = rEventKillerCard.GetKillerCardRatio((ushort)MgrGVPlayer.EVENT_LIST.CURRENT_ID, rCard.ID);
			// The ratio is a percentage applied with integer math. For example, rate 150 on BP 400
			// gives 600, and rate 100 leaves BP unchanged.
			if(rate != 100){
				nBP = nBP * rate / 100;
			}
		}

		return nBP;
	}

	//-----------------------------------------------------------------
	//! <summary>
	//! 攻撃力
	//! </summary>
	//! <param name="rBPCap">帆のカード</param>
	//! <param name="nAddBP">BPを足して計算(旗艦BPボーナス)</param>
	//-----------------------------------------------------------------
	public int GetAttack( S_INFO_CARD rBPCap=null, bool bEnableKillerCard=true, int nAddBP = 0 ) {
		// nAddBP is added after the card ratio, so it is not scaled by it. Morale is the fleet's
		// crew quality.
		int nBP = CalcBP( rBPCap, bEnableKillerCard );
		// サーバ計算に合わせ、AttackValueの計算はここで行う
		return GetAttackValue( nBP+nAddBP, MgrGVPlayer.FLEET.CREW_QUALITY );
	}

	//-----------------------------------------------------------------
	//! <summary>
	//! 守備力
	//! </summary>
	//! <param name="rBPCap">帆のカード</param>
	//! <param name="nAddBP">BPを足して計算(旗艦BPボーナス)</param>
	//-----------------------------------------------------------------
	public int GetDefense( S_INFO_CARD rBPCap=null, bool bEnableKillerCard=true, int nAddBP = 0 ) {
		// Same BP path as GetAttack, passed to the defence formula.
		int nBP = CalcBP( rBPCap, bEnableKillerCard );
		// サーバ計算に合わせ、DefValueの計算はここで行う
		return GetDefenceValue( nBP+nAddBP, MgrGVPlayer.FLEET.CREW_QUALITY );
	}

	//-----------------------------------------------------------------
	//! <summary>
	//! 特定のスキル効果の効果量を計算
	//! </summary>
	//-----------------------------------------------------------------
	public int GetShipSkillEffectValue( E_SKILL_SHIP_SKILL_EFFECT eEffect ){
		// Sums EFFECT_VALUE over the ship's skills of the requested kind that its skill points can
		// cover.
		int nValue	= 0;
		// Skill points come from the fleet by this ship's UID. Rental points are not counted here.
		int SP		= MgrGVPlayer.FLEET.GetShipSkillPoint(m_rUID);
		int SP_temp = 0;
		for (int i = 0; i < 3; i++)
		{
			// スキル未習得の場合スキップ
			if(m_arShipSkill[i] == 0) continue;

			// スキルデータ取得
			S_FIX_SHIP_SKILL rData = MgrGVFix.FindDataShipSkill(m_arShipSkill[i]);
			if(rData == null)	continue;

			// Points are spent in slot order, and each skill needs the running total. For example,
			// with needs of 10, 20 and 30 and 35 points, the first two pass (10, 30) and the third
			// fails (60).
			SP_temp += rData.NEED_SKILL_POINT;
			// Empty slots and skills with no master record add nothing to the running total.
			if(SP < SP_temp)continue;	//所持スキルポイント

			// 効果取得
			if( rData.EFFECT_KIND == (int)eEffect ){
				// 効果量加算
				nValue += rData.EFFECT_VALUE;
			}
		}
		return nValue;
	}

	//-----------------------------------------------------------------
	//! <summary>
	//! 特定のスキル効果のものをリストに渡す
	//! </summary>
	//-----------------------------------------------------------------
	public void AddValidShipSkillList( E_SKILL_SHIP_SKILL_EFFECT eEffect, ref List<S_FIX_SHIP_SKILL> arShipSkillList, bool bRental = false ){
		// Same cumulative skill-point rule as GetShipSkillEffectValue, but matching skills are
		// added to the caller's list instead of being summed.
		int SP		= MgrGVPlayer.FLEET.GetShipSkillPoint(m_rUID);
		// For borrowed ships, the three rental skill-point bytes are added to the points before
		// checking.
		if( bRental ) {
			foreach( byte nRentalValue in m_arRentalSkillPoint ) {
				SP		+= nRentalValue;
			}
		}
		int SP_temp = 0;
		for ( int i = 0; i < 3; i++ )
		{
			// スキル未習得の場合スキップ
			if(m_arShipSkill[i] == 0) continue;

			// スキルデータ取得
			S_FIX_SHIP_SKILL rData = MgrGVFix.FindDataShipSkill( m_arShipSkill[i] );
			if( rData == null ) continue;

			// The running need grows in slot order, and a skill is taken only while the total
			// stays within the points.
			SP_temp += rData.NEED_SKILL_POINT;
			if( SP < SP_temp ) continue;	//所持スキルポイント

			// リストに同じスキルIDがある場合はスキップ
			if( arShipSkillList.Contains( rData ) ) continue;

			// 効果取得
			if( rData.EFFECT_KIND == (int)eEffect ){
				// 効果量加算
				arShipSkillList.Add( rData );
			}
		}
	}

	//-----------------------------------------------------------------
	//! <summary>
	//! 自動修理可能な補修度合を返却
	//! </summary>
	//-----------------------------------------------------------------
	public int GetShipRepairValue() {
		// 自動修理可能度合
		int nRepairValue = MAX_FREE_REPAIR;
		// 自動修理可能度合上昇スキルを持っていれば上昇
		int nUpEffect = GetShipSkillEffectValue( E_SKILL_SHIP_SKILL_EFFECT.NORMAL_REPAIR_UP );
		// Later checks override earlier ones. VIP 9–10 gives 85, VIP 11 or above gives 90, a
		// repair-up skill gives 90, and the season CP check gives 90. For example, VIP 10 with no
		// skill or season gives 85.
		int nVipLv = MgrGVPlayer.STATUS.VIP_LEVEL;
		if( nVipLv > 8 && nVipLv < 11 ) {
			nRepairValue = MAX_FREE_REPAIR_WITH_VIP9;
		}
		else if( nVipLv > 10 ) {
			nRepairValue = MAX_FREE_REPAIR_WITH_VIP11;
		}

		if( nUpEffect > 0 ) {
			nRepairValue = MAX_FREE_REPAIR_WITH_SHIP_SKILL;
		}

		if( MgrGVPlayer.SEASON_CP.CheckRepairValue() ) {
			nRepairValue = MAX_FREE_REPAIR_SEASON_CP;
		}

		// Every candidate is at least MAX_FREE_REPAIR, so with the current constants this only
		// keeps 80 as the floor.
		return Mathf.Max( nRepairValue, MAX_FREE_REPAIR );
	}

	//-----------------------------------------------------------------
	//! <summary>
	//! 次の向上値
	//! </summary>
	//-----------------------------------------------------------------
	public int GetNextEnhanceVal( E_SHIP_SHIP_ENHANCE_KIND eKind, bool isJewel ) {
		// A missing master record logs an error and returns 0.
		S_FIX_SHIP_BASE rMasterShipBase = MgrGVFix.FindDataShipBase( KIND_ID );
		if(rMasterShipBase == null){
			Debug.LogError("No data! Ship kind is " + KIND_ID);
			return 0;
		}
		int _targetval = 0;
		int _addval = 0;
		// _targetval is the stat's base value, and _addval is how much it has already been
		// enhanced. The three range defences have no base, so their _targetval is 0.
		switch(eKind){
		case E_SHIP_SHIP_ENHANCE_KIND.SHIP_LIFE:	_targetval = m_nMaxDurability;		_addval = m_nEnhanceDurability;			break;
		case E_SHIP_SHIP_ENHANCE_KIND.CRUISING:		_targetval = m_nMaxCruseRange;		_addval = m_nEnhanceCruise;				break;
		case E_SHIP_SHIP_ENHANCE_KIND.CARGO:			_targetval = m_nMaxCargo;			_addval = m_nEnhanceCargo;				break;
		case E_SHIP_SHIP_ENHANCE_KIND.CREW_NUM:		_targetval = m_nMaxCrew;			_addval = m_nEnhanceCrew;				break;
		case E_SHIP_SHIP_ENHANCE_KIND.ATTACK:		_targetval = m_nAttack;				_addval = m_nEnhanceAttack;				break;
		case E_SHIP_SHIP_ENHANCE_KIND.ARMOR:			_targetval = m_nDefense;			_addval = m_nEnhanceDefence;			break;
		case E_SHIP_SHIP_ENHANCE_KIND.DEFENCE_SHORT_RANGE:	_targetval = 0;				_addval = m_nEnhanceDefShort;	break;
		case E_SHIP_SHIP_ENHANCE_KIND.DEFENCE_MIDDLE_RANGE:	_targetval = 0;				_addval = m_nEnhanceDefMiddle;	break;
		case E_SHIP_SHIP_ENHANCE_KIND.DEFENCE_LONG_RANGE:	_targetval = 0;				_addval = m_nEnhanceDefLong;	break;
		// An unknown kind logs and leaves both values 0, which leads to the first-enhancement
		// branch of the default case below.
		default:
			Debug.LogError("Add case ... : "+eKind);
			break;
		}
		int _addvalue = 0;
		switch(eKind){
		case E_SHIP_SHIP_ENHANCE_KIND.DEFENCE_SHORT_RANGE:
		case E_SHIP_SHIP_ENHANCE_KIND.DEFENCE_MIDDLE_RANGE:
		case E_SHIP_SHIP_ENHANCE_KIND.DEFENCE_LONG_RANGE:
			// A range defence is treated as never enhanced when its own enhancement amount is 0.
			// The total m_nEnhanceNum does not matter here.
			if(_addval == 0){
				// スロット数×2+5（初改造は固定値）
				_addvalue = 5 + rMasterShipBase.SLOT*2;
			}else{
				// (元値×0.03)＋船のスロット数
				_addvalue = (int)Mathf.Ceil(m_nDefense*0.03f + rMasterShipBase.SLOT);
			}
			break;
		// Other stats: the first gain is ceil(base×0.06 + SLOT×1.5), and later gains are
		// ceil(base×0.03 + SLOT×0.75). For example, base attack 200 with SLOT 4 gives 18 first,
		// then 9.
		default:
			if(_addval == 0){
				// (元値×0.06)＋船の「スロット数」×1.5（初改造のみ）
				_addvalue = (int)Mathf.Ceil(_targetval*0.06f + rMasterShipBase.SLOT*1.5f);
			}else{
				// (元値×0.03)＋船の「スロット数」×0.75
				_addvalue = (int)Mathf.Ceil(_targetval*0.03f + rMasterShipBase.SLOT*0.75f );
			}
			break;
		}
		// Non-jewel enhancement gives half, rounded down by the shift. For example, 18 becomes 9
		// and 9 becomes 4.
		if(!isJewel){
			_addvalue >>= 1;
		}
		return _addvalue;
	}

	//-----------------------------------------------------------------
	//! <summary>
	//! 次の向上のための費用
	//! </summary>
	//-----------------------------------------------------------------
	public int GetEnhanceCost( E_SHIP_SHIP_ENHANCE_KIND eKind, bool isJewel ) {
		int iRet = 0;

		// The cost record is per kind. If it is missing, -1 is returned so the caller can tell it
		// apart from a real cost.
		S_FIX_SHIP_ENHANCE_COST rCost = MgrGVFix.GetArrayShipEnhanceCost().GetData(eKind);
		if( rCost == null ) return -1;

		int _cost = 0;
		if(isJewel){
			_cost = rCost.NEED_JEWEL;
		}else{
			_cost = rCost.NEED_SILVER;
		}

		// Each earlier enhancement of any kind adds 20% to the price. For example, a base cost of
		// 1000 after 3 enhancements gives 1000×1.6 = 1600.
		float enhancePerTime = ((float)100 + (float)ENHANCE_NUM*20) / 100;
		iRet = (int)Mathf.FloorToInt(_cost * enhancePerTime);

		return iRet;
	}

	//-----------------------------------------------------------------
	//! <summary>
	//! 向上名
	//! </summary>
	//-----------------------------------------------------------------
	public static string GetKindName( E_SHIP_SHIP_ENHANCE_KIND eKind ) {
		// A static lookup of the display name for each enhancement kind. An unknown kind logs an
		// error and returns the empty string.
		string strRet = string.Empty;

		switch( eKind ) {
		case E_SHIP_SHIP_ENHANCE_KIND.SHIP_LIFE:			strRet = MgrGVFix.GetMes( E_SYS_MES.Info_INFO_SHIP_LIFE );				break; 
		case E_SHIP_SHIP_ENHANCE_KIND.CRUISING:				strRet = MgrGVFix.GetMes( E_SYS_MES.Info_INFO_SHIP_CRUSING_RANGE );		break; 
		case E_SHIP_SHIP_ENHANCE_KIND.CARGO:					strRet = MgrGVFix.GetMes( E_SYS_MES.Info_INFO_SHIP_LOADAGE );			break; 
		case E_SHIP_SHIP_ENHANCE_KIND.CREW_NUM:				strRet = MgrGVFix.GetMes( E_SYS_MES.Info_INFO_SHIP_SAILOR_NUM );		break; 
		case E_SHIP_SHIP_ENHANCE_KIND.ATTACK:				strRet = MgrGVFix.GetMes( E_SYS_MES.Info_INFO_SHIP_ATTACK );			break; 
		case E_SHIP_SHIP_ENHANCE_KIND.ARMOR:					strRet = MgrGVFix.GetMes( E_SYS_MES.Info_INFO_SHIP_ARMOR );			break; 
		case E_SHIP_SHIP_ENHANCE_KIND.DEFENCE_SHORT_RANGE:		strRet = MgrGVFix.GetMes( E_SYS_MES.Info_INFO_SHIP_PARTS_EFFECT_DEFENCE_SHORT_RANGE );	break; 
		case E_SHIP_SHIP_ENHANCE_KIND.DEFENCE_MIDDLE_RANGE:	strRet = MgrGVFix.GetMes( E_SYS_MES.Info_INFO_SHIP_PARTS_EFFECT_DEFENCE_MIDDLE_RANGE );	break; 
		case E_SHIP_SHIP_ENHANCE_KIND.DEFENCE_LONG_RANGE:		strRet = MgrGVFix.GetMes( E_SYS_MES.Info_INFO_SHIP_PARTS_EFFECT_DEFENCE_LONG_RANGE );	break; 
		default:
			Debug.LogError("Add case ... : "+eKind);
			break;
		}

		return strRet;
	}

	//-----------------------------------------------------------------
	//! <summary>
	//! 設計図のレンジを算出
	//! 1〜7
	//! </summary>
	//-----------------------------------------------------------------
	public int CalcBluePrintRank() {
		// Rank starts at 1. Extra slots over the kind's master SLOT and base stats above the
		// master values raise it.
		int nRank = 1;

		S_FIX_SHIP_BASE rShipMaster = MgrGVFix.FindDataShipBase( m_nKindID );
		// Two extra slots return the top rank 7 at once. With no master record, the rank stays 1.
		if( rShipMaster != null ) {
			// 二号スロットを持つ
			if( m_nMaxParts - rShipMaster.SLOT == 2 ) return 7;
			// 一号スロットを持つ
			if( m_nMaxParts - rShipMaster.SLOT == 1 ) nRank++;

			// Each of the six base stats above the master value adds 1, so the sum can reach 8
			// before the cap. For example, one extra slot plus higher attack and cargo gives 1+1+2
			// = 4.
			nRank += m_nAttack      > rShipMaster.ATTACK        ? 1 : 0;
			nRank += m_nDefense     > rShipMaster.DEFENSE       ? 1 : 0;
			nRank += m_nMaxCargo    > rShipMaster.MAX_CARGO     ? 1 : 0;
			nRank += m_nMaxCrew     > rShipMaster.MAX_CREW      ? 1 : 0;
			nRank += m_nMaxCruseRange > rShipMaster.MAX_CURSE_RANGE  ? 1 : 0;
			nRank += m_nMaxDurability > rShipMaster.MAX_DURABILITY	 ? 1 : 0;
		}

		// Caps the result at 7.
		nRank = Mathf.Min( nRank, 7 );
		return nRank;
	}

	//-----------------------------------
	// 建造系
	//-----------------------------------
	//-----------------------------------------------------------------
	//! <summary>
	//! 作り変え実行結果から 新構造情報を入れる
	//! </summary>
	//-----------------------------------------------------------------
	public void SetNewShipAttr( S_RECV_SHIP_REBUILD_DATA _param ) {
		// A rebuild gives the ship a new UID and new base stats. Part bonuses are not recomputed
		// here, and InitShipParts refreshes them.
		m_rUID = new S_INFO_UID(_param.SHIP_UID_NEW);
		m_nAttack = _param.ATTACK;
		m_nDefense = _param.DEFENSE;
		m_nMaxCargo = _param.MAX_CARGO;
		m_nMaxCrew = _param.MAX_CREW;
		m_nMaxCruseRange = _param.MAX_CRUSERANGE;
		m_nMaxDurability = _param.MAX_DURABILITY;
		// When the slot count shrinks, the slots that no longer exist are emptied. For example,
		// going from 6 to 4 clears slots 4 and 5. Growing leaves the existing UIDs in place.
		if( _param.MAX_PARTS < m_nMaxParts ) {
			// 減ったスロットを0で埋める
			for( int i=_param.MAX_PARTS; i<m_nMaxParts; i++ ) {
				m_arPartsUID[i] = 0;
			}
		}
		// The new count limits every later parts loop.
		m_nMaxParts = _param.MAX_PARTS;	// スロット数は別
	}

	//-----------------------------------------------------------------
	//! <summary>
	//! S_INFO_SHIP構造情報 → S_INFO_SHIPの構造情報へ変換
	//! </summary>
	//-----------------------------------------------------------------
	public void SetNewShipAttr( S_INFO_SHIP _param ) {
		// Takes the other ship's total properties, which include its part bonuses, enhancements
		// and the 999 caps, and stores them as this ship's base values.
		m_nAttack = _param.ATTACK;
		m_nDefense = _param.DEFENSE;
		m_nMaxCargo = _param.MAX_CARGO;
		m_nMaxCrew = _param.MAX_CREW;
		m_nMaxCruseRange = _param.MAX_CRUSE_RANGE;
		m_nMaxDurability = _param.MAX_DURABILITY;
		// Same slot trimming as the rebuild overload. Slots from the other ship's count up to this
		// ship's count are set to 0.
		if( _param.MAX_PARTS < m_nMaxParts ) {
			// 減ったスロットを0で埋める
			for( int i=_param.MAX_PARTS; i<m_nMaxParts; i++ ) {
				m_arPartsUID[i] = 0;
			}
		}
		// MAX_PARTS is an int property, so it is cast back to the byte field.
		m_nMaxParts = (byte)_param.MAX_PARTS;
	}
}
