/*
 * Declares response packet classes that derive from JSONPack. Each class is a flat set of public
 * fields, and the field names carry a group prefix such as PLAYER_, GUILD_STD_ or RANKING_. The
 * GET_ methods regroup one prefix at a time: each creates a new S_UT_ object, assigns every field
 * with that prefix to the member of the same name minus the prefix, and returns it. The classes
 * share no state and no call order is enforced. A GET_ method reflects only what the packet fields
 * hold when it runs, so call it after the fields are filled. Fields outside any gathered prefix,
 * such as RESULT, are read straight from the packet.
 */
using System.Collections;          // A non-generic container.
using System.Collections.Generic;  // A generic container.
using Ionic.Zlib;

/// <summary>
/// Declares no fields and no GET_ method, so an instance carries only what JSONPack itself
/// provides.
/// </summary>
public class S_RECV_DEBUG_EDIT_DATA : JSONPack {

  public S_RECV_DEBUG_EDIT_DATA() {
  }
}
/// <summary>
/// Carries three prefixed groups, RANKING_, REWARD_INFO_ and PLAYER_, and each has a matching GET_
/// method. Calling all three gives three separate objects built from the same packet.
/// </summary>
public class S_RECV_RANKING_REWARD_DATA : JSONPack {
  /// <summary>
  /// The rank arrays are int, but RANKING_CUR_POINT is ulong, so points run from 0 to
  /// 18446744073709551615 and can never be negative.
  /// </summary>
  public int[] RANKING_CUR_RANK;
  public int[] RANKING_BEFORE_RANK;
  /// <summary>
  /// Here the reward flag is a byte array, one flag per entry, each from 0 to 255.
  /// </summary>
  public byte[] RANKING_REWARD_FLAG;
  public ulong[] RANKING_CUR_POINT;
  /// <summary>
  /// Update dates stay as strings, and nothing in this class parses them, so their format is
  /// whatever the packet supplies.
  /// </summary>
  public string RANKING_HOUR_UPDATE_DATE;
  public string RANKING_WEEK_UPDATE_DATE;
  /// <summary>
  /// The six REWARD_INFO_ arrays are separate fields, and nothing here ties their lengths together
  /// or pairs their entries by index.
  /// </summary>
  public int[] REWARD_INFO_TYPE;
  public int[] REWARD_INFO_ID;
  public int[] REWARD_INFO_NUM;
  public int[] REWARD_INFO_VAR1;
  public int[] REWARD_INFO_VAR2;
  public int[] REWARD_INFO_VAR3;
  public string PLAYER_NAME;
  public string PLAYER_SELF_INTRODUCTION;
  /// <summary>
  /// The numeric width sets each range: ushort fields such as WATER_NOW hold 0 to 65535, and byte
  /// fields such as FOOD_NOW hold 0 to 255.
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
  /// Like the ranking dates, the fever end date is an unparsed string.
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
  /// <summary>
  /// Blueprint UIDs are ulong, while PLAYER_BLUE_PRINT above holds ushort values from 0 to 65535.
  /// </summary>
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
  /// The constructor sets nothing. Until the packet is filled, every array and string is null and
  /// every number is 0, and a GET_ call made then returns an object holding those same nulls and
  /// zeros.
  /// </summary>
  public S_RECV_RANKING_REWARD_DATA() {
  }
  /// <summary>
  /// Copies the six RANKING_ fields into a new S_UT_RANKING, dropping the prefix. Nothing is
  /// cloned: each array field is assigned as it stands. For example, with RANKING_CUR_RANK = {3,
  /// 5}, the result receives that same array rather than a copy of its two elements.
  /// </summary>
  public S_UT_RANKING GET_RANKING() {
    S_UT_RANKING temp = new S_UT_RANKING();
    temp.CUR_RANK=RANKING_CUR_RANK;
    temp.BEFORE_RANK=RANKING_BEFORE_RANK;
    temp.REWARD_FLAG=RANKING_REWARD_FLAG;
    temp.CUR_POINT=RANKING_CUR_POINT;
    temp.HOUR_UPDATE_DATE=RANKING_HOUR_UPDATE_DATE;
    temp.WEEK_UPDATE_DATE=RANKING_WEEK_UPDATE_DATE;
    return temp;
  }
  /// <summary>
  /// Builds S_UT_REWARD_INFO from the six REWARD_INFO_ arrays, each assigned whole. A null array in
  /// the packet stays null in the result, and arrays of different lengths pass through unchanged.
  /// </summary>
  public S_UT_REWARD_INFO GET_REWARD_INFO() {
    S_UT_REWARD_INFO temp = new S_UT_REWARD_INFO();
    temp.TYPE=REWARD_INFO_TYPE;
    temp.ID=REWARD_INFO_ID;
    temp.NUM=REWARD_INFO_NUM;
    temp.VAR1=REWARD_INFO_VAR1;
    temp.VAR2=REWARD_INFO_VAR2;
    temp.VAR3=REWARD_INFO_VAR3;
    return temp;
  }
  /// <summary>
  /// Gathers every PLAYER_ field into a new S_UT_PLAYER, one member at a time, with the prefix
  /// removed. Scalars are copied by value, so changing the result's LEVEL leaves PLAYER_LEVEL as it
  /// was. BLUE_PRINT, BLUE_PRINT_UID and BLUE_PRINT_LOCKFLAG, however, are the packet's own arrays.
  /// </summary>
  public S_UT_PLAYER GET_PLAYER() {
    S_UT_PLAYER temp = new S_UT_PLAYER();
    temp.NAME=PLAYER_NAME;
    temp.SELF_INTRODUCTION=PLAYER_SELF_INTRODUCTION;
    temp.WATER_NOW=PLAYER_WATER_NOW;
    temp.WATER_MAX=PLAYER_WATER_MAX;
    temp.FOOD_NOW=PLAYER_FOOD_NOW;
    temp.FOOD_MAX=PLAYER_FOOD_MAX;
    temp.SILVER=PLAYER_SILVER;
    temp.MILEAGE=PLAYER_MILEAGE;
    temp.WATER_TO_RECOVER=PLAYER_WATER_TO_RECOVER;
    temp.LOTTERY_POINT=PLAYER_LOTTERY_POINT;
    temp.CARD_MAX_NUM=PLAYER_CARD_MAX_NUM;
    temp.CARD_MAX=PLAYER_CARD_MAX;
    temp.LEVEL=PLAYER_LEVEL;
    temp.MAX_LEVEL=PLAYER_MAX_LEVEL;
    temp.EXP=PLAYER_EXP;
    temp.EXP_ADD=PLAYER_EXP_ADD;
    temp.BLUE_PRINT=PLAYER_BLUE_PRINT;
    temp.MATERIAL_SHIP=PLAYER_MATERIAL_SHIP;
    temp.MATERIAL_SHIP_MAX=PLAYER_MATERIAL_SHIP_MAX;
    temp.MATERIAL_REPAIR=PLAYER_MATERIAL_REPAIR;
    temp.DIG_POINT=PLAYER_DIG_POINT;
    temp.EXEC_FLAG=PLAYER_EXEC_FLAG;
    temp.NOTICE_FREE_LOT=PLAYER_NOTICE_FREE_LOT;
    temp.NOTICE_FRIEND_NUM=PLAYER_NOTICE_FRIEND_NUM;
    temp.NOTICE_PRESENT_NUM=PLAYER_NOTICE_PRESENT_NUM;
    temp.NOTICE_RENTAL_RETURN=PLAYER_NOTICE_RENTAL_RETURN;
    temp.NOTICE_DAILY_QUEST=PLAYER_NOTICE_DAILY_QUEST;
    temp.NOTICE_BUNDLE_REWARD_NUM=PLAYER_NOTICE_BUNDLE_REWARD_NUM;
    temp.NOTICE_SALVAGE_SHOP_RESET=PLAYER_NOTICE_SALVAGE_SHOP_RESET;
    temp.FEVER_RUIN_ID=PLAYER_FEVER_RUIN_ID;
    temp.FEVER_END_DATE=PLAYER_FEVER_END_DATE;
    temp.TOTAL_LOGIN_DAY=PLAYER_TOTAL_LOGIN_DAY;
    temp.CARD_STOCK_MAX_NUM=PLAYER_CARD_STOCK_MAX_NUM;
    temp.SHIP_STOCK_MAX_NUM=PLAYER_SHIP_STOCK_MAX_NUM;
    temp.CARPENTER_POSITION=PLAYER_CARPENTER_POSITION;
    temp.TUTORIAL_FLAG=PLAYER_TUTORIAL_FLAG;
    temp.SYSTEM_LEVEL_CAP=PLAYER_SYSTEM_LEVEL_CAP;
    temp.LADDER_PVP_HINT=PLAYER_LADDER_PVP_HINT;
    temp.VIP_LEVEL=PLAYER_VIP_LEVEL;
    temp.VIP_FREE_FLAG=PLAYER_VIP_FREE_FLAG;
    temp.FREE_VITAL_NUM=PLAYER_FREE_VITAL_NUM;
    temp.FREE_GACHA_NUM=PLAYER_FREE_GACHA_NUM;
    temp.FREE_DIG_NUM=PLAYER_FREE_DIG_NUM;
    temp.FREE_PVP_NUM=PLAYER_FREE_PVP_NUM;
    temp.FIRST_CHARGE_FLAG=PLAYER_FIRST_CHARGE_FLAG;
    // The UID and lock flag arrays are assigned separately from BLUE_PRINT. Any matching by
    // position between the three must already hold in the packet, because this method does not
    // check it.
    temp.BLUE_PRINT_UID=PLAYER_BLUE_PRINT_UID;
    temp.BLUE_PRINT_LOCKFLAG=PLAYER_BLUE_PRINT_LOCKFLAG;
    temp.KEYMAP_COMMAND_STEP=PLAYER_KEYMAP_COMMAND_STEP;
    temp.BEGINNER_CHALLENGE_FLAG=PLAYER_BEGINNER_CHALLENGE_FLAG;
    temp.SHIP_PART_STOCK_MAX_NUM=PLAYER_SHIP_PART_STOCK_MAX_NUM;
    temp.BLUEPRINT_STOCK_MAX_NUM=PLAYER_BLUEPRINT_STOCK_MAX_NUM;
    temp.JEWEL_FREE=PLAYER_JEWEL_FREE;
    temp.JEWEL_PURCHASED=PLAYER_JEWEL_PURCHASED;
    temp.SHOW_DLG=PLAYER_SHOW_DLG;
    return temp;
  }

}
/// <summary>
/// Carries guild state in three prefixed groups, GUILD_STD_, GUILD_RANKING_ and GUILD_BBS_. It also
/// has RESULT, GOLDEN_LEAF and GUILD_BOSS_RANK, which no GET_ method gathers, so they are read from
/// the packet directly.
/// </summary>
public class S_RECV_GUILD_READY_DATA : JSONPack {
  public int RESULT;
  public int GUILD_STD_ID;
  public string GUILD_STD_NAME;
  public int GUILD_STD_MYSELF_ID;
  public int GUILD_STD_PRIVATE_FLAG;
  public byte GUILD_STD_OFFER_PERMIT_FLAG;
  public byte GUILD_STD_NOTICE_FLAG;
  public int GUILD_STD_LEADER_ID;
  public string GUILD_STD_LEADER_NAME;
  public int GUILD_STD_DELEGATE_PLAYER_ID;
  public string GUILD_STD_DELEGATE_PLAYER_NAME;
  /// <summary>
  /// Member ids, names and levels arrive as three separate arrays. Whether a given index means the
  /// same member in all three depends on the packet, since nothing here aligns them.
  /// </summary>
  public int[] GUILD_STD_MEMBER_ID;
  public string[] GUILD_STD_MEMBER_NAME;
  public byte[] GUILD_STD_MEMBER_LV;
  public int GUILD_STD_POLICY;
  public string GUILD_STD_PROFILE;
  public int GUILD_STD_LEVEL;
  public int GUILD_STD_DONATION;
  public int GUILD_STD_LEADER_FLAG;
  public int GUILD_STD_TITLE;
  public int[] GUILD_STD_REQUEST_ID;
  public string[] GUILD_STD_REQUEST_NAME;
  public byte[] GUILD_STD_REQUEST_LEVEL;
  public int[] GUILD_STD_OFFER_PLAYER_ID;
  public string[] GUILD_STD_OFFER_PLAYER_NAME;
  public int[] GUILD_STD_OFFER_GUILD_ID;
  public string[] GUILD_STD_OFFER_GUILD_NAME;
  public byte[] GUILD_STD_OFFER_GUILD_POLICY;
  public byte[] GUILD_STD_OFFER_GUILD_LEVEL;
  public byte[] GUILD_STD_OFFER_GUILD_MEMBER_NUM;
  public int[] GUILD_STD_OFFER_GUILD_DONATION;
  public string[] GUILD_STD_OFFER_GUILD_LEADER;
  public string[] GUILD_STD_OFFER_GUILD_PROFILE;
  public int[] GUILD_STD_INVITE_PLAYER_ID;
  public string[] GUILD_STD_INVITE_PLAYER_NAME;
  public byte[] GUILD_STD_INVITE_PLAYER_LEVEL;
  public string GUILD_STD_CREATE_DATE;
  public string GUILD_STD_JOIN_LIMIT;
  public int[] GUILD_STD_SUBLEADER_ID;
  public int[] GUILD_RANKING_CUR_RANK;
  public int[] GUILD_RANKING_BEFORE_RANK;
  public ulong[] GUILD_RANKING_CUR_POINT;
  /// <summary>
  /// Unlike RANKING_REWARD_FLAG in S_RECV_RANKING_REWARD_DATA, which is a byte array, this reward
  /// flag is a single byte.
  /// </summary>
  public byte GUILD_RANKING_REWARD_FLAG;
  public string GUILD_RANKING_HOUR_UPDATE_DATE;
  public string GUILD_RANKING_WEEK_UPDATE_DATE;
  public int GUILD_BBS_MYSELF_ID;
  /// <summary>
  /// BBS ids are ulong, while the other GUILD_BBS_ arrays hold int or string.
  /// </summary>
  public ulong[] GUILD_BBS_BBS_ID;
  public int[] GUILD_BBS_PLAYER_ID;
  public string[] GUILD_BBS_PLAYER_NAME;
  public string[] GUILD_BBS_DATE;
  public int[] GUILD_BBS_TYPE;
  public int[] GUILD_BBS_PARAM;
  public string[] GUILD_BBS_TEXT;
  public int GOLDEN_LEAF;
  public int[] GUILD_BOSS_RANK;
  public S_RECV_GUILD_READY_DATA() {
  }
  /// <summary>
  /// Copies every GUILD_STD_ field into a new S_UT_GUILD_STD; RESULT has no prefix and is left out.
  /// The list matches GET_GUILD_STD in S_RECV_GUILD_ORGANIZE_DATA field for field, so a member
  /// added to S_UT_GUILD_STD stays at its default in whichever method is not extended.
  /// </summary>
  public S_UT_GUILD_STD GET_GUILD_STD() {
    S_UT_GUILD_STD temp = new S_UT_GUILD_STD();
    temp.ID=GUILD_STD_ID;
    temp.NAME=GUILD_STD_NAME;
    temp.MYSELF_ID=GUILD_STD_MYSELF_ID;
    temp.PRIVATE_FLAG=GUILD_STD_PRIVATE_FLAG;
    temp.OFFER_PERMIT_FLAG=GUILD_STD_OFFER_PERMIT_FLAG;
    temp.NOTICE_FLAG=GUILD_STD_NOTICE_FLAG;
    temp.LEADER_ID=GUILD_STD_LEADER_ID;
    temp.LEADER_NAME=GUILD_STD_LEADER_NAME;
    temp.DELEGATE_PLAYER_ID=GUILD_STD_DELEGATE_PLAYER_ID;
    temp.DELEGATE_PLAYER_NAME=GUILD_STD_DELEGATE_PLAYER_NAME;
    temp.MEMBER_ID=GUILD_STD_MEMBER_ID;
    temp.MEMBER_NAME=GUILD_STD_MEMBER_NAME;
    temp.MEMBER_LV=GUILD_STD_MEMBER_LV;
    temp.POLICY=GUILD_STD_POLICY;
    temp.PROFILE=GUILD_STD_PROFILE;
    temp.LEVEL=GUILD_STD_LEVEL;
    temp.DONATION=GUILD_STD_DONATION;
    temp.LEADER_FLAG=GUILD_STD_LEADER_FLAG;
    temp.TITLE=GUILD_STD_TITLE;
    temp.REQUEST_ID=GUILD_STD_REQUEST_ID;
    temp.REQUEST_NAME=GUILD_STD_REQUEST_NAME;
    temp.REQUEST_LEVEL=GUILD_STD_REQUEST_LEVEL;
    temp.OFFER_PLAYER_ID=GUILD_STD_OFFER_PLAYER_ID;
    temp.OFFER_PLAYER_NAME=GUILD_STD_OFFER_PLAYER_NAME;
    temp.OFFER_GUILD_ID=GUILD_STD_OFFER_GUILD_ID;
    temp.OFFER_GUILD_NAME=GUILD_STD_OFFER_GUILD_NAME;
    temp.OFFER_GUILD_POLICY=GUILD_STD_OFFER_GUILD_POLICY;
    temp.OFFER_GUILD_LEVEL=GUILD_STD_OFFER_GUILD_LEVEL;
    temp.OFFER_GUILD_MEMBER_NUM=GUILD_STD_OFFER_GUILD_MEMBER_NUM;
    temp.OFFER_GUILD_DONATION=GUILD_STD_OFFER_GUILD_DONATION;
    temp.OFFER_GUILD_LEADER=GUILD_STD_OFFER_GUILD_LEADER;
    temp.OFFER_GUILD_PROFILE=GUILD_STD_OFFER_GUILD_PROFILE;
    temp.INVITE_PLAYER_ID=GUILD_STD_INVITE_PLAYER_ID;
    temp.INVITE_PLAYER_NAME=GUILD_STD_INVITE_PLAYER_NAME;
    temp.INVITE_PLAYER_LEVEL=GUILD_STD_INVITE_PLAYER_LEVEL;
    temp.CREATE_DATE=GUILD_STD_CREATE_DATE;
    temp.JOIN_LIMIT=GUILD_STD_JOIN_LIMIT;
    temp.SUBLEADER_ID=GUILD_STD_SUBLEADER_ID;
    return temp;
  }
  /// <summary>
  /// Builds S_UT_GUILD_RANKING from the six GUILD_RANKING_ fields. The three arrays are handed on
  /// as they stand, and REWARD_FLAG is copied as one byte.
  /// </summary>
  public S_UT_GUILD_RANKING GET_GUILD_RANKING() {
    S_UT_GUILD_RANKING temp = new S_UT_GUILD_RANKING();
    temp.CUR_RANK=GUILD_RANKING_CUR_RANK;
    temp.BEFORE_RANK=GUILD_RANKING_BEFORE_RANK;
    temp.CUR_POINT=GUILD_RANKING_CUR_POINT;
    temp.REWARD_FLAG=GUILD_RANKING_REWARD_FLAG;
    temp.HOUR_UPDATE_DATE=GUILD_RANKING_HOUR_UPDATE_DATE;
    temp.WEEK_UPDATE_DATE=GUILD_RANKING_WEEK_UPDATE_DATE;
    return temp;
  }
  /// <summary>
  /// Builds S_UT_GUILD_BBS. MYSELF_ID is the only scalar; the other seven fields are arrays passed
  /// on whole, with no check that their lengths agree.
  /// </summary>
  public S_UT_GUILD_BBS GET_GUILD_BBS() {
    S_UT_GUILD_BBS temp = new S_UT_GUILD_BBS();
    temp.MYSELF_ID=GUILD_BBS_MYSELF_ID;
    temp.BBS_ID=GUILD_BBS_BBS_ID;
    temp.PLAYER_ID=GUILD_BBS_PLAYER_ID;
    temp.PLAYER_NAME=GUILD_BBS_PLAYER_NAME;
    temp.DATE=GUILD_BBS_DATE;
    temp.TYPE=GUILD_BBS_TYPE;
    temp.PARAM=GUILD_BBS_PARAM;
    temp.TEXT=GUILD_BBS_TEXT;
    return temp;
  }

}
/// <summary>
/// Repeats the GUILD_STD_ and GUILD_RANKING_ groups of S_RECV_GUILD_READY_DATA but has no
/// GUILD_BBS_, GOLDEN_LEAF or GUILD_BOSS_RANK. It adds the ITEM_ group, the full PLAYER_ group and
/// the ungrouped PRESENT_NUM, LV_UP and BEGINNER_CHALLENGE_NINA_FLAG.
/// </summary>
public class S_RECV_GUILD_ORGANIZE_DATA : JSONPack {
  public int RESULT;
  public int GUILD_STD_ID;
  public string GUILD_STD_NAME;
  public int GUILD_STD_MYSELF_ID;
  public int GUILD_STD_PRIVATE_FLAG;
  public byte GUILD_STD_OFFER_PERMIT_FLAG;
  public byte GUILD_STD_NOTICE_FLAG;
  public int GUILD_STD_LEADER_ID;
  public string GUILD_STD_LEADER_NAME;
  public int GUILD_STD_DELEGATE_PLAYER_ID;
  public string GUILD_STD_DELEGATE_PLAYER_NAME;
  public int[] GUILD_STD_MEMBER_ID;
  public string[] GUILD_STD_MEMBER_NAME;
  public byte[] GUILD_STD_MEMBER_LV;
  public int GUILD_STD_POLICY;
  public string GUILD_STD_PROFILE;
  public int GUILD_STD_LEVEL;
  public int GUILD_STD_DONATION;
  public int GUILD_STD_LEADER_FLAG;
  public int GUILD_STD_TITLE;
  public int[] GUILD_STD_REQUEST_ID;
  public string[] GUILD_STD_REQUEST_NAME;
  public byte[] GUILD_STD_REQUEST_LEVEL;
  public int[] GUILD_STD_OFFER_PLAYER_ID;
  public string[] GUILD_STD_OFFER_PLAYER_NAME;
  public int[] GUILD_STD_OFFER_GUILD_ID;
  public string[] GUILD_STD_OFFER_GUILD_NAME;
  public byte[] GUILD_STD_OFFER_GUILD_POLICY;
  public byte[] GUILD_STD_OFFER_GUILD_LEVEL;
  public byte[] GUILD_STD_OFFER_GUILD_MEMBER_NUM;
  public int[] GUILD_STD_OFFER_GUILD_DONATION;
  public string[] GUILD_STD_OFFER_GUILD_LEADER;
  public string[] GUILD_STD_OFFER_GUILD_PROFILE;
  public int[] GUILD_STD_INVITE_PLAYER_ID;
  public string[] GUILD_STD_INVITE_PLAYER_NAME;
  public byte[] GUILD_STD_INVITE_PLAYER_LEVEL;
  public string GUILD_STD_CREATE_DATE;
  public string GUILD_STD_JOIN_LIMIT;
  public int[] GUILD_STD_SUBLEADER_ID;
  public int[] GUILD_RANKING_CUR_RANK;
  public int[] GUILD_RANKING_BEFORE_RANK;
  public ulong[] GUILD_RANKING_CUR_POINT;
  public byte GUILD_RANKING_REWARD_FLAG;
  public string GUILD_RANKING_HOUR_UPDATE_DATE;
  public string GUILD_RANKING_WEEK_UPDATE_DATE;
  /// <summary>
  /// ITEM_ID and ITEM_NUM are ushort arrays, so every id and count lies between 0 and 65535.
  /// </summary>
  public ushort[] ITEM_ID;
  public ushort[] ITEM_NUM;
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
  /// PRESENT_NUM, LV_UP and BEGINNER_CHALLENGE_NINA_FLAG belong to no group and no GET_ method
  /// returns them, so read them from the packet.
  /// </summary>
  public int PRESENT_NUM;
  public int[] LV_UP;
  public int BEGINNER_CHALLENGE_NINA_FLAG;
  /// <summary>
  /// Like the other constructors, this one sets nothing, so every array and string is null and
  /// every number is 0 until the packet is filled.
  /// </summary>
  public S_RECV_GUILD_ORGANIZE_DATA() {
  }
  /// <summary>
  /// Gives the same result as GET_GUILD_STD in S_RECV_GUILD_READY_DATA, but reads this class's
  /// fields.
  /// </summary>
  public S_UT_GUILD_STD GET_GUILD_STD() {
    S_UT_GUILD_STD temp = new S_UT_GUILD_STD();
    temp.ID=GUILD_STD_ID;
    temp.NAME=GUILD_STD_NAME;
    temp.MYSELF_ID=GUILD_STD_MYSELF_ID;
    temp.PRIVATE_FLAG=GUILD_STD_PRIVATE_FLAG;
    temp.OFFER_PERMIT_FLAG=GUILD_STD_OFFER_PERMIT_FLAG;
    temp.NOTICE_FLAG=GUILD_STD_NOTICE_FLAG;
    temp.LEADER_ID=GUILD_STD_LEADER_ID;
    temp.LEADER_NAME=GUILD_STD_LEADER_NAME;
    temp.DELEGATE_PLAYER_ID=GUILD_STD_DELEGATE_PLAYER_ID;
    temp.DELEGATE_PLAYER_NAME=GUILD_STD_DELEGATE_PLAYER_NAME;
    temp.MEMBER_ID=GUILD_STD_MEMBER_ID;
    temp.MEMBER_NAME=GUILD_STD_MEMBER_NAME;
    temp.MEMBER_LV=GUILD_STD_MEMBER_LV;
    temp.POLICY=GUILD_STD_POLICY;
    temp.PROFILE=GUILD_STD_PROFILE;
    temp.LEVEL=GUILD_STD_LEVEL;
    temp.DONATION=GUILD_STD_DONATION;
    temp.LEADER_FLAG=GUILD_STD_LEADER_FLAG;
    temp.TITLE=GUILD_STD_TITLE;
    temp.REQUEST_ID=GUILD_STD_REQUEST_ID;
    temp.REQUEST_NAME=GUILD_STD_REQUEST_NAME;
    temp.REQUEST_LEVEL=GUILD_STD_REQUEST_LEVEL;
    temp.OFFER_PLAYER_ID=GUILD_STD_OFFER_PLAYER_ID;
    temp.OFFER_PLAYER_NAME=GUILD_STD_OFFER_PLAYER_NAME;
    temp.OFFER_GUILD_ID=GUILD_STD_OFFER_GUILD_ID;
    temp.OFFER_GUILD_NAME=GUILD_STD_OFFER_GUILD_NAME;
    temp.OFFER_GUILD_POLICY=GUILD_STD_OFFER_GUILD_POLICY;
    temp.OFFER_GUILD_LEVEL=GUILD_STD_OFFER_GUILD_LEVEL;
    temp.OFFER_GUILD_MEMBER_NUM=GUILD_STD_OFFER_GUILD_MEMBER_NUM;
    temp.OFFER_GUILD_DONATION=GUILD_STD_OFFER_GUILD_DONATION;
    temp.OFFER_GUILD_LEADER=GUILD_STD_OFFER_GUILD_LEADER;
    temp.OFFER_GUILD_PROFILE=GUILD_STD_OFFER_GUILD_PROFILE;
    temp.INVITE_PLAYER_ID=GUILD_STD_INVITE_PLAYER_ID;
    temp.INVITE_PLAYER_NAME=GUILD_STD_INVITE_PLAYER_NAME;
    temp.INVITE_PLAYER_LEVEL=GUILD_STD_INVITE_PLAYER_LEVEL;
    temp.CREATE_DATE=GUILD_STD_CREATE_DATE;
    temp.JOIN_LIMIT=GUILD_STD_JOIN_LIMIT;
    temp.SUBLEADER_ID=GUILD_STD_SUBLEADER_ID;
    return temp;
  }
  public S_UT_GUILD_RANKING GET_GUILD_RANKING() {
    S_UT_GUILD_RANKING temp = new S_UT_GUILD_RANKING();
    temp.CUR_RANK=GUILD_RANKING_CUR_RANK;
    temp.BEFORE_RANK=GUILD_RANKING_BEFORE_RANK;
    temp.CUR_POINT=GUILD_RANKING_CUR_POINT;
    temp.REWARD_FLAG=GUILD_RANKING_REWARD_FLAG;
    temp.HOUR_UPDATE_DATE=GUILD_RANKING_HOUR_UPDATE_DATE;
    temp.WEEK_UPDATE_DATE=GUILD_RANKING_WEEK_UPDATE_DATE;
    return temp;
  }
  /// <summary>
  /// Returns an S_UT_ITEM whose ID and NUM are the two ITEM_ arrays. For example, with ITEM_ID =
  /// {7, 9} and ITEM_NUM = {2}, the result holds those same arrays, with lengths 2 and 1, unchanged
  /// and unpaired.
  /// </summary>
  public S_UT_ITEM GET_ITEM() {
    S_UT_ITEM temp = new S_UT_ITEM();
    temp.ID=ITEM_ID;
    temp.NUM=ITEM_NUM;
    return temp;
  }
  /// <summary>
  /// Makes the same assignments in the same order as GET_PLAYER in S_RECV_RANKING_REWARD_DATA. A
  /// member added to S_UT_PLAYER stays at its default in whichever of the two methods is not
  /// extended.
  /// </summary>
  public S_UT_PLAYER GET_PLAYER() {
    S_UT_PLAYER temp = new S_UT_PLAYER();
    temp.NAME=PLAYER_NAME;
    temp.SELF_INTRODUCTION=PLAYER_SELF_INTRODUCTION;
    temp.WATER_NOW=PLAYER_WATER_NOW;
    temp.WATER_MAX=PLAYER_WATER_MAX;
    temp.FOOD_NOW=PLAYER_FOOD_NOW;
    temp.FOOD_MAX=PLAYER_FOOD_MAX;
    temp.SILVER=PLAYER_SILVER;
    temp.MILEAGE=PLAYER_MILEAGE;
    temp.WATER_TO_RECOVER=PLAYER_WATER_TO_RECOVER;
    temp.LOTTERY_POINT=PLAYER_LOTTERY_POINT;
    temp.CARD_MAX_NUM=PLAYER_CARD_MAX_NUM;
    temp.CARD_MAX=PLAYER_CARD_MAX;
    temp.LEVEL=PLAYER_LEVEL;
    temp.MAX_LEVEL=PLAYER_MAX_LEVEL;
    temp.EXP=PLAYER_EXP;
    temp.EXP_ADD=PLAYER_EXP_ADD;
    temp.BLUE_PRINT=PLAYER_BLUE_PRINT;
    temp.MATERIAL_SHIP=PLAYER_MATERIAL_SHIP;
    temp.MATERIAL_SHIP_MAX=PLAYER_MATERIAL_SHIP_MAX;
    temp.MATERIAL_REPAIR=PLAYER_MATERIAL_REPAIR;
    temp.DIG_POINT=PLAYER_DIG_POINT;
    temp.EXEC_FLAG=PLAYER_EXEC_FLAG;
    temp.NOTICE_FREE_LOT=PLAYER_NOTICE_FREE_LOT;
    temp.NOTICE_FRIEND_NUM=PLAYER_NOTICE_FRIEND_NUM;
    temp.NOTICE_PRESENT_NUM=PLAYER_NOTICE_PRESENT_NUM;
    temp.NOTICE_RENTAL_RETURN=PLAYER_NOTICE_RENTAL_RETURN;
    temp.NOTICE_DAILY_QUEST=PLAYER_NOTICE_DAILY_QUEST;
    temp.NOTICE_BUNDLE_REWARD_NUM=PLAYER_NOTICE_BUNDLE_REWARD_NUM;
    temp.NOTICE_SALVAGE_SHOP_RESET=PLAYER_NOTICE_SALVAGE_SHOP_RESET;
    temp.FEVER_RUIN_ID=PLAYER_FEVER_RUIN_ID;
    temp.FEVER_END_DATE=PLAYER_FEVER_END_DATE;
    temp.TOTAL_LOGIN_DAY=PLAYER_TOTAL_LOGIN_DAY;
    temp.CARD_STOCK_MAX_NUM=PLAYER_CARD_STOCK_MAX_NUM;
    temp.SHIP_STOCK_MAX_NUM=PLAYER_SHIP_STOCK_MAX_NUM;
    temp.CARPENTER_POSITION=PLAYER_CARPENTER_POSITION;
    temp.TUTORIAL_FLAG=PLAYER_TUTORIAL_FLAG;
    temp.SYSTEM_LEVEL_CAP=PLAYER_SYSTEM_LEVEL_CAP;
    temp.LADDER_PVP_HINT=PLAYER_LADDER_PVP_HINT;
    temp.VIP_LEVEL=PLAYER_VIP_LEVEL;
    temp.VIP_FREE_FLAG=PLAYER_VIP_FREE_FLAG;
    temp.FREE_VITAL_NUM=PLAYER_FREE_VITAL_NUM;
    temp.FREE_GACHA_NUM=PLAYER_FREE_GACHA_NUM;
    temp.FREE_DIG_NUM=PLAYER_FREE_DIG_NUM;
    temp.FREE_PVP_NUM=PLAYER_FREE_PVP_NUM;
    temp.FIRST_CHARGE_FLAG=PLAYER_FIRST_CHARGE_FLAG;
    temp.BLUE_PRINT_UID=PLAYER_BLUE_PRINT_UID;
    temp.BLUE_PRINT_LOCKFLAG=PLAYER_BLUE_PRINT_LOCKFLAG;
    temp.KEYMAP_COMMAND_STEP=PLAYER_KEYMAP_COMMAND_STEP;
    temp.BEGINNER_CHALLENGE_FLAG=PLAYER_BEGINNER_CHALLENGE_FLAG;
    temp.SHIP_PART_STOCK_MAX_NUM=PLAYER_SHIP_PART_STOCK_MAX_NUM;
    temp.BLUEPRINT_STOCK_MAX_NUM=PLAYER_BLUEPRINT_STOCK_MAX_NUM;
    temp.JEWEL_FREE=PLAYER_JEWEL_FREE;
    temp.JEWEL_PURCHASED=PLAYER_JEWEL_PURCHASED;
    temp.SHOW_DLG=PLAYER_SHOW_DLG;
    return temp;
  }

}
/// <summary>
/// REWARD_FLAG sits outside the ALBUM_OFFICER_ group, so GET_ALBUM_OFFICER does not carry it; read
/// it from the packet.
/// </summary>
public class S_RECV_ANECDOTE_READY_DATA : JSONPack {
  public byte[] REWARD_FLAG;
  public ushort[] ALBUM_OFFICER_GROUP_ID;
  public byte[] ALBUM_OFFICER_AWAKE;
  public int[] ALBUM_OFFICER_QUEST_ID;
  public ushort[] ALBUM_OFFICER_SKILL_ID;
  public byte[] ALBUM_OFFICER_DEEDSOFVALOR;
  public S_RECV_ANECDOTE_READY_DATA() {
  }
  /// <summary>
  /// Builds S_UT_ALBUM_OFFICER from the five ALBUM_OFFICER_ arrays, which differ in element type:
  /// group and skill ids are ushort, quest ids are int, and AWAKE and DEEDSOFVALOR are byte.
  /// </summary>
  public S_UT_ALBUM_OFFICER GET_ALBUM_OFFICER() {
    S_UT_ALBUM_OFFICER temp = new S_UT_ALBUM_OFFICER();
    temp.GROUP_ID=ALBUM_OFFICER_GROUP_ID;
    temp.AWAKE=ALBUM_OFFICER_AWAKE;
    temp.QUEST_ID=ALBUM_OFFICER_QUEST_ID;
    temp.SKILL_ID=ALBUM_OFFICER_SKILL_ID;
    temp.DEEDSOFVALOR=ALBUM_OFFICER_DEEDSOFVALOR;
    return temp;
  }

}
/// <summary>
/// Has no GET_ method. OFFICER_FLAG is a byte array and REWARD_FLAG is a single byte, unlike the
/// byte-array REWARD_FLAG of S_RECV_ANECDOTE_READY_DATA.
/// </summary>
public class S_RECV_ANECDOTE_DETAIL_DATA : JSONPack {
  public byte[] OFFICER_FLAG;
  public byte REWARD_FLAG;
  /// <summary>
  /// The empty constructor leaves OFFICER_FLAG null and REWARD_FLAG 0 until the packet is filled.
  /// </summary>
  public S_RECV_ANECDOTE_DETAIL_DATA() {
  }
}
