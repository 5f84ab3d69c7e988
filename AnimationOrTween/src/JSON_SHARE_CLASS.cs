/*
 * Declares flat holders, each deriving from JSONPack, whose public fields carry one reply's
 * values, plus methods that regroup those prefixed fields into separate structured objects. The
 * four voyage-result classes share one LOG_ field layout, and each turns it into an S_UT_LOG. The
 * investigate class splits its fields into player, ruin, quest, ruin-detail and album-discover
 * objects, while the supply class builds only a player object. Data moves one way: the fields are
 * filled first, then a GET_ method reads their current values into a new object. The classes share
 * no state, and nothing in them checks the values they carry.
 */
using UnityEngine;
using Ionic.Zlib;
using LitJson;

//	S_RECV_VOYAGE_RESULT_FINDPORT_IN_DATA
public class S_RECV_VOYAGE_RESULT_FINDPORT_IN_DATA : JSONPack
{
	/// <summary>
	/// Fields from here to LOG_SKILL_ORDER form the log group; GET_LOG drops the LOG_ prefix and
	/// copies each one into the result member with the remaining name.
	/// </summary>
	public string	LOG_HEADER_DATE;
	public byte	LOG_KIND;
	/// <summary>
	/// LOG_NUM and LOG_TREASURE_BOX_DEFAULT_NUM are bytes, so each holds only 0 to 255.
	/// </summary>
	public byte	LOG_NUM;
	public byte	LOG_TREASURE_BOX_DEFAULT_NUM;
	/// <summary>
	/// Array fields stay null until assigned, and GET_LOG passes a null along unchanged; nothing in
	/// this class compares the lengths of these arrays with one another.
	/// </summary>
	public byte[]	LOG_SEAMAP_START_ID;
	public byte[]	LOG_SEAMAP_END_ID;
	public ushort[]	LOG_BEGIN_X;
	public ushort[]	LOG_BEGIN_Y;
	public ushort[]	LOG_END_X;
	public ushort[]	LOG_END_Y;
	public byte[]	LOG_REPORT_KIND;
	public ushort[]	LOG_REPORT_ID;
	public ushort[]	LOG_REPORT_NUM;
	public byte[]	LOG_REPORT_BATTLE;
	public byte[]	LOG_REPORT_READ;
	public byte[]	LOG_REPORT_DAY;
	public byte[]	LOG_REPORT_FOOD;
	public ushort[]	LOG_SKILL_ID;
	public byte[]	LOG_SKILL_ORDER;
	/// <summary>
	/// Builds a new S_UT_LOG on every call from the field values at that moment, so it belongs
	/// after the fields are filled; called earlier it yields a null header, zero bytes and null
	/// arrays. No copy of any array is made here, so two calls hand the same array instances to
	/// both results.
	/// </summary>
	public S_UT_LOG GET_LOG()
	{
		S_UT_LOG ret = new S_UT_LOG();
		ret.HEADER_DATE
			= LOG_HEADER_DATE;
		ret.KIND
			= LOG_KIND;
		ret.NUM
			= LOG_NUM;
		ret.TREASURE_BOX_DEFAULT_NUM
			= LOG_TREASURE_BOX_DEFAULT_NUM;
		// From here on, each assignment passes along the array reference this object holds rather
		// than its elements.
		ret.SEAMAP_START_ID
			= LOG_SEAMAP_START_ID;
		ret.SEAMAP_END_ID
			= LOG_SEAMAP_END_ID;
		ret.BEGIN_X
			= LOG_BEGIN_X;
		ret.BEGIN_Y
			= LOG_BEGIN_Y;
		ret.END_X
			= LOG_END_X;
		ret.END_Y
			= LOG_END_Y;
		ret.REPORT_KIND
			= LOG_REPORT_KIND;
		ret.REPORT_ID
			= LOG_REPORT_ID;
		ret.REPORT_NUM
			= LOG_REPORT_NUM;
		ret.REPORT_BATTLE
			= LOG_REPORT_BATTLE;
		ret.REPORT_READ
			= LOG_REPORT_READ;
		ret.REPORT_DAY
			= LOG_REPORT_DAY;
		ret.REPORT_FOOD
			= LOG_REPORT_FOOD;
		ret.SKILL_ID
			= LOG_SKILL_ID;
		ret.SKILL_ORDER
			= LOG_SKILL_ORDER;
		return ret;
	}
}
//	S_RECV_VOYAGE_RESULT_FINDPORT_THROUGH_DATA
public class S_RECV_VOYAGE_RESULT_FINDPORT_THROUGH_DATA : JSONPack
{
	/// <summary>
	/// Same field names and types as the FINDPORT_IN class; the four log classes each repeat the
	/// mapping, so a change made to one GET_LOG is not carried to the others.
	/// </summary>
	public string	LOG_HEADER_DATE;
	public byte	LOG_KIND;
	public byte	LOG_NUM;
	public byte	LOG_TREASURE_BOX_DEFAULT_NUM;
	public byte[]	LOG_SEAMAP_START_ID;
	public byte[]	LOG_SEAMAP_END_ID;
	public ushort[]	LOG_BEGIN_X;
	public ushort[]	LOG_BEGIN_Y;
	public ushort[]	LOG_END_X;
	public ushort[]	LOG_END_Y;
	public byte[]	LOG_REPORT_KIND;
	public ushort[]	LOG_REPORT_ID;
	public ushort[]	LOG_REPORT_NUM;
	public byte[]	LOG_REPORT_BATTLE;
	public byte[]	LOG_REPORT_READ;
	public byte[]	LOG_REPORT_DAY;
	public byte[]	LOG_REPORT_FOOD;
	public ushort[]	LOG_SKILL_ID;
	public byte[]	LOG_SKILL_ORDER;
	/// <summary>
	/// Works exactly as the FINDPORT_IN version: a fresh object per call, values read at call time,
	/// and arrays passed without copying in this method.
	/// </summary>
	public S_UT_LOG GET_LOG()
	{
		S_UT_LOG ret = new S_UT_LOG();
		ret.HEADER_DATE
			= LOG_HEADER_DATE;
		ret.KIND
			= LOG_KIND;
		ret.NUM
			= LOG_NUM;
		ret.TREASURE_BOX_DEFAULT_NUM
			= LOG_TREASURE_BOX_DEFAULT_NUM;
		ret.SEAMAP_START_ID
			= LOG_SEAMAP_START_ID;
		ret.SEAMAP_END_ID
			= LOG_SEAMAP_END_ID;
		ret.BEGIN_X
			= LOG_BEGIN_X;
		ret.BEGIN_Y
			= LOG_BEGIN_Y;
		ret.END_X
			= LOG_END_X;
		ret.END_Y
			= LOG_END_Y;
		ret.REPORT_KIND
			= LOG_REPORT_KIND;
		ret.REPORT_ID
			= LOG_REPORT_ID;
		ret.REPORT_NUM
			= LOG_REPORT_NUM;
		ret.REPORT_BATTLE
			= LOG_REPORT_BATTLE;
		ret.REPORT_READ
			= LOG_REPORT_READ;
		ret.REPORT_DAY
			= LOG_REPORT_DAY;
		ret.REPORT_FOOD
			= LOG_REPORT_FOOD;
		ret.SKILL_ID
			= LOG_SKILL_ID;
		ret.SKILL_ORDER
			= LOG_SKILL_ORDER;
		return ret;
	}
}
//	S_RECV_VOYAGE_RESULT_FINDRUIN_IN_DATA
public class S_RECV_VOYAGE_RESULT_FINDRUIN_IN_DATA : JSONPack
{
	/// <summary>
	/// The LOG_ layout is identical to both FINDPORT classes; in this code only the class type
	/// tells these replies apart.
	/// </summary>
	public string	LOG_HEADER_DATE;
	public byte	LOG_KIND;
	public byte	LOG_NUM;
	public byte	LOG_TREASURE_BOX_DEFAULT_NUM;
	public byte[]	LOG_SEAMAP_START_ID;
	public byte[]	LOG_SEAMAP_END_ID;
	public ushort[]	LOG_BEGIN_X;
	public ushort[]	LOG_BEGIN_Y;
	public ushort[]	LOG_END_X;
	public ushort[]	LOG_END_Y;
	public byte[]	LOG_REPORT_KIND;
	public ushort[]	LOG_REPORT_ID;
	public ushort[]	LOG_REPORT_NUM;
	public byte[]	LOG_REPORT_BATTLE;
	public byte[]	LOG_REPORT_READ;
	public byte[]	LOG_REPORT_DAY;
	public byte[]	LOG_REPORT_FOOD;
	public ushort[]	LOG_SKILL_ID;
	public byte[]	LOG_SKILL_ORDER;
	/// <summary>
	/// Same per-call construction and field-for-field mapping as the other GET_LOG methods; an
	/// unset array reaches the result as null.
	/// </summary>
	public S_UT_LOG GET_LOG()
	{
		S_UT_LOG ret = new S_UT_LOG();
		ret.HEADER_DATE
			= LOG_HEADER_DATE;
		ret.KIND
			= LOG_KIND;
		ret.NUM
			= LOG_NUM;
		ret.TREASURE_BOX_DEFAULT_NUM
			= LOG_TREASURE_BOX_DEFAULT_NUM;
		ret.SEAMAP_START_ID
			= LOG_SEAMAP_START_ID;
		ret.SEAMAP_END_ID
			= LOG_SEAMAP_END_ID;
		ret.BEGIN_X
			= LOG_BEGIN_X;
		ret.BEGIN_Y
			= LOG_BEGIN_Y;
		ret.END_X
			= LOG_END_X;
		ret.END_Y
			= LOG_END_Y;
		ret.REPORT_KIND
			= LOG_REPORT_KIND;
		ret.REPORT_ID
			= LOG_REPORT_ID;
		ret.REPORT_NUM
			= LOG_REPORT_NUM;
		ret.REPORT_BATTLE
			= LOG_REPORT_BATTLE;
		ret.REPORT_READ
			= LOG_REPORT_READ;
		ret.REPORT_DAY
			= LOG_REPORT_DAY;
		ret.REPORT_FOOD
			= LOG_REPORT_FOOD;
		ret.SKILL_ID
			= LOG_SKILL_ID;
		ret.SKILL_ORDER
			= LOG_SKILL_ORDER;
		return ret;
	}
}
//	S_RECV_VOYAGE_RESULT_FINDRUIN_THROUGH_DATA
public class S_RECV_VOYAGE_RESULT_FINDRUIN_THROUGH_DATA : JSONPack
{
	/// <summary>
	/// Fourth copy of the shared LOG_ layout; keep its field list in step with the other three if
	/// S_UT_LOG gains a member.
	/// </summary>
	public string	LOG_HEADER_DATE;
	public byte	LOG_KIND;
	public byte	LOG_NUM;
	public byte	LOG_TREASURE_BOX_DEFAULT_NUM;
	public byte[]	LOG_SEAMAP_START_ID;
	public byte[]	LOG_SEAMAP_END_ID;
	public ushort[]	LOG_BEGIN_X;
	public ushort[]	LOG_BEGIN_Y;
	public ushort[]	LOG_END_X;
	public ushort[]	LOG_END_Y;
	public byte[]	LOG_REPORT_KIND;
	public ushort[]	LOG_REPORT_ID;
	public ushort[]	LOG_REPORT_NUM;
	public byte[]	LOG_REPORT_BATTLE;
	public byte[]	LOG_REPORT_READ;
	public byte[]	LOG_REPORT_DAY;
	public byte[]	LOG_REPORT_FOOD;
	public ushort[]	LOG_SKILL_ID;
	public byte[]	LOG_SKILL_ORDER;
	/// <summary>
	/// Maps the LOG_ fields into a new S_UT_LOG as the other three classes do, with no conversion
	/// or check on the values.
	/// </summary>
	public S_UT_LOG GET_LOG()
	{
		S_UT_LOG ret = new S_UT_LOG();
		ret.HEADER_DATE
			= LOG_HEADER_DATE;
		ret.KIND
			= LOG_KIND;
		ret.NUM
			= LOG_NUM;
		ret.TREASURE_BOX_DEFAULT_NUM
			= LOG_TREASURE_BOX_DEFAULT_NUM;
		ret.SEAMAP_START_ID
			= LOG_SEAMAP_START_ID;
		ret.SEAMAP_END_ID
			= LOG_SEAMAP_END_ID;
		ret.BEGIN_X
			= LOG_BEGIN_X;
		ret.BEGIN_Y
			= LOG_BEGIN_Y;
		ret.END_X
			= LOG_END_X;
		ret.END_Y
			= LOG_END_Y;
		ret.REPORT_KIND
			= LOG_REPORT_KIND;
		ret.REPORT_ID
			= LOG_REPORT_ID;
		ret.REPORT_NUM
			= LOG_REPORT_NUM;
		ret.REPORT_BATTLE
			= LOG_REPORT_BATTLE;
		ret.REPORT_READ
			= LOG_REPORT_READ;
		ret.REPORT_DAY
			= LOG_REPORT_DAY;
		ret.REPORT_FOOD
			= LOG_REPORT_FOOD;
		ret.SKILL_ID
			= LOG_SKILL_ID;
		ret.SKILL_ORDER
			= LOG_SKILL_ORDER;
		return ret;
	}
}
//	S_RECV_INVESTIGATE_EXEC_DATA
public class S_RECV_INVESTIGATE_EXEC_DATA : JSONPack
{
	/// <summary>
	/// No GET_ method copies DISCOVER_RUIN_ID, so its value is available only from this field.
	/// </summary>
	public int	DISCOVER_RUIN_ID;
	/// <summary>
	/// The PLAYER_ block runs to PLAYER_SHOW_DLG and matches the block in S_RECV_SUPPLY_EXEC_DATA
	/// field for field; GET_PLAYER copies it into S_UT_PLAYER without the prefix.
	/// </summary>
	public string	PLAYER_NAME;
	public string	PLAYER_SELF_INTRODUCTION;
	/// <summary>
	/// Water is a ushort (0 to 65535) while food is a byte (0 to 255), so the two have different
	/// ceilings in this layout.
	/// </summary>
	public ushort	PLAYER_WATER_NOW;
	public ushort	PLAYER_WATER_MAX;
	public byte	PLAYER_FOOD_NOW;
	public byte	PLAYER_FOOD_MAX;
	public int	PLAYER_SILVER;
	public ushort	PLAYER_MILEAGE;
	public int	PLAYER_WATER_TO_RECOVER;
	public int	PLAYER_LOTTERY_POINT;
	public int	PLAYER_CARD_MAX_NUM;
	public int	PLAYER_CARD_MAX;
	public byte	PLAYER_LEVEL;
	public byte	PLAYER_MAX_LEVEL;
	public int	PLAYER_EXP;
	public int	PLAYER_EXP_ADD;
	/// <summary>
	/// PLAYER_BLUE_PRINT, PLAYER_BLUE_PRINT_UID and PLAYER_BLUE_PRINT_LOCKFLAG are separate arrays;
	/// nothing here ties their lengths together.
	/// </summary>
	public ushort[]	PLAYER_BLUE_PRINT;
	public int	PLAYER_MATERIAL_SHIP;
	public int	PLAYER_MATERIAL_SHIP_MAX;
	public byte	PLAYER_MATERIAL_REPAIR;
	public ushort	PLAYER_DIG_POINT;
	public byte	PLAYER_EXEC_FLAG;
	public byte	PLAYER_NOTICE_FREE_LOT;
	public ushort	PLAYER_NOTICE_FRIEND_NUM;
	public ushort	PLAYER_NOTICE_PRESENT_NUM;
	public byte	PLAYER_NOTICE_RENTAL_RETURN;
	public byte	PLAYER_NOTICE_DAILY_QUEST;
	public int	PLAYER_NOTICE_BUNDLE_REWARD_NUM;
	public byte	PLAYER_NOTICE_SALVAGE_SHOP_RESET;
	public int	PLAYER_FEVER_RUIN_ID;
	/// <summary>
	/// The end date stays a string; no code in this class parses it.
	/// </summary>
	public string	PLAYER_FEVER_END_DATE;
	public int	PLAYER_TOTAL_LOGIN_DAY;
	public byte	PLAYER_CARD_STOCK_MAX_NUM;
	public byte	PLAYER_SHIP_STOCK_MAX_NUM;
	public int	PLAYER_CARPENTER_POSITION;
	public byte	PLAYER_TUTORIAL_FLAG;
	public byte	PLAYER_SYSTEM_LEVEL_CAP;
	public byte	PLAYER_LADDER_PVP_HINT;
	public int	PLAYER_VIP_LEVEL;
	public byte	PLAYER_VIP_FREE_FLAG;
	public int	PLAYER_FREE_VITAL_NUM;
	public int	PLAYER_FREE_GACHA_NUM;
	public int	PLAYER_FREE_DIG_NUM;
	public int	PLAYER_FREE_PVP_NUM;
	public int	PLAYER_FIRST_CHARGE_FLAG;
	public ulong[]	PLAYER_BLUE_PRINT_UID;
	public byte[]	PLAYER_BLUE_PRINT_LOCKFLAG;
	public byte	PLAYER_KEYMAP_COMMAND_STEP;
	public int	PLAYER_BEGINNER_CHALLENGE_FLAG;
	public byte	PLAYER_SHIP_PART_STOCK_MAX_NUM;
	public byte	PLAYER_BLUEPRINT_STOCK_MAX_NUM;
	public ushort	PLAYER_JEWEL_FREE;
	public ushort	PLAYER_JEWEL_PURCHASED;
	public byte	PLAYER_SHOW_DLG;
	/// <summary>
	/// The RUIN_ arrays start the group that GET_RUIN gathers; the RUIN_DETAIL_ fields below share
	/// the start of the name but are a separate group handled by GET_RUIN_DETAIL.
	/// </summary>
	public ushort[]	RUIN_ID;
	public byte[]	RUIN_PROGRESS;
	public byte[]	RUIN_STATE;
	/// <summary>
	/// The QUEST_ fields, accept dates included as plain strings, go together into the object
	/// GET_QUEST returns.
	/// </summary>
	public int[]	QUEST_ID;
	public byte[]	QUEST_PROC;
	public byte[]	QUEST_RESULT;
	public ushort[]	QUEST_PARAM;
	public int[]	QUEST_CLEAR_ID;
	public string[]	QUEST_ACCEPT_DATE;
	/// <summary>
	/// The RUIN_DETAIL_ members are all scalars, unlike the RUIN_ arrays above.
	/// </summary>
	public int	RUIN_DETAIL_LOT_POINT;
	public int	RUIN_DETAIL_MATERIAL;
	public int	RUIN_DETAIL_MONEY;
	public int	RUIN_DETAIL_FOOD;
	public int	RUIN_DETAIL_DICOVERY_ID;
	public byte	RUIN_DETAIL_BLANK;
	/// <summary>
	/// The ALBUM_DISCOVER_ arrays go to GET_ALBUM_DISCOVER; WEIGHT is uint[] while the others are
	/// ushort[] or byte[], so weights can exceed 65535.
	/// </summary>
	public ushort[]	ALBUM_DISCOVER_DISCOVER_ID;
	public byte[]	ALBUM_DISCOVER_REPORT;
	public ushort[]	ALBUM_DISCOVER_FISHING_CNT;
	public ushort[]	ALBUM_DISCOVER_TOTAL_LENGTH;
	public uint[]	ALBUM_DISCOVER_WEIGHT;
	public ushort[]	ALBUM_DISCOVER_CHART_ID;
	/// <summary>
	/// This flag is not copied by any GET_ method and is a separate field from
	/// PLAYER_BEGINNER_CHALLENGE_FLAG, which GET_PLAYER does copy.
	/// </summary>
	public int	BEGINNER_CHALLENGE_NINA_FLAG;
	/// <summary>
	/// Makes a new S_UT_PLAYER and assigns each PLAYER_ field once, in declaration order. Each
	/// target is set only once, so the order has no effect. The arrays are passed on without being
	/// copied here, and strings or arrays that were never set arrive as null.
	/// </summary>
	public S_UT_PLAYER GET_PLAYER()
	{
		S_UT_PLAYER ret = new S_UT_PLAYER();
		ret.NAME
			= PLAYER_NAME;
		ret.SELF_INTRODUCTION
			= PLAYER_SELF_INTRODUCTION;
		ret.WATER_NOW
			= PLAYER_WATER_NOW;
		ret.WATER_MAX
			= PLAYER_WATER_MAX;
		ret.FOOD_NOW
			= PLAYER_FOOD_NOW;
		ret.FOOD_MAX
			= PLAYER_FOOD_MAX;
		ret.SILVER
			= PLAYER_SILVER;
		ret.MILEAGE
			= PLAYER_MILEAGE;
		ret.WATER_TO_RECOVER
			= PLAYER_WATER_TO_RECOVER;
		ret.LOTTERY_POINT
			= PLAYER_LOTTERY_POINT;
		ret.CARD_MAX_NUM
			= PLAYER_CARD_MAX_NUM;
		ret.CARD_MAX
			= PLAYER_CARD_MAX;
		ret.LEVEL
			= PLAYER_LEVEL;
		ret.MAX_LEVEL
			= PLAYER_MAX_LEVEL;
		ret.EXP
			= PLAYER_EXP;
		ret.EXP_ADD
			= PLAYER_EXP_ADD;
		ret.BLUE_PRINT
			= PLAYER_BLUE_PRINT;
		ret.MATERIAL_SHIP
			= PLAYER_MATERIAL_SHIP;
		ret.MATERIAL_SHIP_MAX
			= PLAYER_MATERIAL_SHIP_MAX;
		ret.MATERIAL_REPAIR
			= PLAYER_MATERIAL_REPAIR;
		ret.DIG_POINT
			= PLAYER_DIG_POINT;
		ret.EXEC_FLAG
			= PLAYER_EXEC_FLAG;
		ret.NOTICE_FREE_LOT
			= PLAYER_NOTICE_FREE_LOT;
		ret.NOTICE_FRIEND_NUM
			= PLAYER_NOTICE_FRIEND_NUM;
		ret.NOTICE_PRESENT_NUM
			= PLAYER_NOTICE_PRESENT_NUM;
		ret.NOTICE_RENTAL_RETURN
			= PLAYER_NOTICE_RENTAL_RETURN;
		ret.NOTICE_DAILY_QUEST
			= PLAYER_NOTICE_DAILY_QUEST;
		ret.NOTICE_BUNDLE_REWARD_NUM
			= PLAYER_NOTICE_BUNDLE_REWARD_NUM;
		ret.NOTICE_SALVAGE_SHOP_RESET
			= PLAYER_NOTICE_SALVAGE_SHOP_RESET;
		ret.FEVER_RUIN_ID
			= PLAYER_FEVER_RUIN_ID;
		ret.FEVER_END_DATE
			= PLAYER_FEVER_END_DATE;
		ret.TOTAL_LOGIN_DAY
			= PLAYER_TOTAL_LOGIN_DAY;
		ret.CARD_STOCK_MAX_NUM
			= PLAYER_CARD_STOCK_MAX_NUM;
		ret.SHIP_STOCK_MAX_NUM
			= PLAYER_SHIP_STOCK_MAX_NUM;
		ret.CARPENTER_POSITION
			= PLAYER_CARPENTER_POSITION;
		ret.TUTORIAL_FLAG
			= PLAYER_TUTORIAL_FLAG;
		ret.SYSTEM_LEVEL_CAP
			= PLAYER_SYSTEM_LEVEL_CAP;
		ret.LADDER_PVP_HINT
			= PLAYER_LADDER_PVP_HINT;
		ret.VIP_LEVEL
			= PLAYER_VIP_LEVEL;
		ret.VIP_FREE_FLAG
			= PLAYER_VIP_FREE_FLAG;
		ret.FREE_VITAL_NUM
			= PLAYER_FREE_VITAL_NUM;
		ret.FREE_GACHA_NUM
			= PLAYER_FREE_GACHA_NUM;
		ret.FREE_DIG_NUM
			= PLAYER_FREE_DIG_NUM;
		ret.FREE_PVP_NUM
			= PLAYER_FREE_PVP_NUM;
		ret.FIRST_CHARGE_FLAG
			= PLAYER_FIRST_CHARGE_FLAG;
		ret.BLUE_PRINT_UID
			= PLAYER_BLUE_PRINT_UID;
		ret.BLUE_PRINT_LOCKFLAG
			= PLAYER_BLUE_PRINT_LOCKFLAG;
		ret.KEYMAP_COMMAND_STEP
			= PLAYER_KEYMAP_COMMAND_STEP;
		ret.BEGINNER_CHALLENGE_FLAG
			= PLAYER_BEGINNER_CHALLENGE_FLAG;
		ret.SHIP_PART_STOCK_MAX_NUM
			= PLAYER_SHIP_PART_STOCK_MAX_NUM;
		ret.BLUEPRINT_STOCK_MAX_NUM
			= PLAYER_BLUEPRINT_STOCK_MAX_NUM;
		ret.JEWEL_FREE
			= PLAYER_JEWEL_FREE;
		ret.JEWEL_PURCHASED
			= PLAYER_JEWEL_PURCHASED;
		ret.SHOW_DLG
			= PLAYER_SHOW_DLG;
		return ret;
	}
	/// <summary>
	/// Bundles only the three RUIN_ arrays, leaving out the RUIN_DETAIL_ fields; any of the three
	/// can be null if it was never set.
	/// </summary>
	public S_UT_RUIN GET_RUIN()
	{
		S_UT_RUIN ret = new S_UT_RUIN();
		ret.ID
			= RUIN_ID;
		ret.PROGRESS
			= RUIN_PROGRESS;
		ret.STATE
			= RUIN_STATE;
		return ret;
	}
	/// <summary>
	/// Collects the six QUEST_ arrays into a new S_UT_QUEST without checking that their lengths
	/// agree, so a caller indexing them together must check that itself.
	/// </summary>
	public S_UT_QUEST GET_QUEST()
	{
		S_UT_QUEST ret = new S_UT_QUEST();
		ret.ID
			= QUEST_ID;
		ret.PROC
			= QUEST_PROC;
		ret.RESULT
			= QUEST_RESULT;
		ret.PARAM
			= QUEST_PARAM;
		ret.CLEAR_ID
			= QUEST_CLEAR_ID;
		ret.ACCEPT_DATE
			= QUEST_ACCEPT_DATE;
		return ret;
	}
	/// <summary>
	/// Every source here is a scalar value, so the result holds its own copies, and later changes
	/// to this object's fields do not reach it.
	/// </summary>
	public S_UT_RUIN_DETAIL GET_RUIN_DETAIL()
	{
		S_UT_RUIN_DETAIL ret = new S_UT_RUIN_DETAIL();
		ret.LOT_POINT
			= RUIN_DETAIL_LOT_POINT;
		ret.MATERIAL
			= RUIN_DETAIL_MATERIAL;
		ret.MONEY
			= RUIN_DETAIL_MONEY;
		ret.FOOD
			= RUIN_DETAIL_FOOD;
		// The member name DICOVERY_ID is used exactly as written on both sides of this assignment.
		ret.DICOVERY_ID
			= RUIN_DETAIL_DICOVERY_ID;
		ret.BLANK
			= RUIN_DETAIL_BLANK;
		return ret;
	}
	/// <summary>
	/// Gathers the six ALBUM_DISCOVER_ arrays into a new object, one assignment each, passing the
	/// array references on unchanged.
	/// </summary>
	public S_UT_ALBUM_DISCOVER GET_ALBUM_DISCOVER()
	{
		S_UT_ALBUM_DISCOVER ret = new S_UT_ALBUM_DISCOVER();
		ret.DISCOVER_ID
			= ALBUM_DISCOVER_DISCOVER_ID;
		ret.REPORT
			= ALBUM_DISCOVER_REPORT;
		ret.FISHING_CNT
			= ALBUM_DISCOVER_FISHING_CNT;
		ret.TOTAL_LENGTH
			= ALBUM_DISCOVER_TOTAL_LENGTH;
		ret.WEIGHT
			= ALBUM_DISCOVER_WEIGHT;
		ret.CHART_ID
			= ALBUM_DISCOVER_CHART_ID;
		return ret;
	}
}
//	S_RECV_SUPPLY_EXEC_DATA
public class S_RECV_SUPPLY_EXEC_DATA : JSONPack
{
	/// <summary>
	/// FOOD is a byte separate from PLAYER_FOOD_NOW and PLAYER_FOOD_MAX; GET_PLAYER leaves it out,
	/// and no method here relates it to them.
	/// </summary>
	public byte	FOOD;
	/// <summary>
	/// This PLAYER_ block repeats the one in S_RECV_INVESTIGATE_EXEC_DATA with the same names and
	/// types, so both feed S_UT_PLAYER the same way.
	/// </summary>
	public string	PLAYER_NAME;
	public string	PLAYER_SELF_INTRODUCTION;
	public ushort	PLAYER_WATER_NOW;
	public ushort	PLAYER_WATER_MAX;
	public byte	PLAYER_FOOD_NOW;
	public byte	PLAYER_FOOD_MAX;
	public int	PLAYER_SILVER;
	public ushort	PLAYER_MILEAGE;
	public int	PLAYER_WATER_TO_RECOVER;
	public int	PLAYER_LOTTERY_POINT;
	public int	PLAYER_CARD_MAX_NUM;
	public int	PLAYER_CARD_MAX;
	public byte	PLAYER_LEVEL;
	public byte	PLAYER_MAX_LEVEL;
	public int	PLAYER_EXP;
	public int	PLAYER_EXP_ADD;
	public ushort[]	PLAYER_BLUE_PRINT;
	public int	PLAYER_MATERIAL_SHIP;
	public int	PLAYER_MATERIAL_SHIP_MAX;
	public byte	PLAYER_MATERIAL_REPAIR;
	public ushort	PLAYER_DIG_POINT;
	public byte	PLAYER_EXEC_FLAG;
	public byte	PLAYER_NOTICE_FREE_LOT;
	public ushort	PLAYER_NOTICE_FRIEND_NUM;
	public ushort	PLAYER_NOTICE_PRESENT_NUM;
	public byte	PLAYER_NOTICE_RENTAL_RETURN;
	public byte	PLAYER_NOTICE_DAILY_QUEST;
	public int	PLAYER_NOTICE_BUNDLE_REWARD_NUM;
	public byte	PLAYER_NOTICE_SALVAGE_SHOP_RESET;
	public int	PLAYER_FEVER_RUIN_ID;
	public string	PLAYER_FEVER_END_DATE;
	public int	PLAYER_TOTAL_LOGIN_DAY;
	public byte	PLAYER_CARD_STOCK_MAX_NUM;
	public byte	PLAYER_SHIP_STOCK_MAX_NUM;
	public int	PLAYER_CARPENTER_POSITION;
	public byte	PLAYER_TUTORIAL_FLAG;
	public byte	PLAYER_SYSTEM_LEVEL_CAP;
	public byte	PLAYER_LADDER_PVP_HINT;
	public int	PLAYER_VIP_LEVEL;
	public byte	PLAYER_VIP_FREE_FLAG;
	public int	PLAYER_FREE_VITAL_NUM;
	public int	PLAYER_FREE_GACHA_NUM;
	public int	PLAYER_FREE_DIG_NUM;
	public int	PLAYER_FREE_PVP_NUM;
	public int	PLAYER_FIRST_CHARGE_FLAG;
	public ulong[]	PLAYER_BLUE_PRINT_UID;
	public byte[]	PLAYER_BLUE_PRINT_LOCKFLAG;
	public byte	PLAYER_KEYMAP_COMMAND_STEP;
	public int	PLAYER_BEGINNER_CHALLENGE_FLAG;
	public byte	PLAYER_SHIP_PART_STOCK_MAX_NUM;
	public byte	PLAYER_BLUEPRINT_STOCK_MAX_NUM;
	public ushort	PLAYER_JEWEL_FREE;
	public ushort	PLAYER_JEWEL_PURCHASED;
	public byte	PLAYER_SHOW_DLG;
	/// <summary>
	/// As in the investigate class, this flag stays outside the object GET_PLAYER builds.
	/// </summary>
	public int	BEGINNER_CHALLENGE_NINA_FLAG;
	/// <summary>
	/// The same mapping as S_RECV_INVESTIGATE_EXEC_DATA.GET_PLAYER, written out again rather than
	/// shared, so a member added to S_UT_PLAYER is filled from a reply only if both methods assign
	/// it.
	/// </summary>
	public S_UT_PLAYER GET_PLAYER()
	{
		S_UT_PLAYER ret = new S_UT_PLAYER();
		ret.NAME
			= PLAYER_NAME;
		ret.SELF_INTRODUCTION
			= PLAYER_SELF_INTRODUCTION;
		ret.WATER_NOW
			= PLAYER_WATER_NOW;
		ret.WATER_MAX
			= PLAYER_WATER_MAX;
		ret.FOOD_NOW
			= PLAYER_FOOD_NOW;
		ret.FOOD_MAX
			= PLAYER_FOOD_MAX;
		ret.SILVER
			= PLAYER_SILVER;
		ret.MILEAGE
			= PLAYER_MILEAGE;
		ret.WATER_TO_RECOVER
			= PLAYER_WATER_TO_RECOVER;
		ret.LOTTERY_POINT
			= PLAYER_LOTTERY_POINT;
		ret.CARD_MAX_NUM
			= PLAYER_CARD_MAX_NUM;
		ret.CARD_MAX
			= PLAYER_CARD_MAX;
		ret.LEVEL
			= PLAYER_LEVEL;
		ret.MAX_LEVEL
			= PLAYER_MAX_LEVEL;
		ret.EXP
			= PLAYER_EXP;
		ret.EXP_ADD
			= PLAYER_EXP_ADD;
		ret.BLUE_PRINT
			= PLAYER_BLUE_PRINT;
		ret.MATERIAL_SHIP
			= PLAYER_MATERIAL_SHIP;
		ret.MATERIAL_SHIP_MAX
			= PLAYER_MATERIAL_SHIP_MAX;
		ret.MATERIAL_REPAIR
			= PLAYER_MATERIAL_REPAIR;
		ret.DIG_POINT
			= PLAYER_DIG_POINT;
		ret.EXEC_FLAG
			= PLAYER_EXEC_FLAG;
		ret.NOTICE_FREE_LOT
			= PLAYER_NOTICE_FREE_LOT;
		ret.NOTICE_FRIEND_NUM
			= PLAYER_NOTICE_FRIEND_NUM;
		ret.NOTICE_PRESENT_NUM
			= PLAYER_NOTICE_PRESENT_NUM;
		ret.NOTICE_RENTAL_RETURN
			= PLAYER_NOTICE_RENTAL_RETURN;
		ret.NOTICE_DAILY_QUEST
			= PLAYER_NOTICE_DAILY_QUEST;
		ret.NOTICE_BUNDLE_REWARD_NUM
			= PLAYER_NOTICE_BUNDLE_REWARD_NUM;
		ret.NOTICE_SALVAGE_SHOP_RESET
			= PLAYER_NOTICE_SALVAGE_SHOP_RESET;
		ret.FEVER_RUIN_ID
			= PLAYER_FEVER_RUIN_ID;
		ret.FEVER_END_DATE
			= PLAYER_FEVER_END_DATE;
		ret.TOTAL_LOGIN_DAY
			= PLAYER_TOTAL_LOGIN_DAY;
		ret.CARD_STOCK_MAX_NUM
			= PLAYER_CARD_STOCK_MAX_NUM;
		ret.SHIP_STOCK_MAX_NUM
			= PLAYER_SHIP_STOCK_MAX_NUM;
		ret.CARPENTER_POSITION
			= PLAYER_CARPENTER_POSITION;
		ret.TUTORIAL_FLAG
			= PLAYER_TUTORIAL_FLAG;
		ret.SYSTEM_LEVEL_CAP
			= PLAYER_SYSTEM_LEVEL_CAP;
		ret.LADDER_PVP_HINT
			= PLAYER_LADDER_PVP_HINT;
		ret.VIP_LEVEL
			= PLAYER_VIP_LEVEL;
		ret.VIP_FREE_FLAG
			= PLAYER_VIP_FREE_FLAG;
		ret.FREE_VITAL_NUM
			= PLAYER_FREE_VITAL_NUM;
		ret.FREE_GACHA_NUM
			= PLAYER_FREE_GACHA_NUM;
		ret.FREE_DIG_NUM
			= PLAYER_FREE_DIG_NUM;
		ret.FREE_PVP_NUM
			= PLAYER_FREE_PVP_NUM;
		ret.FIRST_CHARGE_FLAG
			= PLAYER_FIRST_CHARGE_FLAG;
		ret.BLUE_PRINT_UID
			= PLAYER_BLUE_PRINT_UID;
		ret.BLUE_PRINT_LOCKFLAG
			= PLAYER_BLUE_PRINT_LOCKFLAG;
		ret.KEYMAP_COMMAND_STEP
			= PLAYER_KEYMAP_COMMAND_STEP;
		ret.BEGINNER_CHALLENGE_FLAG
			= PLAYER_BEGINNER_CHALLENGE_FLAG;
		ret.SHIP_PART_STOCK_MAX_NUM
			= PLAYER_SHIP_PART_STOCK_MAX_NUM;
		ret.BLUEPRINT_STOCK_MAX_NUM
			= PLAYER_BLUEPRINT_STOCK_MAX_NUM;
		ret.JEWEL_FREE
			= PLAYER_JEWEL_FREE;
		ret.JEWEL_PURCHASED
			= PLAYER_JEWEL_PURCHASED;
		ret.SHOW_DLG
			= PLAYER_SHOW_DLG;
		// The result holds the values read during this call; fields changed on this object
		// afterwards do not update it, except through array instances the two share.
		return ret;
	}
}
