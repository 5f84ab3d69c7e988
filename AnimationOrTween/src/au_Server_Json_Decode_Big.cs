/// <summary>
/// Holds one decoded server message as flat public fields and regroups them on demand into S_UT_
/// objects through the GET_ methods. Each field name is a group prefix plus a member name, and each
/// GET_ method copies the matching fields into a new object with an object initializer, dropping
/// the prefix. Fields with no GET_ method are read directly by callers. Nothing here validates,
/// parses or converts values, so lengths, nulls and ranges reach callers exactly as the fields hold
/// them. S_RECV_SHIP_PARTS_REPLACE_DATA follows the same pattern for ship and ship part data.
/// </summary>
public class S_RECV_BAR_READY_DATA : JSONPack{
	
	/// <summary>
	/// Sets nothing, so until something fills the fields every array and string is null and every
	/// number is zero.
	/// </summary>
	public S_RECV_BAR_READY_DATA() {}

	/// <summary>
	/// ID, PRICE and SALE arrive as separate arrays; nothing here checks that their lengths agree
	/// before GET_QUOTATION hands them over together.
	/// </summary>
	public ushort[] QUOTATION_ID;
	public ushort[] QUOTATION_PRICE;
	public int[] QUOTATION_SALE;
	/// <summary>
	/// Builds a new object from the current field values on each call, so a later reassignment of a
	/// QUOTATION_ field does not change a result already returned. For example, with QUOTATION_ID
	/// [3, 7] and QUOTATION_PRICE [100, 250], the result's ID is [3, 7] and its PRICE is [100,
	/// 250].
	/// </summary>
	public S_UT_QUOTATION GET_QUOTATION(){ return new S_UT_QUOTATION(){ ID = QUOTATION_ID, PRICE = QUOTATION_PRICE, SALE = QUOTATION_SALE }; }

	/// <summary>
	/// Unlike most groups, the IDLE values are single scalars rather than arrays, so GET_IDLE
	/// describes one entry.
	/// </summary>
	public ushort IDLE_ID;
	public byte IDLE_INTIMACY;
	public byte IDLE_JEALOUSY;
	public byte IDLE_ENCOUNTER;
	public S_UT_IDLE GET_IDLE(){ return new S_UT_IDLE(){ ID = IDLE_ID, INTIMACY = IDLE_INTIMACY, JEALOUSY = IDLE_JEALOUSY, ENCOUNTER = IDLE_ENCOUNTER }; }

	/// <summary>
	/// Neither CREW value belongs to any GET_ method, so callers read these two fields directly.
	/// </summary>
	public ushort CREW_NUM;
	public byte CREW_QUALITY;

	/// <summary>
	/// A null ITEM_ array is passed through to GET_ITEM's result unchanged, since no default is
	/// substituted.
	/// </summary>
	public ushort[] ITEM_ID;
	public ushort[] ITEM_NUM;
	public S_UT_ITEM GET_ITEM(){ return new S_UT_ITEM(){ ID = ITEM_ID, NUM = ITEM_NUM }; }

	/// <summary>
	/// The doubled DISCOVER in this prefix matters: GET_ALBUM_DISCOVER maps
	/// ALBUM_DISCOVER_DISCOVER_ID to DISCOVER_ID, so renaming either side breaks the pairing.
	/// </summary>
	public ushort[] ALBUM_DISCOVER_DISCOVER_ID;
	public byte[] ALBUM_DISCOVER_REPORT;
	public ushort[] ALBUM_DISCOVER_FISHING_CNT;
	public ushort[] ALBUM_DISCOVER_TOTAL_LENGTH;
	/// <summary>
	/// WEIGHT is uint while the other album arrays are ushort or byte, so its values are not
	/// limited to the ushort range of 0 to 65535.
	/// </summary>
	public uint[] ALBUM_DISCOVER_WEIGHT;
	public ushort[] ALBUM_DISCOVER_CHART_ID;
	public S_UT_ALBUM_DISCOVER GET_ALBUM_DISCOVER(){ return new S_UT_ALBUM_DISCOVER(){ DISCOVER_ID = ALBUM_DISCOVER_DISCOVER_ID, REPORT = ALBUM_DISCOVER_REPORT, FISHING_CNT = ALBUM_DISCOVER_FISHING_CNT, TOTAL_LENGTH = ALBUM_DISCOVER_TOTAL_LENGTH, WEIGHT = ALBUM_DISCOVER_WEIGHT, CHART_ID = ALBUM_DISCOVER_CHART_ID }; }

	/// <summary>
	/// Every PLAYER_ field below is copied by GET_PLAYER to the member of the same name without the
	/// prefix, for example PLAYER_JEWEL_FREE to JEWEL_FREE.
	/// </summary>
	public string PLAYER_NAME;
	public string PLAYER_SELF_INTRODUCTION;
	public ushort PLAYER_WATER_NOW;
	public ushort PLAYER_WATER_MAX;
	/// <summary>
	/// Food values are byte, so they range from 0 to 255, while water values are ushort and range
	/// up to 65535.
	/// </summary>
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
	/// PLAYER_BLUE_PRINT, PLAYER_BLUE_PRINT_UID and PLAYER_BLUE_PRINT_LOCKFLAG are three
	/// independent arrays; nothing here ties their lengths together.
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
	/// The end date stays a string; this class performs no date parsing, so any format handling
	/// happens wherever the value is consumed.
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
	/// <summary>
	/// This field is separate from the top-level KEYMAP_COMMAND_STEP; the two are never
	/// synchronized here, and GET_PLAYER uses only this one.
	/// </summary>
	public byte PLAYER_KEYMAP_COMMAND_STEP;
	public int PLAYER_BEGINNER_CHALLENGE_FLAG;
	public byte PLAYER_SHIP_PART_STOCK_MAX_NUM;
	public byte PLAYER_BLUEPRINT_STOCK_MAX_NUM;
	public ushort PLAYER_JEWEL_FREE;
	public ushort PLAYER_JEWEL_PURCHASED;
	public byte PLAYER_SHOW_DLG;
	/// <summary>
	/// Adding a PLAYER_ field requires a matching entry in this initializer as well, or
	/// GET_PLAYER's result will never carry it.
	/// </summary>
	public S_UT_PLAYER GET_PLAYER(){ return new S_UT_PLAYER(){ NAME = PLAYER_NAME, SELF_INTRODUCTION = PLAYER_SELF_INTRODUCTION, WATER_NOW = PLAYER_WATER_NOW, WATER_MAX = PLAYER_WATER_MAX, FOOD_NOW = PLAYER_FOOD_NOW, FOOD_MAX = PLAYER_FOOD_MAX, SILVER = PLAYER_SILVER, MILEAGE = PLAYER_MILEAGE, WATER_TO_RECOVER = PLAYER_WATER_TO_RECOVER, LOTTERY_POINT = PLAYER_LOTTERY_POINT, CARD_MAX_NUM = PLAYER_CARD_MAX_NUM, CARD_MAX = PLAYER_CARD_MAX, LEVEL = PLAYER_LEVEL, MAX_LEVEL = PLAYER_MAX_LEVEL, EXP = PLAYER_EXP, EXP_ADD = PLAYER_EXP_ADD, BLUE_PRINT = PLAYER_BLUE_PRINT, MATERIAL_SHIP = PLAYER_MATERIAL_SHIP, MATERIAL_SHIP_MAX = PLAYER_MATERIAL_SHIP_MAX, MATERIAL_REPAIR = PLAYER_MATERIAL_REPAIR, DIG_POINT = PLAYER_DIG_POINT, EXEC_FLAG = PLAYER_EXEC_FLAG, NOTICE_FREE_LOT = PLAYER_NOTICE_FREE_LOT, NOTICE_FRIEND_NUM = PLAYER_NOTICE_FRIEND_NUM, NOTICE_PRESENT_NUM = PLAYER_NOTICE_PRESENT_NUM, NOTICE_RENTAL_RETURN = PLAYER_NOTICE_RENTAL_RETURN, NOTICE_DAILY_QUEST = PLAYER_NOTICE_DAILY_QUEST, NOTICE_BUNDLE_REWARD_NUM = PLAYER_NOTICE_BUNDLE_REWARD_NUM, NOTICE_SALVAGE_SHOP_RESET = PLAYER_NOTICE_SALVAGE_SHOP_RESET, FEVER_RUIN_ID = PLAYER_FEVER_RUIN_ID, FEVER_END_DATE = PLAYER_FEVER_END_DATE, TOTAL_LOGIN_DAY = PLAYER_TOTAL_LOGIN_DAY, CARD_STOCK_MAX_NUM = PLAYER_CARD_STOCK_MAX_NUM, SHIP_STOCK_MAX_NUM = PLAYER_SHIP_STOCK_MAX_NUM, CARPENTER_POSITION = PLAYER_CARPENTER_POSITION, TUTORIAL_FLAG = PLAYER_TUTORIAL_FLAG, SYSTEM_LEVEL_CAP = PLAYER_SYSTEM_LEVEL_CAP, LADDER_PVP_HINT = PLAYER_LADDER_PVP_HINT, VIP_LEVEL = PLAYER_VIP_LEVEL, VIP_FREE_FLAG = PLAYER_VIP_FREE_FLAG, FREE_VITAL_NUM = PLAYER_FREE_VITAL_NUM, FREE_GACHA_NUM = PLAYER_FREE_GACHA_NUM, FREE_DIG_NUM = PLAYER_FREE_DIG_NUM, FREE_PVP_NUM = PLAYER_FREE_PVP_NUM, FIRST_CHARGE_FLAG = PLAYER_FIRST_CHARGE_FLAG, BLUE_PRINT_UID = PLAYER_BLUE_PRINT_UID, BLUE_PRINT_LOCKFLAG = PLAYER_BLUE_PRINT_LOCKFLAG, KEYMAP_COMMAND_STEP = PLAYER_KEYMAP_COMMAND_STEP, BEGINNER_CHALLENGE_FLAG = PLAYER_BEGINNER_CHALLENGE_FLAG, SHIP_PART_STOCK_MAX_NUM = PLAYER_SHIP_PART_STOCK_MAX_NUM, BLUEPRINT_STOCK_MAX_NUM = PLAYER_BLUEPRINT_STOCK_MAX_NUM, JEWEL_FREE = PLAYER_JEWEL_FREE, JEWEL_PURCHASED = PLAYER_JEWEL_PURCHASED, SHOW_DLG = PLAYER_SHOW_DLG }; }

	/// <summary>
	/// These skill and keyman values belong to no GET_ method and are read directly from the pack.
	/// </summary>
	public ulong SKILL_OFFICER_UID;
	public ushort SKILL_ID;
	public byte KEYMAN_FLAG;
	public ushort KEYMAN_BONUS_PROB;

	/// <summary>
	/// Only KEYMAP_ fields without a further BONUS_ or OFFICER_ prefix go to GET_KEYMAP; the longer
	/// prefixes belong to their own GET_ methods.
	/// </summary>
	public byte[] KEYMAP_MAP_ID;
	public byte[] KEYMAP_MAP_STATE;
	public int[] KEYMAP_SURVEY_POINT;
	public ushort[] KEYMAP_SUBJECT_LIST;
	public byte[] KEYMAP_SUBJECT_KEYMAP;
	public int[] KEYMAP_SUBJECT_QUESTID;
	public byte[] KEYMAP_SUBJECT_STATE;
	public byte[] KEYMAP_SUBJECT_FIRST;
	public int[] KEYMAP_SUBJECT_ACCEPTABLE;
	/// <summary>
	/// KEYMAP_SUBJECT_MAX is a single byte passed through beside the arrays; nothing here compares
	/// it against their lengths.
	/// </summary>
	public byte KEYMAP_SUBJECT_MAX;
	public S_UT_KEYMAP GET_KEYMAP(){ return new S_UT_KEYMAP(){ MAP_ID = KEYMAP_MAP_ID, MAP_STATE = KEYMAP_MAP_STATE, SURVEY_POINT = KEYMAP_SURVEY_POINT, SUBJECT_LIST = KEYMAP_SUBJECT_LIST, SUBJECT_KEYMAP = KEYMAP_SUBJECT_KEYMAP, SUBJECT_QUESTID = KEYMAP_SUBJECT_QUESTID, SUBJECT_STATE = KEYMAP_SUBJECT_STATE, SUBJECT_FIRST = KEYMAP_SUBJECT_FIRST, SUBJECT_ACCEPTABLE = KEYMAP_SUBJECT_ACCEPTABLE, SUBJECT_MAX = KEYMAP_SUBJECT_MAX }; }

	/// <summary>
	/// KEYMAP_BONUS_BONUS_ID maps to BONUS_ID in GET_KEYMAP_BONUS, with the prefix removed once.
	/// </summary>
	public ushort[] KEYMAP_BONUS_BONUS_ID;
	/// <summary>
	/// END_DATE values remain strings per entry and are not parsed here.
	/// </summary>
	public string[] KEYMAP_BONUS_END_DATE;
	public ushort[] KEYMAP_BONUS_ENABLE_BONUS_ID;
	public byte KEYMAP_BONUS_BONUS_MAX;
	public int KEYMAP_BONUS_HAVE_POINT;
	/// <summary>
	/// BONUS_MAX and HAVE_POINT are scalars carried alongside the three arrays in the same result.
	/// </summary>
	public S_UT_KEYMAP_BONUS GET_KEYMAP_BONUS(){ return new S_UT_KEYMAP_BONUS(){ BONUS_ID = KEYMAP_BONUS_BONUS_ID, END_DATE = KEYMAP_BONUS_END_DATE, ENABLE_BONUS_ID = KEYMAP_BONUS_ENABLE_BONUS_ID, BONUS_MAX = KEYMAP_BONUS_BONUS_MAX, HAVE_POINT = KEYMAP_BONUS_HAVE_POINT }; }

	/// <summary>
	/// This field is not included in GET_KEYMAP or any other GET_ method, so callers must read it
	/// directly.
	/// </summary>
	public byte KEYMAP_COMMAND_STEP;

	/// <summary>
	/// OFFICER_ID is uint, while BASE_OFFICER_ID is ulong; the two id arrays have different widths
	/// and are not converted to match.
	/// </summary>
	public byte[] KEYMAP_OFFICER_MAP_ID;
	public uint[] KEYMAP_OFFICER_OFFICER_ID;
	public ulong[] KEYMAP_OFFICER_BASE_OFFICER_ID;
	public ushort[] KEYMAP_OFFICER_POINT;
	public ushort[] KEYMAP_OFFICER_OPEN_FLAG_ID;
	public byte[] KEYMAP_OFFICER_OPEN_FLAG;
	/// <summary>
	/// Like every GET_ method, this one creates a fresh S_UT_KEYMAP_OFFICER on each call instead of
	/// caching one.
	/// </summary>
	public S_UT_KEYMAP_OFFICER GET_KEYMAP_OFFICER(){ return new S_UT_KEYMAP_OFFICER(){ MAP_ID = KEYMAP_OFFICER_MAP_ID, OFFICER_ID = KEYMAP_OFFICER_OFFICER_ID, BASE_OFFICER_ID = KEYMAP_OFFICER_BASE_OFFICER_ID, POINT = KEYMAP_OFFICER_POINT, OPEN_FLAG_ID = KEYMAP_OFFICER_OPEN_FLAG_ID, OPEN_FLAG = KEYMAP_OFFICER_OPEN_FLAG }; }

	/// <summary>
	/// CARD_ arrays are handed to GET_CARD together; no check guarantees they have the same length
	/// or that any is non-null.
	/// </summary>
	public ulong[] CARD_UID;
	public int[] CARD_ID;
	public byte[] CARD_LV;
	public byte[] CARD_BREAK_COUNT;
	public byte[] CARD_DEEDS;
	public ushort[] CARD_EXP;
	public ushort[] CARD_SKILL;
	public byte[] CARD_SKILL_LV;
	public byte[] CARD_FLAG;
	public byte[] CARD_BONUS;
	public byte[] CARD_BRING_COST;
	public int[] CARD_AWAKE_COST;
	public ushort[] CARD_FIRE_NP;
	public byte[] CARD_LOCK_FLAG;
	public byte[] CARD_SKILL_POINT;
	public byte[] CARD_PRESET_FLAG;
	public int[] CARD_TMSTAMP;
	/// <summary>
	/// Field CARD_TMSTAMP maps to member TMSTAMP, keeping the spelling; both names must change
	/// together.
	/// </summary>
	public S_UT_CARD GET_CARD(){ return new S_UT_CARD(){ UID = CARD_UID, ID = CARD_ID, LV = CARD_LV, BREAK_COUNT = CARD_BREAK_COUNT, DEEDS = CARD_DEEDS, EXP = CARD_EXP, SKILL = CARD_SKILL, SKILL_LV = CARD_SKILL_LV, FLAG = CARD_FLAG, BONUS = CARD_BONUS, BRING_COST = CARD_BRING_COST, AWAKE_COST = CARD_AWAKE_COST, FIRE_NP = CARD_FIRE_NP, LOCK_FLAG = CARD_LOCK_FLAG, SKILL_POINT = CARD_SKILL_POINT, PRESET_FLAG = CARD_PRESET_FLAG, TMSTAMP = CARD_TMSTAMP }; }

	/// <summary>
	/// TRIP_FLAG has no GET_ method and is read directly.
	/// </summary>
	public byte TRIP_FLAG;

	/// <summary>
	/// TOOLCAMPAIGN_ arrays all go to GET_TOOLCAMPAIGN, and their date fields stay strings.
	/// </summary>
	public int[] TOOLCAMPAIGN_ID;
	public byte[] TOOLCAMPAIGN_TYPE;
	public string[] TOOLCAMPAIGN_TITLE;
	public string[] TOOLCAMPAIGN_EXPLAIN;
	public int[] TOOLCAMPAIGN_SPECIAL_IMAGE_ID;
	public string[] TOOLCAMPAIGN_DATE_NOTICE;
	public string[] TOOLCAMPAIGN_DATE_BEGIN;
	public string[] TOOLCAMPAIGN_DATE_END;
	public string[] TOOLCAMPAIGN_DATE_FINAL;
	public string[] TOOLCAMPAIGN_DATE_UPDATE;
	public int[] TOOLCAMPAIGN_SPECIAL_NOTICE;
	public int[] TOOLCAMPAIGN_GROUP_ID;
	public int[] TOOLCAMPAIGN_PRIORITY;
	public int[] TOOLCAMPAIGN_ITEM_PRIORITY;
	/// <summary>
	/// TARGET1 through TARGET8 are eight separate arrays, one per numbered slot; GET_TOOLCAMPAIGN
	/// maps each to the member with the same number.
	/// </summary>
	public int[] TOOLCAMPAIGN_TARGET1;
	public int[] TOOLCAMPAIGN_TARGET2;
	public int[] TOOLCAMPAIGN_TARGET3;
	public int[] TOOLCAMPAIGN_TARGET4;
	public int[] TOOLCAMPAIGN_TARGET5;
	public int[] TOOLCAMPAIGN_TARGET6;
	public int[] TOOLCAMPAIGN_TARGET7;
	public int[] TOOLCAMPAIGN_TARGET8;
	/// <summary>
	/// Each reward slot n has four arrays, TYPEn, IDn, NUMn and PROBn, all mapped to same-numbered
	/// members. Adding a ninth slot needs four fields and four initializer entries.
	/// </summary>
	public byte[] TOOLCAMPAIGN_REWARD_TYPE1;
	public ushort[] TOOLCAMPAIGN_REWARD_ID1;
	public int[] TOOLCAMPAIGN_REWARD_NUM1;
	public ushort[] TOOLCAMPAIGN_REWARD_PROB1;
	public byte[] TOOLCAMPAIGN_REWARD_TYPE2;
	public ushort[] TOOLCAMPAIGN_REWARD_ID2;
	public int[] TOOLCAMPAIGN_REWARD_NUM2;
	public ushort[] TOOLCAMPAIGN_REWARD_PROB2;
	public byte[] TOOLCAMPAIGN_REWARD_TYPE3;
	public ushort[] TOOLCAMPAIGN_REWARD_ID3;
	public int[] TOOLCAMPAIGN_REWARD_NUM3;
	public ushort[] TOOLCAMPAIGN_REWARD_PROB3;
	public byte[] TOOLCAMPAIGN_REWARD_TYPE4;
	public ushort[] TOOLCAMPAIGN_REWARD_ID4;
	public int[] TOOLCAMPAIGN_REWARD_NUM4;
	public ushort[] TOOLCAMPAIGN_REWARD_PROB4;
	public byte[] TOOLCAMPAIGN_REWARD_TYPE5;
	public ushort[] TOOLCAMPAIGN_REWARD_ID5;
	public int[] TOOLCAMPAIGN_REWARD_NUM5;
	public ushort[] TOOLCAMPAIGN_REWARD_PROB5;
	public byte[] TOOLCAMPAIGN_REWARD_TYPE6;
	public ushort[] TOOLCAMPAIGN_REWARD_ID6;
	public int[] TOOLCAMPAIGN_REWARD_NUM6;
	public ushort[] TOOLCAMPAIGN_REWARD_PROB6;
	public byte[] TOOLCAMPAIGN_REWARD_TYPE7;
	public ushort[] TOOLCAMPAIGN_REWARD_ID7;
	public int[] TOOLCAMPAIGN_REWARD_NUM7;
	public ushort[] TOOLCAMPAIGN_REWARD_PROB7;
	public byte[] TOOLCAMPAIGN_REWARD_TYPE8;
	public ushort[] TOOLCAMPAIGN_REWARD_ID8;
	public int[] TOOLCAMPAIGN_REWARD_NUM8;
	public ushort[] TOOLCAMPAIGN_REWARD_PROB8;
	public byte[] TOOLCAMPAIGN_DIRECT_TRANSIT;
	public byte[] TOOLCAMPAIGN_BTN_TRANSIT1;
	public byte[] TOOLCAMPAIGN_BTN_TRANSIT2;
	public byte[] TOOLCAMPAIGN_BTN_TRANSIT3;
	/// <summary>
	/// Numbered fields are matched by hand in this initializer; swapping two numbers here would
	/// silently move a slot's data to another slot.
	/// </summary>
	public S_UT_TOOLCAMPAIGN GET_TOOLCAMPAIGN(){ return new S_UT_TOOLCAMPAIGN(){ ID = TOOLCAMPAIGN_ID, TYPE = TOOLCAMPAIGN_TYPE, TITLE = TOOLCAMPAIGN_TITLE, EXPLAIN = TOOLCAMPAIGN_EXPLAIN, SPECIAL_IMAGE_ID = TOOLCAMPAIGN_SPECIAL_IMAGE_ID, DATE_NOTICE = TOOLCAMPAIGN_DATE_NOTICE, DATE_BEGIN = TOOLCAMPAIGN_DATE_BEGIN, DATE_END = TOOLCAMPAIGN_DATE_END, DATE_FINAL = TOOLCAMPAIGN_DATE_FINAL, DATE_UPDATE = TOOLCAMPAIGN_DATE_UPDATE, SPECIAL_NOTICE = TOOLCAMPAIGN_SPECIAL_NOTICE, GROUP_ID = TOOLCAMPAIGN_GROUP_ID, PRIORITY = TOOLCAMPAIGN_PRIORITY, ITEM_PRIORITY = TOOLCAMPAIGN_ITEM_PRIORITY, TARGET1 = TOOLCAMPAIGN_TARGET1, TARGET2 = TOOLCAMPAIGN_TARGET2, TARGET3 = TOOLCAMPAIGN_TARGET3, TARGET4 = TOOLCAMPAIGN_TARGET4, TARGET5 = TOOLCAMPAIGN_TARGET5, TARGET6 = TOOLCAMPAIGN_TARGET6, TARGET7 = TOOLCAMPAIGN_TARGET7, TARGET8 = TOOLCAMPAIGN_TARGET8, REWARD_TYPE1 = TOOLCAMPAIGN_REWARD_TYPE1, REWARD_ID1 = TOOLCAMPAIGN_REWARD_ID1, REWARD_NUM1 = TOOLCAMPAIGN_REWARD_NUM1, REWARD_PROB1 = TOOLCAMPAIGN_REWARD_PROB1, REWARD_TYPE2 = TOOLCAMPAIGN_REWARD_TYPE2, REWARD_ID2 = TOOLCAMPAIGN_REWARD_ID2, REWARD_NUM2 = TOOLCAMPAIGN_REWARD_NUM2, REWARD_PROB2 = TOOLCAMPAIGN_REWARD_PROB2, REWARD_TYPE3 = TOOLCAMPAIGN_REWARD_TYPE3, REWARD_ID3 = TOOLCAMPAIGN_REWARD_ID3, REWARD_NUM3 = TOOLCAMPAIGN_REWARD_NUM3, REWARD_PROB3 = TOOLCAMPAIGN_REWARD_PROB3, REWARD_TYPE4 = TOOLCAMPAIGN_REWARD_TYPE4, REWARD_ID4 = TOOLCAMPAIGN_REWARD_ID4, REWARD_NUM4 = TOOLCAMPAIGN_REWARD_NUM4, REWARD_PROB4 = TOOLCAMPAIGN_REWARD_PROB4, REWARD_TYPE5 = TOOLCAMPAIGN_REWARD_TYPE5, REWARD_ID5 = TOOLCAMPAIGN_REWARD_ID5, REWARD_NUM5 = TOOLCAMPAIGN_REWARD_NUM5, REWARD_PROB5 = TOOLCAMPAIGN_REWARD_PROB5, REWARD_TYPE6 = TOOLCAMPAIGN_REWARD_TYPE6, REWARD_ID6 = TOOLCAMPAIGN_REWARD_ID6, REWARD_NUM6 = TOOLCAMPAIGN_REWARD_NUM6, REWARD_PROB6 = TOOLCAMPAIGN_REWARD_PROB6, REWARD_TYPE7 = TOOLCAMPAIGN_REWARD_TYPE7, REWARD_ID7 = TOOLCAMPAIGN_REWARD_ID7, REWARD_NUM7 = TOOLCAMPAIGN_REWARD_NUM7, REWARD_PROB7 = TOOLCAMPAIGN_REWARD_PROB7, REWARD_TYPE8 = TOOLCAMPAIGN_REWARD_TYPE8, REWARD_ID8 = TOOLCAMPAIGN_REWARD_ID8, REWARD_NUM8 = TOOLCAMPAIGN_REWARD_NUM8, REWARD_PROB8 = TOOLCAMPAIGN_REWARD_PROB8, DIRECT_TRANSIT = TOOLCAMPAIGN_DIRECT_TRANSIT, BTN_TRANSIT1 = TOOLCAMPAIGN_BTN_TRANSIT1, BTN_TRANSIT2 = TOOLCAMPAIGN_BTN_TRANSIT2, BTN_TRANSIT3 = TOOLCAMPAIGN_BTN_TRANSIT3 }; }

	/// <summary>
	/// SEA_SEARCH_ values are scalars, so GET_SEA_SEARCH describes one state rather than a list.
	/// </summary>
	public int SEA_SEARCH_SALVAGE_POINT;
	public ushort SEA_SEARCH_TOWING_STATUS;
	public ushort SEA_SEARCH_FISHING_TARGET_ID;
	public byte SEA_SEARCH_FISHING_PROGRESS;
	public string SEA_SEARCH_FISHING_START_DATE;
	public ushort SEA_SEARCH_UNLOCK_CNT;
	public byte SEA_SEARCH_DAILY_FISHING_TREASURE_CNT;
	public string SEA_SEARCH_LAST_FISHING_TREASURE_GET_DATE;
	public byte SEA_SEARCH_LENGTH_RATIO;
	public byte SEA_SEARCH_WEIGHT_RATIO;
	public byte SEA_SEARCH_FISH_CHARACTER;
	/// <summary>
	/// The two date fields are copied as strings, and the byte ratios stay in the 0 to 255 range of
	/// their type.
	/// </summary>
	public S_UT_SEA_SEARCH GET_SEA_SEARCH(){ return new S_UT_SEA_SEARCH(){ SALVAGE_POINT = SEA_SEARCH_SALVAGE_POINT, TOWING_STATUS = SEA_SEARCH_TOWING_STATUS, FISHING_TARGET_ID = SEA_SEARCH_FISHING_TARGET_ID, FISHING_PROGRESS = SEA_SEARCH_FISHING_PROGRESS, FISHING_START_DATE = SEA_SEARCH_FISHING_START_DATE, UNLOCK_CNT = SEA_SEARCH_UNLOCK_CNT, DAILY_FISHING_TREASURE_CNT = SEA_SEARCH_DAILY_FISHING_TREASURE_CNT, LAST_FISHING_TREASURE_GET_DATE = SEA_SEARCH_LAST_FISHING_TREASURE_GET_DATE, LENGTH_RATIO = SEA_SEARCH_LENGTH_RATIO, WEIGHT_RATIO = SEA_SEARCH_WEIGHT_RATIO, FISH_CHARACTER = SEA_SEARCH_FISH_CHARACTER }; }
}

/// <summary>
/// Carries ship and ship part lists plus a silver total; GET_SHIP and GET_SHIP_PARTS regroup them
/// just as the first class does.
/// </summary>
public class S_RECV_SHIP_PARTS_REPLACE_DATA : JSONPack{
	
	/// <summary>
	/// Leaves arrays null and numbers zero until the fields are filled.
	/// </summary>
	public S_RECV_SHIP_PARTS_REPLACE_DATA() {}

	public ulong[] SHIP_UID;
	public ushort[] SHIP_KIND_ID;
	public string[] SHIP_NAME;
	public byte[] SHIP_CONDITION;
	public ushort[] SHIP_CREW;
	public byte[] SHIP_STATE;
	public byte[] SHIP_PRESET_FLAG;
	/// <summary>
	/// The double underscore in SHIP_MAX__PARTS is matched by MAX__PARTS in GET_SHIP; renaming only
	/// one side breaks the copy.
	/// </summary>
	public byte[] SHIP_MAX__PARTS;
	/// <summary>
	/// SHIP_PARTS1UID to SHIP_PARTS8UID feed GET_SHIP as PARTS1UID to PARTS8UID, while
	/// SHIP_PARTS_UID below belongs to GET_SHIP_PARTS. The underscore after PARTS decides the
	/// group.
	/// </summary>
	public ulong[] SHIP_PARTS1UID;
	public ulong[] SHIP_PARTS2UID;
	public ulong[] SHIP_PARTS3UID;
	public ulong[] SHIP_PARTS4UID;
	public ulong[] SHIP_PARTS5UID;
	public ulong[] SHIP_PARTS6UID;
	public ulong[] SHIP_PARTS7UID;
	public ulong[] SHIP_PARTS8UID;
	public int[] SHIP_SYMBOL_COL;
	public int[] SHIP_SAIL_COL;
	public int[] SHIP_BODY_COL;
	public ushort[] SHIP_MAX_CARGO;
	public ushort[] SHIP_MAX_DURABILITY;
	public ushort[] SHIP_MAX_CREW;
	public byte[] SHIP_MAX_CRUSERANGE;
	/// <summary>
	/// ATTACK is ushort, but DEFENSE is byte, so defense values cannot exceed 255.
	/// </summary>
	public ushort[] SHIP_ATTACK;
	public byte[] SHIP_DEFENSE;
	public byte[] SHIP_ATTR;
	public ushort[] SHIP_CARGO;
	public ushort[] SHIP_CRUSERANGE;
	public byte[] SHIP_WAVE_RESIST_VAL;
	public ushort[] SHIP_SKILL_ID1;
	public ushort[] SHIP_SKILL_ID2;
	public ushort[] SHIP_SKILL_ID3;
	public ulong[] SHIP_EMBLEM_UID;
	/// <summary>
	/// The ENHANCE_ arrays are int, wider than the base stats above; GET_SHIP copies them without
	/// combining them with those stats.
	/// </summary>
	public int[] SHIP_ENHANCE_NUM;
	public int[] SHIP_ENHANCE_DUR;
	public int[] SHIP_ENHANCE_CRUISE;
	public int[] SHIP_ENHANCE_CARGO;
	public int[] SHIP_ENHANCE_CREW;
	public int[] SHIP_ENHANCE_ATTACK;
	public int[] SHIP_ENHANCE_DEFENCE;
	public int[] SHIP_ENHANCE_DEF_SHORT;
	public int[] SHIP_ENHANCE_DEF_MIDDLE;
	public int[] SHIP_ENHANCE_DEF_LONG;
	/// <summary>
	/// SHIP_REBUILD_LIMIT is a single int among the per-ship arrays, so every ship in GET_SHIP's
	/// result shares one REBUILD_LIMIT value.
	/// </summary>
	public int SHIP_REBUILD_LIMIT;
	/// <summary>
	/// Builds a new S_UT_SHIP on each call from the current fields; adding a SHIP_ field requires
	/// adding it to this initializer too.
	/// </summary>
	public S_UT_SHIP GET_SHIP(){ return new S_UT_SHIP(){ UID = SHIP_UID, KIND_ID = SHIP_KIND_ID, NAME = SHIP_NAME, CONDITION = SHIP_CONDITION, CREW = SHIP_CREW, STATE = SHIP_STATE, PRESET_FLAG = SHIP_PRESET_FLAG, MAX__PARTS = SHIP_MAX__PARTS, PARTS1UID = SHIP_PARTS1UID, PARTS2UID = SHIP_PARTS2UID, PARTS3UID = SHIP_PARTS3UID, PARTS4UID = SHIP_PARTS4UID, PARTS5UID = SHIP_PARTS5UID, PARTS6UID = SHIP_PARTS6UID, PARTS7UID = SHIP_PARTS7UID, PARTS8UID = SHIP_PARTS8UID, SYMBOL_COL = SHIP_SYMBOL_COL, SAIL_COL = SHIP_SAIL_COL, BODY_COL = SHIP_BODY_COL, MAX_CARGO = SHIP_MAX_CARGO, MAX_DURABILITY = SHIP_MAX_DURABILITY, MAX_CREW = SHIP_MAX_CREW, MAX_CRUSERANGE = SHIP_MAX_CRUSERANGE, ATTACK = SHIP_ATTACK, DEFENSE = SHIP_DEFENSE, ATTR = SHIP_ATTR, CARGO = SHIP_CARGO, CRUSERANGE = SHIP_CRUSERANGE, WAVE_RESIST_VAL = SHIP_WAVE_RESIST_VAL, SKILL_ID1 = SHIP_SKILL_ID1, SKILL_ID2 = SHIP_SKILL_ID2, SKILL_ID3 = SHIP_SKILL_ID3, EMBLEM_UID = SHIP_EMBLEM_UID, ENHANCE_NUM = SHIP_ENHANCE_NUM, ENHANCE_DUR = SHIP_ENHANCE_DUR, ENHANCE_CRUISE = SHIP_ENHANCE_CRUISE, ENHANCE_CARGO = SHIP_ENHANCE_CARGO, ENHANCE_CREW = SHIP_ENHANCE_CREW, ENHANCE_ATTACK = SHIP_ENHANCE_ATTACK, ENHANCE_DEFENCE = SHIP_ENHANCE_DEFENCE, ENHANCE_DEF_SHORT = SHIP_ENHANCE_DEF_SHORT, ENHANCE_DEF_MIDDLE = SHIP_ENHANCE_DEF_MIDDLE, ENHANCE_DEF_LONG = SHIP_ENHANCE_DEF_LONG, REBUILD_LIMIT = SHIP_REBUILD_LIMIT }; }

	/// <summary>
	/// SHIP_PARTS_UID maps to UID in S_UT_SHIP_PARTS. Callers can match these ids with the
	/// PARTSnUID values from GET_SHIP, but nothing here does that matching.
	/// </summary>
	public ulong[] SHIP_PARTS_UID;
	public ushort[] SHIP_PARTS_ID;
	public byte[] SHIP_PARTS_STATE;
	public byte[] SHIP_PARTS_LOCK;
	public int[] SHIP_PARTS_UPGRADE_BONUS;
	public int[] SHIP_PARTS_UPGRADE_COUNT;
	/// <summary>
	/// Passes the six arrays through unchanged, with no length or null check.
	/// </summary>
	public S_UT_SHIP_PARTS GET_SHIP_PARTS(){ return new S_UT_SHIP_PARTS(){ UID = SHIP_PARTS_UID, ID = SHIP_PARTS_ID, STATE = SHIP_PARTS_STATE, LOCK = SHIP_PARTS_LOCK, UPGRADE_BONUS = SHIP_PARTS_UPGRADE_BONUS, UPGRADE_COUNT = SHIP_PARTS_UPGRADE_COUNT }; }

	/// <summary>
	/// SILVER is a top-level int and belongs to no GET_ method; it is separate from PLAYER_SILVER
	/// in S_RECV_BAR_READY_DATA.
	/// </summary>
	public int SILVER;
}
