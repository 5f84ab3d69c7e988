/*
 * Declares plain data holders with public fields and empty constructors, so every array and string
 * field stays null and every number stays zero until other code assigns it. Each Print method
 * sends every field, in declaration order, to the Unity console with one unlabeled Debug.Log call
 * per field, so a value in the output is identified only by its position. Debug.Log formats a
 * value through ToString, which shows an array field as its type name, such as System.Byte[],
 * rather than its elements. No class validates, converts or links its fields, and nothing keeps
 * the array fields of one class at equal lengths.
 */
using UnityEngine;


/// <summary>
/// Every field here is an array: byte elements range over 0–255 and CONTRIBUTION elements over
/// 0–65535. No logic in the class ties an index in one array to the same index in another.
/// </summary>
public class S_UT_KINGDOM_RELATION
{
public byte[]		PEERAGE;		// 爵位 0 非公開
public byte[]		INTIMACY;		// 親密度
public ushort[]		CONTRIBUTION;
public byte[]		TARGET_NATION;	// 国交関係先
public byte[]		TARGET_POLICY;	// 内政急務ID

/// <summary>
/// Assigns nothing, so each array is null until filled; code that indexes PEERAGE or the others, or
/// reads their Length, has to check for null first.
/// </summary>
public S_UT_KINGDOM_RELATION(){
}

/// <summary>
/// Writes five separate console entries in field order; a new field needs its Log line at the
/// matching position so that output positions keep lining up with fields.
/// </summary>
public void Print(){
Debug.Log(PEERAGE);
Debug.Log(INTIMACY);
Debug.Log(CONTRIBUTION);
Debug.Log(TARGET_NATION);
Debug.Log(TARGET_POLICY);
}

}

/// <summary>
/// Mixes scalar city values with the INTIMACY byte array, so one instance holds a single CITY_LV,
/// INVESTMENT and INVEST_UNIT but any number of INTIMACY entries.
/// </summary>
public class S_UT_POINT_BASE
{
public byte		CITY_LV;
public ushort		INVESTMENT;
public byte		ALLIANCE_PORT;
public byte[]		INTIMACY;
public ushort		INVEST_UNIT;

public S_UT_POINT_BASE(){
}

public void Print(){
Debug.Log(CITY_LV);
Debug.Log(INVESTMENT);
Debug.Log(ALLIANCE_PORT);
Debug.Log(INTIMACY);
Debug.Log(INVEST_UNIT);
}

}

/// <summary>
/// Carries one TYPE byte beside a string and three numbers of different widths: NUM_VAL1 is a ulong
/// up to 18446744073709551615, NUM_VAL2 a ushort up to 65535 and NUM_VAL3 a byte up to 255. Nothing
/// here chooses which of them a given TYPE uses.
/// </summary>
public class S_UT_IDLE_TALK
{
public byte			TYPE;
public string		STR_VAL;
public ulong		NUM_VAL1;
public ushort		NUM_VAL2;
public byte			NUM_VAL3;

public S_UT_IDLE_TALK(){
}

public void Print(){
Debug.Log(TYPE);
Debug.Log(STR_VAL);
Debug.Log(NUM_VAL1);
Debug.Log(NUM_VAL2);
Debug.Log(NUM_VAL3);
}

}

/// <summary>
/// ID and NUM are separate ushort arrays with elements limited to 0–65535; an unchecked cast of
/// 70000 into NUM wraps to 70000 − 65536 = 4464.
/// </summary>
public class S_UT_ITEM
{
public ushort[]		ID;
public ushort[]		NUM;

public S_UT_ITEM(){
}

public void Print(){
Debug.Log(ID);
Debug.Log(NUM);
}

}

/// <summary>
/// Combines the per-result arrays TYPE, ID and NUM with scalar RETRY, ORDER_ID and skill fields.
/// One instance can therefore describe several dig results, but it has only one retry state, one
/// list position and one learned skill.
/// </summary>
public class S_UT_DIG_RESULT
{
public byte[]	TYPE;		// 結果種別
public ushort[]	ID;			// 発掘結果 ITEM_BASEのIDになる
public ushort[]	NUM;		// 発掘された量。ITEM以外は必ず1
public byte		RETRY;		// 再発掘の受付可能状態かどうか
public byte		ORDER_ID;	// 発掘リストの順番　新規追加はMAXで送られてくるのでそうでなければリストの並び順維持の上、順番を保存する
public byte		SKILL_SLOT;	// スキル習得: 習得ポイントが下がる方のスキルスロットの番号(必ず19になるはずだが一応)
public ushort	SKILL_ID;	// スキル習得: 習得したスキル
public byte		SKILL_LV;	// スキル習得: 習得したスキルLV

public S_UT_DIG_RESULT(){
}

public void Print(){
Debug.Log(TYPE);
Debug.Log(ID);
Debug.Log(NUM);
Debug.Log(RETRY);
Debug.Log(ORDER_ID);
Debug.Log(SKILL_SLOT);
Debug.Log(SKILL_ID);
Debug.Log(SKILL_LV);
}

}

/// <summary>
/// Pairs a TYPE byte array with a VALUE ushort array; their elements range over 0–255 and 0–65535.
/// </summary>
public class S_UT_TREASURE_BOX
{
public byte[]		TYPE;
public ushort[]		VALUE;

public S_UT_TREASURE_BOX(){
}

public void Print(){
Debug.Log(TYPE);
Debug.Log(VALUE);
}

}

/// <summary>
/// Each marker noted below is the largest value of its element type: 0xFF is 255 for the byte
/// arrays and 0xFFFF is 65535 for SKILL_ID.
/// </summary>
public class S_UT_ALBUM_OFFICER
{
public ushort[]		GROUP_ID;		// 武官グループID
public byte[]		AWAKE;			// 覚醒有無	0:無し	1:有り	0xFF:武官テーブル参照
/// <summary>
/// Because QUEST_ID is int, the 0xFFFFFFFF marker can only be stored through an unchecked cast,
/// which yields -1. A comparison with the literal 0xFFFFFFFF, which C# types as uint 4294967295, is
/// made as long and does not equal -1.
/// </summary>
public int[]		QUEST_ID;		// 実績報告クエストID	0:無し	0xFFFFFFFF:武官テーブル参照
public ushort[]		SKILL_ID;		// 武官スキルID	0:無し	0xFFFF:武官テーブル参照
public byte[]		DEEDSOFVALOR;	// 武官武功状態	0:DISABLE	1:ENABLE	2:ALREADY	0xFF:武官テーブル参照

public S_UT_ALBUM_OFFICER(){
}

public void Print(){
Debug.Log(GROUP_ID);
Debug.Log(AWAKE);
Debug.Log(QUEST_ID);
Debug.Log(SKILL_ID);
Debug.Log(DEEDSOFVALOR);
}

}

/// <summary>
/// WEIGHT is uint, ranging over 0–4294967295, while DISCOVER_ID, FISHING_CNT, TOTAL_LENGTH and
/// CHART_ID are ushort arrays capped at 65535.
/// </summary>
public class S_UT_ALBUM_DISCOVER
{
public ushort[]		DISCOVER_ID;
public byte[]		REPORT;
public ushort[]		FISHING_CNT;
public ushort[]		TOTAL_LENGTH;
public uint[]		WEIGHT;
public ushort[]		CHART_ID;

public S_UT_ALBUM_DISCOVER(){
}

public void Print(){
Debug.Log(DISCOVER_ID);
Debug.Log(REPORT);
Debug.Log(FISHING_CNT);
Debug.Log(TOTAL_LENGTH);
Debug.Log(WEIGHT);
Debug.Log(CHART_ID);
}

}

/// <summary>
/// Holds a single ID byte beside INTIMACY, CONTRIBUTION and PEERAGE arrays. These arrays use the
/// same element types as the like-named fields of S_UT_KINGDOM_RELATION.
/// </summary>
public class S_UT_PL_KINGDOM
{
public byte		ID;
public byte[]		INTIMACY;
public ushort[]		CONTRIBUTION;
public byte[]		PEERAGE;

public S_UT_PL_KINGDOM(){
}

public void Print(){
Debug.Log(ID);
Debug.Log(INTIMACY);
Debug.Log(CONTRIBUTION);
Debug.Log(PEERAGE);
}

}

/// <summary>
/// Stores each ship attribute as its own array, with the same names and order as the scalar fields
/// of S_UT_BORROW, except that it has no TARGET_ID and adds FRIEND.
/// </summary>
public class S_UT_RENTAL
{
/// <summary>
/// PLAYER_ID is int[] here but ulong in S_UT_BORROW and ulong[] in S_UT_FRIEND, so copying an ID
/// across needs an explicit cast; unchecked, an int of -1 becomes 18446744073709551615 as ulong.
/// </summary>
public int[]		PLAYER_ID;
public string[]		NAME;
public byte[]		SHIP_ID;
public string[]		SHIP_NAME;
public string[]		PLAYER_NAME;
public byte[]		PLAYER_LV;
public ushort[]		MAX_DURABILITY;
public ushort[]		MAX_CREW;
public byte[]		MAX_CARGO;
public byte[]		MAX_CRUSE_RANGE;
public ushort[]		ATTACK;
public byte[]		DEFENSE;
public byte[]		ATTR;
public int[]		SYMBOL_COLOR;
public int[]		SAIL_COLOR;
public int[]		BODY_COLOR;
/// <summary>
/// The eight PARTS slots are ushort arrays, but their PARTS1_ADDITION to PARTS8_ADDITION
/// counterparts below are int arrays, so an addition value can exceed 65535 while a part value
/// cannot.
/// </summary>
public ushort[]		PARTS1;
public ushort[]		PARTS2;
public ushort[]		PARTS3;
public ushort[]		PARTS4;
public ushort[]		PARTS5;
public ushort[]		PARTS6;
public ushort[]		PARTS7;
public ushort[]		PARTS8;
/// <summary>
/// The AP_, BP_ and CP_ groups each repeat the same nine fields with the same types and order, from
/// ID to BREAK_COUNT, and S_UT_BORROW repeats that layout as scalars.
/// </summary>
public ushort[]		AP_ID;
public byte[]		AP_DEEDS;
public byte[]		AP_LV;
public ushort[]		AP_SKILL_ID;
public byte[]		AP_SKILL_LV;
public byte[]		AP_BONUS;
public byte[]		AP_SHIP_SKILL_POINT;
public ushort[]		AP_HIDDEN_SKILL_ID;
public byte[]		AP_BREAK_COUNT;
public ushort[]		BP_ID;
public byte[]		BP_DEEDS;
public byte[]		BP_LV;
public ushort[]		BP_SKILL_ID;
public byte[]		BP_SKILL_LV;
public byte[]		BP_BONUS;
public byte[]		BP_SHIP_SKILL_POINT;
public ushort[]		BP_HIDDEN_SKILL_ID;
public byte[]		BP_BREAK_COUNT;
public ushort[]		CP_ID;
public byte[]		CP_DEEDS;
public byte[]		CP_LV;
public ushort[]		CP_SKILL_ID;
public byte[]		CP_SKILL_LV;
public byte[]		CP_BONUS;
public byte[]		CP_SHIP_SKILL_POINT;
public ushort[]		CP_HIDDEN_SKILL_ID;
public byte[]		CP_BREAK_COUNT;
public byte[]		FRIEND;
public ushort[]		SKILL_ID1;
public ushort[]		SKILL_ID2;
public ushort[]		SKILL_ID3;
public int[]		EMBLEM_ID;
public int[]		ENHANCE_NUM;
public int[]		ENHANCE_DUR;
public int[]		ENHANCE_CRUISE;
public int[]		ENHANCE_CARGO;
public int[]		ENHANCE_CREW;
public int[]		ENHANCE_ATTACK;
public int[]		ENHANCE_DEFENCE;
public int[]		ENHANCE_DEF_SHORT;
public int[]		ENHANCE_DEF_MIDDLE;
public int[]		ENHANCE_DEF_LONG;
public int[]		PARTS1_ADDITION;
public int[]		PARTS2_ADDITION;
public int[]		PARTS3_ADDITION;
public int[]		PARTS4_ADDITION;
public int[]		PARTS5_ADDITION;
public int[]		PARTS6_ADDITION;
public int[]		PARTS7_ADDITION;
public int[]		PARTS8_ADDITION;

public S_UT_RENTAL(){
}

/// <summary>
/// Emits 74 separate entries, one per field in declaration order, so the output of one call is read
/// by counting from PLAYER_ID.
/// </summary>
public void Print(){
Debug.Log(PLAYER_ID);
Debug.Log(NAME);
Debug.Log(SHIP_ID);
Debug.Log(SHIP_NAME);
Debug.Log(PLAYER_NAME);
Debug.Log(PLAYER_LV);
Debug.Log(MAX_DURABILITY);
Debug.Log(MAX_CREW);
Debug.Log(MAX_CARGO);
Debug.Log(MAX_CRUSE_RANGE);
Debug.Log(ATTACK);
Debug.Log(DEFENSE);
Debug.Log(ATTR);
Debug.Log(SYMBOL_COLOR);
Debug.Log(SAIL_COLOR);
Debug.Log(BODY_COLOR);
Debug.Log(PARTS1);
Debug.Log(PARTS2);
Debug.Log(PARTS3);
Debug.Log(PARTS4);
Debug.Log(PARTS5);
Debug.Log(PARTS6);
Debug.Log(PARTS7);
Debug.Log(PARTS8);
Debug.Log(AP_ID);
Debug.Log(AP_DEEDS);
Debug.Log(AP_LV);
Debug.Log(AP_SKILL_ID);
Debug.Log(AP_SKILL_LV);
Debug.Log(AP_BONUS);
Debug.Log(AP_SHIP_SKILL_POINT);
Debug.Log(AP_HIDDEN_SKILL_ID);
Debug.Log(AP_BREAK_COUNT);
Debug.Log(BP_ID);
Debug.Log(BP_DEEDS);
Debug.Log(BP_LV);
Debug.Log(BP_SKILL_ID);
Debug.Log(BP_SKILL_LV);
Debug.Log(BP_BONUS);
Debug.Log(BP_SHIP_SKILL_POINT);
Debug.Log(BP_HIDDEN_SKILL_ID);
Debug.Log(BP_BREAK_COUNT);
Debug.Log(CP_ID);
Debug.Log(CP_DEEDS);
Debug.Log(CP_LV);
Debug.Log(CP_SKILL_ID);
Debug.Log(CP_SKILL_LV);
Debug.Log(CP_BONUS);
Debug.Log(CP_SHIP_SKILL_POINT);
Debug.Log(CP_HIDDEN_SKILL_ID);
Debug.Log(CP_BREAK_COUNT);
Debug.Log(FRIEND);
Debug.Log(SKILL_ID1);
Debug.Log(SKILL_ID2);
Debug.Log(SKILL_ID3);
Debug.Log(EMBLEM_ID);
Debug.Log(ENHANCE_NUM);
Debug.Log(ENHANCE_DUR);
Debug.Log(ENHANCE_CRUISE);
Debug.Log(ENHANCE_CARGO);
Debug.Log(ENHANCE_CREW);
Debug.Log(ENHANCE_ATTACK);
Debug.Log(ENHANCE_DEFENCE);
Debug.Log(ENHANCE_DEF_SHORT);
Debug.Log(ENHANCE_DEF_MIDDLE);
Debug.Log(ENHANCE_DEF_LONG);
Debug.Log(PARTS1_ADDITION);
Debug.Log(PARTS2_ADDITION);
Debug.Log(PARTS3_ADDITION);
Debug.Log(PARTS4_ADDITION);
Debug.Log(PARTS5_ADDITION);
Debug.Log(PARTS6_ADDITION);
Debug.Log(PARTS7_ADDITION);
Debug.Log(PARTS8_ADDITION);
}

}

/// <summary>
/// Holds scalar versions of the S_UT_RENTAL fields without FRIEND, plus a TARGET_ID that, like
/// PLAYER_ID, is a ulong.
/// </summary>
public class S_UT_BORROW
{
public ulong		PLAYER_ID;
public ulong		TARGET_ID;
public string		NAME;
public byte			SHIP_ID;
public string		SHIP_NAME;
public string		PLAYER_NAME;
public byte		PLAYER_LV;
public ushort		MAX_DURABILITY;
public ushort		MAX_CREW;
public byte		MAX_CARGO;
public byte		MAX_CRUSE_RANGE;
public ushort		ATTACK;
public byte		DEFENSE;
public byte		ATTR;
public int				SYMBOL_COLOR;
public int				SAIL_COLOR;
public int				BODY_COLOR;
public ushort		PARTS1;
public ushort		PARTS2;
public ushort		PARTS3;
public ushort		PARTS4;
public ushort		PARTS5;
public ushort		PARTS6;
public ushort		PARTS7;
public ushort		PARTS8;
public ushort		AP_ID;
public byte		AP_DEEDS;
public byte		AP_LV;
public ushort		AP_SKILL_ID;
public byte		AP_SKILL_LV;
public byte		AP_BONUS;
public byte		AP_SHIP_SKILL_POINT;
public ushort		AP_HIDDEN_SKILL_ID;
public byte		AP_BREAK_COUNT;
public ushort		BP_ID;
public byte		BP_DEEDS;
public byte		BP_LV;
public ushort		BP_SKILL_ID;
public byte		BP_SKILL_LV;
public byte		BP_BONUS;
public byte		BP_SHIP_SKILL_POINT;
public ushort		BP_HIDDEN_SKILL_ID;
public byte		BP_BREAK_COUNT;
public ushort		CP_ID;
public byte		CP_DEEDS;
public byte		CP_LV;
public ushort		CP_SKILL_ID;
public byte		CP_SKILL_LV;
public byte		CP_BONUS;
public byte		CP_SHIP_SKILL_POINT;
public ushort		CP_HIDDEN_SKILL_ID;
public byte		CP_BREAK_COUNT;
public ushort		SKILL_ID1;
public ushort		SKILL_ID2;
public ushort		SKILL_ID3;
public int				EMBLEM_ID;
public int				ENHANCE_NUM;
public int				ENHANCE_DUR;
public int				ENHANCE_CRUISE;
public int				ENHANCE_CARGO;
public int				ENHANCE_CREW;
public int				ENHANCE_ATTACK;
public int				ENHANCE_DEFENCE;
public int				ENHANCE_DEF_SHORT;
public int				ENHANCE_DEF_MIDDLE;
public int				ENHANCE_DEF_LONG;
public int				PARTS1_ADDITION;
public int				PARTS2_ADDITION;
public int				PARTS3_ADDITION;
public int				PARTS4_ADDITION;
public int				PARTS5_ADDITION;
public int				PARTS6_ADDITION;
public int				PARTS7_ADDITION;
public int				PARTS8_ADDITION;

public S_UT_BORROW(){
}

/// <summary>
/// Logs all 74 fields one by one in declaration order, with TARGET_ID as the second entry.
/// </summary>
public void Print(){
Debug.Log(PLAYER_ID);
Debug.Log(TARGET_ID);
Debug.Log(NAME);
Debug.Log(SHIP_ID);
Debug.Log(SHIP_NAME);
Debug.Log(PLAYER_NAME);
Debug.Log(PLAYER_LV);
Debug.Log(MAX_DURABILITY);
Debug.Log(MAX_CREW);
Debug.Log(MAX_CARGO);
Debug.Log(MAX_CRUSE_RANGE);
Debug.Log(ATTACK);
Debug.Log(DEFENSE);
Debug.Log(ATTR);
Debug.Log(SYMBOL_COLOR);
Debug.Log(SAIL_COLOR);
Debug.Log(BODY_COLOR);
Debug.Log(PARTS1);
Debug.Log(PARTS2);
Debug.Log(PARTS3);
Debug.Log(PARTS4);
Debug.Log(PARTS5);
Debug.Log(PARTS6);
Debug.Log(PARTS7);
Debug.Log(PARTS8);
Debug.Log(AP_ID);
Debug.Log(AP_DEEDS);
Debug.Log(AP_LV);
Debug.Log(AP_SKILL_ID);
Debug.Log(AP_SKILL_LV);
Debug.Log(AP_BONUS);
Debug.Log(AP_SHIP_SKILL_POINT);
Debug.Log(AP_HIDDEN_SKILL_ID);
Debug.Log(AP_BREAK_COUNT);
Debug.Log(BP_ID);
Debug.Log(BP_DEEDS);
Debug.Log(BP_LV);
Debug.Log(BP_SKILL_ID);
Debug.Log(BP_SKILL_LV);
Debug.Log(BP_BONUS);
Debug.Log(BP_SHIP_SKILL_POINT);
Debug.Log(BP_HIDDEN_SKILL_ID);
Debug.Log(BP_BREAK_COUNT);
Debug.Log(CP_ID);
Debug.Log(CP_DEEDS);
Debug.Log(CP_LV);
Debug.Log(CP_SKILL_ID);
Debug.Log(CP_SKILL_LV);
Debug.Log(CP_BONUS);
Debug.Log(CP_SHIP_SKILL_POINT);
Debug.Log(CP_HIDDEN_SKILL_ID);
Debug.Log(CP_BREAK_COUNT);
Debug.Log(SKILL_ID1);
Debug.Log(SKILL_ID2);
Debug.Log(SKILL_ID3);
Debug.Log(EMBLEM_ID);
Debug.Log(ENHANCE_NUM);
Debug.Log(ENHANCE_DUR);
Debug.Log(ENHANCE_CRUISE);
Debug.Log(ENHANCE_CARGO);
Debug.Log(ENHANCE_CREW);
Debug.Log(ENHANCE_ATTACK);
Debug.Log(ENHANCE_DEFENCE);
Debug.Log(ENHANCE_DEF_SHORT);
Debug.Log(ENHANCE_DEF_MIDDLE);
Debug.Log(ENHANCE_DEF_LONG);
Debug.Log(PARTS1_ADDITION);
Debug.Log(PARTS2_ADDITION);
Debug.Log(PARTS3_ADDITION);
Debug.Log(PARTS4_ADDITION);
Debug.Log(PARTS5_ADDITION);
Debug.Log(PARTS6_ADDITION);
Debug.Log(PARTS7_ADDITION);
Debug.Log(PARTS8_ADDITION);
}

}

/// <summary>
/// Gathers scalars of many widths with the RANKING and DANGER arrays. FOOD, PLAYER_LV, MORAL,
/// SEAMAP_ID, SEAMAP_IDENTIFY and LOGIN_INIT are bytes limited to 0–255, while GOLD, SILVER, FAME
/// and the other int counters are signed and can hold negatives.
/// </summary>
public class S_UT_EDIT
{
public ushort		WATER;
public byte		FOOD;
public int			GOLD;
public int			SILVER;
public int			LOTTERY_POINT;
public byte		PLAYER_LV;
public int			FAME;
public int			FAME_ADD;
public int			DIG_POINT;
public int			POINT_ID;
public int			MATERIAL_SHIP;
public byte		MORAL;
public ushort		BLUEPRINT_ID;
public byte		SEAMAP_ID;
public byte		SEAMAP_IDENTIFY;
/// <summary>
/// SHIP_PARTS_ID is the only ulong here, wider than the ushort BLUEPRINT_ID and ITEM_ID beside it.
/// </summary>
public ulong		SHIP_PARTS_ID;
public ushort		ITEM_ID;
public int			ITEM_NUM;
public string		COMMAND;
public byte		LOGIN_INIT;
public int[]		RANKING;
public ushort[]		DANGER;

public S_UT_EDIT(){
}

public void Print(){
Debug.Log(WATER);
Debug.Log(FOOD);
Debug.Log(GOLD);
Debug.Log(SILVER);
Debug.Log(LOTTERY_POINT);
Debug.Log(PLAYER_LV);
Debug.Log(FAME);
Debug.Log(FAME_ADD);
Debug.Log(DIG_POINT);
Debug.Log(POINT_ID);
Debug.Log(MATERIAL_SHIP);
Debug.Log(MORAL);
Debug.Log(BLUEPRINT_ID);
Debug.Log(SEAMAP_ID);
Debug.Log(SEAMAP_IDENTIFY);
Debug.Log(SHIP_PARTS_ID);
Debug.Log(ITEM_ID);
Debug.Log(ITEM_NUM);
Debug.Log(COMMAND);
Debug.Log(LOGIN_INIT);
Debug.Log(RANKING);
Debug.Log(DANGER);
}

}

/// <summary>
/// NOW and MAX are ushort, so each lies in 0–65535, while TO_RECOVER is a signed int; nothing in
/// the class keeps NOW at or below MAX.
/// </summary>
public class S_UT_SYNC_WATER
{
public ushort		NOW;		// 現在値
public ushort		MAX;		// 回復上限値
public int			TO_RECOVER;	// 回復までの秒数

public S_UT_SYNC_WATER(){
}

public void Print(){
Debug.Log(NOW);
Debug.Log(MAX);
Debug.Log(TO_RECOVER);
}

}

/// <summary>
/// Six byte fields in OFFICER_ and PARTS_ groups of SILVER, GOLD and PLATINUM, each able to hold
/// 0–255.
/// </summary>
public class S_UT_LOTTERY_TICKET
{
public byte		OFFICER_SILVER;
public byte		OFFICER_GOLD;
public byte		OFFICER_PLATINUM;
public byte		PARTS_SILVER;
public byte		PARTS_GOLD;
public byte		PARTS_PLATINUM;

public S_UT_LOTTERY_TICKET(){
}

public void Print(){
Debug.Log(OFFICER_SILVER);
Debug.Log(OFFICER_GOLD);
Debug.Log(OFFICER_PLATINUM);
Debug.Log(PARTS_SILVER);
Debug.Log(PARTS_GOLD);
Debug.Log(PARTS_PLATINUM);
}

}

/// <summary>
/// Unlike the like-named array fields in other classes, INTIMACY and CONTRIBUTION are scalars here:
/// one byte and one ushort.
/// </summary>
public class S_UT_PRESENTATION
{
public int		SILVER;
public byte	INTIMACY;
public ushort		CONTRIBUTION;
public int		FAME;

public S_UT_PRESENTATION(){
}

public void Print(){
Debug.Log(SILVER);
Debug.Log(INTIMACY);
Debug.Log(CONTRIBUTION);
Debug.Log(FAME);
}

}

/// <summary>
/// TRADE_ID is the only array; the other eight fields are single byte or ushort values.
/// </summary>
public class S_UT_PORTINFO
{
public ushort[]		TRADE_ID;
public byte		ALLY_NATION_ID;
public byte		ENEMY_NATION_ID;
public byte		SEA_DANGER;
public ushort		FASHION_ID;
public byte		FIRST_ENTER;
public byte		PERMIT_ENTER;
public byte		NEED_PEERAGE;
public byte		ENABLE_WARP;

public S_UT_PORTINFO(){
}

public void Print(){
Debug.Log(TRADE_ID);
Debug.Log(ALLY_NATION_ID);
Debug.Log(ENEMY_NATION_ID);
Debug.Log(SEA_DANGER);
Debug.Log(FASHION_ID);
Debug.Log(FIRST_ENTER);
Debug.Log(PERMIT_ENTER);
Debug.Log(NEED_PEERAGE);
Debug.Log(ENABLE_WARP);
}

}

/// <summary>
/// START_DATE is kept as text, and this class does no parsing or format check on it.
/// </summary>
public class S_UT_SERIAL
{
public string		SERIAL;
public string		NAME;
public string		START_DATE;
public byte		TYPE;
public ushort		ITEM_ID;
public ushort		NUM;
public ushort		ITEM_PACK_ID;
public int			AFTER_PRESENT_BOX_NUM;

public S_UT_SERIAL(){
}

public void Print(){
Debug.Log(SERIAL);
Debug.Log(NAME);
Debug.Log(START_DATE);
Debug.Log(TYPE);
Debug.Log(ITEM_ID);
Debug.Log(NUM);
Debug.Log(ITEM_PACK_ID);
Debug.Log(AFTER_PRESENT_BOX_NUM);
}

}

/// <summary>
/// Splits the data into two groups of three arrays, goods, city and end date, with the end dates
/// held as unparsed strings.
/// </summary>
public class S_UT_FASHION
{
public ushort[]		FASHION_GOODS;
public ushort[]		FASHION_CITY;
public string[]		FASHION_END_DATE;
public ushort[]		DISREPUTE_GOODS;
public ushort[]		DISREPUTE_CITY;
public string[]		DISREPUTE_END_DATE;

public S_UT_FASHION(){
}

public void Print(){
Debug.Log(FASHION_GOODS);
Debug.Log(FASHION_CITY);
Debug.Log(FASHION_END_DATE);
Debug.Log(DISREPUTE_GOODS);
Debug.Log(DISREPUTE_CITY);
Debug.Log(DISREPUTE_END_DATE);
}

}

/// <summary>
/// PLAYER_ID is ulong[], the same width as in S_UT_BORROW rather than the int[] of S_UT_RENTAL.
/// </summary>
public class S_UT_FRIEND
{
public ulong[]		PLAYER_ID;
public string[]		NAME;
public ushort[]		LEVEL;
public byte[]		STATUS;
public byte[]		ONLINE_STATUS;

public S_UT_FRIEND(){
}

public void Print(){
Debug.Log(PLAYER_ID);
Debug.Log(NAME);
Debug.Log(LEVEL);
Debug.Log(STATUS);
Debug.Log(ONLINE_STATUS);
}

}

/// <summary>
/// Mixes four arrays with two scalar date strings; CUR_RANK and BEFORE_RANK are signed int arrays,
/// while CUR_POINT is ulong[].
/// </summary>
public class S_UT_RANKING
{
public int[]		CUR_RANK;		// 現在の順位
public int[]		BEFORE_RANK;	// 前回更新時の順位
public byte[]		REWARD_FLAG;	// 上位報酬の受け取りフラグ
public ulong[]		CUR_POINT;		// 現在のポイント
public string		HOUR_UPDATE_DATE;	// 1時間ランキング更新日時
public string		WEEK_UPDATE_DATE;	// 1週間ランキング更新日時

public S_UT_RANKING(){
}

public void Print(){
Debug.Log(CUR_RANK);
Debug.Log(BEFORE_RANK);
Debug.Log(REWARD_FLAG);
Debug.Log(CUR_POINT);
Debug.Log(HOUR_UPDATE_DATE);
Debug.Log(WEEK_UPDATE_DATE);
}

}

/// <summary>
/// TARGET_ID is a ulong array and CONTENT a string array, and each is allocated separately by
/// whatever fills them.
/// </summary>
public class S_UT_TWEET
{
public ulong[]		TARGET_ID;
public string[]		CONTENT;

public S_UT_TWEET(){
}

public void Print(){
Debug.Log(TARGET_ID);
Debug.Log(CONTENT);
}

}

/// <summary>
/// Both arrays are int[], so the point and deck IDs are signed, unlike the ushort point ID in
/// S_UT_ALBUM_PORT.
/// </summary>
public class S_UT_BATTLE_INFO
{
public int[]	POINT_ID;	// 承り地点id
public int[]	DECK_ID;	// 選択している艦隊id

public S_UT_BATTLE_INFO(){
}

public void Print(){
Debug.Log(POINT_ID);
Debug.Log(DECK_ID);
}

}

/// <summary>
/// ID is a ushort array; the four status arrays are bytes, each element in 0–255.
/// </summary>
public class S_UT_CHARTDATA
{
public ushort[]		ID;						// 海図ID
public byte[]		FLAG;					// 状態フラグ
public byte[]		DANGER;					// 危険度
public byte[]		DOMINATION_FLAG;		// 支配フラグ
public byte[]		DOMINATION_DEGREE;		// 支配フラグが「支配範囲」の時の数　ところによって海図IDのループが切れているケースがある

public S_UT_CHARTDATA(){
}

public void Print(){
Debug.Log(ID);
Debug.Log(FLAG);
Debug.Log(DANGER);
Debug.Log(DOMINATION_FLAG);
Debug.Log(DOMINATION_DEGREE);
}

}

/// <summary>
/// Holds one array per port attribute; INTIMACY1 to INTIMACY5 are five separate byte arrays, not
/// one array of five.
/// </summary>
public class S_UT_ALBUM_PORT
{
public ushort[]		ID;				// アルバム港ID　入港した場合のみ配列に格納
public ushort[]		ACTIVE_POINT;	// 特効地点のポイントID
public byte[]		CITY_LV;		// 都市Lv
public ushort[]		INVESTMENT;		// 投資額
/// <summary>
/// To read bit n of element i, use (ALLIANCE_PORT[i] &gt;&gt; n) &amp; 1; for example, 0x11, which
/// is 17, sets bits 0 and 4, the first-order trade goods and the allied nation.
/// </summary>
public byte[]		ALLIANCE_PORT;	// 同盟先情報(Bit毎に0:いない	1:いる)
										//   [0] 一次交易品目	[1]二次交易品目	[2]  三次交易品目	[3] 名所情報
										//   [4] 同盟国家	[5] 敵対国家	[6] 海域危険度		[7] 気風参照先
public byte[]		INTIMACY1;		// 同盟先からの親密度
public byte[]		INTIMACY2;
public byte[]		INTIMACY3;
public byte[]		INTIMACY4;
public byte[]		INTIMACY5;
public ushort[]		INVEST_UNIT;		// 投資単位 編集時公開の0x0001だけ対応
// 交易関連する情報だけ公開フラグ全部公開した場合でも最大12アルバム港の直近行動履歴分しか送らない


public S_UT_ALBUM_PORT(){
}

/// <summary>
/// Logs the eleven fields in declaration order, with INTIMACY1 to INTIMACY5 as five consecutive
/// entries.
/// </summary>
public void Print(){
Debug.Log(ID);
Debug.Log(ACTIVE_POINT);
Debug.Log(CITY_LV);
Debug.Log(INVESTMENT);
Debug.Log(ALLIANCE_PORT);
Debug.Log(INTIMACY1);
Debug.Log(INTIMACY2);
Debug.Log(INTIMACY3);
Debug.Log(INTIMACY4);
Debug.Log(INTIMACY5);
Debug.Log(INVEST_UNIT);
}

}
