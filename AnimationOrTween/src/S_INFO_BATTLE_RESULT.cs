/*
 * Holds one battle's outcome for display, copied from one of three sources: a normal battle
 * result, a raid boss battle result, or a competition PVP end packet. The constructor sizes every
 * array once: 2 part IDs, 4 own-ship slots and 5 enemy slots. Each Init overload then writes into
 * those arrays in place, so no source array may be longer than the matching slot count. The
 * overloads fill different subsets of the fields, and fields an overload skips keep their
 * constructor or earlier values. The getters return the internal arrays and list themselves, not
 * copies.
 */
using System.Collections.Generic;

/// <summary>
/// 戦闘結果情報
/// </summary>
public class S_INFO_BATTLE_RESULT
{
	/// <summary>
	/// コンストラクタ
	/// </summary>
	public S_INFO_BATTLE_RESULT()
	{
		m_nPartsID = new ushort[2];

		m_arUniqueID = new S_INFO_UID[ 4 ];

		m_arShipCondition = new byte[ 4 ];
		m_arConditionRepair = new byte[ 4 ];

		m_arCrewNum = new ushort[ 4 ];
		m_arCrewRepair = new ushort[ 4 ];

		// Enemy arrays have five slots, while own-ship arrays have four. The Init loops index by
		// the source length, so a longer source array throws IndexOutOfRangeException.
		m_arEnemyCondition = new byte[ 5 ];
		m_arEnemyCrew = new ushort[ 5 ];

		m_arLostGoodsID = new ushort[ 4 ];
		m_arLostGoodsNum = new byte[ 4 ];

		m_arDefeatFlag = new byte[ 4 ];

		m_arSkillOfficerUID = new S_INFO_UID[ 4 ];
		m_arSkillID = new ushort[ 4 ];

		// The field initializer has already created the list before this body runs, so Clear only
		// ensures it starts empty.
		m_arCollectionID.Clear();
	}

	/// <summary>	戦闘結果 /// </summary>
	public E_BATTLE_RESULT	RESULT					{ get{ return m_eResult; } }
	/// <summary> 栄誉 /// </summary>
	public ushort			FAME					{ get{ return m_nFame; } }
	/// <summary> 銀貨/// </summary>
	public int				SILVER					{ get{ return m_nSilver; } }
	/// <summary> 資材 /// </summary>
	public ushort			MATERIAL				{ get{ return m_nMaterial; } }
	/// <summary> 食料 /// </summary>
	public byte				FOOD					{ get{ return m_nFood; } }
	/// <summary> NP /// </summary>
	public ushort			NP						{ get{ return m_nNP; } }
	/// <summary> 機関IDリスト /// </summary>
	public ushort[]			PARTS_ID				{ get{ return m_nPartsID; } }
	/// <summary> 艦船ユニークIDリスト /// </summary>
	public S_INFO_UID[]		UNIQUE_ID_ARRAY			{ get{ return m_arUniqueID; } }
	/// <summary> 艦船のコンディションリスト /// </summary>
	public byte[]			SHIP_CONDITION_ARRAY	{ get{ return m_arShipCondition; } }
	/// <summary>	船体の修繕量(艦船毎に) /// </summary>
	public byte[]			CONDIRION_REPAIR_ARRAY	{ get{ return m_arConditionRepair; } }
	/// <summary>	人的被害の数の配列(艦船毎に) /// </summary>
	public ushort[]			CREW_NUM_ARRAY			{ get{ return m_arCrewNum; } }
	/// <summary>	人的被害の修繕量(艦船毎に) /// </summary>
	public ushort[]			CREW_REPAIR_ARRAY		{ get{ return m_arCrewRepair; } }
	/// <summary> レイドボスHP /// </summary>
	public int				RAID_BOSS_HP			{ get{ return m_nRaidBossHP; } }
	/// <summary> ＮＰＣ艦隊ID /// </summary>
	public int				NPC_DECK_ID				{ get{ return m_nNPCDeckID; } }
	/// <summary> 敵艦のコンディションリスト /// </summary>
	public byte[]			ENEMY_CONDITION_ARRAY	{ get{ return m_arEnemyCondition; } }
	/// <summary> 敵艦の人的被害の数の配列 /// </summary>
	public ushort[]			ENEMY_CREW_ARRAY		{ get{ return m_arEnemyCrew; } }
	/// <summary> 失われた詳細装備のユニークID /// </summary>
	public S_INFO_UID		LOST_PART_SHIP_UID		{ get{ return m_rLostPartShipUID; } }
	/// <summary> 失われた詳細装備のID /// </summary>
	public int				LOST_PART_ID			{ get{ return m_nLostPartID; } }
	/// <summary> 失われた交易品のIDリスト /// </summary>
	public ushort[]			LOST_GOODS_ID			{ get{ return m_arLostGoodsID; } }
	/// <summary> 失われた交易品の個数リスト /// </summary>
	public byte[]			LOST_GOODS_NUM			{ get{ return m_arLostGoodsNum; } }
	/// <summary> 艦の撃沈状態リスト/// </summary>
	public byte[]			DEFEAT_FLAG				{ get{ return m_arDefeatFlag; } }
	/// <summary> スキル発動した士官UID/// </summary>
	public S_INFO_UID[]		SKILL_OFFICER_UIDS				{ get{ return m_arSkillOfficerUID; } }
	/// <summary> スキルID/// </summary>
	public ushort[]			SKILL_IDS				{ get{ return m_arSkillID; } }
	/// <summary> 図鑑獲得ID/// </summary>
	public List<int>		COLLECTION_IDS			{ get{ return m_arCollectionID; } }



	/// <summary>
	/// 初期化
	/// </summary>
	public void Init( S_UT_BATTLE_RESULT rUtBattleResult )
	{
		m_eResult			= (E_BATTLE_RESULT)rUtBattleResult.RESULT;
		m_nFame				= rUtBattleResult.FAME;
		m_nSilver			= rUtBattleResult.SILVER;
		m_nMaterial			= rUtBattleResult.MATERIAL;
		m_nFood				= rUtBattleResult.FOOD;
		m_nNP				= rUtBattleResult.NP;

		// Copies only as many entries as the source has, so with fewer than two parts the trailing
		// slot keeps its previous value.
		for ( int i = 0; i < rUtBattleResult.PARTS.Length; ++i )
		{
			m_nPartsID[i]	= rUtBattleResult.PARTS[i];
		}

		// One loop drives five per-ship arrays by SHIP_UID's length, so SHIP_CONDITION,
		// BODY_REPAIR, CREW_NUM and CREW_REPAIR must each be at least that long.
		for ( int i = 0; i < rUtBattleResult.SHIP_UID.Length; ++i )
		{
			m_arUniqueID[i]			= new S_INFO_UID( rUtBattleResult.SHIP_UID[i] );

			m_arShipCondition[i]	= rUtBattleResult.SHIP_CONDITION[i];
			m_arConditionRepair[i]	= rUtBattleResult.BODY_REPAIR[i];

			m_arCrewNum[i]			= rUtBattleResult.CREW_NUM[i];
			m_arCrewRepair[i]		= rUtBattleResult.CREW_REPAIR[i];
		}

		for ( int i = 0; i < rUtBattleResult.DEFEAT_FLAG.Length; ++i )
		{
			m_arDefeatFlag[i] = rUtBattleResult.DEFEAT_FLAG[i];
		}

		m_nNPCDeckID = rUtBattleResult.TARGET_ID;

		// ENEMY_CREW is read with ENEMY_CONDITION's index, so it must be at least as long.
		for ( int i = 0; i < rUtBattleResult.ENEMY_CONDITION.Length; ++i )
		{
			m_arEnemyCondition[i] = rUtBattleResult.ENEMY_CONDITION[i];
			m_arEnemyCrew[i] = rUtBattleResult.ENEMY_CREW[i];
		}

		m_nLostPartID		= rUtBattleResult.LOST_PART_ID;
		m_rLostPartShipUID	= new S_INFO_UID( rUtBattleResult.LOST_PART_SHIP_UID );

		for ( int i = 0; i < rUtBattleResult.LOST_TRADEGOODS_ID.Length; ++i )
		{
			m_arLostGoodsID[i]	= rUtBattleResult.LOST_TRADEGOODS_ID[i];
			m_arLostGoodsNum[i]	= rUtBattleResult.LOST_TRADEGOODS_NUM[i];
		}

		// Clears all four skill slots before copying. If this battle had fewer activations than
		// the last Init on this instance, the unused slots then read null and 0 instead of the
		// older entries.
		for ( int i = 0; i < 4; ++i )
		{
			m_arSkillOfficerUID[i] = null;
			m_arSkillID[i] = 0;
		}

		for ( int i = 0; i < rUtBattleResult.SKILL_OFFICER_UID.Length; ++i )
		{
			m_arSkillOfficerUID[i]	= new S_INFO_UID( rUtBattleResult.SKILL_OFFICER_UID[i] );
			m_arSkillID[i]	= rUtBattleResult.SKILL_ID[i];
		}

		// Cleared first so that a repeated Init replaces the collection IDs instead of appending
		// to them.
		m_arCollectionID.Clear();
		for( int i = 0; i < rUtBattleResult.COLLECTION_ID.Length; ++i )
		{
			m_arCollectionID.Add( rUtBattleResult.COLLECTION_ID[i] );
		}
	}
	/// <summary>
	/// Raid boss variant. Part IDs, lost items, skills and collection IDs are not touched. The
	/// enemy deck comes from the event's fixed ID rather than from the packet.
	/// </summary>
	public void Init( S_UT_RAIDBOSS_BTL_RESULT rUtBattleResult )
	{
		m_eResult			= (E_BATTLE_RESULT)rUtBattleResult.RESULT;
		m_nFame				= rUtBattleResult.FAME;
		m_nSilver			= rUtBattleResult.SILVER;
		m_nMaterial			= rUtBattleResult.MATERIAL;
		m_nFood				= rUtBattleResult.FOOD;
		m_nNP				= rUtBattleResult.NP;

		for ( int i = 0; i < rUtBattleResult.SHIP_UID.Length; ++i )
		{
			m_arUniqueID[i]			= new S_INFO_UID( rUtBattleResult.SHIP_UID[i] );

			m_arShipCondition[i]	= rUtBattleResult.SHIP_CONDITION[i];
			m_arConditionRepair[i]	= rUtBattleResult.BODY_REPAIR[i];

			m_arCrewNum[i]			= rUtBattleResult.CREW_NUM[i];
			m_arCrewRepair[i]		= rUtBattleResult.CREW_REPAIR[i];
		}
		m_nRaidBossHP = (int)rUtBattleResult.BOSS_HP;

		// Inverts the alive flags: 0 becomes defeat flag 1, and any other value becomes 0.
		for ( int i = 0; i < rUtBattleResult.ALIVE_FLAG.Length; ++i )
		{
			if ( rUtBattleResult.ALIVE_FLAG[i] == 0 )
			{
				m_arDefeatFlag[i] = 1;
			}
			else
			{
				m_arDefeatFlag[i] = 0;
			}
		}

		m_nNPCDeckID = MgrGVPlayer.EVENT_RAIDBOSS.FIX_ID;

		// Enemy condition is filled only for slot 0, and only when both the deck and its first
		// ship are found; otherwise slot 0 keeps its previous value.
		S_FIX_NPC_DECK rData = MgrGVFix.FindDataNPCDeck( m_nNPCDeckID );
		if ( rData != null )
		{
			S_FIX_NPC_SHIP rShip = MgrGVFix.FindDataNPCShip( rData.GetShip(0) );
			if ( rShip != null )
			{
				// Integer division of remaining HP by the ship's MAX_DURABILITY, clamped to
				// 0..100. For example, BOSS_HP 45000 with MAX_DURABILITY 1000 gives 45, while
				// 250000 gives 250, which is clamped to 100.
				m_arEnemyCondition[0] = (byte)UnityEngine.Mathf.Clamp( (int)rUtBattleResult.BOSS_HP / rShip.MAX_DURABILITY, 0, 100 );
			}
		}
	}
	/// <summary>
	/// Only the result, target ID and enemy condition and crew come from the PVP packet; enemy crew
	/// is indexed by the condition array's length.
	/// </summary>
	public void Init( S_SEND_COMPETITION_PVP_END_DATA rSendResult )
	{
		m_eResult = (E_BATTLE_RESULT)rSendResult.BATTLE_RESULT_RESULT;
		m_nNPCDeckID = rSendResult.BATTLE_RESULT_TARGET_ID;

		for ( int i = 0; i < rSendResult.BATTLE_RESULT_ENEMY_CONDITION.Length; ++i )
		{
			m_arEnemyCondition[i] = rSendResult.BATTLE_RESULT_ENEMY_CONDITION[i];
			m_arEnemyCrew[i] = rSendResult.BATTLE_RESULT_ENEMY_CREW[i];
		}
	}

	private List<int>		m_arCollectionID = new List<int>();
	private E_BATTLE_RESULT	m_eResult;
	private ushort			m_nFame;
	private int				m_nSilver;
	private ushort			m_nMaterial;
	private byte			m_nFood;
	private ushort			m_nNP;
	private ushort[]		m_nPartsID;
	private S_INFO_UID[]	m_arUniqueID;
	private byte[]			m_arShipCondition;
	private byte[]			m_arConditionRepair;
	private ushort[]		m_arCrewNum;
	private ushort[]		m_arCrewRepair;
	private int				m_nRaidBossHP;
	private int				m_nNPCDeckID;
	private byte[]			m_arEnemyCondition;
	private ushort[]		m_arEnemyCrew;
	private S_INFO_UID		m_rLostPartShipUID;
	private int				m_nLostPartID;
	private ushort[]		m_arLostGoodsID;
	private byte[]			m_arLostGoodsNum;
	private byte[]			m_arDefeatFlag;
	private S_INFO_UID[]	m_arSkillOfficerUID;
	private ushort[]		m_arSkillID;
}
