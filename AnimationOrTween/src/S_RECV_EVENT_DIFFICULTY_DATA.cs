/*
 * Holds one received JSON payload as flat public fields and regroups them on request into four
 * records: player, event state, active raid bosses and raid boss log. Field names carry a group
 * prefix (PLAYER_, EVENT_STATE_, RAID_BOSS_ACTIVE_, RAID_BOSS_LOG_). Each GET_ method builds a new
 * record whose members use the same names with that prefix removed. LitJson's JsonMapper matches
 * public fields to JSON keys by exact name, so the fields must be filled before any GET_ method is
 * called. A field never set keeps its default of 0 or null, and the GET_ methods pass that value
 * on unchanged.
 */
using LitJson;

// 受信するデータ
public class S_RECV_EVENT_DIFFICULTY_DATA : JSONPack
{
	/// <summary>
	/// DIFFICULTY and the BOSS_EXIST and BOSS_PROB arrays belong to none of the four prefixes, so
	/// no GET_ method copies them; callers read them straight off this object.
	/// </summary>
	public byte DIFFICULTY;
	/// <summary>
	/// Each PLAYER_ field feeds GET_PLAYER one to one. A field added here without a matching line
	/// there is left out of the S_UT_PLAYER record.
	/// </summary>
	public string PLAYER_NAME;
	public string PLAYER_SELF_INTRODUCTION;
	/// <summary>
	/// Counters use mixed widths: ushort fields hold 0 to 65535 and byte fields hold 0 to 255, so a
	/// JSON value above a field's range cannot be stored in it.
	/// </summary>
	public ushort PLAYER_WATER_NOW;
	public ushort PLAYER_WATER_MAX;
	public byte PLAYER_FOOD_NOW;
	public byte PLAYER_FOOD_MAX;
	public int PLAYER_SILVER;
	public ushort PLAYER_MILEAGE;
	public int PLAYER_WATER_TO_RECOVER;
	public int PLAYER_LOTTERY_POINT;
	public int PLAYER_CARD_MAX_NUM;
	public int PLAYER_CARD_MAX;
	public byte PLAYER_LEVEL;
	public byte PLAYER_MAX_LEVEL;
	public int PLAYER_EXP;
	public int PLAYER_EXP_ADD;
	/// <summary>
	/// PLAYER_BLUE_PRINT, PLAYER_BLUE_PRINT_UID and PLAYER_BLUE_PRINT_LOCKFLAG are separate arrays;
	/// nothing in this class compares their lengths.
	/// </summary>
	public ushort[] PLAYER_BLUE_PRINT;
	public int PLAYER_MATERIAL_SHIP;
	public int PLAYER_MATERIAL_SHIP_MAX;
	public byte PLAYER_MATERIAL_REPAIR;
	public ushort PLAYER_DIG_POINT;
	public byte PLAYER_EXEC_FLAG;
	public byte PLAYER_NOTICE_FREE_LOT;
	public ushort PLAYER_NOTICE_FRIEND_NUM;
	public ushort PLAYER_NOTICE_PRESENT_NUM;
	public byte PLAYER_NOTICE_RENTAL_RETURN;
	public byte PLAYER_NOTICE_DAILY_QUEST;
	public int PLAYER_NOTICE_BUNDLE_REWARD_NUM;
	public byte PLAYER_NOTICE_SALVAGE_SHOP_RESET;
	public int PLAYER_FEVER_RUIN_ID;
	/// <summary>
	/// The end date stays a raw string; this class does no parsing or time handling on it.
	/// </summary>
	public string PLAYER_FEVER_END_DATE;
	public int PLAYER_TOTAL_LOGIN_DAY;
	public byte PLAYER_CARD_STOCK_MAX_NUM;
	public byte PLAYER_SHIP_STOCK_MAX_NUM;
	public int PLAYER_CARPENTER_POSITION;
	public byte PLAYER_TUTORIAL_FLAG;
	public byte PLAYER_SYSTEM_LEVEL_CAP;
	public byte PLAYER_LADDER_PVP_HINT;
	public int PLAYER_VIP_LEVEL;
	public byte PLAYER_VIP_FREE_FLAG;
	public int PLAYER_FREE_VITAL_NUM;
	public int PLAYER_FREE_GACHA_NUM;
	public int PLAYER_FREE_DIG_NUM;
	public int PLAYER_FREE_PVP_NUM;
	public int PLAYER_FIRST_CHARGE_FLAG;
	public ulong[] PLAYER_BLUE_PRINT_UID;
	public byte[] PLAYER_BLUE_PRINT_LOCKFLAG;
	public byte PLAYER_KEYMAP_COMMAND_STEP;
	public int PLAYER_BEGINNER_CHALLENGE_FLAG;
	public byte PLAYER_SHIP_PART_STOCK_MAX_NUM;
	public byte PLAYER_BLUEPRINT_STOCK_MAX_NUM;
	/// <summary>
	/// Free and purchased jewels arrive as two ushort counters and are copied separately; no total
	/// is formed here.
	/// </summary>
	public ushort PLAYER_JEWEL_FREE;
	public ushort PLAYER_JEWEL_PURCHASED;
	public byte PLAYER_SHOW_DLG;
	/// <summary>
	/// EVENT_STATE_ fields feed GET_EVENT_STATE, where for example EVENT_STATE_EVENT_ID becomes
	/// EVENT_ID.
	/// </summary>
	public ushort EVENT_STATE_EVENT_ID;
	public int EVENT_STATE_RANK_TOTAL;
	public int EVENT_STATE_RANK_DEFEAT;
	public int EVENT_STATE_RANK_TREASURE;
	public int EVENT_STATE_RANK_INVEST;
	public int EVENT_STATE_RANK_CATE;
	public int EVENT_STATE_POINT_DEFEAT;
	public int EVENT_STATE_POINT_TREASURE;
	public int EVENT_STATE_POINT_INVEST;
	public int EVENT_STATE_POINT_CATE;
	public byte EVENT_STATE_REWARD_DEFEAT;
	public byte EVENT_STATE_REWARD_TREASURE;
	public byte EVENT_STATE_REWARD_INVEST;
	public byte EVENT_STATE_REWARD_CATE;
	public ushort[] EVENT_STATE_CLEAR_STEP;
	public byte[] EVENT_STATE_CLEAR_DEGREE;
	public byte EVENT_STATE_REWARD_RANKING;
	public byte EVENT_STATE_V_COUNTER;
	public ushort EVENT_STATE_EVENT_LOT_POINT;
	public byte EVENT_STATE_BOX_STEP;
	public ushort EVENT_STATE_LIMITED_ITEM_NUM;
	public byte EVENT_STATE_RAID_BOSS_REWARD;
	public byte EVENT_STATE_ENHANCE_FLAG;
	public byte[] BOSS_EXIST;
	public byte[] BOSS_PROB;
	/// <summary>
	/// RAID_BOSS_ACTIVE_ and RAID_BOSS_LOG_ hold one array per attribute rather than one array of
	/// records, and the GET_ methods hand each array over whole.
	/// </summary>
	public ulong[] RAID_BOSS_ACTIVE_RAID_BOSS_ID;
	public ushort[] RAID_BOSS_ACTIVE_FIX_ID;
	public ushort[] RAID_BOSS_ACTIVE_BOSS_LV;
	public string[] RAID_BOSS_ACTIVE_END_DATE;
	public string[] RAID_BOSS_ACTIVE_FIND_PLAYER_NAME;
	public byte[] RAID_BOSS_ACTIVE_FIND_FLAG;
	public int[] RAID_BOSS_ACTIVE_BOSS_HP;
	public int[] RAID_BOSS_ACTIVE_BOSS_HP_MAX;
	public byte[] RAID_BOSS_ACTIVE_STATE;
	public ulong[] RAID_BOSS_LOG_RAID_BOSS_ID;
	public ushort[] RAID_BOSS_LOG_FIX_ID;
	public ushort[] RAID_BOSS_LOG_BOSS_LV;
	public string[] RAID_BOSS_LOG_END_DATE;
	public string[] RAID_BOSS_LOG_DEFEAT_DATE;
	public string[] RAID_BOSS_LOG_FIND_PLAYER_NAME;
	public byte[] RAID_BOSS_LOG_FIND_FLAG;
	public int[] RAID_BOSS_LOG_BOSS_HP;
	public int[] RAID_BOSS_LOG_BOSS_HP_MAX;
	public byte[] RAID_BOSS_LOG_ALIVE_COUNT;
	public byte[] RAID_BOSS_LOG_MOST_DAMAGE_FLAG;
	public byte[] RAID_BOSS_LOG_HP_FLAG;
	public byte[] RAID_BOSS_LOG_STATE;
	public byte[] RAID_BOSS_LOG_REWARD_FLAG;
	public byte[] RAID_BOSS_LOG_HELP_COUNT;


	/// <summary>
	/// Builds a fresh S_UT_PLAYER on every call, so two calls return distinct objects. For example,
	/// PLAYER_WATER_NOW goes to WATER_NOW and PLAYER_SHOW_DLG goes to SHOW_DLG. The three blueprint
	/// arrays are assigned as they are, with no copy made in this method, and a null array stays
	/// null.
	/// </summary>
	public S_UT_PLAYER GET_PLAYER()
	{
		return new S_UT_PLAYER
		{
			NAME = this.PLAYER_NAME
			,SELF_INTRODUCTION = this.PLAYER_SELF_INTRODUCTION
			,WATER_NOW = this.PLAYER_WATER_NOW
			,WATER_MAX = this.PLAYER_WATER_MAX
			,FOOD_NOW = this.PLAYER_FOOD_NOW
			,FOOD_MAX = this.PLAYER_FOOD_MAX
			,SILVER = this.PLAYER_SILVER
			,MILEAGE = this.PLAYER_MILEAGE
			,WATER_TO_RECOVER = this.PLAYER_WATER_TO_RECOVER
			,LOTTERY_POINT = this.PLAYER_LOTTERY_POINT
			,CARD_MAX_NUM = this.PLAYER_CARD_MAX_NUM
			,CARD_MAX = this.PLAYER_CARD_MAX
			,LEVEL = this.PLAYER_LEVEL
			,MAX_LEVEL = this.PLAYER_MAX_LEVEL
			,EXP = this.PLAYER_EXP
			,EXP_ADD = this.PLAYER_EXP_ADD
			,BLUE_PRINT = this.PLAYER_BLUE_PRINT
			,MATERIAL_SHIP = this.PLAYER_MATERIAL_SHIP
			,MATERIAL_SHIP_MAX = this.PLAYER_MATERIAL_SHIP_MAX
			,MATERIAL_REPAIR = this.PLAYER_MATERIAL_REPAIR
			,DIG_POINT = this.PLAYER_DIG_POINT
			,EXEC_FLAG = this.PLAYER_EXEC_FLAG
			,NOTICE_FREE_LOT = this.PLAYER_NOTICE_FREE_LOT
			,NOTICE_FRIEND_NUM = this.PLAYER_NOTICE_FRIEND_NUM
			,NOTICE_PRESENT_NUM = this.PLAYER_NOTICE_PRESENT_NUM
			,NOTICE_RENTAL_RETURN = this.PLAYER_NOTICE_RENTAL_RETURN
			,NOTICE_DAILY_QUEST = this.PLAYER_NOTICE_DAILY_QUEST
			,NOTICE_BUNDLE_REWARD_NUM = this.PLAYER_NOTICE_BUNDLE_REWARD_NUM
			,NOTICE_SALVAGE_SHOP_RESET = this.PLAYER_NOTICE_SALVAGE_SHOP_RESET
			,FEVER_RUIN_ID = this.PLAYER_FEVER_RUIN_ID
			,FEVER_END_DATE = this.PLAYER_FEVER_END_DATE
			,TOTAL_LOGIN_DAY = this.PLAYER_TOTAL_LOGIN_DAY
			,CARD_STOCK_MAX_NUM = this.PLAYER_CARD_STOCK_MAX_NUM
			,SHIP_STOCK_MAX_NUM = this.PLAYER_SHIP_STOCK_MAX_NUM
			,CARPENTER_POSITION = this.PLAYER_CARPENTER_POSITION
			,TUTORIAL_FLAG = this.PLAYER_TUTORIAL_FLAG
			,SYSTEM_LEVEL_CAP = this.PLAYER_SYSTEM_LEVEL_CAP
			,LADDER_PVP_HINT = this.PLAYER_LADDER_PVP_HINT
			,VIP_LEVEL = this.PLAYER_VIP_LEVEL
			,VIP_FREE_FLAG = this.PLAYER_VIP_FREE_FLAG
			,FREE_VITAL_NUM = this.PLAYER_FREE_VITAL_NUM
			,FREE_GACHA_NUM = this.PLAYER_FREE_GACHA_NUM
			,FREE_DIG_NUM = this.PLAYER_FREE_DIG_NUM
			,FREE_PVP_NUM = this.PLAYER_FREE_PVP_NUM
			,FIRST_CHARGE_FLAG = this.PLAYER_FIRST_CHARGE_FLAG
			,BLUE_PRINT_UID = this.PLAYER_BLUE_PRINT_UID
			,BLUE_PRINT_LOCKFLAG = this.PLAYER_BLUE_PRINT_LOCKFLAG
			,KEYMAP_COMMAND_STEP = this.PLAYER_KEYMAP_COMMAND_STEP
			,BEGINNER_CHALLENGE_FLAG = this.PLAYER_BEGINNER_CHALLENGE_FLAG
			,SHIP_PART_STOCK_MAX_NUM = this.PLAYER_SHIP_PART_STOCK_MAX_NUM
			,BLUEPRINT_STOCK_MAX_NUM = this.PLAYER_BLUEPRINT_STOCK_MAX_NUM
			,JEWEL_FREE = this.PLAYER_JEWEL_FREE
			,JEWEL_PURCHASED = this.PLAYER_JEWEL_PURCHASED
			,SHOW_DLG = this.PLAYER_SHOW_DLG
		};
	}

	/// <summary>
	/// Copies all 23 EVENT_STATE_ fields into a new S_UT_EVENT_STATE. CLEAR_STEP and CLEAR_DEGREE
	/// receive the field arrays themselves, so this method makes no copy of them.
	/// </summary>
	public S_UT_EVENT_STATE GET_EVENT_STATE()
	{
		return new S_UT_EVENT_STATE
		{
			EVENT_ID = this.EVENT_STATE_EVENT_ID
			,RANK_TOTAL = this.EVENT_STATE_RANK_TOTAL
			,RANK_DEFEAT = this.EVENT_STATE_RANK_DEFEAT
			,RANK_TREASURE = this.EVENT_STATE_RANK_TREASURE
			,RANK_INVEST = this.EVENT_STATE_RANK_INVEST
			,RANK_CATE = this.EVENT_STATE_RANK_CATE
			,POINT_DEFEAT = this.EVENT_STATE_POINT_DEFEAT
			,POINT_TREASURE = this.EVENT_STATE_POINT_TREASURE
			,POINT_INVEST = this.EVENT_STATE_POINT_INVEST
			,POINT_CATE = this.EVENT_STATE_POINT_CATE
			,REWARD_DEFEAT = this.EVENT_STATE_REWARD_DEFEAT
			,REWARD_TREASURE = this.EVENT_STATE_REWARD_TREASURE
			,REWARD_INVEST = this.EVENT_STATE_REWARD_INVEST
			,REWARD_CATE = this.EVENT_STATE_REWARD_CATE
			,CLEAR_STEP = this.EVENT_STATE_CLEAR_STEP
			,CLEAR_DEGREE = this.EVENT_STATE_CLEAR_DEGREE
			,REWARD_RANKING = this.EVENT_STATE_REWARD_RANKING
			,V_COUNTER = this.EVENT_STATE_V_COUNTER
			,EVENT_LOT_POINT = this.EVENT_STATE_EVENT_LOT_POINT
			,BOX_STEP = this.EVENT_STATE_BOX_STEP
			,LIMITED_ITEM_NUM = this.EVENT_STATE_LIMITED_ITEM_NUM
			,RAID_BOSS_REWARD = this.EVENT_STATE_RAID_BOSS_REWARD
			,ENHANCE_FLAG = this.EVENT_STATE_ENHANCE_FLAG
		};
	}

	/// <summary>
	/// Builds S_UT_RAID_BOSS_ACTIVE from the nine RAID_BOSS_ACTIVE_ arrays. Because RAID_BOSS_ID is
	/// itself a member name, the field RAID_BOSS_ACTIVE_RAID_BOSS_ID loses only the
	/// RAID_BOSS_ACTIVE_ prefix. Array lengths are neither compared nor trimmed.
	/// </summary>
	public S_UT_RAID_BOSS_ACTIVE GET_RAID_BOSS_ACTIVE()
	{
		return new S_UT_RAID_BOSS_ACTIVE
		{
			RAID_BOSS_ID = this.RAID_BOSS_ACTIVE_RAID_BOSS_ID
			,FIX_ID = this.RAID_BOSS_ACTIVE_FIX_ID
			,BOSS_LV = this.RAID_BOSS_ACTIVE_BOSS_LV
			,END_DATE = this.RAID_BOSS_ACTIVE_END_DATE
			,FIND_PLAYER_NAME = this.RAID_BOSS_ACTIVE_FIND_PLAYER_NAME
			,FIND_FLAG = this.RAID_BOSS_ACTIVE_FIND_FLAG
			,BOSS_HP = this.RAID_BOSS_ACTIVE_BOSS_HP
			,BOSS_HP_MAX = this.RAID_BOSS_ACTIVE_BOSS_HP_MAX
			,STATE = this.RAID_BOSS_ACTIVE_STATE
		};
	}

	/// <summary>
	/// Follows the same pattern for the log with fifteen arrays, including DEFEAT_DATE, ALIVE_COUNT
	/// and HELP_COUNT, which GET_RAID_BOSS_ACTIVE does not set. An empty array passes through as
	/// empty, and a null one as null.
	/// </summary>
	public S_UT_RAID_BOSS_LOG GET_RAID_BOSS_LOG()
	{
		return new S_UT_RAID_BOSS_LOG
		{
			RAID_BOSS_ID = this.RAID_BOSS_LOG_RAID_BOSS_ID
			,FIX_ID = this.RAID_BOSS_LOG_FIX_ID
			,BOSS_LV = this.RAID_BOSS_LOG_BOSS_LV
			,END_DATE = this.RAID_BOSS_LOG_END_DATE
			,DEFEAT_DATE = this.RAID_BOSS_LOG_DEFEAT_DATE
			,FIND_PLAYER_NAME = this.RAID_BOSS_LOG_FIND_PLAYER_NAME
			,FIND_FLAG = this.RAID_BOSS_LOG_FIND_FLAG
			,BOSS_HP = this.RAID_BOSS_LOG_BOSS_HP
			,BOSS_HP_MAX = this.RAID_BOSS_LOG_BOSS_HP_MAX
			,ALIVE_COUNT = this.RAID_BOSS_LOG_ALIVE_COUNT
			,MOST_DAMAGE_FLAG = this.RAID_BOSS_LOG_MOST_DAMAGE_FLAG
			,HP_FLAG = this.RAID_BOSS_LOG_HP_FLAG
			,STATE = this.RAID_BOSS_LOG_STATE
			,REWARD_FLAG = this.RAID_BOSS_LOG_REWARD_FLAG
			,HELP_COUNT = this.RAID_BOSS_LOG_HELP_COUNT
		};
	}

}
