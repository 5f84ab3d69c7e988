/// <summary>
/// Holds one lottery result as flat public fields grouped by name prefix (LOT_, PLAYER_, ITEM_,
/// TOOLCAMPAIGN_, CHARGE_SCOUT_, plus a few loose fields), and regroups them on request into
/// smaller S_UT_ objects. Each GET_ method creates a fresh object on every call and copies its
/// prefix's fields into it one to one, dropping the prefix from the member name. No getter changes
/// this object or depends on another, so they can be called in any order and any number of times.
/// The tutorial class below follows the same pattern, swapping the campaign and charge-scout groups
/// for quest, fleet and card groups.
/// </summary>
public class S_RECV_CARD_LOTTERY_DATA :
	JSONPack
{
	/// <summary>
	/// GET_LOT does not copy this value into S_UT_LOT, so callers must read it directly from this
	/// object.
	/// </summary>
	public int 					LOT_TYPE;
	/// <summary>
	/// LOT_CARD_ID through LOT_UR_FLAG, but not LOT_TYPE, are the source fields for GET_LOT.
	/// Nothing here checks that these arrays have matching lengths or are non-null.
	/// </summary>
	public int[] 				LOT_CARD_ID;
	public byte[] 				LOT_PARTS_KIND;
	public byte[] 				LOT_NEW_FLAG;
	/// <summary>
	/// A byte, so it ranges from 0 to 255. GET_LOT passes it to RETRY_LEFT unchanged.
	/// </summary>
	public byte 				LOT_RETRY_LEFT;
	public int 					LOT_ID;
	public byte[] 				LOT_UR_FLAG;
	/// <summary>
	/// CARD_NUM and PRESENT_NUM belong to no GET_ grouping, so they are reachable only as fields of
	/// this object.
	/// </summary>
	public int 					CARD_NUM;
	public int 					PRESENT_NUM;
	/// <summary>
	/// Every field from PLAYER_NAME through PLAYER_SHOW_DLG feeds GET_PLAYER. The tutorial class
	/// repeats the same list with the same types, so a change here has to be mirrored there.
	/// </summary>
	public string 				PLAYER_NAME;
	public string 				PLAYER_SELF_INTRODUCTION;
	/// <summary>
	/// Current and maximum values come in pairs (water, food, ship material). Nothing here checks
	/// that a current value stays within its maximum.
	/// </summary>
	public ushort				PLAYER_WATER_NOW;
	public ushort 				PLAYER_WATER_MAX;
	public byte					PLAYER_FOOD_NOW;
	public byte					PLAYER_FOOD_MAX;
	public int					PLAYER_SILVER;
	public ushort				PLAYER_MILEAGE;
	public int					PLAYER_WATER_TO_RECOVER;
	public int					PLAYER_LOTTERY_POINT;
	public int					PLAYER_CARD_MAX_NUM;
	public int					PLAYER_CARD_MAX;
	public byte					PLAYER_LEVEL;
	public byte					PLAYER_MAX_LEVEL;
	public int 					PLAYER_EXP;
	public int 					PLAYER_EXP_ADD;
	public ushort[]				PLAYER_BLUE_PRINT;
	public int					PLAYER_MATERIAL_SHIP;
	public int					PLAYER_MATERIAL_SHIP_MAX;
	public byte					PLAYER_MATERIAL_REPAIR;
	public ushort				PLAYER_DIG_POINT;
	public byte					PLAYER_EXEC_FLAG;
	public byte 				PLAYER_NOTICE_FREE_LOT;
	public ushort 				PLAYER_NOTICE_FRIEND_NUM;
	public ushort 				PLAYER_NOTICE_PRESENT_NUM;
	public byte 				PLAYER_NOTICE_RENTAL_RETURN;
	public byte 				PLAYER_NOTICE_DAILY_QUEST;
	public int 					PLAYER_NOTICE_BUNDLE_REWARD_NUM;
	public byte 				PLAYER_NOTICE_SALVAGE_SHOP_RESET;
	public int 					PLAYER_FEVER_RUIN_ID;
	/// <summary>
	/// Kept as a string. No date parsing happens here or in GET_PLAYER.
	/// </summary>
	public string 				PLAYER_FEVER_END_DATE;
	public int 					PLAYER_TOTAL_LOGIN_DAY;
	public byte					PLAYER_CARD_STOCK_MAX_NUM;
	public byte					PLAYER_SHIP_STOCK_MAX_NUM;
	public int				PLAYER_CARPENTER_POSITION;
	public byte 				PLAYER_TUTORIAL_FLAG;
	public byte 				PLAYER_SYSTEM_LEVEL_CAP;
	public byte 				PLAYER_LADDER_PVP_HINT;
	public int					PLAYER_VIP_LEVEL;
	public byte					PLAYER_VIP_FREE_FLAG;
	public int					PLAYER_FREE_VITAL_NUM;
	public int					PLAYER_FREE_GACHA_NUM;
	public int 					PLAYER_FREE_DIG_NUM;
	public int 					PLAYER_FREE_PVP_NUM;
	public int 					PLAYER_FIRST_CHARGE_FLAG;
	/// <summary>
	/// The blueprint arrays (PLAYER_BLUE_PRINT, _UID, _LOCKFLAG) are three separate fields.
	/// GET_PLAYER passes each one on as it stands, including when it is null.
	/// </summary>
	public ulong[] 				PLAYER_BLUE_PRINT_UID;
	public byte[] 				PLAYER_BLUE_PRINT_LOCKFLAG;
	public byte					PLAYER_KEYMAP_COMMAND_STEP;
	public int 					PLAYER_BEGINNER_CHALLENGE_FLAG;
	public byte					PLAYER_SHIP_PART_STOCK_MAX_NUM;
	public byte					PLAYER_BLUEPRINT_STOCK_MAX_NUM;
	public ushort				PLAYER_JEWEL_FREE;
	public ushort				PLAYER_JEWEL_PURCHASED;
	public byte					PLAYER_SHOW_DLG;
	/// <summary>
	/// ITEM_ID and ITEM_NUM are the only inputs of GET_ITEM, which pairs them under ID and NUM
	/// without comparing their lengths.
	/// </summary>
	public ushort[] 			ITEM_ID;
	public ushort[] 			ITEM_NUM;
	/// <summary>
	/// The sale IDs, event fields and sale prices below belong to no GET_ grouping and are read
	/// directly from this object.
	/// </summary>
	public ushort[]				SCOUT_SALE;
	public ushort[]				LOT_SALE;
	public ushort				EVENT_ID;
	public ushort				EVENT_LOT_POINT;
	public int[]				SCOUT_SALE_PRICE;
	public int[]				LOT_SALE_PRICE;
	/// <summary>
	/// Each TOOLCAMPAIGN_ field is an array, so one response can carry several campaigns.
	/// GET_TOOLCAMPAIGN moves all of these arrays together, and nothing aligns or validates their
	/// lengths.
	/// </summary>
	public int[] 				TOOLCAMPAIGN_ID;
	public byte[] 				TOOLCAMPAIGN_TYPE;
	public string[] 			TOOLCAMPAIGN_TITLE;
	public string[] 			TOOLCAMPAIGN_EXPLAIN;
	public int[] 				TOOLCAMPAIGN_SPECIAL_IMAGE_ID;
	public string[] 			TOOLCAMPAIGN_DATE_NOTICE;
	/// <summary>
	/// All campaign dates stay as strings. No conversion to a date type happens anywhere in this
	/// class.
	/// </summary>
	public string[] 			TOOLCAMPAIGN_DATE_BEGIN;
	public string[] 			TOOLCAMPAIGN_DATE_END;
	public string[] 			TOOLCAMPAIGN_DATE_FINAL;
	public string[] 			TOOLCAMPAIGN_DATE_UPDATE;
	public int[] 				TOOLCAMPAIGN_SPECIAL_NOTICE;
	public int[] 				TOOLCAMPAIGN_GROUP_ID;
	public int[] 				TOOLCAMPAIGN_PRIORITY;
	public int[] 				TOOLCAMPAIGN_ITEM_PRIORITY;
	/// <summary>
	/// Targets occupy eight fixed, numbered slots rather than a nested array. A ninth target would
	/// need a new field here, a new line in GET_TOOLCAMPAIGN and a matching member on
	/// S_UT_TOOLCAMPAIGN for the initializer to compile.
	/// </summary>
	public int[] 				TOOLCAMPAIGN_TARGET1;
	public int[] 				TOOLCAMPAIGN_TARGET2;
	public int[] 				TOOLCAMPAIGN_TARGET3;
	public int[] 				TOOLCAMPAIGN_TARGET4;
	public int[] 				TOOLCAMPAIGN_TARGET5;
	public int[] 				TOOLCAMPAIGN_TARGET6;
	public int[] 				TOOLCAMPAIGN_TARGET7;
	public int[] 				TOOLCAMPAIGN_TARGET8;
	/// <summary>
	/// Reward slots 1 to 8 each consist of four arrays: type, ID, count and probability. Each slot
	/// is mapped by number in GET_TOOLCAMPAIGN, so REWARD_NUM3 always comes from
	/// TOOLCAMPAIGN_REWARD_NUM3 and never from a neighbouring slot.
	/// </summary>
	public byte[] 				TOOLCAMPAIGN_REWARD_TYPE1;
	public ushort[] 			TOOLCAMPAIGN_REWARD_ID1;
	public int[] 				TOOLCAMPAIGN_REWARD_NUM1;
	public ushort[] 			TOOLCAMPAIGN_REWARD_PROB1;
	public byte[] 				TOOLCAMPAIGN_REWARD_TYPE2;
	public ushort[] 			TOOLCAMPAIGN_REWARD_ID2;
	public int[] 				TOOLCAMPAIGN_REWARD_NUM2;
	public ushort[] 			TOOLCAMPAIGN_REWARD_PROB2;
	public byte[] 				TOOLCAMPAIGN_REWARD_TYPE3;
	public ushort[] 			TOOLCAMPAIGN_REWARD_ID3;
	public int[] 				TOOLCAMPAIGN_REWARD_NUM3;
	public ushort[] 			TOOLCAMPAIGN_REWARD_PROB3;
	public byte[] 				TOOLCAMPAIGN_REWARD_TYPE4;
	public ushort[] 			TOOLCAMPAIGN_REWARD_ID4;
	public int[] 				TOOLCAMPAIGN_REWARD_NUM4;
	public ushort[] 			TOOLCAMPAIGN_REWARD_PROB4;
	public byte[] 				TOOLCAMPAIGN_REWARD_TYPE5;
	public ushort[] 			TOOLCAMPAIGN_REWARD_ID5;
	public int[] 				TOOLCAMPAIGN_REWARD_NUM5;
	public ushort[] 			TOOLCAMPAIGN_REWARD_PROB5;
	public byte[] 				TOOLCAMPAIGN_REWARD_TYPE6;
	public ushort[] 			TOOLCAMPAIGN_REWARD_ID6;
	public int[] 				TOOLCAMPAIGN_REWARD_NUM6;
	public ushort[] 			TOOLCAMPAIGN_REWARD_PROB6;
	public byte[] 				TOOLCAMPAIGN_REWARD_TYPE7;
	public ushort[] 			TOOLCAMPAIGN_REWARD_ID7;
	public int[] 				TOOLCAMPAIGN_REWARD_NUM7;
	public ushort[] 			TOOLCAMPAIGN_REWARD_PROB7;
	public byte[] 				TOOLCAMPAIGN_REWARD_TYPE8;
	public ushort[] 			TOOLCAMPAIGN_REWARD_ID8;
	public int[] 				TOOLCAMPAIGN_REWARD_NUM8;
	public ushort[] 			TOOLCAMPAIGN_REWARD_PROB8;
	/// <summary>
	/// The direct-transit flag and the three button-transit flags are the last fields
	/// GET_TOOLCAMPAIGN copies.
	/// </summary>
	public byte[] 				TOOLCAMPAIGN_DIRECT_TRANSIT;
	public byte[] 				TOOLCAMPAIGN_BTN_TRANSIT1;
	public byte[] 				TOOLCAMPAIGN_BTN_TRANSIT2;
	public byte[] 				TOOLCAMPAIGN_BTN_TRANSIT3;
	/// <summary>
	/// DAILY_COUNT, DAILY_LIMIT and BEGINNER_CHALLENGE_NINA_FLAG belong to no GET_ grouping. No
	/// comparison of count against limit is made here.
	/// </summary>
	public int 					DAILY_COUNT;
	public int 					DAILY_LIMIT;
	public int 					BEGINNER_CHALLENGE_NINA_FLAG;
	/// <summary>
	/// These four fields feed GET_CHARGE_SCOUT. The group IDs and points are arrays, while the
	/// target lot ID and the added point are single values.
	/// </summary>
	public ushort[]				CHARGE_SCOUT_GROUP_ID;
	public int[]				CHARGE_SCOUT_POINT;
	public int 					CHARGE_SCOUT_TARGET_LOT_ID;
	public int 					CHARGE_SCOUT_ADD_POINT;
	/// <summary>
	/// DEMO_CARD_ID and the PRIVILEGE_ fields belong to no GET_ grouping and are read directly from
	/// this object.
	/// </summary>
	public int[] 				DEMO_CARD_ID;
	public int					PRIVILEGE_RETRY_PRICE;
	public int[] 				PRIVILEGE_SCOUT;
	public int[] 				PRIVILEGE_SCOUT_PRICE;

	/// <summary>
	/// Runs no code, so every field keeps its language default until something assigns it: null for
	/// arrays and strings, zero for numbers. A getter called on an unfilled instance therefore
	/// returns an object full of nulls and zeros.
	/// </summary>
	public S_RECV_CARD_LOTTERY_DATA()
	{

	}
	
	/// <summary>
	/// Builds a new S_UT_LOT from the six LOT_ fields other than LOT_TYPE. Calling it twice yields
	/// two separate S_UT_LOT instances holding the same field values.
	/// </summary>
	public S_UT_LOT GET_LOT()
	{
		return new S_UT_LOT()
		{
			CARD_ID = this.LOT_CARD_ID,
			PARTS_KIND = this.LOT_PARTS_KIND,
			NEW_FLAG = this.LOT_NEW_FLAG,
			RETRY_LEFT = this.LOT_RETRY_LEFT,
			ID = this.LOT_ID,
			UR_FLAG = this.LOT_UR_FLAG
		};
	}
	
	/**
	 * プレイヤー情報の取得
	 * @return S_UT_PLAYER
	 */
	public S_UT_PLAYER GET_PLAYER()
	{
		// Each S_UT_PLAYER member takes the PLAYER_ field with the same name minus its prefix.
		// Values are not recalculated or clamped: for example, WATER_NOW 30 with WATER_MAX 20
		// arrives as 30 and 20.
		return new S_UT_PLAYER()
		{
			NAME = this.PLAYER_NAME,
			SELF_INTRODUCTION = this.PLAYER_SELF_INTRODUCTION,
			WATER_NOW = this.PLAYER_WATER_NOW,
			WATER_MAX = this.PLAYER_WATER_MAX,
			FOOD_NOW = this.PLAYER_FOOD_NOW,
			FOOD_MAX = this.PLAYER_FOOD_MAX,
			SILVER = this.PLAYER_SILVER,
			MILEAGE = this.PLAYER_MILEAGE,
			WATER_TO_RECOVER = this.PLAYER_WATER_TO_RECOVER,
			LOTTERY_POINT = this.PLAYER_LOTTERY_POINT,
			CARD_MAX_NUM = this.PLAYER_CARD_MAX_NUM,
			CARD_MAX = this.PLAYER_CARD_MAX,
			LEVEL = this.PLAYER_LEVEL,
			MAX_LEVEL = this.PLAYER_MAX_LEVEL,
			EXP = this.PLAYER_EXP,
			EXP_ADD = this.PLAYER_EXP_ADD,
			BLUE_PRINT = this.PLAYER_BLUE_PRINT,
			MATERIAL_SHIP = this.PLAYER_MATERIAL_SHIP,
			MATERIAL_SHIP_MAX = this.PLAYER_MATERIAL_SHIP_MAX,
			MATERIAL_REPAIR = this.PLAYER_MATERIAL_REPAIR,
			DIG_POINT = this.PLAYER_DIG_POINT,
			EXEC_FLAG = this.PLAYER_EXEC_FLAG,
			NOTICE_FREE_LOT = this.PLAYER_NOTICE_FREE_LOT,
			NOTICE_FRIEND_NUM = this.PLAYER_NOTICE_FRIEND_NUM,
			NOTICE_PRESENT_NUM = this.PLAYER_NOTICE_PRESENT_NUM,
			NOTICE_RENTAL_RETURN = this.PLAYER_NOTICE_RENTAL_RETURN,
			NOTICE_DAILY_QUEST = this.PLAYER_NOTICE_DAILY_QUEST,
			NOTICE_BUNDLE_REWARD_NUM = this.PLAYER_NOTICE_BUNDLE_REWARD_NUM,
			NOTICE_SALVAGE_SHOP_RESET = this.PLAYER_NOTICE_SALVAGE_SHOP_RESET,
			FEVER_RUIN_ID = this.PLAYER_FEVER_RUIN_ID,
			FEVER_END_DATE = this.PLAYER_FEVER_END_DATE,
			TOTAL_LOGIN_DAY = this.PLAYER_TOTAL_LOGIN_DAY,
			CARD_STOCK_MAX_NUM = this.PLAYER_CARD_STOCK_MAX_NUM,
			SHIP_STOCK_MAX_NUM = this.PLAYER_SHIP_STOCK_MAX_NUM,
			CARPENTER_POSITION = this.PLAYER_CARPENTER_POSITION,
			TUTORIAL_FLAG = this.PLAYER_TUTORIAL_FLAG,
			SYSTEM_LEVEL_CAP = this.PLAYER_SYSTEM_LEVEL_CAP,
			LADDER_PVP_HINT = this.PLAYER_LADDER_PVP_HINT,
			VIP_LEVEL = this.PLAYER_VIP_LEVEL,
			VIP_FREE_FLAG = this.PLAYER_VIP_FREE_FLAG,
			FREE_VITAL_NUM = this.PLAYER_FREE_VITAL_NUM,
			FREE_GACHA_NUM = this.PLAYER_FREE_GACHA_NUM,
			FREE_DIG_NUM = this.PLAYER_FREE_DIG_NUM,
			FREE_PVP_NUM = this.PLAYER_FREE_PVP_NUM,
			FIRST_CHARGE_FLAG = this.PLAYER_FIRST_CHARGE_FLAG,
			BLUE_PRINT_UID = this.PLAYER_BLUE_PRINT_UID,
			BLUE_PRINT_LOCKFLAG = this.PLAYER_BLUE_PRINT_LOCKFLAG,
			KEYMAP_COMMAND_STEP = this.PLAYER_KEYMAP_COMMAND_STEP,
			BEGINNER_CHALLENGE_FLAG = this.PLAYER_BEGINNER_CHALLENGE_FLAG,
			SHIP_PART_STOCK_MAX_NUM = this.PLAYER_SHIP_PART_STOCK_MAX_NUM,
			BLUEPRINT_STOCK_MAX_NUM = this.PLAYER_BLUEPRINT_STOCK_MAX_NUM,
			JEWEL_FREE = this.PLAYER_JEWEL_FREE,
			JEWEL_PURCHASED = this.PLAYER_JEWEL_PURCHASED,
			SHOW_DLG = this.PLAYER_SHOW_DLG
		};
	}
	
	/// <summary>
	/// Returns a new S_UT_ITEM whose ID and NUM are this object's ITEM_ID and ITEM_NUM. If either
	/// array is null, the result's member is null too.
	/// </summary>
	public S_UT_ITEM GET_ITEM()
	{
		return new S_UT_ITEM()
		{
			ID = this.ITEM_ID,
			NUM = this.ITEM_NUM
		};
	}

	/// <summary>
	/// Copies every TOOLCAMPAIGN_ field, prefix removed, into a new S_UT_TOOLCAMPAIGN. The numbered
	/// target, reward and button fields keep their numbers, so slot order carries through
	/// unchanged.
	/// </summary>
	public S_UT_TOOLCAMPAIGN GET_TOOLCAMPAIGN()
	{
		return new S_UT_TOOLCAMPAIGN()
		{
			ID						= this.TOOLCAMPAIGN_ID,
			TYPE					= this.TOOLCAMPAIGN_TYPE,
			TITLE					= this.TOOLCAMPAIGN_TITLE,
			EXPLAIN					= this.TOOLCAMPAIGN_EXPLAIN,
			SPECIAL_IMAGE_ID		= this.TOOLCAMPAIGN_SPECIAL_IMAGE_ID,
			DATE_NOTICE				= this.TOOLCAMPAIGN_DATE_NOTICE,
			DATE_BEGIN				= this.TOOLCAMPAIGN_DATE_BEGIN,
			DATE_END				= this.TOOLCAMPAIGN_DATE_END,
			DATE_FINAL				= this.TOOLCAMPAIGN_DATE_FINAL,
			DATE_UPDATE				= this.TOOLCAMPAIGN_DATE_UPDATE,
			SPECIAL_NOTICE			= this.TOOLCAMPAIGN_SPECIAL_NOTICE,
			GROUP_ID				= this.TOOLCAMPAIGN_GROUP_ID,
			PRIORITY				= this.TOOLCAMPAIGN_PRIORITY,
			ITEM_PRIORITY			= this.TOOLCAMPAIGN_ITEM_PRIORITY,
			TARGET1					= this.TOOLCAMPAIGN_TARGET1,
			TARGET2					= this.TOOLCAMPAIGN_TARGET2,
			TARGET3					= this.TOOLCAMPAIGN_TARGET3,
			TARGET4					= this.TOOLCAMPAIGN_TARGET4,
			TARGET5					= this.TOOLCAMPAIGN_TARGET5,
			TARGET6					= this.TOOLCAMPAIGN_TARGET6,
			TARGET7					= this.TOOLCAMPAIGN_TARGET7,
			TARGET8					= this.TOOLCAMPAIGN_TARGET8,
			REWARD_TYPE1			= this.TOOLCAMPAIGN_REWARD_TYPE1,
			REWARD_ID1				= this.TOOLCAMPAIGN_REWARD_ID1,
			REWARD_NUM1				= this.TOOLCAMPAIGN_REWARD_NUM1,
			REWARD_PROB1			= this.TOOLCAMPAIGN_REWARD_PROB1,
			REWARD_TYPE2			= this.TOOLCAMPAIGN_REWARD_TYPE2,
			REWARD_ID2				= this.TOOLCAMPAIGN_REWARD_ID2,
			REWARD_NUM2				= this.TOOLCAMPAIGN_REWARD_NUM2,
			REWARD_PROB2			= this.TOOLCAMPAIGN_REWARD_PROB2,
			REWARD_TYPE3			= this.TOOLCAMPAIGN_REWARD_TYPE3,
			REWARD_ID3				= this.TOOLCAMPAIGN_REWARD_ID3,
			REWARD_NUM3				= this.TOOLCAMPAIGN_REWARD_NUM3,
			REWARD_PROB3			= this.TOOLCAMPAIGN_REWARD_PROB3,
			REWARD_TYPE4			= this.TOOLCAMPAIGN_REWARD_TYPE4,
			REWARD_ID4				= this.TOOLCAMPAIGN_REWARD_ID4,
			REWARD_NUM4				= this.TOOLCAMPAIGN_REWARD_NUM4,
			REWARD_PROB4			= this.TOOLCAMPAIGN_REWARD_PROB4,
			REWARD_TYPE5			= this.TOOLCAMPAIGN_REWARD_TYPE5,
			REWARD_ID5				= this.TOOLCAMPAIGN_REWARD_ID5,
			REWARD_NUM5				= this.TOOLCAMPAIGN_REWARD_NUM5,
			REWARD_PROB5			= this.TOOLCAMPAIGN_REWARD_PROB5,
			REWARD_TYPE6			= this.TOOLCAMPAIGN_REWARD_TYPE6,
			REWARD_ID6				= this.TOOLCAMPAIGN_REWARD_ID6,
			REWARD_NUM6				= this.TOOLCAMPAIGN_REWARD_NUM6,
			REWARD_PROB6			= this.TOOLCAMPAIGN_REWARD_PROB6,
			REWARD_TYPE7			= this.TOOLCAMPAIGN_REWARD_TYPE7,
			REWARD_ID7				= this.TOOLCAMPAIGN_REWARD_ID7,
			REWARD_NUM7				= this.TOOLCAMPAIGN_REWARD_NUM7,
			REWARD_PROB7			= this.TOOLCAMPAIGN_REWARD_PROB7,
			REWARD_TYPE8			= this.TOOLCAMPAIGN_REWARD_TYPE8,
			REWARD_ID8				= this.TOOLCAMPAIGN_REWARD_ID8,
			REWARD_NUM8				= this.TOOLCAMPAIGN_REWARD_NUM8,
			REWARD_PROB8			= this.TOOLCAMPAIGN_REWARD_PROB8,
			DIRECT_TRANSIT			= this.TOOLCAMPAIGN_DIRECT_TRANSIT,
			BTN_TRANSIT1			= this.TOOLCAMPAIGN_BTN_TRANSIT1,
			BTN_TRANSIT2			= this.TOOLCAMPAIGN_BTN_TRANSIT2,
			BTN_TRANSIT3			= this.TOOLCAMPAIGN_BTN_TRANSIT3
		};
	}

	/// <summary>
	/// Returns a new S_UT_CHARGE_SCOUT built from the four CHARGE_SCOUT_ fields. A zero
	/// TARGET_LOT_ID or ADD_POINT is passed on as zero, with no special handling.
	/// </summary>
	public S_UT_CHARGE_SCOUT GET_CHARGE_SCOUT()
	{
		return new S_UT_CHARGE_SCOUT()
		{
			GROUP_ID = this.CHARGE_SCOUT_GROUP_ID,
			POINT = this.CHARGE_SCOUT_POINT,
			TARGET_LOT_ID = this.CHARGE_SCOUT_TARGET_LOT_ID,
			ADD_POINT = this.CHARGE_SCOUT_ADD_POINT
		};
	}

}

/// <summary>
/// Carries a tutorial lottery result. It shares the LOT_, PLAYER_ and ITEM_ groups with the class
/// above, and adds quest, fleet and card groups in place of the campaign, charge-scout and loose
/// fields.
/// </summary>
public class S_RECV_CARD_LOTTERY_TUTORIAL_DATA :
	JSONPack
{
	/// <summary>
	/// As in the class above, LOT_TYPE is outside what GET_LOT copies, and the other LOT_ fields
	/// are its inputs.
	/// </summary>
	public int 					LOT_TYPE;
	public int[] 				LOT_CARD_ID;
	public byte[] 				LOT_PARTS_KIND;
	public byte[] 				LOT_NEW_FLAG;
	public byte 				LOT_RETRY_LEFT;
	public int 					LOT_ID;
	public byte[] 				LOT_UR_FLAG;
	/// <summary>
	/// QUEST_ fields are parallel-typed arrays read only by GET_QUEST. Accept dates stay as
	/// strings.
	/// </summary>
	public int[] 				QUEST_ID;
	public byte[] 				QUEST_PROC;
	public byte[] 				QUEST_RESULT;
	public ushort[] 			QUEST_PARAM;
	public int[] 				QUEST_CLEAR_ID;
	public string[] 			QUEST_ACCEPT_DATE;
	/// <summary>
	/// FLEET_ fields mix single values (position, formation, morale, flags) with UID arrays.
	/// GET_FLEET copies all of them, keeping FLEET_LAST_PONT_ID under the name LAST_PONT_ID.
	/// </summary>
	public int 					FLEET_POINT_ID;
	public byte 				FLEET_SEAMAP_ID;
	public ushort 				FLEET_STAY_X;
	public ushort 				FLEET_STAY_Y;
	public byte 				FLEET_FORMATION;
	public byte 				FLEET_ACTIVE;
	public ulong[] 				FLEET_SHIP_UID;
	public ulong[] 				FLEET_CAP_UID_AP;
	public ulong[] 				FLEET_CAP_UID_CP;
	public ulong[] 				FLEET_CAP_UID_BP;
	public byte 				FLEET_MORAL;
	public int 					FLEET_LAST_PONT_ID;
	public byte 				FLEET_SNEAK_FLAG;
	public int[] 				FLEET_OFFICER_COLLECTION_ID;
	/// <summary>
	/// CARD_ fields are arrays read only by GET_CARD. CARD_UID is ulong while CARD_ID is int, so
	/// the two identifiers use different ranges.
	/// </summary>
	public ulong[] 				CARD_UID;
	public int[] 				CARD_ID;
	public byte[] 				CARD_LV;
	public byte[] 				CARD_BREAK_COUNT;
	public byte[] 				CARD_DEEDS;
	public ushort[] 			CARD_EXP;
	public ushort[] 			CARD_SKILL;
	public byte[] 				CARD_SKILL_LV;
	public byte[] 				CARD_FLAG;
	public byte[]				CARD_BONUS;
	public byte[]				CARD_BRING_COST;
	public int[] 				CARD_AWAKE_COST;
	public ushort[] 			CARD_FIRE_NP;
	public byte[] 				CARD_LOCK_FLAG;
	public byte[] 				CARD_SKILL_POINT;
	public byte[] 				CARD_PRESET_FLAG;
	public int[] 				CARD_TMSTAMP;
	/// <summary>
	/// Same PLAYER_ list and types as in the lottery class above, mapped by an identical GET_PLAYER
	/// below.
	/// </summary>
	public string 				PLAYER_NAME;
	public string 				PLAYER_SELF_INTRODUCTION;
	public ushort				PLAYER_WATER_NOW;
	public ushort 				PLAYER_WATER_MAX;
	public byte					PLAYER_FOOD_NOW;
	public byte					PLAYER_FOOD_MAX;
	public int					PLAYER_SILVER;
	public ushort				PLAYER_MILEAGE;
	public int					PLAYER_WATER_TO_RECOVER;
	public int					PLAYER_LOTTERY_POINT;
	public int					PLAYER_CARD_MAX_NUM;
	public int					PLAYER_CARD_MAX;
	public byte					PLAYER_LEVEL;
	public byte					PLAYER_MAX_LEVEL;
	public int 					PLAYER_EXP;
	public int 					PLAYER_EXP_ADD;
	public ushort[]				PLAYER_BLUE_PRINT;
	public int					PLAYER_MATERIAL_SHIP;
	public int					PLAYER_MATERIAL_SHIP_MAX;
	public byte					PLAYER_MATERIAL_REPAIR;
	public ushort				PLAYER_DIG_POINT;
	public byte					PLAYER_EXEC_FLAG;
	public byte 				PLAYER_NOTICE_FREE_LOT;
	public ushort 				PLAYER_NOTICE_FRIEND_NUM;
	public ushort 				PLAYER_NOTICE_PRESENT_NUM;
	public byte 				PLAYER_NOTICE_RENTAL_RETURN;
	public byte 				PLAYER_NOTICE_DAILY_QUEST;
	public int 					PLAYER_NOTICE_BUNDLE_REWARD_NUM;
	public byte 				PLAYER_NOTICE_SALVAGE_SHOP_RESET;
	public int 					PLAYER_FEVER_RUIN_ID;
	public string 				PLAYER_FEVER_END_DATE;
	public int 					PLAYER_TOTAL_LOGIN_DAY;
	public byte					PLAYER_CARD_STOCK_MAX_NUM;
	public byte					PLAYER_SHIP_STOCK_MAX_NUM;
	public int				PLAYER_CARPENTER_POSITION;
	public byte 				PLAYER_TUTORIAL_FLAG;
	public byte 				PLAYER_SYSTEM_LEVEL_CAP;
	public byte 				PLAYER_LADDER_PVP_HINT;
	public int					PLAYER_VIP_LEVEL;
	public byte					PLAYER_VIP_FREE_FLAG;
	public int					PLAYER_FREE_VITAL_NUM;
	public int					PLAYER_FREE_GACHA_NUM;
	public int 					PLAYER_FREE_DIG_NUM;
	public int 					PLAYER_FREE_PVP_NUM;
	public int 					PLAYER_FIRST_CHARGE_FLAG;
	public ulong[] 				PLAYER_BLUE_PRINT_UID;
	public byte[] 				PLAYER_BLUE_PRINT_LOCKFLAG;
	public byte					PLAYER_KEYMAP_COMMAND_STEP;
	public int 					PLAYER_BEGINNER_CHALLENGE_FLAG;
	public byte					PLAYER_SHIP_PART_STOCK_MAX_NUM;
	public byte					PLAYER_BLUEPRINT_STOCK_MAX_NUM;
	public ushort				PLAYER_JEWEL_FREE;
	public ushort				PLAYER_JEWEL_PURCHASED;
	public byte					PLAYER_SHOW_DLG;
	/// <summary>
	/// ITEM_ID and ITEM_NUM feed GET_ITEM, exactly as in the class above.
	/// </summary>
	public ushort[] 			ITEM_ID;
	public ushort[] 			ITEM_NUM;

	/// <summary>
	/// Runs no code, so every field keeps its language default (null or zero) until assigned.
	/// </summary>
	public S_RECV_CARD_LOTTERY_TUTORIAL_DATA()
	{

	}
	
	/// <summary>
	/// Has the same mapping as the lottery class's GET_LOT, so the two need to change together.
	/// LOT_TYPE is again left out.
	/// </summary>
	public S_UT_LOT GET_LOT()
	{
		return new S_UT_LOT()
		{
			CARD_ID = this.LOT_CARD_ID,
			PARTS_KIND = this.LOT_PARTS_KIND,
			NEW_FLAG = this.LOT_NEW_FLAG,
			RETRY_LEFT = this.LOT_RETRY_LEFT,
			ID = this.LOT_ID,
			UR_FLAG = this.LOT_UR_FLAG
		};
	}
	
	/**
	 * クエスト情報の取得
	 * @return S_UT_QUEST
	 */
	public S_UT_QUEST GET_QUEST()
	{
		// Copies the six QUEST_ arrays into a new S_UT_QUEST with the prefix dropped. Null arrays
		// pass through unchanged.
		return new S_UT_QUEST()
		{
			ID = this.QUEST_ID,
			PROC = this.QUEST_PROC,
			RESULT = this.QUEST_RESULT,
			PARAM = this.QUEST_PARAM,
			CLEAR_ID = this.QUEST_CLEAR_ID,
			ACCEPT_DATE = this.QUEST_ACCEPT_DATE
		};
	}
	
	/**
	 * 艦隊情報の取得
	 * @return S_UT_FLEET
	 */
	public S_UT_FLEET GET_FLEET()
	{
		// Builds a new S_UT_FLEET from the FLEET_ fields one to one. Coordinates STAY_X and STAY_Y
		// are passed as stored, with no bounds check.
		return new S_UT_FLEET()
		{
			POINT_ID = this.FLEET_POINT_ID,
			SEAMAP_ID = this.FLEET_SEAMAP_ID,
			STAY_X = this.FLEET_STAY_X,
			STAY_Y = this.FLEET_STAY_Y,
			FORMATION = this.FLEET_FORMATION,
			ACTIVE = this.FLEET_ACTIVE,
			SHIP_UID = this.FLEET_SHIP_UID,
			CAP_UID_AP = this.FLEET_CAP_UID_AP,
			CAP_UID_CP = this.FLEET_CAP_UID_CP,
			CAP_UID_BP = this.FLEET_CAP_UID_BP,
			MORAL = this.FLEET_MORAL,
			LAST_PONT_ID = this.FLEET_LAST_PONT_ID,
			SNEAK_FLAG = this.FLEET_SNEAK_FLAG,
			OFFICER_COLLECTION_ID = this.FLEET_OFFICER_COLLECTION_ID
		};
	}
	
	/**
	 * カード情報の取得
	 * @return S_UT_CARD
	 */
	public S_UT_CARD GET_CARD()
	{
		// Copies all seventeen CARD_ arrays into a new S_UT_CARD under prefix-free names. No
		// per-card alignment between the arrays is checked.
		return new S_UT_CARD()
		{
			UID = this.CARD_UID,
			ID = this.CARD_ID,
			LV = this.CARD_LV,
			BREAK_COUNT = this.CARD_BREAK_COUNT,
			DEEDS = this.CARD_DEEDS,
			EXP = this.CARD_EXP,
			SKILL = this.CARD_SKILL,
			SKILL_LV = this.CARD_SKILL_LV,
			FLAG = this.CARD_FLAG,
			BONUS = this.CARD_BONUS,
			BRING_COST = this.CARD_BRING_COST,
			AWAKE_COST = this.CARD_AWAKE_COST,
			FIRE_NP = this.CARD_FIRE_NP,
			LOCK_FLAG = this.CARD_LOCK_FLAG,
			SKILL_POINT = this.CARD_SKILL_POINT,
			PRESET_FLAG = this.CARD_PRESET_FLAG,
			TMSTAMP = this.CARD_TMSTAMP
		};
	}
	
	/**
	 * プレイヤー情報の取得
	 * @return S_UT_PLAYER
	 */
	public S_UT_PLAYER GET_PLAYER()
	{
		// Has the same field-by-field mapping as the lottery class's GET_PLAYER. Any member added
		// to S_UT_PLAYER and set there must be set here as well, or the tutorial result will leave
		// it at its default.
		return new S_UT_PLAYER()
		{
			NAME = this.PLAYER_NAME,
			SELF_INTRODUCTION = this.PLAYER_SELF_INTRODUCTION,
			WATER_NOW = this.PLAYER_WATER_NOW,
			WATER_MAX = this.PLAYER_WATER_MAX,
			FOOD_NOW = this.PLAYER_FOOD_NOW,
			FOOD_MAX = this.PLAYER_FOOD_MAX,
			SILVER = this.PLAYER_SILVER,
			MILEAGE = this.PLAYER_MILEAGE,
			WATER_TO_RECOVER = this.PLAYER_WATER_TO_RECOVER,
			LOTTERY_POINT = this.PLAYER_LOTTERY_POINT,
			CARD_MAX_NUM = this.PLAYER_CARD_MAX_NUM,
			CARD_MAX = this.PLAYER_CARD_MAX,
			LEVEL = this.PLAYER_LEVEL,
			MAX_LEVEL = this.PLAYER_MAX_LEVEL,
			EXP = this.PLAYER_EXP,
			EXP_ADD = this.PLAYER_EXP_ADD,
			BLUE_PRINT = this.PLAYER_BLUE_PRINT,
			MATERIAL_SHIP = this.PLAYER_MATERIAL_SHIP,
			MATERIAL_SHIP_MAX = this.PLAYER_MATERIAL_SHIP_MAX,
			MATERIAL_REPAIR = this.PLAYER_MATERIAL_REPAIR,
			DIG_POINT = this.PLAYER_DIG_POINT,
			EXEC_FLAG = this.PLAYER_EXEC_FLAG,
			NOTICE_FREE_LOT = this.PLAYER_NOTICE_FREE_LOT,
			NOTICE_FRIEND_NUM = this.PLAYER_NOTICE_FRIEND_NUM,
			NOTICE_PRESENT_NUM = this.PLAYER_NOTICE_PRESENT_NUM,
			NOTICE_RENTAL_RETURN = this.PLAYER_NOTICE_RENTAL_RETURN,
			NOTICE_DAILY_QUEST = this.PLAYER_NOTICE_DAILY_QUEST,
			NOTICE_BUNDLE_REWARD_NUM = this.PLAYER_NOTICE_BUNDLE_REWARD_NUM,
			NOTICE_SALVAGE_SHOP_RESET = this.PLAYER_NOTICE_SALVAGE_SHOP_RESET,
			FEVER_RUIN_ID = this.PLAYER_FEVER_RUIN_ID,
			FEVER_END_DATE = this.PLAYER_FEVER_END_DATE,
			TOTAL_LOGIN_DAY = this.PLAYER_TOTAL_LOGIN_DAY,
			CARD_STOCK_MAX_NUM = this.PLAYER_CARD_STOCK_MAX_NUM,
			SHIP_STOCK_MAX_NUM = this.PLAYER_SHIP_STOCK_MAX_NUM,
			CARPENTER_POSITION = this.PLAYER_CARPENTER_POSITION,
			TUTORIAL_FLAG = this.PLAYER_TUTORIAL_FLAG,
			SYSTEM_LEVEL_CAP = this.PLAYER_SYSTEM_LEVEL_CAP,
			LADDER_PVP_HINT = this.PLAYER_LADDER_PVP_HINT,
			VIP_LEVEL = this.PLAYER_VIP_LEVEL,
			VIP_FREE_FLAG = this.PLAYER_VIP_FREE_FLAG,
			FREE_VITAL_NUM = this.PLAYER_FREE_VITAL_NUM,
			FREE_GACHA_NUM = this.PLAYER_FREE_GACHA_NUM,
			FREE_DIG_NUM = this.PLAYER_FREE_DIG_NUM,
			FREE_PVP_NUM = this.PLAYER_FREE_PVP_NUM,
			FIRST_CHARGE_FLAG = this.PLAYER_FIRST_CHARGE_FLAG,
			BLUE_PRINT_UID = this.PLAYER_BLUE_PRINT_UID,
			BLUE_PRINT_LOCKFLAG = this.PLAYER_BLUE_PRINT_LOCKFLAG,
			KEYMAP_COMMAND_STEP = this.PLAYER_KEYMAP_COMMAND_STEP,
			BEGINNER_CHALLENGE_FLAG = this.PLAYER_BEGINNER_CHALLENGE_FLAG,
			SHIP_PART_STOCK_MAX_NUM = this.PLAYER_SHIP_PART_STOCK_MAX_NUM,
			BLUEPRINT_STOCK_MAX_NUM = this.PLAYER_BLUEPRINT_STOCK_MAX_NUM,
			JEWEL_FREE = this.PLAYER_JEWEL_FREE,
			JEWEL_PURCHASED = this.PLAYER_JEWEL_PURCHASED,
			SHOW_DLG = this.PLAYER_SHOW_DLG
		};
	}
	
	/**
	 * アイテム情報の取得
	 * @return S_UT_ITEM
	 */
	public S_UT_ITEM GET_ITEM()
	{
		// Returns a new S_UT_ITEM built from ITEM_ID and ITEM_NUM, matching the lottery class's
		// GET_ITEM.
		return new S_UT_ITEM()
		{
			ID = this.ITEM_ID,
			NUM = this.ITEM_NUM
		};
	}

}
