/// <summary>
/// Carries the nine EVENT_DIG_STD_ fields and the PLAYER_ fields of a subject-update packet, and
/// regroups them with GET_EVENT_DIG_STD and GET_PLAYER through plain field-by-field mappings into
/// new objects. Unlike S_RECV_EVENT_DIG_START_DATA it has no DIG_MAP_ fields, RUIN_ID or
/// START_INDEX. Its PLAYER_ fields and GET_PLAYER body match that class one for one. Both getters
/// read only these fields, so they can be called in either order.
/// </summary>
public class S_RECV_EVENT_DIG_SUBJECT_UPDATE_DATA : JSONPack
{
	/// <summary>
	/// The TREASURE_ID and TREASURE_NUM arrays are declared separately, and nothing here ties their
	/// lengths together, so code that walks them in step has to bound itself.
	/// </summary>
	public int[] EVENT_DIG_STD_TREASURE_ID;
	public int[] EVENT_DIG_STD_TREASURE_NUM;
	/// <summary>
	/// RESET_JEWEL and REQUIRE_VITAL are single ints, and REPORT_FLAG and SUBJECT_UD_FLAG are
	/// bytes. If one is never set it reads 0, the language default, and is passed on as 0.
	/// </summary>
	public int EVENT_DIG_STD_RESET_JEWEL;
	public int[] EVENT_DIG_STD_TREASURE;
	public byte EVENT_DIG_STD_REPORT_FLAG;
	public byte EVENT_DIG_STD_SUBJECT_UD_FLAG;
	public int EVENT_DIG_STD_REQUIRE_VITAL;
	public int[] EVENT_DIG_STD_TRAP;
	public int[] EVENT_DIG_STD_FAV_COLOR_INDEX;
	/// <summary>
	/// The name and self-introduction strings are passed on as the same references, including null
	/// when they were never set.
	/// </summary>
	public string PLAYER_NAME;
	public string PLAYER_SELF_INTRODUCTION;
	/// <summary>
	/// Current and maximum values such as WATER_NOW/WATER_MAX and FOOD_NOW/FOOD_MAX arrive as
	/// separate fields, and nothing here keeps the current value at or below its maximum.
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
	/// PLAYER_BLUE_PRINT, PLAYER_BLUE_PRINT_UID and PLAYER_BLUE_PRINT_LOCKFLAG are three arrays of
	/// different element types, and GET_PLAYER passes each on without checking their lengths.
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
	/// The fever end date stays a string and is never parsed or validated here.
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
	/// JEWEL_FREE and JEWEL_PURCHASED are separate ushort counts, each from 0 to 65535, and no
	/// total of the two is formed here.
	/// </summary>
	public ushort PLAYER_JEWEL_FREE;
	public ushort PLAYER_JEWEL_PURCHASED;
	public byte PLAYER_SHOW_DLG;

	/// <summary>
	/// Builds a new S_UT_EVENT_DIG_STD from the nine prefixed fields, and its arrays are the same
	/// objects as this packet's fields.
	/// </summary>
	public S_UT_EVENT_DIG_STD GET_EVENT_DIG_STD()
	{
		return new S_UT_EVENT_DIG_STD
		{
			TREASURE_ID = this.EVENT_DIG_STD_TREASURE_ID,
			TREASURE_NUM = this.EVENT_DIG_STD_TREASURE_NUM,
			RESET_JEWEL = this.EVENT_DIG_STD_RESET_JEWEL,
			TREASURE = this.EVENT_DIG_STD_TREASURE,
			REPORT_FLAG = this.EVENT_DIG_STD_REPORT_FLAG,
			SUBJECT_UD_FLAG = this.EVENT_DIG_STD_SUBJECT_UD_FLAG,
			REQUIRE_VITAL = this.EVENT_DIG_STD_REQUIRE_VITAL,
			TRAP = this.EVENT_DIG_STD_TRAP,
			FAV_COLOR_INDEX = this.EVENT_DIG_STD_FAV_COLOR_INDEX
		};
	}

	/// <summary>
	/// Assigns every PLAYER_ field to the S_UT_PLAYER member with the same name minus the prefix.
	/// The mapping must stay in step with GET_PLAYER in S_RECV_EVENT_DIG_START_DATA.
	/// </summary>
	public S_UT_PLAYER GET_PLAYER()
	{
		return new S_UT_PLAYER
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
}
