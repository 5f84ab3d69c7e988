/*
 * Declares the data classes that carry the server's JSON replies on the client. Each class derives
 * from JSONPack and holds one reply's values as public fields. Related values sit in parallel
 * arrays that share a prefix, such as QUEST_, CARD_ or SHIP_. The GET_ methods group one prefix's
 * fields into a new S_UT_ object, dropping the prefix from each name. Arrays are reference types,
 * so that object shares the arrays with this one, while scalar fields are copied by value.
 */
using UnityEngine;
using Ionic.Zlib;

/**  サーバーからクライアントへ送られている JSON データのクラス  */
public class S_RECV_CHANGE_CHART_UPDATE_DATA : JSONPack
{
	/// <summary>
	/// SEAMAP_SLOT is the only value GET_SEAMAP reads. It becomes S_UT_SEAMAP.SLOT as the same
	/// array reference.
	/// </summary>
	public byte[] SEAMAP_SLOT;
	/// <summary>
	/// AREA and IDENTIFY are not passed to any GET_ method, so callers read them from this object
	/// directly.
	/// </summary>
	public byte[] AREA;
	public byte[] IDENTIFY;
	/// <summary>
	/// The six QUEST_ fields go together into GET_QUEST. Its result shares these arrays, so writing
	/// an element through either object is seen through the other.
	/// </summary>
	public int[] QUEST_ID;
	public byte[] QUEST_PROC;
	public byte[] QUEST_RESULT;
	public ushort[] QUEST_PARAM;
	public int[] QUEST_CLEAR_ID;
	public string[] QUEST_ACCEPT_DATE;
	/// <summary>
	/// LAPIS and PRESENT_NUM are single values that no GET_ method uses.
	/// </summary>
	public ushort LAPIS;
	/// <summary>
	/// The five CHARTDATA_ arrays are handed to GET_CHARTDATA under the names ID, FLAG, DANGER,
	/// DOMINATION_FLAG and DOMINATION_DEGREE.
	/// </summary>
	public ushort[] CHARTDATA_ID;
	public byte[] CHARTDATA_FLAG;
	public byte[] CHARTDATA_DANGER;
	public byte[] CHARTDATA_DOMINATION_FLAG;
	public byte[] CHARTDATA_DOMINATION_DEGREE;
	public int PRESENT_NUM;
	/// <summary>
	/// The seven LV_UP_ scalars are copied into a new S_UT_LV_UP by GET_LV_UP. They are separate
	/// fields from the PLAYER_ water, food and dig values, and this code ties the two sets together
	/// nowhere.
	/// </summary>
	public byte LV_UP_LEVEL;
	public int LV_UP_WATER_NOW;
	public int LV_UP_WATER_MAX;
	public int LV_UP_WATER_TO_RECOVER;
	public byte LV_UP_FOOD_NOW;
	public byte LV_UP_FOOD_MAX;
	public ushort LV_UP_DIG_POINT;
	/// <summary>
	/// Every field from PLAYER_NAME through PLAYER_SHOW_DLG is assigned in GET_PLAYER's initializer
	/// with the PLAYER_ prefix removed. A field added here reaches S_UT_PLAYER only if it is also
	/// added to that initializer.
	/// </summary>
	public string PLAYER_NAME;
	public string PLAYER_SELF_INTRODUCTION;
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
	/// PLAYER_BLUE_PRINT, PLAYER_BLUE_PRINT_UID and PLAYER_BLUE_PRINT_LOCKFLAG are among the few
	/// arrays in the PLAYER_ block. GET_PLAYER passes them on by reference, not as copies.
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
	public int PLAYER_NOTICE_BUNDLE_REWARD_NUM; /**<    通知するかどうかのフラグ */
	public byte PLAYER_NOTICE_SALVAGE_SHOP_RESET;
	public int PLAYER_FEVER_RUIN_ID;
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
	public ushort PLAYER_JEWEL_FREE;
	public ushort PLAYER_JEWEL_PURCHASED;
	public byte PLAYER_SHOW_DLG;


	/// <summary>
	/// The constructor sets nothing, so arrays and strings start as null and numbers as zero. The
	/// GET_ methods pass those values through without checking for null.
	/// </summary>
	public S_RECV_CHANGE_CHART_UPDATE_DATA()
	{
	}

	/**  取得したJSONデータから S_UT_SEAMAP へ型キャスト  */
	public S_UT_SEAMAP GET_SEAMAP()
	{ return new S_UT_SEAMAP () { SLOT = SEAMAP_SLOT, }; }

	/**  取得したJSONデータから S_UT_QUEST へ型キャスト  */
	public S_UT_QUEST GET_QUEST()
	{ return new S_UT_QUEST () { ID = QUEST_ID, PROC = QUEST_PROC, RESULT = QUEST_RESULT, PARAM = QUEST_PARAM, CLEAR_ID = QUEST_CLEAR_ID, ACCEPT_DATE = QUEST_ACCEPT_DATE, }; }

	/**  取得したJSONデータから S_UT_CHARTDATA へ型キャスト  */
	public S_UT_CHARTDATA GET_CHARTDATA()
	{ return new S_UT_CHARTDATA () { ID = CHARTDATA_ID, FLAG = CHARTDATA_FLAG, DANGER = CHARTDATA_DANGER, DOMINATION_FLAG = CHARTDATA_DOMINATION_FLAG, DOMINATION_DEGREE = CHARTDATA_DOMINATION_DEGREE, }; }

	/**  取得したJSONデータから S_UT_LV_UP へ型キャスト  */
	public S_UT_LV_UP GET_LV_UP()
	{return new S_UT_LV_UP () { LEVEL = LV_UP_LEVEL, WATER_NOW = LV_UP_WATER_NOW, WATER_MAX = LV_UP_WATER_MAX, WATER_TO_RECOVER = LV_UP_WATER_TO_RECOVER, FOOD_NOW = LV_UP_FOOD_NOW, FOOD_MAX = LV_UP_FOOD_MAX, DIG_POINT = LV_UP_DIG_POINT, }; }

	/**  取得したJSONデータから S_UT_PLAYER へ型キャスト  */
	public S_UT_PLAYER GET_PLAYER()
	{return new S_UT_PLAYER () { NAME = PLAYER_NAME, SELF_INTRODUCTION = PLAYER_SELF_INTRODUCTION, WATER_NOW = PLAYER_WATER_NOW, WATER_MAX = PLAYER_WATER_MAX, FOOD_NOW = PLAYER_FOOD_NOW, FOOD_MAX = PLAYER_FOOD_MAX, SILVER = PLAYER_SILVER, MILEAGE = PLAYER_MILEAGE, WATER_TO_RECOVER = PLAYER_WATER_TO_RECOVER, LOTTERY_POINT = PLAYER_LOTTERY_POINT, CARD_MAX_NUM = PLAYER_CARD_MAX_NUM, CARD_MAX = PLAYER_CARD_MAX, LEVEL = PLAYER_LEVEL, MAX_LEVEL = PLAYER_MAX_LEVEL, EXP = PLAYER_EXP, EXP_ADD = PLAYER_EXP_ADD, BLUE_PRINT = PLAYER_BLUE_PRINT, MATERIAL_SHIP = PLAYER_MATERIAL_SHIP, MATERIAL_SHIP_MAX = PLAYER_MATERIAL_SHIP_MAX, MATERIAL_REPAIR = PLAYER_MATERIAL_REPAIR, DIG_POINT = PLAYER_DIG_POINT, EXEC_FLAG = PLAYER_EXEC_FLAG, NOTICE_FREE_LOT = PLAYER_NOTICE_FREE_LOT, NOTICE_FRIEND_NUM = PLAYER_NOTICE_FRIEND_NUM, NOTICE_PRESENT_NUM = PLAYER_NOTICE_PRESENT_NUM, NOTICE_RENTAL_RETURN = PLAYER_NOTICE_RENTAL_RETURN, NOTICE_DAILY_QUEST = PLAYER_NOTICE_DAILY_QUEST, NOTICE_BUNDLE_REWARD_NUM = PLAYER_NOTICE_BUNDLE_REWARD_NUM, NOTICE_SALVAGE_SHOP_RESET = PLAYER_NOTICE_SALVAGE_SHOP_RESET, FEVER_RUIN_ID = PLAYER_FEVER_RUIN_ID, FEVER_END_DATE = PLAYER_FEVER_END_DATE, TOTAL_LOGIN_DAY = PLAYER_TOTAL_LOGIN_DAY, CARD_STOCK_MAX_NUM = PLAYER_CARD_STOCK_MAX_NUM, SHIP_STOCK_MAX_NUM = PLAYER_SHIP_STOCK_MAX_NUM, CARPENTER_POSITION = PLAYER_CARPENTER_POSITION, TUTORIAL_FLAG = PLAYER_TUTORIAL_FLAG, SYSTEM_LEVEL_CAP = PLAYER_SYSTEM_LEVEL_CAP, LADDER_PVP_HINT = PLAYER_LADDER_PVP_HINT, VIP_LEVEL = PLAYER_VIP_LEVEL, VIP_FREE_FLAG = PLAYER_VIP_FREE_FLAG, FREE_VITAL_NUM = PLAYER_FREE_VITAL_NUM, FREE_GACHA_NUM = PLAYER_FREE_GACHA_NUM, FREE_DIG_NUM = PLAYER_FREE_DIG_NUM, FREE_PVP_NUM = PLAYER_FREE_PVP_NUM, FIRST_CHARGE_FLAG = PLAYER_FIRST_CHARGE_FLAG, BLUE_PRINT_UID = PLAYER_BLUE_PRINT_UID, BLUE_PRINT_LOCKFLAG = PLAYER_BLUE_PRINT_LOCKFLAG, KEYMAP_COMMAND_STEP = PLAYER_KEYMAP_COMMAND_STEP, BEGINNER_CHALLENGE_FLAG = PLAYER_BEGINNER_CHALLENGE_FLAG, SHIP_PART_STOCK_MAX_NUM = PLAYER_SHIP_PART_STOCK_MAX_NUM, BLUEPRINT_STOCK_MAX_NUM = PLAYER_BLUEPRINT_STOCK_MAX_NUM, JEWEL_FREE = PLAYER_JEWEL_FREE, JEWEL_PURCHASED = PLAYER_JEWEL_PURCHASED, SHOW_DLG = PLAYER_SHOW_DLG, }; }

}

 /**  サーバーからクライアントへ送られている JSON データのクラス  */
public class S_RECV_CHANGE_CHART_UPDATE_TUTORIAL_DATA : JSONPack
{
	/// <summary>
	/// Declares no fields of its own, so an instance carries only what JSONPack holds.
	/// </summary>
	public S_RECV_CHANGE_CHART_UPDATE_TUTORIAL_DATA()
	{
	}
}

 /**  サーバーからクライアントへ送られている JSON データのクラス  */
public class S_RECV_WORLD_MAP_READY_DATA : JSONPack
{
	/// <summary>
	/// SEAMAP_SLOT feeds GET_SEAMAP exactly as in S_RECV_CHANGE_CHART_UPDATE_DATA. HOMEBASE_ID is
	/// read directly.
	/// </summary>
	public byte[] SEAMAP_SLOT;
	public int HOMEBASE_ID;


	/// <summary>
	/// The empty constructor leaves both fields at null and zero.
	/// </summary>
	public S_RECV_WORLD_MAP_READY_DATA()
	{
	}

	/**  取得したJSONデータから S_UT_SEAMAP へ型キャスト  */
	public S_UT_SEAMAP GET_SEAMAP()
	{ return new S_UT_SEAMAP () { SLOT = SEAMAP_SLOT, }; }

}

 /**  サーバーからクライアントへ送られている JSON データのクラス  */
public class S_RECV_INFORMATION_DATA : JSONPack
{
	/// <summary>
	/// DATE, TITLE and CONTENTS are three string arrays with no GET_ method. Nothing here checks
	/// that they have equal lengths before a caller pairs them by index.
	/// </summary>
	public string[] DATE;
	public string[] TITLE;
	public string[] CONTENTS;


	/// <summary>
	/// The constructor assigns nothing, so all three arrays start as null.
	/// </summary>
	public S_RECV_INFORMATION_DATA()
	{
	}
}

 /**  サーバーからクライアントへ送られている JSON データのクラス  */
public class S_RECV_DB__RESET_DATA : JSONPack
{
	/// <summary>
	/// Declares no fields, so an instance carries only what JSONPack holds.
	/// </summary>
	public S_RECV_DB__RESET_DATA()
	{
	}
}

 /**  サーバーからクライアントへ送られている JSON データのクラス  */
public class S_RECV_GET_FREE_GOLD_DATA : JSONPack
{
	/// <summary>
	/// GOLD is the reply's only value and has no GET_ method.
	/// </summary>
	public int GOLD;


	public S_RECV_GET_FREE_GOLD_DATA()
	{
	}
}

 /**  サーバーからクライアントへ送られている JSON データのクラス  */
public class S_RECV_CHARA_AWAKE_DATA : JSONPack
{
	/// <summary>
	/// UID, SILVER, BONUS and NEW_SKILL are single values that no GET_ method uses.
	/// </summary>
	public ulong UID;
	public int SILVER;
	public ushort BONUS;
	public ushort NEW_SKILL;
	/// <summary>
	/// The five ALBUM_OFFICER_ arrays feed GET_ALBUM_OFFICER. DEEDSOFVALOR keeps its spelling in
	/// S_UT_ALBUM_OFFICER.
	/// </summary>
	public ushort[] ALBUM_OFFICER_GROUP_ID;
	public byte[] ALBUM_OFFICER_AWAKE;
	public int[] ALBUM_OFFICER_QUEST_ID;
	public ushort[] ALBUM_OFFICER_SKILL_ID;
	public byte[] ALBUM_OFFICER_DEEDSOFVALOR;
	/// <summary>
	/// All 17 CARD_ arrays, from CARD_UID to CARD_TMSTAMP, are assigned in GET_CARD with the CARD_
	/// prefix removed. A new CARD_ field must be added there too.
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
	/// SKILL_CARD_ID and SKILL_CARD_NUM are a pair of arrays read directly, since no GET_ method
	/// groups them.
	/// </summary>
	public int[] SKILL_CARD_ID;
	public ushort[] SKILL_CARD_NUM;
	public int NOTICE_BUNDLE_REWARD_NUM;		// 通知するかどうかのフラグ
	public int BEGINNER_CHALLENGE_NINA_FLAG;	// 通知するかどうかのフラグ


	/// <summary>
	/// The empty constructor leaves every array null and every number zero until something assigns
	/// them.
	/// </summary>
	public S_RECV_CHARA_AWAKE_DATA()
	{
	}

	/**  取得したJSONデータから S_UT_ALBUM_OFFICER へ型キャスト  */
	public S_UT_ALBUM_OFFICER GET_ALBUM_OFFICER()
	{ return new S_UT_ALBUM_OFFICER () { GROUP_ID = ALBUM_OFFICER_GROUP_ID, AWAKE = ALBUM_OFFICER_AWAKE, QUEST_ID = ALBUM_OFFICER_QUEST_ID, SKILL_ID = ALBUM_OFFICER_SKILL_ID, DEEDSOFVALOR = ALBUM_OFFICER_DEEDSOFVALOR, }; }

	/**  取得したJSONデータから S_UT_CARD へ型キャスト  */
	public S_UT_CARD GET_CARD()
	{ return new S_UT_CARD () { UID = CARD_UID, ID = CARD_ID, LV = CARD_LV, BREAK_COUNT = CARD_BREAK_COUNT, DEEDS = CARD_DEEDS, EXP = CARD_EXP, SKILL = CARD_SKILL, SKILL_LV = CARD_SKILL_LV, FLAG = CARD_FLAG, BONUS = CARD_BONUS, BRING_COST = CARD_BRING_COST, AWAKE_COST = CARD_AWAKE_COST, FIRE_NP = CARD_FIRE_NP, LOCK_FLAG = CARD_LOCK_FLAG, SKILL_POINT = CARD_SKILL_POINT, PRESET_FLAG = CARD_PRESET_FLAG, TMSTAMP = CARD_TMSTAMP, }; }

}

/**  サーバーからクライアントへ送られている JSON データのクラス  */
public class S_RECV_CHARA_AWAKE_TUTORIAL_DATA : JSONPack
{
	/// <summary>
	/// These QUEST_ fields and this class's GET_QUEST match S_RECV_CHANGE_CHART_UPDATE_DATA's, so a
	/// change to the quest mapping belongs in both classes.
	/// </summary>
	public int[] QUEST_ID;
	public byte[] QUEST_PROC;
	public byte[] QUEST_RESULT;
	public ushort[] QUEST_PARAM;
	public int[] QUEST_CLEAR_ID;
	public string[] QUEST_ACCEPT_DATE;
	/// <summary>
	/// The CARD_ block and GET_CARD repeat S_RECV_CHARA_AWAKE_DATA's field for field. Both produce
	/// S_UT_CARD, so the two must stay in step.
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
	/// The constructor assigns nothing, so the fields start as null.
	/// </summary>
	public S_RECV_CHARA_AWAKE_TUTORIAL_DATA()
	{
	}

	/**  取得したJSONデータから S_UT_QUEST へ型キャスト  */
	public S_UT_QUEST GET_QUEST()
	{ return new S_UT_QUEST () { ID = QUEST_ID, PROC = QUEST_PROC, RESULT = QUEST_RESULT, PARAM = QUEST_PARAM, CLEAR_ID = QUEST_CLEAR_ID, ACCEPT_DATE = QUEST_ACCEPT_DATE, }; }

	/**  取得したJSONデータから S_UT_CARD へ型キャスト  */
	public S_UT_CARD GET_CARD()
	{ return new S_UT_CARD () { UID = CARD_UID, ID = CARD_ID, LV = CARD_LV, BREAK_COUNT = CARD_BREAK_COUNT, DEEDS = CARD_DEEDS, EXP = CARD_EXP, SKILL = CARD_SKILL, SKILL_LV = CARD_SKILL_LV, FLAG = CARD_FLAG, BONUS = CARD_BONUS, BRING_COST = CARD_BRING_COST, AWAKE_COST = CARD_AWAKE_COST, FIRE_NP = CARD_FIRE_NP, LOCK_FLAG = CARD_LOCK_FLAG, SKILL_POINT = CARD_SKILL_POINT, PRESET_FLAG = CARD_PRESET_FLAG, TMSTAMP = CARD_TMSTAMP, }; }

}

 /**  サーバーからクライアントへ送られている JSON データのクラス  */
public class S_RECV_SHIP_SELL_READY_DATA : JSONPack
{
	/// <summary>
	/// The 44 fields from SHIP_UID through SHIP_REBUILD_LIMIT are assigned in GET_SHIP with the
	/// SHIP_ prefix removed. The SHIP_PARTS_ fields below are left out of it.
	/// </summary>
	public ulong[] SHIP_UID;
	public ushort[] SHIP_KIND_ID;
	public string[] SHIP_NAME;
	public byte[] SHIP_CONDITION;
	public ushort[] SHIP_CREW;
	public byte[] SHIP_STATE;
	public byte[] SHIP_PRESET_FLAG;
	/// <summary>
	/// The double underscore is kept in the target name, so the value goes to S_UT_SHIP.MAX__PARTS.
	/// </summary>
	public byte[] SHIP_MAX__PARTS;
	/// <summary>
	/// The eight part slots are eight separate arrays, PARTS1UID to PARTS8UID. Each is passed to
	/// GET_SHIP by reference.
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
	/// SHIP_REBUILD_LIMIT is a single int amid arrays, so GET_SHIP copies its value rather than
	/// sharing a reference.
	/// </summary>
	public int SHIP_REBUILD_LIMIT;
	/// <summary>
	/// The six SHIP_PARTS_ arrays go only to GET_SHIP_PARTS, which gives them the names UID, ID,
	/// STATE, LOCK, UPGRADE_BONUS and UPGRADE_COUNT.
	/// </summary>
	public ulong[] SHIP_PARTS_UID;
	public ushort[] SHIP_PARTS_ID;
	public byte[] SHIP_PARTS_STATE;
	public byte[] SHIP_PARTS_LOCK;
	public int[] SHIP_PARTS_UPGRADE_BONUS;
	public int[] SHIP_PARTS_UPGRADE_COUNT;
	/// <summary>
	/// CARGO is a separate field from SHIP_CARGO, and no GET_ method passes it on.
	/// </summary>
	public ushort[] CARGO;

	/// <summary>
	/// SELL_PRICE, SELL_MATERIAL and PARTS_BASE_NP are outside every GET_ method, so callers read
	/// them here.
	/// </summary>
	public int[] SELL_PRICE;
	public ushort[] SELL_MATERIAL;
	public ushort PARTS_BASE_NP;

	/// <summary>
	/// The empty constructor leaves all arrays null and PARTS_BASE_NP at zero.
	/// </summary>
	public S_RECV_SHIP_SELL_READY_DATA()
	{
	}

	/**  取得したJSONデータから S_UT_SHIP へ型キャスト  */
	public S_UT_SHIP GET_SHIP()
	{ return new S_UT_SHIP () { UID = SHIP_UID, KIND_ID = SHIP_KIND_ID, NAME = SHIP_NAME, CONDITION = SHIP_CONDITION, CREW = SHIP_CREW, STATE = SHIP_STATE, PRESET_FLAG = SHIP_PRESET_FLAG, MAX__PARTS = SHIP_MAX__PARTS, PARTS1UID = SHIP_PARTS1UID, PARTS2UID = SHIP_PARTS2UID, PARTS3UID = SHIP_PARTS3UID, PARTS4UID = SHIP_PARTS4UID, PARTS5UID = SHIP_PARTS5UID, PARTS6UID = SHIP_PARTS6UID, PARTS7UID = SHIP_PARTS7UID, PARTS8UID = SHIP_PARTS8UID, SYMBOL_COL = SHIP_SYMBOL_COL, SAIL_COL = SHIP_SAIL_COL, BODY_COL = SHIP_BODY_COL, MAX_CARGO = SHIP_MAX_CARGO, MAX_DURABILITY = SHIP_MAX_DURABILITY, MAX_CREW = SHIP_MAX_CREW, MAX_CRUSERANGE = SHIP_MAX_CRUSERANGE, ATTACK = SHIP_ATTACK, DEFENSE = SHIP_DEFENSE, ATTR = SHIP_ATTR, CARGO = SHIP_CARGO, CRUSERANGE = SHIP_CRUSERANGE, WAVE_RESIST_VAL = SHIP_WAVE_RESIST_VAL, SKILL_ID1 = SHIP_SKILL_ID1, SKILL_ID2 = SHIP_SKILL_ID2, SKILL_ID3 = SHIP_SKILL_ID3, EMBLEM_UID = SHIP_EMBLEM_UID, ENHANCE_NUM = SHIP_ENHANCE_NUM, ENHANCE_DUR = SHIP_ENHANCE_DUR, ENHANCE_CRUISE = SHIP_ENHANCE_CRUISE, ENHANCE_CARGO = SHIP_ENHANCE_CARGO, ENHANCE_CREW = SHIP_ENHANCE_CREW, ENHANCE_ATTACK = SHIP_ENHANCE_ATTACK, ENHANCE_DEFENCE = SHIP_ENHANCE_DEFENCE, ENHANCE_DEF_SHORT = SHIP_ENHANCE_DEF_SHORT, ENHANCE_DEF_MIDDLE = SHIP_ENHANCE_DEF_MIDDLE, ENHANCE_DEF_LONG = SHIP_ENHANCE_DEF_LONG, REBUILD_LIMIT = SHIP_REBUILD_LIMIT, }; }

	/**  取得したJSONデータから S_UT_SHIP_PARTS へ型キャスト  */
	public S_UT_SHIP_PARTS GET_SHIP_PARTS()
	{return new S_UT_SHIP_PARTS () { UID = SHIP_PARTS_UID, ID = SHIP_PARTS_ID, STATE = SHIP_PARTS_STATE, LOCK = SHIP_PARTS_LOCK, UPGRADE_BONUS = SHIP_PARTS_UPGRADE_BONUS, UPGRADE_COUNT = SHIP_PARTS_UPGRADE_COUNT, }; }

}
