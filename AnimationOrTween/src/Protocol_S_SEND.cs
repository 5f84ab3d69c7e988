/*
 * Each class here only adds public fields to JSONPack and declares no methods, constructors or
 * properties, so an instance holds state and has no behaviour of its own. Fields left unassigned
 * keep the C# defaults: zero for numbers, false for bool, and null for strings and arrays. No
 * class refers to another or shares state with one, so they can be created and filled in any
 * order. Nothing in these classes checks values, ties array lengths to counts, or keeps related
 * fields consistent; whoever fills an instance must do that.
 */
using Ionic.Zlib;
using UnityEngine;

/// <summary>
/// The three strings have no initializers, so each stays null until a caller assigns it.
/// </summary>
public class S_SEND_CAYENNE_IOS_IN_APP_PURCHASE_RECEIPT_CHECK_DATA : JSONPack
{
	public string ACCOUNT_ID;

	public string RECEIPT;

	public string TRANSACTION_ID;
}
public class S_SEND_ITEM_CONVERT_DATA : JSONPack
{
	public byte ITEM_ID;
}
public class S_SEND_EXCURSION_TITLE_READY_DATA : JSONPack
{
	public byte SPECIAL_ID;
}
/// <summary>
/// The four array fields are separate references, so nothing here makes them equal in length or
/// non-null. LOT_RETRY_LEFT is a byte and can only hold 0 to 255.
/// </summary>
public class S_SEND_EXEC_RETRY_CARD_LOTTERY_DATA : JSONPack
{
	public byte LOT_TYPE;

	public int[] LOT_CARD_ID;

	public byte[] LOT_PARTS_KIND;

	public byte[] LOT_NEW_FLAG;

	public byte LOT_RETRY_LEFT;

	public int LOT_ID;

	public byte[] LOT_UR_FLAG;

	public byte EVENT_TYPE;

	public byte RETRY_TYPE;
}
/// <summary>
/// Its fields match the card lottery class above except that EVENT_TYPE is missing. The two classes
/// share nothing beyond JSONPack, so a field added to one does not appear in the other.
/// </summary>
public class S_SEND_EXEC_RETRY_PARTS_LOTTERY_DATA : JSONPack
{
	public byte LOT_TYPE;

	public int[] LOT_CARD_ID;

	public byte[] LOT_PARTS_KIND;

	public byte[] LOT_NEW_FLAG;

	public byte LOT_RETRY_LEFT;

	public int LOT_ID;

	public byte[] LOT_UR_FLAG;

	public byte RETRY_TYPE;
}
public class S_SEND_GUILD_INFO_DATA : JSONPack
{
	public int GUILD_ID;
}
/// <summary>
/// All six values are strings, including TIME and ISADULT, so no numeric or boolean range is
/// enforced on them here.
/// </summary>
public class S_SEND_DORSATRO_LOGIN_CHECK_DATA : JSONPack
{
	public string USERNAME;

	public string SITE_CD;

	public string ISADULT;

	public string TIME;

	public string HSS;

	public string SIGN;
}
public class S_SEND_VIP_REWARD_RECV_DATA : JSONPack
{
	public int VIP_LEVEL;
}
public class S_SEND_BOX_LOT_READY_DATA : JSONPack
{
	public byte BOX_LOT_TYPE;

	public ushort EVENT_ID;
}
/// <summary>
/// BOX_NO and COUNT are ushort fields, limited to 0 to 65535. An int needs an explicit cast, and in
/// an unchecked context it wraps: 65536 becomes 0 and 70000 becomes 4464.
/// </summary>
public class S_SEND_BOX_LOT_EXEC_DATA : JSONPack
{
	public byte BOX_LOT_TYPE;

	public ushort EVENT_ID;

	public ushort BOX_NO;

	public ushort COUNT;
}
public class S_SEND_OFFICER_MOVE_DATA : JSONPack
{
	public byte STATE;

	public ulong[] UID;
}
public class S_SEND_LOCAL_PUSH_REGIST_DEVICE_DATA : JSONPack
{
	public string DEVICE_ID;

	public string OS;
}
public class S_SEND_LOCAL_PUSH_DELETE_DEVICE_DATA : JSONPack
{
	public string DEVICE_ID;

	public string OS;
}
public class S_SEND_INVITE_INPUT_CODE_DATA : JSONPack
{
	public string INVITE_CODE;
}
public class S_SEND_INVITE_LIST_DATA : JSONPack
{
	public string INVITE_CODE;
}
public class S_SEND_PRESENT_DELETE_DATA : JSONPack
{
	public ulong[] SELECT_ID;
}
public class S_SEND_EVENT_GUILD_REWARD_GET_DATA : JSONPack
{
	public ushort EVENT_ID;
}
/// <summary>
/// COMMISSION and RESERVE are independent arrays, and either one may be left null.
/// </summary>
public class S_SEND_SHIP_MOVE_DATA : JSONPack
{
	public ulong[] COMMISSION;

	public ulong[] RESERVE;
}
public class S_SEND_EVENT_DIG_PLUNDER_READY_DATA : JSONPack
{
	public byte TREASURE_ID;
}
/// <summary>
/// DIG_COUNT is stored apart from DIG_ID and is not derived from DIG_ID.Length, so the caller sets
/// both, and a count above 255 cannot be held.
/// </summary>
public class S_SEND_EVENT_DIG_END_DATA : JSONPack
{
	public int[] DIG_ID;

	public byte DIG_COUNT;
}
public class S_SEND_SERIAL_OUTPUT_DATA : JSONPack
{
	public int SUBJECT_ID;
}
public class S_SEND_EVENT_DIG_TRAP_DATA : JSONPack
{
	public byte TREASURE_ID;

	public byte TRAP_NUM;
}
public class S_SEND_EVENT_DIG_PLUNDER_DATA : JSONPack
{
	public byte TREASURE_ID;

	public byte INDEX;
}
public class S_SEND_OFFICER_CHANGE_LOCK_FLAG_DATA : JSONPack
{
	public ulong UID;

	public byte LOCK_FLAG;
}
public class S_SEND_PVP_START_DATA : JSONPack
{
	public int TARGET_ID;
}
public class S_SEND_PVP_REFRESH_DATA : JSONPack
{
	public int PREVIEW_TARGET_FLAG;
}
public class S_SEND_PVP_RECOVERY_POINT_DATA : JSONPack
{
	public byte ACTION;
}
public class S_SEND_SCOUT_PROB_DATA : JSONPack
{
	public byte LOT_TYPE;

	public int LOT_ID;

	/// <summary>
	/// This is the only field in the file with an explicit initializer. Because false is already
	/// the bool default, an instance starts with false either way.
	/// </summary>
	public bool PRIVILEGE_PROB = false;
}
public class S_SEND_GA_SP_LOGIN_CHECK_DATA : JSONPack
{
	public string ACCOUNT_ID;

	public string SESSION_TOKEN;

	public int WORLDID;
}
public class S_SEND_GA_SP_BILLING_RECEIPT_CHECK_DATA : JSONPack
{
	public string TRANSACTION_ID;

	public int ITEM_ID;

	public string USER_KEY;

	public string ITEM_TOKEN;
}
/// <summary>
/// RID is a ulong while the three strings start as null, so an instance with only TYPE and RECVTYPE
/// set still carries null MSG, NAME and RNAME.
/// </summary>
public class S_SEND_CHAT_ADD_DATA : JSONPack
{
	public byte TYPE;

	public byte RECVTYPE;

	public ulong RID;

	public string MSG;

	public string NAME;

	public string RNAME;
}
public class S_SEND_CHAT_RELOAD_DATA : JSONPack
{
	public byte TYPE;
}
/// <summary>
/// LOT_ID is a ushort here, while S_SEND_SCOUT_PROB_DATA declares LOT_ID as int, so moving a value
/// from that class needs an explicit cast.
/// </summary>
public class S_SEND_LOT_PROB_DATA : JSONPack
{
	public byte LOT_TYPE;

	public ushort LOT_ID;
}
public class S_SEND_SHIP_SKILL_RESET_DATA : JSONPack
{
	public ulong UID;
}

/// <summary>
/// ACTION_SUB_TYPE and VALUE are separate arrays whose lengths are not linked by this class.
/// </summary>
public class S_SEND_HOMEBASE_ACTION_DATA : JSONPack
{
	public byte ACTION_TYPE;
	public byte[] ACTION_SUB_TYPE;
	public int[] VALUE;
}
public class S_SEND_HOMEBASE_OFFICER_SETTING_DATA : JSONPack
{
    public byte[] CATEGORY;
    public ulong[] UID;
}
public class S_SEND_HOMEBASE_CONQUEST_SETTING_DATA : JSONPack
{
	public byte CATEGORY;

	public ulong SHIP_UID;

	public ulong[] OFFICER_UID;
}
public class S_SEND_HOMEBASE_CONQUEST_RESULT_DATA : JSONPack
{
	public byte CATEGORY;
}
/// <summary>
/// It declares its own copies of the CATEGORY, SHIP_UID and OFFICER_UID fields found in the
/// conquest setting class rather than inheriting them, and adds COMMAND, AREA_ID and POINT_ID.
/// </summary>
public class S_SEND_HOMEBASE_CONQUEST_DATA : JSONPack
{
	public byte CATEGORY;

	public byte COMMAND;

	public ulong SHIP_UID;

	public ulong[] OFFICER_UID;

	public ushort AREA_ID;

	public ushort POINT_ID;
}
/// <summary>
/// All four fields are int and start at zero.
/// </summary>
public class S_SEND_POINTMALL_DATA : JSONPack
{
	public int CAMPAIGN_ID;
	public int INDEX;
	public int MALL_TYPE;
	public int FIX_ID;
}
public class S_SEND_LADDER_PVP_START_DATA : JSONPack
{
	public int TARGET_ID;
}
public class S_SEND_LADDER_PVP_RECOVERY_POINT_DATA : JSONPack
{
	public byte ACTION;
}
public class S_SEND_LEVEL_REWARD_RECV_DATA : JSONPack
{
	public int RECV_LEVEL;
}
public class S_SEND_HOMEBASE_RECEPTION_ACTION_DATA : JSONPack
{
	public byte ACTION_TYPE;

	public ulong[] ID;
}
public class S_SEND_GET_SHIP_SKILL_PROB_DATA : JSONPack
{
	public ushort SHIP_KIND_ID;
}
public class S_SEND_EVENT_RAID_BOSS_REWARD_DATA : JSONPack
{
	public ushort EVENT_ID;
}
public class S_SEND_EVENT_RAID_BOSS_START_DATA : JSONPack
{
	public ulong RAID_BOSS_ID;

	public byte USE_DRIVE_POINT;

	public byte GUILD_BONUS;

	public byte USE_ITEM;
}
/// <summary>
/// USE_DRIVE_POINT and GUILD_BONUS have the same names as fields of the raid boss start class, but
/// they are separate storage and nothing copies values between the two.
/// </summary>
public class S_SEND_EVENT_RAID_BOSS_END_DATA : JSONPack
{
	public ulong RAIDBOSS_BTL_RESULT_RAID_BOSS_ID;

	public byte RAIDBOSS_BTL_RESULT_RESULT;

	public ushort RAIDBOSS_BTL_RESULT_FAME;

	public int RAIDBOSS_BTL_RESULT_SILVER;

	public ushort RAIDBOSS_BTL_RESULT_MATERIAL;

	/// <summary>
	/// FOOD is a byte, limited to 0 to 255, while SILVER and TOTAL_DAMAGE are int, so a food amount
	/// above 255 has to be cast and wraps: 300 becomes 44.
	/// </summary>
	public byte RAIDBOSS_BTL_RESULT_FOOD;

	public ushort RAIDBOSS_BTL_RESULT_NP;

	public ushort[] RAIDBOSS_BTL_RESULT_PARTS;

	public ulong[] RAIDBOSS_BTL_RESULT_SHIP_UID;

	public byte[] RAIDBOSS_BTL_RESULT_SHIP_CONDITION;

	public byte[] RAIDBOSS_BTL_RESULT_BODY_REPAIR;

	public ushort[] RAIDBOSS_BTL_RESULT_CREW_REPAIR;

	public ushort[] RAIDBOSS_BTL_RESULT_CREW_NUM;

	public byte RAIDBOSS_BTL_RESULT_USE_POINT;

	public int RAIDBOSS_BTL_RESULT_TOTAL_DAMAGE;

	public byte[] RAIDBOSS_BTL_RESULT_ALIVE_FLAG;

	public int RAIDBOSS_BTL_RESULT_BOSS_HP;

	public byte RAIDBOSS_BTL_RESULT_DEFEATED_YET;

	public byte USE_DRIVE_POINT;

	public byte GUILD_BONUS;
}
public class S_SEND_EVENT_RAID_BOSS_LOG_DATA : JSONPack
{
	public ushort EVENT_ID;
}
public class S_SEND_EVENT_SUB_EVENT_SAVE_DATA : JSONPack
{
	public ushort EVENT_ID;
}
public class S_SEND_BUNDLE_REWARD_GET_DATA : JSONPack
{
	public byte[] REWARD_CATEGORY;

	public int[] PARAM;
}
public class S_SEND_EVENT_ENHANCE_EXEC_DATA : JSONPack
{
	public int GROUP_ID;

	public ushort EVENT_ID;
}

public class S_SEND_SHIP_PARTS_CHANGE_LOCK_FLAG_DATA : JSONPack
{
	public byte TYPE;

	public byte LOCK_FLAG;

	public ulong UID;
}
/// <summary>
/// EVENT_ID is an int here, whereas most other classes in this file declare EVENT_ID as ushort.
/// </summary>
public class S_SEND_JEWEL_CONSUME_NUM_GET_DATA : JSONPack
{
	public int EVENT_ID;
	public int EVENT_TYPE;
}
public class S_SEND_KEYMAP_BONUS_CHANGE_DATA : JSONPack
{
	public ushort BONUS_ID;
	public byte ENABLE_FLAG;
}
public class S_SEND_KEYMAP_GET_DATA : JSONPack
{
	public byte KEYMAP_ID;
}
public class S_SEND_KEYMAP_SUBJECT_DATA : JSONPack
{
	public ushort SUBJECT_ID;
	public byte STATE;
}
public class S_SEND_COMPETITION_PVP_START_DATA : JSONPack
{
	public int TARGET_ID;

	public byte USE_POINT;

	public ushort USE_ITEM;
}
public class S_SEND_COMPETITION_PVP_END_DATA : JSONPack
{
	public byte BATTLE_RESULT_RESULT;

	public ushort BATTLE_RESULT_FAME;

	public int BATTLE_RESULT_SILVER;

	public ushort BATTLE_RESULT_MATERIAL;

	public byte BATTLE_RESULT_FOOD;

	public ushort BATTLE_RESULT_NP;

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

	/// <summary>
	/// The lost part is a single scalar pair of a part id and a ship uid, unlike the array fields
	/// around it.
	/// </summary>
	public int BATTLE_RESULT_LOST_PART_ID;

	public ulong BATTLE_RESULT_LOST_PART_SHIP_UID;

	/// <summary>
	/// The trade goods ids are ushort and the counts beside them are byte, so each count element
	/// can only be 0 to 255. The class does not keep the two arrays the same length.
	/// </summary>
	public ushort[] BATTLE_RESULT_LOST_TRADEGOODS_ID;

	public byte[] BATTLE_RESULT_LOST_TRADEGOODS_NUM;

	public byte[] BATTLE_RESULT_DEFEAT_FLAG;

	public ulong[] BATTLE_RESULT_SKILL_OFFICER_UID;

	public ushort[] BATTLE_RESULT_SKILL_ID;

	public byte BATTLE_RESULT_JUDGE_WIN;

	public byte BATTLE_RESULT_JUDGE_DRAW;

	public byte BATTLE_RESULT_JUDGE_LOSE;

	/// <summary>
	/// SKILL_COUNT is a byte set separately from BATTLE_RESULT_SKILL_ID and
	/// BATTLE_RESULT_SKILL_OFFICER_UID, so it is not computed from either array's length.
	/// </summary>
	public byte BATTLE_RESULT_SKILL_COUNT;

	public byte BATTLE_RESULT_USE_POINT;

	public int[] BATTLE_RESULT_COLLECTION_ID;

	public ulong[] SKILL_USE_OFFICER;
}
public class S_SEND_COMPETITION_JOIN_DATA : JSONPack
{
	public byte SELECT_FORCE;
}
public class S_SEND_INHERIT_CONFIRM_DATA : JSONPack
{
	public string INHERIT_PASSWORD;
}
public class S_SEND_WARP_EXEC_DATA : JSONPack
{
	public ushort WARP_POINT_ID;
}
public class S_SEND_UR_SCOUT_KEYMAN_SET_DATA : JSONPack
{
	public uint UR_OFFICER_FIX_ID;

	public byte KEY_MAP_ID;

	public ulong UID;
}
/// <summary>
/// NUM is a byte set apart from UIDS, so nothing here keeps it equal to UIDS.Length.
/// </summary>
public class S_SEND_UR_SCOUT_BRING_UP_DATA : JSONPack
{
	public uint UR_OFFICER_FIX_ID;

	public byte NUM;

	public ulong[] UIDS;

	public byte KEY_MAP_ID;

	public ulong KEYMAN_UID;
}
public class S_SEND_UR_SCOUT_EVOLUTION_DATA : JSONPack
{
	public uint UR_OFFICER_FIX_ID;

	public ulong BASE_OFFICER_UID;

	public byte KEY_MAP_ID;
}
public class S_SEND_SHIP_RENAME_DATA : JSONPack
{
	/// <summary>
	/// SHIP_UID is an int here, unlike the ulong SHIP_UID in other classes. Assigning a ulong needs
	/// an explicit cast, which in an unchecked context keeps only the low 32 bits.
	/// </summary>
	public int SHIP_UID;
	public string SHIP_RENAME;
}
public class S_SEND_PLAYER_RENAME_DATA : JSONPack
{
	public string PLAYER_RENAME;
}
public class S_SEND_FREE_RECOVER_DATA : JSONPack
{
	public int FREE_RECOVER_ITEM_ID;
	public int FREE_TYPE;
	public int FREE_NUM;
}

public class S_SEND_BEGINNER_CHALLENGE_SPECIAL_REWARD_DATA : JSONPack
{

	public int PART;
}
public class S_SEND_SHIP_PARTS_UPGRADE_DATA : JSONPack
{
	public int[] SHIP_PART_UID;
	public int UPGRADE_TYPE;
}
public class S_SEND_BEGINNER_INVITE_INPUT_CODE_DATA : JSONPack
{
	public string INVITE_CODE;
}
public class S_SEND_BEGINNER_INVITE_REWARD_RECV_DATA : JSONPack
{
	public int RECV_ID;
}
public class S_SEND_BEGINNER_INVITE_LIST_DATA : JSONPack
{
	public string INVITE_CODE;
}

public class S_SEND_ENHANCE_SHIP_DATA : JSONPack
{
	public ulong SHIP_UID;
	public byte KIND;
	public byte ENHANCE_TYPE;
}
public class S_SEND_RESET_ENHANCE_SHIP_DATA : JSONPack
{
	public ulong SHIP_UID;
}
public class S_SEND_SHIP_REBUILD_DATA : JSONPack
{
	/// <summary>
	/// SHIP_UID_OLD is an int, so it follows the same cast rule as the rename class above when it
	/// is filled from a ulong.
	/// </summary>
	public int SHIP_UID_OLD;
}
public class S_SEND_SHIP_REBUILD_CONFIRM_DATA : JSONPack
{
	public int SHIP_UID_OLD;
	public int SHIP_UID_NEW;
}
public class S_SEND_BLOCK_REQUEST_DATA : JSONPack
{
	public byte REQUEST_TYPE;

	/// <summary>
	/// TARGET_ID is a ulong here, while the PvP start classes hold TARGET_ID as int.
	/// </summary>
	public ulong TARGET_ID;
}

public class S_SEND_BANNER_JUMP_LOTTERY_READY_DATA : JSONPack
{
	public ushort EVENT_ID;
}
public class S_SEND_BANNER_JUMP_EXCURSION_TITLE_READY_DATA : JSONPack
{
	public byte SPECIAL_ID;
}
public class S_SEND_OFFICER_COLLECTION_CHECK_DATA : JSONPack
{
	public int[] EFFECT_KIND;
}
public class S_SEND_SEASON_CP_BUY_ITEM_DATA : JSONPack
{
	public int SHOP_ITEM_ID;
	public int PROB_ITEM_FLAG;
}
public class S_SEND_SEASON_CP_EXCHANGE_BONUS_DATA : JSONPack
{
	public ushort PRODUCT_ID;
}
public class S_SEND_SEASON_CP_USE_ITEM_DATA : JSONPack
{
	public int ITEM_ID;
}
/// <summary>
/// It holds two independent id and state pairs, one for fishing and one for the treasure map.
/// Either pair can stay at zero while the other is set.
/// </summary>
public class S_SEND_SEA_SEARCH_DATA : JSONPack
{
	public ushort TARGET_FISHNG_ID;

	public byte FISHING_STATE;

	public ushort TARGET_TREASUREMAP_ID;

	public byte SALVAGE_STATE;
}
public class S_SEND_TREASURE_UNLOCK_DATA : JSONPack
{
	public ushort TREASURE_MAP_ID;

	public byte TREAUSRE_KIND;

	public byte DESTROY_FLAG;
}

public class S_SEND_CHARA_BREAK_DATA : JSONPack
{
	public ulong UID;
}
public class S_SEND_DISPOSE_TREASURE_MAP_DATA : JSONPack
{
	public ushort TREASURE_MAP_ID;

	public byte LATEST_DISPOSE_FLAG;
}
public class S_SEND_BUY_TREASURE_MAP_HINT_DATA : JSONPack
{
	public ushort TREASURE_MAP_ID;
}
public class S_SEND_GUILD_BOSS_APPOINT_DATA : JSONPack
{
	/// <summary>
	/// The time is kept as a string, so no date format or range is checked here.
	/// </summary>
	public string APOINT_TIME;
}
public class S_SEND_GUILD_BOSS_BATTLE_DATA : JSONPack
{
	public int BATTLE_ROUND;
}
public class S_SEND_GUILD_BOSS_REWARD_DATA : JSONPack
{
	public int REWARD_ID;
}
public class S_SEND_GUILD_BOSS_BUY_DATA : JSONPack
{
	public int ITEM_ID;
}

public class S_SEND_VIP_TRIAL_USE_ITEM_DATA : JSONPack
{
	public int ITEM_ID;
}
public class S_SEND_EVENT_CATE_COOKING_READY_DATA : JSONPack
{
	public int POINT_ID;
}
public class S_SEND_EVENT_CATE_COOKING_ROOM_SET_DATA : JSONPack
{
	public int POINT_ID;
	public byte FIRST_FLAG;
}
public class S_SEND_EVENT_CATE_DIG_START_DATA : JSONPack
{
	public int RUIN_ID;

	public byte LEVEL;
}
/// <summary>
/// It repeats the DIG_ID and DIG_COUNT pattern of the other dig end class and adds a byte LEVEL.
/// Here too the count is not derived from the array.
/// </summary>
public class S_SEND_EVENT_CATE_DIG_END_DATA : JSONPack
{
	public int[] DIG_ID;

	public byte DIG_COUNT;

	public byte LEVEL;
}
/// <summary>
/// It holds three scalar recycle values followed by nine arrays in two groups. The class does not
/// tie any array's length to another's, and each may be null.
/// </summary>
public class S_SEND_EVENT_CATE_STORAGE_CONFIRM_DATA : JSONPack
{
	public int RECYCLE_TRADE_ID;

	public int RECYCLE_TRADE_NUM;

	public int RECYCLE_TRADE_COST;

	public ushort[] TRADE_ID;

	public ushort[] TRADE_NUM;

	public int[] TRADE_SELL;

	public int[] TRADE_PURCHASE;

	public ushort[] TRADE_MAX_CAPACITY;

	public ushort[] CATE_STORAGE_ID;

	public ushort[] CATE_STORAGE_NUM;

	public int[] CATE_STORAGE_SELL;

	public int[] CATE_STORAGE_PURCHASE;
}
public class S_SEND_EVENT_CATE_COOKING_BEGIN_DATA : JSONPack
{
	/// <summary>
	/// SAUCE_USED stays null unless assigned, so an empty selection has to be set as a zero-length
	/// array to differ from an unset field.
	/// </summary>
	public int[] SAUCE_USED;
}

public class S_SEND_EVENT_CATE_TRIAL_REWARD_DATA : JSONPack
{
	/// <summary>
	/// TRIAL_ID is an int that starts at zero when left unassigned.
	/// </summary>
	public int TRIAL_ID;
}
