
/// <summary>
/// Holds the values of one automatic battle start as flat public fields, where a name prefix such
/// as BATTLE_RESULT_, LOG_, LOG_RESULT_, LV_UP_ or TREASURE_MAP_ marks the group a value belongs
/// to. Each GET_ method gathers one group into a new S_UT_ object by dropping the prefix, so
/// LOG_RESULT_SHIP_HP becomes S_UT_LOG_RESULT.SHIP_HP. The methods read fields and write none of
/// them, so they can be called in any order and as often as needed. Each call returns a fresh
/// instance. Some fields belong to no group and are read only as plain fields.
/// </summary>
public class S_RECV_BATTLE_AUTO_START_DATA : JSONPack
{
	public int BATTLE_TYPE;
	/// <summary>
	/// Despite its LOG_ prefix, this index is not among the values GET_LOG copies, so it is
	/// available only from this field.
	/// </summary>
	public int LOG_INDEX;
	/// <summary>
	/// The BATTLE_RESULT_ fields, down to COLLECTION_ID, feed GET_BATTLE_RESULT. Their declared
	/// widths bound them: a byte such as RESULT or FOOD holds 0 to 255, and a ushort such as FAME
	/// holds 0 to 65535.
	/// </summary>
	public byte BATTLE_RESULT_RESULT;
	public ushort BATTLE_RESULT_FAME;
	public int BATTLE_RESULT_SILVER;
	public ushort BATTLE_RESULT_MATERIAL;
	public byte BATTLE_RESULT_FOOD;
	public ushort BATTLE_RESULT_NP;
	/// <summary>
	/// An array field that is never assigned keeps the default null, and the GET_ methods hand that
	/// null on as it is rather than turning it into an empty array.
	/// </summary>
	public ushort[] BATTLE_RESULT_PARTS;
	public int BATTLE_RESULT_TARGET_ID;
	public ulong[] BATTLE_RESULT_SHIP_UID;
	public byte[] BATTLE_RESULT_SHIP_CONDITION;
	public byte[] BATTLE_RESULT_BODY_REPAIR;
	public ushort[] BATTLE_RESULT_CREW_REPAIR;
	public ushort[] BATTLE_RESULT_CREW_NUM;
	public byte BATTLE_RESULT_ENEMY_DEAD;
	public byte[] BATTLE_RESULT_ENEMY_CONDITION;
	public ushort[] BATTLE_RESULT_ENEMY_CREW;
	public int BATTLE_RESULT_LOST_PART_ID;
	public ulong BATTLE_RESULT_LOST_PART_SHIP_UID;
	public ushort[] BATTLE_RESULT_LOST_TRADEGOODS_ID;
	public byte[] BATTLE_RESULT_LOST_TRADEGOODS_NUM;
	public byte[] BATTLE_RESULT_DEFEAT_FLAG;
	public ulong[] BATTLE_RESULT_SKILL_OFFICER_UID;
	public ushort[] BATTLE_RESULT_SKILL_ID;
	public byte BATTLE_RESULT_JUDGE_WIN;
	public byte BATTLE_RESULT_JUDGE_DRAW;
	public byte BATTLE_RESULT_JUDGE_LOSE;
	public byte BATTLE_RESULT_SKILL_COUNT;
	public byte BATTLE_RESULT_USE_POINT;
	public int[] BATTLE_RESULT_COLLECTION_ID;
	/// <summary>
	/// Date and time values such as this one, SYSTEM_SERVER_TIME and TREASURE_MAP_FIND_DATE are
	/// kept as strings. Nothing here parses them, so their format is whatever was stored.
	/// </summary>
	public string LOG_HEADER_DATE;
	public byte LOG_KIND;
	public byte LOG_NUM;
	public byte LOG_TREASURE_BOX_DEFAULT_NUM;
	public byte[] LOG_SEAMAP_START_ID;
	public byte[] LOG_SEAMAP_END_ID;
	public ushort[] LOG_BEGIN_X;
	public ushort[] LOG_BEGIN_Y;
	public ushort[] LOG_END_X;
	public ushort[] LOG_END_Y;
	public byte[] LOG_REPORT_KIND;
	public ushort[] LOG_REPORT_ID;
	public ushort[] LOG_REPORT_NUM;
	public byte[] LOG_REPORT_BATTLE;
	public byte[] LOG_REPORT_READ;
	public byte[] LOG_REPORT_DAY;
	public byte[] LOG_REPORT_FOOD;
	public ushort[] LOG_SKILL_ID;
	public byte[] LOG_SKILL_ORDER;
	/// <summary>
	/// The LOG_RESULT_ fields feed GET_LOG_RESULT rather than GET_LOG, even though both groups
	/// share the LOG_ stem; GET_LOG stops at LOG_SKILL_ORDER.
	/// </summary>
	public byte[] LOG_RESULT_LEVEL;
	public int[] LOG_RESULT_EXP;
	public int[] LOG_RESULT_LOT_POINT;
	public int[] LOG_RESULT_MATERIAL;
	public int[] LOG_RESULT_DIG_POINT;
	public ushort[] LOG_RESULT_EQUIP_BEFORE;
	public ushort[] LOG_RESULT_EQUIP_AFTER;
	public ushort[] LOG_RESULT_ITEM_ID_GET;
	public ushort[] LOG_RESULT_ITEM_NUM_GET;
	public ushort[] LOG_RESULT_ITEM_ID_USE;
	public int LOG_RESULT_POINT_ID;
	public int LOG_RESULT_QUEST_ID;
	public int[] LOG_RESULT_FIND_POINT;
	public byte LOG_RESULT_PRESENT;
	public byte[] LOG_RESULT_FOOD;
	public byte[] LOG_RESULT_SHIP_HP;
	public ushort[] LOG_RESULT_SHIP_SAILOR;
	public ushort LOG_RESULT_REWARD_CARD;
	public byte LV_UP_LEVEL;
	public int LV_UP_WATER_NOW;
	public int LV_UP_WATER_MAX;
	public int LV_UP_WATER_TO_RECOVER;
	public byte LV_UP_FOOD_NOW;
	public byte LV_UP_FOOD_MAX;
	public ushort LV_UP_DIG_POINT;
	public int POINT_ID;
	public int PRESENT_NUM;
	public int[] CLEAR_QUEST_ID;
	public byte CHART_MISSION;
	public ushort EVENT_BATTLE_RESULT_GAIN_POINT;
	public byte EVENT_BATTLE_RESULT_CONSECUTIVE_WIN;
	public byte EVENT_BATTLE_RESULT_CONSECUTIVE_LOSE;
	public int EVENT_BATTLE_RESULT_TOTAL_POINT;
	public byte EVENT_BATTLE_RESULT_BOSS_CLEAR;
	public byte EVENT_BATTLE_RESULT_EVENT_LEVEL;
	public byte EVENT_BATTLE_RESULT_EVENT_DEGREE;
	public ushort EVENT_BATTLE_RESULT_GAIN_ASTRAL_POINT;
	public int EVENT_BATTLE_RESULT_TOTAL_ASTRAL_POINT;
	public ushort EVENT_BATTLE_RESULT_LIMITED_ITEM_NUM;
	/// <summary>
	/// This field sits among the SYSTEM_ and event fields, but GET_SYSTEM copies only the three
	/// SYSTEM_ fields, so it stays outside S_UT_SYSTEM.
	/// </summary>
	public string VICTORY_CHANCE_TIME;
	public string SYSTEM_SERVER_TIME;
	public byte SYSTEM_SERIAL_ENABLE;
	public byte SYSTEM_CPU_32BIT_LIMIT;
	public ushort[] EVENT_REWARD_DEFEAT;
	public ushort[] EVENT_REWARD_RANKING;
	public ushort EVENT_REWARD_LIMITED_ITEM;
	public byte VICTORY_CHANCE_FLAG;
	public byte VICTORY_CHANCE_TYPE;
	public byte SYNC_DP_NOW;
	public int SYNC_DP_TO_RECOVER;
	public byte EVENT_BOSS_APPEAR;
	public int MATCH_RESULT_SCORE_GET;
	public int MATCH_RESULT_SCORE_TOTAL;
	public byte MATCH_RESULT_FERVER_NOW;
	public byte MATCH_RESULT_FERVER_OCCUR;
	public byte RAIDBOSS_APPEAR;
	public ushort RAIDBOSS_FIXID;
	public int BEGINNER_CHALLENGE_NINA_FLAG;
	public int SEASON_CP_FLAG;
	public ushort[] TREASURE_MAP_ID;
	public ushort[] TREASURE_MAP_CHART_ID;
	public byte[] TREASURE_MAP_GRADE;
	public byte[] TREASURE_MAP_TREASURE_KIND;
	public ushort[] TREASURE_MAP_TREASURE_ID1;
	public ushort[] TREASURE_MAP_TREASURE_ID2;
	public ushort[] TREASURE_MAP_TREASURE_ID3;
	public ushort[] TREASURE_MAP_TREASURE_ID4;
	public ushort[] TREASURE_MAP_TREASURE_ID5;
	public byte[] TREASURE_MAP_FAKE_FLAG;
	public byte[] TREASURE_MAP_STATUS;
	public string[] TREASURE_MAP_FIND_DATE;
	public ushort[] TREASURE_MAP_POINT_ID;
	public byte[] TREASURE_MAP_SALVAGE_PROGRESS;
	public byte[] TREASURE_MAP_OBTAIN_REASON_ID;
	public byte[] TREASURE_MAP_LATEST_FLAG;
	public int[] TREASURE_MAP_QUEST_ID;
	/// <summary>
	/// GET_ is part of these two field names. GET_TREASURE_MAP copies only the TREASURE_MAP_
	/// fields, so these two are not included in its result.
	/// </summary>
	public byte GET_TREASURE_MAP_STATUS;
	public int GET_TREASURE_MAP_ID;
	public byte DANGER_DOWN;
	public byte DANGER_BONUS;
	/// <summary>
	/// Builds a new S_UT_BATTLE_RESULT from the 29 BATTLE_RESULT_ fields on every call. Because it
	/// only reads fields, calling it before or after the other GET_ methods gives the same values.
	/// </summary>
	public S_UT_BATTLE_RESULT GET_BATTLE_RESULT()
	{
		// The initializer assigns without casts, so each member must accept its field's type. For
		// example, widening BATTLE_RESULT_FAME from ushort to int stops compiling if FAME stays
		// ushort, because int to ushort needs an explicit cast.
		return new S_UT_BATTLE_RESULT
		{
			RESULT  = BATTLE_RESULT_RESULT,
			FAME  = BATTLE_RESULT_FAME,
			SILVER  = BATTLE_RESULT_SILVER,
			MATERIAL  = BATTLE_RESULT_MATERIAL,
			FOOD  = BATTLE_RESULT_FOOD,
			NP  = BATTLE_RESULT_NP,
			PARTS  = BATTLE_RESULT_PARTS,
			TARGET_ID  = BATTLE_RESULT_TARGET_ID,
			SHIP_UID  = BATTLE_RESULT_SHIP_UID,
			SHIP_CONDITION  = BATTLE_RESULT_SHIP_CONDITION,
			BODY_REPAIR  = BATTLE_RESULT_BODY_REPAIR,
			CREW_REPAIR  = BATTLE_RESULT_CREW_REPAIR,
			CREW_NUM  = BATTLE_RESULT_CREW_NUM,
			ENEMY_DEAD  = BATTLE_RESULT_ENEMY_DEAD,
			ENEMY_CONDITION  = BATTLE_RESULT_ENEMY_CONDITION,
			ENEMY_CREW  = BATTLE_RESULT_ENEMY_CREW,
			LOST_PART_ID  = BATTLE_RESULT_LOST_PART_ID,
			LOST_PART_SHIP_UID  = BATTLE_RESULT_LOST_PART_SHIP_UID,
			LOST_TRADEGOODS_ID  = BATTLE_RESULT_LOST_TRADEGOODS_ID,
			LOST_TRADEGOODS_NUM  = BATTLE_RESULT_LOST_TRADEGOODS_NUM,
			DEFEAT_FLAG  = BATTLE_RESULT_DEFEAT_FLAG,
			SKILL_OFFICER_UID  = BATTLE_RESULT_SKILL_OFFICER_UID,
			SKILL_ID  = BATTLE_RESULT_SKILL_ID,
			JUDGE_WIN  = BATTLE_RESULT_JUDGE_WIN,
			JUDGE_DRAW  = BATTLE_RESULT_JUDGE_DRAW,
			JUDGE_LOSE  = BATTLE_RESULT_JUDGE_LOSE,
			SKILL_COUNT  = BATTLE_RESULT_SKILL_COUNT,
			USE_POINT  = BATTLE_RESULT_USE_POINT,
			COLLECTION_ID  = BATTLE_RESULT_COLLECTION_ID,
		};
	}

	/// <summary>
	/// Groups the nineteen log header, route, report and skill fields. Scalar and string members
	/// are fixed when the initializer runs, so a later change to, say, LOG_KIND does not reach an
	/// object already returned.
	/// </summary>
	public S_UT_LOG GET_LOG()
	{
		return new S_UT_LOG
		{
			HEADER_DATE  = LOG_HEADER_DATE,
			KIND  = LOG_KIND,
			NUM  = LOG_NUM,
			TREASURE_BOX_DEFAULT_NUM  = LOG_TREASURE_BOX_DEFAULT_NUM,
			SEAMAP_START_ID  = LOG_SEAMAP_START_ID,
			SEAMAP_END_ID  = LOG_SEAMAP_END_ID,
			BEGIN_X  = LOG_BEGIN_X,
			BEGIN_Y  = LOG_BEGIN_Y,
			END_X  = LOG_END_X,
			END_Y  = LOG_END_Y,
			REPORT_KIND  = LOG_REPORT_KIND,
			REPORT_ID  = LOG_REPORT_ID,
			REPORT_NUM  = LOG_REPORT_NUM,
			REPORT_BATTLE  = LOG_REPORT_BATTLE,
			REPORT_READ  = LOG_REPORT_READ,
			REPORT_DAY  = LOG_REPORT_DAY,
			REPORT_FOOD  = LOG_REPORT_FOOD,
			SKILL_ID  = LOG_SKILL_ID,
			SKILL_ORDER  = LOG_SKILL_ORDER,
		};
	}

	/// <summary>
	/// POINT_ID and QUEST_ID in the result come from LOG_RESULT_POINT_ID and LOG_RESULT_QUEST_ID,
	/// not from the unprefixed POINT_ID field of this class.
	/// </summary>
	public S_UT_LOG_RESULT GET_LOG_RESULT()
	{
		return new S_UT_LOG_RESULT
		{
			LEVEL  = LOG_RESULT_LEVEL,
			EXP  = LOG_RESULT_EXP,
			LOT_POINT  = LOG_RESULT_LOT_POINT,
			MATERIAL  = LOG_RESULT_MATERIAL,
			DIG_POINT  = LOG_RESULT_DIG_POINT,
			EQUIP_BEFORE  = LOG_RESULT_EQUIP_BEFORE,
			EQUIP_AFTER  = LOG_RESULT_EQUIP_AFTER,
			ITEM_ID_GET  = LOG_RESULT_ITEM_ID_GET,
			ITEM_NUM_GET  = LOG_RESULT_ITEM_NUM_GET,
			ITEM_ID_USE  = LOG_RESULT_ITEM_ID_USE,
			POINT_ID  = LOG_RESULT_POINT_ID,
			QUEST_ID  = LOG_RESULT_QUEST_ID,
			FIND_POINT  = LOG_RESULT_FIND_POINT,
			PRESENT  = LOG_RESULT_PRESENT,
			FOOD  = LOG_RESULT_FOOD,
			SHIP_HP  = LOG_RESULT_SHIP_HP,
			SHIP_SAILOR  = LOG_RESULT_SHIP_SAILOR,
			REWARD_CARD  = LOG_RESULT_REWARD_CARD,
		};
	}

	/// <summary>
	/// Copies the seven LV_UP_ values. The WATER values are int and the FOOD values are byte, so
	/// S_UT_LV_UP must accept those widths as they are.
	/// </summary>
	public S_UT_LV_UP GET_LV_UP()
	{
		return new S_UT_LV_UP
		{
			LEVEL  = LV_UP_LEVEL,
			WATER_NOW  = LV_UP_WATER_NOW,
			WATER_MAX  = LV_UP_WATER_MAX,
			WATER_TO_RECOVER  = LV_UP_WATER_TO_RECOVER,
			FOOD_NOW  = LV_UP_FOOD_NOW,
			FOOD_MAX  = LV_UP_FOOD_MAX,
			DIG_POINT  = LV_UP_DIG_POINT,
		};
	}

	/// <summary>
	/// Maps the ten EVENT_BATTLE_RESULT_ fields one to one; EVENT_BOSS_APPEAR and the EVENT_REWARD_
	/// fields are not part of this group.
	/// </summary>
	public S_UT_EVENT_BATTLE_RESULT GET_EVENT_BATTLE_RESULT()
	{
		return new S_UT_EVENT_BATTLE_RESULT
		{
			GAIN_POINT  = EVENT_BATTLE_RESULT_GAIN_POINT,
			CONSECUTIVE_WIN  = EVENT_BATTLE_RESULT_CONSECUTIVE_WIN,
			CONSECUTIVE_LOSE  = EVENT_BATTLE_RESULT_CONSECUTIVE_LOSE,
			TOTAL_POINT  = EVENT_BATTLE_RESULT_TOTAL_POINT,
			BOSS_CLEAR  = EVENT_BATTLE_RESULT_BOSS_CLEAR,
			EVENT_LEVEL  = EVENT_BATTLE_RESULT_EVENT_LEVEL,
			EVENT_DEGREE  = EVENT_BATTLE_RESULT_EVENT_DEGREE,
			GAIN_ASTRAL_POINT  = EVENT_BATTLE_RESULT_GAIN_ASTRAL_POINT,
			TOTAL_ASTRAL_POINT  = EVENT_BATTLE_RESULT_TOTAL_ASTRAL_POINT,
			LIMITED_ITEM_NUM  = EVENT_BATTLE_RESULT_LIMITED_ITEM_NUM,
		};
	}

	/// <summary>
	/// Only SERVER_TIME, SERIAL_ENABLE and CPU_32BIT_LIMIT go into the result.
	/// </summary>
	public S_UT_SYSTEM GET_SYSTEM()
	{
		return new S_UT_SYSTEM
		{
			SERVER_TIME  = SYSTEM_SERVER_TIME,
			SERIAL_ENABLE  = SYSTEM_SERIAL_ENABLE,
			CPU_32BIT_LIMIT  = SYSTEM_CPU_32BIT_LIMIT,
		};
	}

	/// <summary>
	/// DEFEAT and RANKING are arrays, while LIMITED_ITEM is a single ushort.
	/// </summary>
	public S_UT_EVENT_REWARD GET_EVENT_REWARD()
	{
		return new S_UT_EVENT_REWARD
		{
			DEFEAT  = EVENT_REWARD_DEFEAT,
			RANKING  = EVENT_REWARD_RANKING,
			LIMITED_ITEM  = EVENT_REWARD_LIMITED_ITEM,
		};
	}

	/// <summary>
	/// Pairs SYNC_DP_NOW, a byte, with SYNC_DP_TO_RECOVER, an int, in one S_UT_SYNC_DP.
	/// </summary>
	public S_UT_SYNC_DP GET_SYNC_DP()
	{
		return new S_UT_SYNC_DP
		{
			NOW  = SYNC_DP_NOW,
			TO_RECOVER  = SYNC_DP_TO_RECOVER,
		};
	}

	/// <summary>
	/// Copies the four MATCH_RESULT_ values, keeping the FERVER names as they stand in both types.
	/// </summary>
	public S_UT_MATCH_RESULT GET_MATCH_RESULT()
	{
		return new S_UT_MATCH_RESULT
		{
			SCORE_GET  = MATCH_RESULT_SCORE_GET,
			SCORE_TOTAL  = MATCH_RESULT_SCORE_TOTAL,
			FERVER_NOW  = MATCH_RESULT_FERVER_NOW,
			FERVER_OCCUR  = MATCH_RESULT_FERVER_OCCUR,
		};
	}


	/// <summary>
	/// Gathers the seventeen TREASURE_MAP_ arrays, including the five TREASURE_ID slots, into one
	/// S_UT_TREASURE_MAP. Any of them left unassigned arrives as null.
	/// </summary>
	public S_UT_TREASURE_MAP GET_TREASURE_MAP()
	{
		return new S_UT_TREASURE_MAP
		{
			ID  = TREASURE_MAP_ID,
			CHART_ID  = TREASURE_MAP_CHART_ID,
			GRADE  = TREASURE_MAP_GRADE,
			TREASURE_KIND  = TREASURE_MAP_TREASURE_KIND,
			TREASURE_ID1  = TREASURE_MAP_TREASURE_ID1,
			TREASURE_ID2  = TREASURE_MAP_TREASURE_ID2,
			TREASURE_ID3  = TREASURE_MAP_TREASURE_ID3,
			TREASURE_ID4  = TREASURE_MAP_TREASURE_ID4,
			TREASURE_ID5  = TREASURE_MAP_TREASURE_ID5,
			FAKE_FLAG  = TREASURE_MAP_FAKE_FLAG,
			STATUS  = TREASURE_MAP_STATUS,
			FIND_DATE  = TREASURE_MAP_FIND_DATE,
			POINT_ID  = TREASURE_MAP_POINT_ID,
			SALVAGE_PROGRESS  = TREASURE_MAP_SALVAGE_PROGRESS,
			OBTAIN_REASON_ID  = TREASURE_MAP_OBTAIN_REASON_ID,
			LATEST_FLAG  = TREASURE_MAP_LATEST_FLAG,
			QUEST_ID  = TREASURE_MAP_QUEST_ID,
		};
	}
}
