#pragma warning disable 1591
using UnityEngine;

/// <summary>
/// Besides its fields, the class has only an empty constructor and fourteen GET_ methods. Every
/// getter is a single object initializer with no branching, so its result depends only on the field
/// values at the moment of the call. Calling it twice gives two separate objects, and fields
/// changed in between show up only in the second one.
/// </summary>
public class S_RECV_EVENT_DIFFICULTY_EXEC_DATA : JSONPack {

    public ushort LENGTH;

    /// <summary>
    /// GET_SEAMAP reads this array and returns it as SLOT. It is the only field that getter uses.
    /// As a byte array, each entry is limited to 0 through 255.
    /// </summary>
    public byte[] SEAMAP_SLOT;//[S-DEF][LENGTH]

    /// <summary>
    /// GET_POINT reads this array together with POINT_DISCOVER and POINT_ALLIANCE. Entries are
    /// ushort, from 0 to 65535, while the two sibling arrays hold bytes, so a value such as 300
    /// fits here but not next door.
    /// </summary>
    public ushort[] POINT_INDEX;//[S-DEF][LENGTH]
    /// <summary>
    /// GET_POINT returns this as DISCOVER. Each entry is a byte from 0 to 255. Nothing in this
    /// class checks that its length equals POINT_INDEX's length.
    /// </summary>
    public byte[] POINT_DISCOVER;//[S-DEF][LENGTH]
    /// <summary>
    /// GET_POINT returns this as ALLIANCE. As with DISCOVER, a null here is passed on as null
    /// rather than replaced with an empty array.
    /// </summary>
    public byte[] POINT_ALLIANCE;//[S-DEF][LENGTH]

    public ushort[] ITEM_EQUIP;//[S-DEF]

    /// <summary>
    /// GET_ITEM returns this as ID, next to ITEM_NUM. Both arrays are ushort, so an item count
    /// above 65535 cannot be represented in ITEM_NUM.
    /// </summary>
    public ushort[] ITEM_ID;//[S-DEF][LENGTH]
    /// <summary>
    /// GET_ITEM returns this as NUM. The getter pairs it with ITEM_ID only by placing both arrays
    /// in one object. No index alignment is enforced here.
    /// </summary>
    public ushort[] ITEM_NUM;//[S-DEF][LENGTH]

    /// <summary>
    /// QUEST_ID and QUEST_CLEAR_ID are int arrays, while PROC and RESULT are bytes and PARAM is
    /// ushort. GET_QUEST hands over all six arrays under their names without the QUEST_ prefix.
    /// </summary>
    public int[] QUEST_ID;//[S-DEF][LENGTH]
    /// <summary>
    /// GET_QUEST returns this as PROC. Each byte entry is limited to 0 through 255.
    /// </summary>
    public byte[] QUEST_PROC;//[S-DEF][LENGTH]
    /// <summary>
    /// GET_QUEST returns this as RESULT, next to PROC and PARAM.
    /// </summary>
    public byte[] QUEST_RESULT;//[S-DEF][LENGTH]
    /// <summary>
    /// GET_QUEST returns this as PARAM. It is ushort, so values above 65535 cannot be carried.
    /// </summary>
    public ushort[] QUEST_PARAM;//[S-DEF][LENGTH]
    /// <summary>
    /// GET_QUEST returns this as CLEAR_ID. It is an int array like QUEST_ID, so the two can hold
    /// the same range of ids.
    /// </summary>
    public int[] QUEST_CLEAR_ID;//[S-DEF][LENGTH]
    /// <summary>
    /// The dates stay as text. GET_QUEST passes them on as ACCEPT_DATE without parsing them, so the
    /// format check belongs to whoever reads the result.
    /// </summary>
    public string[] QUEST_ACCEPT_DATE;//[S-DEF][LENGTH]

    /// <summary>
    /// GET_BATTLE_INFO returns this as POINT_ID, next to BATTLE_INFO_DECK_ID. Both are int arrays.
    /// </summary>
    public int[] BATTLE_INFO_POINT_ID;//[S-DEF][LENGTH]
    /// <summary>
    /// GET_BATTLE_INFO returns this as DECK_ID. It is not combined with EVENT_ENEMY_DECKID, which
    /// is a single int read by a different getter.
    /// </summary>
    public int[] BATTLE_INFO_DECK_ID;//[S-DEF][LENGTH]

    public byte CREW_QUALITY;

    /// <summary>
    /// GET_CHARTDATA groups this ushort array with four byte arrays and passes each under its name
    /// without the CHARTDATA_ prefix.
    /// </summary>
    public ushort[] CHARTDATA_ID;//[S-DEF][LENGTH]
    /// <summary>
    /// GET_CHARTDATA returns this as FLAG. Each entry holds 0 through 255.
    /// </summary>
    public byte[] CHARTDATA_FLAG;//[S-DEF][LENGTH]
    /// <summary>
    /// GET_CHARTDATA returns this as DANGER.
    /// </summary>
    public byte[] CHARTDATA_DANGER;//[S-DEF][LENGTH]
    /// <summary>
    /// GET_CHARTDATA returns this as DOMINATION_FLAG, separate from CHARTDATA_FLAG.
    /// </summary>
    public byte[] CHARTDATA_DOMINATION_FLAG;//[S-DEF][LENGTH]
    /// <summary>
    /// GET_CHARTDATA returns this as DOMINATION_DEGREE. As a byte it holds 0 through 255, so a
    /// degree of 256 or more cannot be stored.
    /// </summary>
    public byte[] CHARTDATA_DOMINATION_DEGREE;//[S-DEF][LENGTH]

    /// <summary>
    /// The FLEET_ fields mix single values and arrays, and GET_FLEET copies all fourteen of them
    /// into one S_UT_FLEET. This int goes out as POINT_ID.
    /// </summary>
    public int FLEET_POINT_ID;//[S-DEF][LENGTH]
    /// <summary>
    /// GET_FLEET returns this as SEAMAP_ID. It is a single byte, unlike the SEAMAP_SLOT array read
    /// by GET_SEAMAP.
    /// </summary>
    public byte FLEET_SEAMAP_ID;//[S-DEF][LENGTH]
    /// <summary>
    /// GET_FLEET returns this as STAY_X, and FLEET_STAY_Y as STAY_Y. Each is a ushort from 0 to
    /// 65535, so negative coordinates cannot be represented.
    /// </summary>
    public ushort FLEET_STAY_X;//[S-DEF][LENGTH]
    /// <summary>
    /// GET_FLEET returns this as STAY_Y.
    /// </summary>
    public ushort FLEET_STAY_Y;//[S-DEF][LENGTH]
    /// <summary>
    /// GET_FLEET returns this as FORMATION.
    /// </summary>
    public byte FLEET_FORMATION;//[S-DEF][LENGTH]
    /// <summary>
    /// GET_FLEET returns this as ACTIVE. It is a byte rather than a bool, so any value from 0 to
    /// 255 passes through unchanged.
    /// </summary>
    public byte FLEET_ACTIVE;//[S-DEF][LENGTH]
    /// <summary>
    /// GET_FLEET returns this as SHIP_UID. The ulong entries match the width of the three
    /// FLEET_CAP_UID_* arrays that follow.
    /// </summary>
    public ulong[] FLEET_SHIP_UID;//[S-DEF][LENGTH]
    /// <summary>
    /// GET_FLEET returns the three captain arrays as CAP_UID_AP, CAP_UID_CP and CAP_UID_BP. Each
    /// field maps to the target name with the same suffix, whatever order they are declared in.
    /// </summary>
    public ulong[] FLEET_CAP_UID_AP;//[S-DEF][LENGTH]
    /// <summary>
    /// GET_FLEET returns this as CAP_UID_CP.
    /// </summary>
    public ulong[] FLEET_CAP_UID_CP;//[S-DEF][LENGTH]
    /// <summary>
    /// GET_FLEET returns this as CAP_UID_BP.
    /// </summary>
    public ulong[] FLEET_CAP_UID_BP;//[S-DEF][LENGTH]
    /// <summary>
    /// GET_FLEET returns this as MORAL. The spelling is kept on both sides of the assignment.
    /// </summary>
    public byte FLEET_MORAL;//[S-DEF][LENGTH]
    /// <summary>
    /// GET_FLEET returns this as LAST_PONT_ID, keeping the same spelling, so renaming either side
    /// alone breaks the initializer.
    /// </summary>
    public int FLEET_LAST_PONT_ID;//[S-DEF][LENGTH]
    /// <summary>
    /// GET_FLEET returns this as SNEAK_FLAG. It is a byte, so any value from 0 to 255 is passed on.
    /// </summary>
    public byte FLEET_SNEAK_FLAG;//[S-DEF][LENGTH]
    /// <summary>
    /// This is the last field GET_FLEET reads. It goes out as OFFICER_COLLECTION_ID.
    /// </summary>
    public int[] FLEET_OFFICER_COLLECTION_ID;//[S-DEF][LENGTH]

    /// <summary>
    /// The EVENT_STATE_ fields feed GET_EVENT_STATE, which drops the prefix from each name. This id
    /// is a ushort, narrower than EVENT_ENEMY_DECKID's int.
    /// </summary>
    public ushort EVENT_STATE_EVENT_ID;
    /// <summary>
    /// The five RANK_ values are ints and are passed on unchanged as RANK_TOTAL, RANK_DEFEAT,
    /// RANK_TREASURE, RANK_INVEST and RANK_CATE.
    /// </summary>
    public int EVENT_STATE_RANK_TOTAL;
    public int EVENT_STATE_RANK_DEFEAT;
    public int EVENT_STATE_RANK_TREASURE;
    public int EVENT_STATE_RANK_INVEST;
    public int EVENT_STATE_RANK_CATE;
    /// <summary>
    /// The four POINT_ values are ints. GET_EVENT_STATE copies them without summing them into any
    /// total.
    /// </summary>
    public int EVENT_STATE_POINT_DEFEAT;
    public int EVENT_STATE_POINT_TREASURE;
    public int EVENT_STATE_POINT_INVEST;
    public int EVENT_STATE_POINT_CATE;
    /// <summary>
    /// The four REWARD_ values are single bytes, each from 0 to 255, and are copied one to one.
    /// </summary>
    public byte EVENT_STATE_REWARD_DEFEAT;
    public byte EVENT_STATE_REWARD_TREASURE;
    public byte EVENT_STATE_REWARD_INVEST;
    public byte EVENT_STATE_REWARD_CATE;
    /// <summary>
    /// These two arrays go out as CLEAR_STEP and CLEAR_DEGREE. EVENT_ENEMY_CLEAR_STEP is a single
    /// ushort read by GET_EVENT_ENEMY, not part of this array.
    /// </summary>
    public ushort[] EVENT_STATE_CLEAR_STEP;//[S-DEF]
    public byte[] EVENT_STATE_CLEAR_DEGREE;//[S-DEF]
    /// <summary>
    /// GET_EVENT_STATE returns this as REWARD_RANKING. It is a single byte despite sitting next to
    /// the arrays.
    /// </summary>
    public byte EVENT_STATE_REWARD_RANKING;//[S-DEF]

    /// <summary>
    /// GET_EVENT_STATE fills its V_COUNTER from this field, not from the unprefixed V_COUNTER field
    /// declared further down.
    /// </summary>
    public byte EVENT_STATE_V_COUNTER;

    /// <summary>
    /// GET_EVENT_STATE returns this as EVENT_LOT_POINT. It is a ushort, so 65535 is the largest
    /// value it can carry.
    /// </summary>
    public ushort EVENT_STATE_EVENT_LOT_POINT;
    /// <summary>
    /// GET_EVENT_STATE returns this as BOX_STEP.
    /// </summary>
    public byte EVENT_STATE_BOX_STEP;
    /// <summary>
    /// GET_EVENT_STATE returns this as LIMITED_ITEM_NUM, a ushort count.
    /// </summary>
    public ushort EVENT_STATE_LIMITED_ITEM_NUM;
    /// <summary>
    /// GET_EVENT_STATE returns this as RAID_BOSS_REWARD.
    /// </summary>
    public byte EVENT_STATE_RAID_BOSS_REWARD;
    /// <summary>
    /// This is the last field GET_EVENT_STATE reads. It goes out as ENHANCE_FLAG.
    /// </summary>
    public byte EVENT_STATE_ENHANCE_FLAG;

    public byte CONSECUTIVE_LOSE;

    //イベント攻略情報を更新　こっから

    public byte V_COUNTER;
    /// <summary>
    /// GET_EVENT_ENEMY returns this as DECKID. This is the one mapping in that getter that also
    /// drops an underscore from the name.
    /// </summary>
    public int EVENT_ENEMY_DECKID;
    /// <summary>
    /// GET_EVENT_ENEMY returns this as DURABILITY and EVENT_ENEMY_CREW as CREW. Both are ushort
    /// arrays handed over as they are.
    /// </summary>
    public ushort[] EVENT_ENEMY_DURABILITY;//[S-DEF]
    /// <summary>
    /// GET_EVENT_ENEMY returns this as CREW. It is a separate array from EVENT_ENEMY_DURABILITY,
    /// and no length check ties the two together here.
    /// </summary>
    public ushort[] EVENT_ENEMY_CREW;//[S-DEF]
    /// <summary>
    /// GET_EVENT_ENEMY returns this single value as CLEAR_STEP.
    /// </summary>
    public ushort EVENT_ENEMY_CLEAR_STEP;

    //マッチング攻略情報を更新　こっから

    public byte MATCH_BASIC_BTL_PT;
    /// <summary>
    /// The MATCH_BASIC_ fields feed GET_MATCH_BASIC. The battle point above is a byte, while this
    /// recovery value is an int and can hold much larger numbers.
    /// </summary>
    public int MATCH_BASIC_BTL_PT_RECOVER;
    /// <summary>
    /// GET_MATCH_BASIC returns this as RATING.
    /// </summary>
    public int MATCH_BASIC_RATING;
    /// <summary>
    /// GET_MATCH_BASIC returns this as FERVER_KIND and MATCH_BASIC_FERVER_END as FERVER_END. The
    /// FERVER spelling must match on both sides.
    /// </summary>
    public byte MATCH_BASIC_FERVER_KIND;
    /// <summary>
    /// GET_MATCH_BASIC returns this as FERVER_END. It is an int.
    /// </summary>
    public int MATCH_BASIC_FERVER_END;
    /// <summary>
    /// GET_MATCH_BASIC returns this as BTL_SCORE.
    /// </summary>
    public int MATCH_BASIC_BTL_SCORE;
    /// <summary>
    /// The count, win and lose values are copied as three independent ints. Nothing here checks
    /// that wins plus losses equal the count.
    /// </summary>
    public int MATCH_BASIC_BTL_COUNT;
    public int MATCH_BASIC_BTL_WIN;
    public int MATCH_BASIC_BTL_LOSE;

    /// <summary>
    /// Every MATCH_TARGET_ field is an array and feeds GET_MATCH_TARGET. The getter drops the
    /// MATCH_TARGET_ prefix, so for example MATCH_TARGET_SHIP3_CP_LV becomes SHIP3_CP_LV.
    /// </summary>
    public int[] MATCH_TARGET_PLAYER_ID;//[S-DEF]
    public int[] MATCH_TARGET_PLAYER_LV;//[S-DEF]
    /// <summary>
    /// The names stay as strings and are passed on without trimming or null replacement.
    /// </summary>
    public string[] MATCH_TARGET_PLAYER_NAME;//[S-DEF]
    public int[] MATCH_TARGET_PLAYER_NATION;//[S-DEF]
    /// <summary>
    /// Each of the four ship blocks starting here declares the same 58 arrays in the same order. A
    /// field added to one ship usually needs its matching field in the other three and its line in
    /// GET_MATCH_TARGET.
    /// </summary>
    public ushort[] MATCH_TARGET_SHIP1_KIND;//[S-DEF]
    public string[] MATCH_TARGET_SHIP1_NAME;//[S-DEF]
    public ushort[] MATCH_TARGET_SHIP1_MAX_DURABILITY;//[S-DEF]
    public ushort[] MATCH_TARGET_SHIP1_MAX_CREW;//[S-DEF]
    public ushort[] MATCH_TARGET_SHIP1_ATTACK;//[S-DEF]
    /// <summary>
    /// Defense and attribute are byte arrays while attack is ushort, so defense values stop at 255
    /// and attack values at 65535.
    /// </summary>
    public byte[] MATCH_TARGET_SHIP1_DEFENSE;//[S-DEF]
    public byte[] MATCH_TARGET_SHIP1_ATTR;//[S-DEF]
    /// <summary>
    /// The three color arrays are int, so each entry can carry any 32-bit value.
    /// </summary>
    public int[] MATCH_TARGET_SHIP1_SYMBOL_COLOR;//[S-DEF]
    public int[] MATCH_TARGET_SHIP1_SAIL_COLOR;//[S-DEF]
    public int[] MATCH_TARGET_SHIP1_BODY_COLOR;//[S-DEF]
    /// <summary>
    /// PARTS1 to PARTS8 are ushort arrays. The int arrays PARTS1_ADDITION to PARTS8_ADDITION
    /// further down are separate fields with a wider range.
    /// </summary>
    public ushort[] MATCH_TARGET_SHIP1_PARTS1;//[S-DEF]
    public ushort[] MATCH_TARGET_SHIP1_PARTS2;//[S-DEF]
    public ushort[] MATCH_TARGET_SHIP1_PARTS3;//[S-DEF]
    public ushort[] MATCH_TARGET_SHIP1_PARTS4;//[S-DEF]
    public ushort[] MATCH_TARGET_SHIP1_PARTS5;//[S-DEF]
    public ushort[] MATCH_TARGET_SHIP1_PARTS6;//[S-DEF]
    public ushort[] MATCH_TARGET_SHIP1_PARTS7;//[S-DEF]
    public ushort[] MATCH_TARGET_SHIP1_PARTS8;//[S-DEF]
    /// <summary>
    /// The AP group has seven arrays (id, level, skill id, skill level, hidden skill id, bonus,
    /// break count). The BP and CP groups below repeat the same seven names and types.
    /// </summary>
    public ushort[] MATCH_TARGET_SHIP1_AP_ID;//[S-DEF]
    public byte[] MATCH_TARGET_SHIP1_AP_LV;//[S-DEF]
    public ushort[] MATCH_TARGET_SHIP1_AP_SKILL_ID;//[S-DEF]
    public byte[] MATCH_TARGET_SHIP1_AP_SKILL_LV;//[S-DEF]
    public ushort[] MATCH_TARGET_SHIP1_AP_HIDDEN_SKILL_ID;//[S-DEF]
    public byte[] MATCH_TARGET_SHIP1_AP_BONUS;//[S-DEF]
    public byte[] MATCH_TARGET_SHIP1_AP_BREAK_COUNT;//[S-DEF]
    /// <summary>
    /// BP group: same seven-array layout and types as the AP group above.
    /// </summary>
    public ushort[] MATCH_TARGET_SHIP1_BP_ID;//[S-DEF]
    public byte[] MATCH_TARGET_SHIP1_BP_LV;//[S-DEF]
    public ushort[] MATCH_TARGET_SHIP1_BP_SKILL_ID;//[S-DEF]
    public byte[] MATCH_TARGET_SHIP1_BP_SKILL_LV;//[S-DEF]
    public ushort[] MATCH_TARGET_SHIP1_BP_HIDDEN_SKILL_ID;//[S-DEF]
    public byte[] MATCH_TARGET_SHIP1_BP_BONUS;//[S-DEF]
    public byte[] MATCH_TARGET_SHIP1_BP_BREAK_COUNT;//[S-DEF]
    /// <summary>
    /// CP group: same seven-array layout as AP and BP. It is the last of the three groups in each
    /// ship.
    /// </summary>
    public ushort[] MATCH_TARGET_SHIP1_CP_ID;//[S-DEF]
    public byte[] MATCH_TARGET_SHIP1_CP_LV;//[S-DEF]
    public ushort[] MATCH_TARGET_SHIP1_CP_SKILL_ID;//[S-DEF]
    public byte[] MATCH_TARGET_SHIP1_CP_SKILL_LV;//[S-DEF]
    public ushort[] MATCH_TARGET_SHIP1_CP_HIDDEN_SKILL_ID;//[S-DEF]
    public byte[] MATCH_TARGET_SHIP1_CP_BONUS;//[S-DEF]
    public byte[] MATCH_TARGET_SHIP1_CP_BREAK_COUNT;//[S-DEF]
    public int[] MATCH_TARGET_SHIP1_EMBLEM_ID;//[S-DEF]
    /// <summary>
    /// The eleven ENHANCE_ arrays are all int, unlike the ushort and byte base stats above them.
    /// </summary>
    public int[] MATCH_TARGET_SHIP1_ENHANCE_NUM;//[S-DEF]
    public int[] MATCH_TARGET_SHIP1_ENHANCE_DUR;//[S-DEF]
    public int[] MATCH_TARGET_SHIP1_ENHANCE_CRUISE;//[S-DEF]
    public int[] MATCH_TARGET_SHIP1_ENHANCE_CARGO;//[S-DEF]
    public int[] MATCH_TARGET_SHIP1_ENHANCE_CREW;//[S-DEF]
    public int[] MATCH_TARGET_SHIP1_ENHANCE_ATTACK;//[S-DEF]
    public int[] MATCH_TARGET_SHIP1_ENHANCE_DEFENCE;//[S-DEF]
    public int[] MATCH_TARGET_SHIP1_ENHANCE_DEF_SHORT;//[S-DEF]
    public int[] MATCH_TARGET_SHIP1_ENHANCE_DEF_MIDDLE;//[S-DEF]
    public int[] MATCH_TARGET_SHIP1_ENHANCE_DEF_LONG;//[S-DEF]
    /// <summary>
    /// PARTS1_ADDITION to PARTS8_ADDITION pair by number with PARTS1 to PARTS8. Only the names link
    /// them; the getter copies each one on its own.
    /// </summary>
    public int[] MATCH_TARGET_SHIP1_PARTS1_ADDITION;//[S-DEF]
    public int[] MATCH_TARGET_SHIP1_PARTS2_ADDITION;//[S-DEF]
    public int[] MATCH_TARGET_SHIP1_PARTS3_ADDITION;//[S-DEF]
    public int[] MATCH_TARGET_SHIP1_PARTS4_ADDITION;//[S-DEF]
    public int[] MATCH_TARGET_SHIP1_PARTS5_ADDITION;//[S-DEF]
    public int[] MATCH_TARGET_SHIP1_PARTS6_ADDITION;//[S-DEF]
    public int[] MATCH_TARGET_SHIP1_PARTS7_ADDITION;//[S-DEF]
    public int[] MATCH_TARGET_SHIP1_PARTS8_ADDITION;//[S-DEF]
    /// <summary>
    /// Second ship block. Its layout and types match SHIP1's, and GET_MATCH_TARGET maps it to the
    /// SHIP2_ names.
    /// </summary>
    public ushort[] MATCH_TARGET_SHIP2_KIND;//[S-DEF]
    public string[] MATCH_TARGET_SHIP2_NAME;//[S-DEF]
    public ushort[] MATCH_TARGET_SHIP2_MAX_DURABILITY;//[S-DEF]
    public ushort[] MATCH_TARGET_SHIP2_MAX_CREW;//[S-DEF]
    public ushort[] MATCH_TARGET_SHIP2_ATTACK;//[S-DEF]
    public byte[] MATCH_TARGET_SHIP2_DEFENSE;//[S-DEF]
    public byte[] MATCH_TARGET_SHIP2_ATTR;//[S-DEF]
    public int[] MATCH_TARGET_SHIP2_SYMBOL_COLOR;//[S-DEF]
    public int[] MATCH_TARGET_SHIP2_SAIL_COLOR;//[S-DEF]
    public int[] MATCH_TARGET_SHIP2_BODY_COLOR;//[S-DEF]
    public ushort[] MATCH_TARGET_SHIP2_PARTS1;//[S-DEF]
    public ushort[] MATCH_TARGET_SHIP2_PARTS2;//[S-DEF]
    public ushort[] MATCH_TARGET_SHIP2_PARTS3;//[S-DEF]
    public ushort[] MATCH_TARGET_SHIP2_PARTS4;//[S-DEF]
    public ushort[] MATCH_TARGET_SHIP2_PARTS5;//[S-DEF]
    public ushort[] MATCH_TARGET_SHIP2_PARTS6;//[S-DEF]
    public ushort[] MATCH_TARGET_SHIP2_PARTS7;//[S-DEF]
    public ushort[] MATCH_TARGET_SHIP2_PARTS8;//[S-DEF]
    /// <summary>
    /// SHIP2's AP, BP and CP groups follow the same seven-array pattern as SHIP1's.
    /// </summary>
    public ushort[] MATCH_TARGET_SHIP2_AP_ID;//[S-DEF]
    public byte[] MATCH_TARGET_SHIP2_AP_LV;//[S-DEF]
    public ushort[] MATCH_TARGET_SHIP2_AP_SKILL_ID;//[S-DEF]
    public byte[] MATCH_TARGET_SHIP2_AP_SKILL_LV;//[S-DEF]
    public ushort[] MATCH_TARGET_SHIP2_AP_HIDDEN_SKILL_ID;//[S-DEF]
    public byte[] MATCH_TARGET_SHIP2_AP_BONUS;//[S-DEF]
    public byte[] MATCH_TARGET_SHIP2_AP_BREAK_COUNT;//[S-DEF]
    public ushort[] MATCH_TARGET_SHIP2_BP_ID;//[S-DEF]
    public byte[] MATCH_TARGET_SHIP2_BP_LV;//[S-DEF]
    public ushort[] MATCH_TARGET_SHIP2_BP_SKILL_ID;//[S-DEF]
    public byte[] MATCH_TARGET_SHIP2_BP_SKILL_LV;//[S-DEF]
    public ushort[] MATCH_TARGET_SHIP2_BP_HIDDEN_SKILL_ID;//[S-DEF]
    public byte[] MATCH_TARGET_SHIP2_BP_BONUS;//[S-DEF]
    public byte[] MATCH_TARGET_SHIP2_BP_BREAK_COUNT;//[S-DEF]
    public ushort[] MATCH_TARGET_SHIP2_CP_ID;//[S-DEF]
    public byte[] MATCH_TARGET_SHIP2_CP_LV;//[S-DEF]
    public ushort[] MATCH_TARGET_SHIP2_CP_SKILL_ID;//[S-DEF]
    public byte[] MATCH_TARGET_SHIP2_CP_SKILL_LV;//[S-DEF]
    public ushort[] MATCH_TARGET_SHIP2_CP_HIDDEN_SKILL_ID;//[S-DEF]
    public byte[] MATCH_TARGET_SHIP2_CP_BONUS;//[S-DEF]
    public byte[] MATCH_TARGET_SHIP2_CP_BREAK_COUNT;//[S-DEF]
    public int[] MATCH_TARGET_SHIP2_EMBLEM_ID;//[S-DEF]
    /// <summary>
    /// SHIP2's enhance arrays are ints, the same as SHIP1's.
    /// </summary>
    public int[] MATCH_TARGET_SHIP2_ENHANCE_NUM;//[S-DEF]
    public int[] MATCH_TARGET_SHIP2_ENHANCE_DUR;//[S-DEF]
    public int[] MATCH_TARGET_SHIP2_ENHANCE_CRUISE;//[S-DEF]
    public int[] MATCH_TARGET_SHIP2_ENHANCE_CARGO;//[S-DEF]
    public int[] MATCH_TARGET_SHIP2_ENHANCE_CREW;//[S-DEF]
    public int[] MATCH_TARGET_SHIP2_ENHANCE_ATTACK;//[S-DEF]
    public int[] MATCH_TARGET_SHIP2_ENHANCE_DEFENCE;//[S-DEF]
    public int[] MATCH_TARGET_SHIP2_ENHANCE_DEF_SHORT;//[S-DEF]
    public int[] MATCH_TARGET_SHIP2_ENHANCE_DEF_MIDDLE;//[S-DEF]
    public int[] MATCH_TARGET_SHIP2_ENHANCE_DEF_LONG;//[S-DEF]
    public int[] MATCH_TARGET_SHIP2_PARTS1_ADDITION;//[S-DEF]
    public int[] MATCH_TARGET_SHIP2_PARTS2_ADDITION;//[S-DEF]
    public int[] MATCH_TARGET_SHIP2_PARTS3_ADDITION;//[S-DEF]
    public int[] MATCH_TARGET_SHIP2_PARTS4_ADDITION;//[S-DEF]
    public int[] MATCH_TARGET_SHIP2_PARTS5_ADDITION;//[S-DEF]
    public int[] MATCH_TARGET_SHIP2_PARTS6_ADDITION;//[S-DEF]
    public int[] MATCH_TARGET_SHIP2_PARTS7_ADDITION;//[S-DEF]
    public int[] MATCH_TARGET_SHIP2_PARTS8_ADDITION;//[S-DEF]
    /// <summary>
    /// Third ship block. It mirrors SHIP1 and maps to the SHIP3_ names.
    /// </summary>
    public ushort[] MATCH_TARGET_SHIP3_KIND;//[S-DEF]
    public string[] MATCH_TARGET_SHIP3_NAME;//[S-DEF]
    public ushort[] MATCH_TARGET_SHIP3_MAX_DURABILITY;//[S-DEF]
    public ushort[] MATCH_TARGET_SHIP3_MAX_CREW;//[S-DEF]
    public ushort[] MATCH_TARGET_SHIP3_ATTACK;//[S-DEF]
    public byte[] MATCH_TARGET_SHIP3_DEFENSE;//[S-DEF]
    public byte[] MATCH_TARGET_SHIP3_ATTR;//[S-DEF]
    public int[] MATCH_TARGET_SHIP3_SYMBOL_COLOR;//[S-DEF]
    public int[] MATCH_TARGET_SHIP3_SAIL_COLOR;//[S-DEF]
    public int[] MATCH_TARGET_SHIP3_BODY_COLOR;//[S-DEF]
    public ushort[] MATCH_TARGET_SHIP3_PARTS1;//[S-DEF]
    public ushort[] MATCH_TARGET_SHIP3_PARTS2;//[S-DEF]
    public ushort[] MATCH_TARGET_SHIP3_PARTS3;//[S-DEF]
    public ushort[] MATCH_TARGET_SHIP3_PARTS4;//[S-DEF]
    public ushort[] MATCH_TARGET_SHIP3_PARTS5;//[S-DEF]
    public ushort[] MATCH_TARGET_SHIP3_PARTS6;//[S-DEF]
    public ushort[] MATCH_TARGET_SHIP3_PARTS7;//[S-DEF]
    public ushort[] MATCH_TARGET_SHIP3_PARTS8;//[S-DEF]
    /// <summary>
    /// SHIP3's AP, BP and CP groups start here and keep the same order and element types.
    /// </summary>
    public ushort[] MATCH_TARGET_SHIP3_AP_ID;//[S-DEF]
    public byte[] MATCH_TARGET_SHIP3_AP_LV;//[S-DEF]
    public ushort[] MATCH_TARGET_SHIP3_AP_SKILL_ID;//[S-DEF]
    public byte[] MATCH_TARGET_SHIP3_AP_SKILL_LV;//[S-DEF]
    public ushort[] MATCH_TARGET_SHIP3_AP_HIDDEN_SKILL_ID;//[S-DEF]
    public byte[] MATCH_TARGET_SHIP3_AP_BONUS;//[S-DEF]
    public byte[] MATCH_TARGET_SHIP3_AP_BREAK_COUNT;//[S-DEF]
    public ushort[] MATCH_TARGET_SHIP3_BP_ID;//[S-DEF]
    public byte[] MATCH_TARGET_SHIP3_BP_LV;//[S-DEF]
    public ushort[] MATCH_TARGET_SHIP3_BP_SKILL_ID;//[S-DEF]
    public byte[] MATCH_TARGET_SHIP3_BP_SKILL_LV;//[S-DEF]
    public ushort[] MATCH_TARGET_SHIP3_BP_HIDDEN_SKILL_ID;//[S-DEF]
    public byte[] MATCH_TARGET_SHIP3_BP_BONUS;//[S-DEF]
    public byte[] MATCH_TARGET_SHIP3_BP_BREAK_COUNT;//[S-DEF]
    public ushort[] MATCH_TARGET_SHIP3_CP_ID;//[S-DEF]
    public byte[] MATCH_TARGET_SHIP3_CP_LV;//[S-DEF]
    public ushort[] MATCH_TARGET_SHIP3_CP_SKILL_ID;//[S-DEF]
    public byte[] MATCH_TARGET_SHIP3_CP_SKILL_LV;//[S-DEF]
    public ushort[] MATCH_TARGET_SHIP3_CP_HIDDEN_SKILL_ID;//[S-DEF]
    public byte[] MATCH_TARGET_SHIP3_CP_BONUS;//[S-DEF]
    public byte[] MATCH_TARGET_SHIP3_CP_BREAK_COUNT;//[S-DEF]
    public int[] MATCH_TARGET_SHIP3_EMBLEM_ID;//[S-DEF]
    public int[] MATCH_TARGET_SHIP3_ENHANCE_NUM;//[S-DEF]
    public int[] MATCH_TARGET_SHIP3_ENHANCE_DUR;//[S-DEF]
    public int[] MATCH_TARGET_SHIP3_ENHANCE_CRUISE;//[S-DEF]
    public int[] MATCH_TARGET_SHIP3_ENHANCE_CARGO;//[S-DEF]
    public int[] MATCH_TARGET_SHIP3_ENHANCE_CREW;//[S-DEF]
    public int[] MATCH_TARGET_SHIP3_ENHANCE_ATTACK;//[S-DEF]
    public int[] MATCH_TARGET_SHIP3_ENHANCE_DEFENCE;//[S-DEF]
    public int[] MATCH_TARGET_SHIP3_ENHANCE_DEF_SHORT;//[S-DEF]
    public int[] MATCH_TARGET_SHIP3_ENHANCE_DEF_MIDDLE;//[S-DEF]
    public int[] MATCH_TARGET_SHIP3_ENHANCE_DEF_LONG;//[S-DEF]
    public int[] MATCH_TARGET_SHIP3_PARTS1_ADDITION;//[S-DEF]
    public int[] MATCH_TARGET_SHIP3_PARTS2_ADDITION;//[S-DEF]
    public int[] MATCH_TARGET_SHIP3_PARTS3_ADDITION;//[S-DEF]
    public int[] MATCH_TARGET_SHIP3_PARTS4_ADDITION;//[S-DEF]
    public int[] MATCH_TARGET_SHIP3_PARTS5_ADDITION;//[S-DEF]
    public int[] MATCH_TARGET_SHIP3_PARTS6_ADDITION;//[S-DEF]
    public int[] MATCH_TARGET_SHIP3_PARTS7_ADDITION;//[S-DEF]
    public int[] MATCH_TARGET_SHIP3_PARTS8_ADDITION;//[S-DEF]
    /// <summary>
    /// Fourth and last ship block. It mirrors SHIP1 and maps to the SHIP4_ names.
    /// </summary>
    public ushort[] MATCH_TARGET_SHIP4_KIND;//[S-DEF]
    public string[] MATCH_TARGET_SHIP4_NAME;//[S-DEF]
    public ushort[] MATCH_TARGET_SHIP4_MAX_DURABILITY;//[S-DEF]
    public ushort[] MATCH_TARGET_SHIP4_MAX_CREW;//[S-DEF]
    public ushort[] MATCH_TARGET_SHIP4_ATTACK;//[S-DEF]
    public byte[] MATCH_TARGET_SHIP4_DEFENSE;//[S-DEF]
    public byte[] MATCH_TARGET_SHIP4_ATTR;//[S-DEF]
    public int[] MATCH_TARGET_SHIP4_SYMBOL_COLOR;//[S-DEF]
    public int[] MATCH_TARGET_SHIP4_SAIL_COLOR;//[S-DEF]
    public int[] MATCH_TARGET_SHIP4_BODY_COLOR;//[S-DEF]
    public ushort[] MATCH_TARGET_SHIP4_PARTS1;//[S-DEF]
    public ushort[] MATCH_TARGET_SHIP4_PARTS2;//[S-DEF]
    public ushort[] MATCH_TARGET_SHIP4_PARTS3;//[S-DEF]
    public ushort[] MATCH_TARGET_SHIP4_PARTS4;//[S-DEF]
    public ushort[] MATCH_TARGET_SHIP4_PARTS5;//[S-DEF]
    public ushort[] MATCH_TARGET_SHIP4_PARTS6;//[S-DEF]
    public ushort[] MATCH_TARGET_SHIP4_PARTS7;//[S-DEF]
    public ushort[] MATCH_TARGET_SHIP4_PARTS8;//[S-DEF]
    /// <summary>
    /// SHIP4's AP, BP and CP groups start here and keep the same order and element types.
    /// </summary>
    public ushort[] MATCH_TARGET_SHIP4_AP_ID;//[S-DEF]
    public byte[] MATCH_TARGET_SHIP4_AP_LV;//[S-DEF]
    public ushort[] MATCH_TARGET_SHIP4_AP_SKILL_ID;//[S-DEF]
    public byte[] MATCH_TARGET_SHIP4_AP_SKILL_LV;//[S-DEF]
    public ushort[] MATCH_TARGET_SHIP4_AP_HIDDEN_SKILL_ID;//[S-DEF]
    public byte[] MATCH_TARGET_SHIP4_AP_BONUS;//[S-DEF]
    public byte[] MATCH_TARGET_SHIP4_AP_BREAK_COUNT;//[S-DEF]
    public ushort[] MATCH_TARGET_SHIP4_BP_ID;//[S-DEF]
    public byte[] MATCH_TARGET_SHIP4_BP_LV;//[S-DEF]
    public ushort[] MATCH_TARGET_SHIP4_BP_SKILL_ID;//[S-DEF]
    public byte[] MATCH_TARGET_SHIP4_BP_SKILL_LV;//[S-DEF]
    public ushort[] MATCH_TARGET_SHIP4_BP_HIDDEN_SKILL_ID;//[S-DEF]
    public byte[] MATCH_TARGET_SHIP4_BP_BONUS;//[S-DEF]
    public byte[] MATCH_TARGET_SHIP4_BP_BREAK_COUNT;//[S-DEF]
    public ushort[] MATCH_TARGET_SHIP4_CP_ID;//[S-DEF]
    public byte[] MATCH_TARGET_SHIP4_CP_LV;//[S-DEF]
    public ushort[] MATCH_TARGET_SHIP4_CP_SKILL_ID;//[S-DEF]
    public byte[] MATCH_TARGET_SHIP4_CP_SKILL_LV;//[S-DEF]
    public ushort[] MATCH_TARGET_SHIP4_CP_HIDDEN_SKILL_ID;//[S-DEF]
    public byte[] MATCH_TARGET_SHIP4_CP_BONUS;//[S-DEF]
    public byte[] MATCH_TARGET_SHIP4_CP_BREAK_COUNT;//[S-DEF]
    public int[] MATCH_TARGET_SHIP4_EMBLEM_ID;//[S-DEF]
    public int[] MATCH_TARGET_SHIP4_ENHANCE_NUM;//[S-DEF]
    public int[] MATCH_TARGET_SHIP4_ENHANCE_DUR;//[S-DEF]
    public int[] MATCH_TARGET_SHIP4_ENHANCE_CRUISE;//[S-DEF]
    public int[] MATCH_TARGET_SHIP4_ENHANCE_CARGO;//[S-DEF]
    public int[] MATCH_TARGET_SHIP4_ENHANCE_CREW;//[S-DEF]
    public int[] MATCH_TARGET_SHIP4_ENHANCE_ATTACK;//[S-DEF]
    public int[] MATCH_TARGET_SHIP4_ENHANCE_DEFENCE;//[S-DEF]
    public int[] MATCH_TARGET_SHIP4_ENHANCE_DEF_SHORT;//[S-DEF]
    public int[] MATCH_TARGET_SHIP4_ENHANCE_DEF_MIDDLE;//[S-DEF]
    public int[] MATCH_TARGET_SHIP4_ENHANCE_DEF_LONG;//[S-DEF]
    public int[] MATCH_TARGET_SHIP4_PARTS1_ADDITION;//[S-DEF]
    public int[] MATCH_TARGET_SHIP4_PARTS2_ADDITION;//[S-DEF]
    public int[] MATCH_TARGET_SHIP4_PARTS3_ADDITION;//[S-DEF]
    public int[] MATCH_TARGET_SHIP4_PARTS4_ADDITION;//[S-DEF]
    public int[] MATCH_TARGET_SHIP4_PARTS5_ADDITION;//[S-DEF]
    public int[] MATCH_TARGET_SHIP4_PARTS6_ADDITION;//[S-DEF]
    public int[] MATCH_TARGET_SHIP4_PARTS7_ADDITION;//[S-DEF]
    /// <summary>
    /// This is the last field GET_MATCH_TARGET reads. It closes the SHIP4 block.
    /// </summary>
    public int[] MATCH_TARGET_SHIP4_PARTS8_ADDITION;//[S-DEF]

    /// <summary>
    /// GET_MATCH_EVENT_BASIC copies these three bytes as LEAGUE, BOSS_PROB and RANK. Each can hold
    /// 0 through 255.
    /// </summary>
    public byte MATCH_EVENT_BASIC_LEAGUE;
    /// <summary>
    /// GET_MATCH_EVENT_BASIC returns this as BOSS_PROB, unscaled.
    /// </summary>
    public byte MATCH_EVENT_BASIC_BOSS_PROB;
    /// <summary>
    /// GET_MATCH_EVENT_BASIC returns this as RANK.
    /// </summary>
    public byte MATCH_EVENT_BASIC_RANK;

    //戦利品ドロップ報酬を修正
    public ushort CREW_NUM;

    //宝箱情報を反映
    public ushort[] TREASURE_MAP_ID;//[S-DEF]
    /// <summary>
    /// GET_TREASURE_MAP copies seventeen TREASURE_MAP_ arrays under their names without the prefix.
    /// This one goes out as CHART_ID.
    /// </summary>
    public ushort[] TREASURE_MAP_CHART_ID;//[S-DEF]
    /// <summary>
    /// GET_TREASURE_MAP returns this as GRADE, a byte per entry.
    /// </summary>
    public byte[] TREASURE_MAP_GRADE;//[S-DEF]
    /// <summary>
    /// GET_TREASURE_MAP returns this as TREASURE_KIND.
    /// </summary>
    public byte[] TREASURE_MAP_TREASURE_KIND;//[S-DEF]
    /// <summary>
    /// TREASURE_ID1 to TREASURE_ID5 are five separate ushort arrays, copied one by one, not merged
    /// into one list.
    /// </summary>
    public ushort[] TREASURE_MAP_TREASURE_ID1;//[S-DEF]
    public ushort[] TREASURE_MAP_TREASURE_ID2;//[S-DEF]
    public ushort[] TREASURE_MAP_TREASURE_ID3;//[S-DEF]
    public ushort[] TREASURE_MAP_TREASURE_ID4;//[S-DEF]
    public ushort[] TREASURE_MAP_TREASURE_ID5;//[S-DEF]
    /// <summary>
    /// GET_TREASURE_MAP returns this as FAKE_FLAG. It is a byte array, not bool.
    /// </summary>
    public byte[] TREASURE_MAP_FAKE_FLAG;//[S-DEF]
    /// <summary>
    /// GET_TREASURE_MAP returns this as STATUS.
    /// </summary>
    public byte[] TREASURE_MAP_STATUS;//[S-DEF]
    /// <summary>
    /// The find dates stay as text. GET_TREASURE_MAP passes them on as FIND_DATE without parsing
    /// them.
    /// </summary>
    public string[] TREASURE_MAP_FIND_DATE;//[S-DEF]
    /// <summary>
    /// GET_TREASURE_MAP returns this as POINT_ID. This is a ushort array, while FLEET_POINT_ID is
    /// an int, so the two differ in range.
    /// </summary>
    public ushort[] TREASURE_MAP_POINT_ID;//[S-DEF]
    /// <summary>
    /// GET_TREASURE_MAP returns this as SALVAGE_PROGRESS, a byte per entry from 0 to 255.
    /// </summary>
    public byte[] TREASURE_MAP_SALVAGE_PROGRESS;//[S-DEF]
    /// <summary>
    /// GET_TREASURE_MAP returns this as OBTAIN_REASON_ID.
    /// </summary>
    public byte[] TREASURE_MAP_OBTAIN_REASON_ID;//[S-DEF]
    /// <summary>
    /// GET_TREASURE_MAP returns this as LATEST_FLAG.
    /// </summary>
    public byte[] TREASURE_MAP_LATEST_FLAG;//[S-DEF]
    /// <summary>
    /// This is the last field GET_TREASURE_MAP reads. It is an int array, matching the width of
    /// QUEST_ID.
    /// </summary>
    public int[] TREASURE_MAP_QUEST_ID;//[S-DEF]

    //海上捜索状況を反映
    public int SEA_SEARCH_SALVAGE_POINT;
    /// <summary>
    /// GET_SEA_SEARCH copies eleven SEA_SEARCH_ scalars under their names without the prefix. This
    /// ushort goes out as TOWING_STATUS.
    /// </summary>
    public ushort SEA_SEARCH_TOWING_STATUS;
    /// <summary>
    /// GET_SEA_SEARCH returns this as FISHING_TARGET_ID.
    /// </summary>
    public ushort SEA_SEARCH_FISHING_TARGET_ID;
    /// <summary>
    /// GET_SEA_SEARCH returns this as FISHING_PROGRESS, a single byte from 0 to 255.
    /// </summary>
    public byte SEA_SEARCH_FISHING_PROGRESS;
    /// <summary>
    /// The start date is kept as a string and passed on without parsing.
    /// </summary>
    public string SEA_SEARCH_FISHING_START_DATE;
    /// <summary>
    /// GET_SEA_SEARCH returns this as UNLOCK_CNT, a ushort count.
    /// </summary>
    public ushort SEA_SEARCH_UNLOCK_CNT;
    /// <summary>
    /// GET_SEA_SEARCH returns this as DAILY_FISHING_TREASURE_CNT. Being a byte, it cannot exceed
    /// 255.
    /// </summary>
    public byte SEA_SEARCH_DAILY_FISHING_TREASURE_CNT;
    /// <summary>
    /// This date is also passed on as text, and is not compared with the start date here.
    /// </summary>
    public string SEA_SEARCH_LAST_FISHING_TREASURE_GET_DATE;
    /// <summary>
    /// The length and weight ratios are single bytes, copied as LENGTH_RATIO and WEIGHT_RATIO.
    /// </summary>
    public byte SEA_SEARCH_LENGTH_RATIO;
    public byte SEA_SEARCH_WEIGHT_RATIO;
    /// <summary>
    /// This is the last field GET_SEA_SEARCH reads. It goes out as FISH_CHARACTER.
    /// </summary>
    public byte SEA_SEARCH_FISH_CHARACTER;

    //イベント戦闘規制状態を反映
    public byte RESTRICTION;

	/// <summary>
	/// The constructor has an empty body, so every array field starts as null and every number at 0
	/// until assigned from outside.
	/// </summary>
	public S_RECV_EVENT_DIFFICULTY_EXEC_DATA(){}

    //海図情報を取得
    public S_UT_SEAMAP GET_SEAMAP()
    {
        // A new S_UT_SEAMAP on each call, holding only SLOT.
        return new S_UT_SEAMAP()
        {
            SLOT = SEAMAP_SLOT
        };
    }

    //海図座標情報を取得
    public S_UT_POINT GET_POINT()
    {
        // Builds the point group from three arrays. If a field is still null, the result gets null
        // for that member.
        return new S_UT_POINT()
        {
            INDEX = POINT_INDEX,
            DISCOVER = POINT_DISCOVER,
            ALLIANCE = POINT_ALLIANCE
        };
    }

    //所持アイテムを取得
    public S_UT_ITEM GET_ITEM()
    {
        // Builds the item group from two arrays, with no merging or summing of duplicate ids.
        return new S_UT_ITEM()
        {
            ID = ITEM_ID,
            NUM = ITEM_NUM
        };
    }

    //受注クエストを取得
    public S_UT_QUEST GET_QUEST()
    {
        // Copies all six quest arrays as they are. No dates are parsed and no lengths are
        // compared.
        return new S_UT_QUEST()
        {
            ID = QUEST_ID,
            PROC = QUEST_PROC,
            RESULT = QUEST_RESULT,
            PARAM = QUEST_PARAM,
            CLEAR_ID = QUEST_CLEAR_ID,
            ACCEPT_DATE = QUEST_ACCEPT_DATE
        };
    }

    //進行中の海戦情報を取得
    public S_UT_BATTLE_INFO GET_BATTLE_INFO()
    {
        // Copies the two battle info arrays.
        return new S_UT_BATTLE_INFO()
        {
            POINT_ID = BATTLE_INFO_POINT_ID,
            DECK_ID = BATTLE_INFO_DECK_ID
        };
    }

    //海図情報（地形）を取得
    public S_UT_CHARTDATA GET_CHARTDATA()
    {
        // Copies the five chart data arrays under their names without the prefix.
        return new S_UT_CHARTDATA()
        {
            ID = CHARTDATA_ID,
            FLAG = CHARTDATA_FLAG,
            DANGER = CHARTDATA_DANGER,
            DOMINATION_FLAG = CHARTDATA_DOMINATION_FLAG,
            DOMINATION_DEGREE = CHARTDATA_DOMINATION_DEGREE
        };
    }

    //艦隊情報を取得
    public S_UT_FLEET GET_FLEET()
    {
        // Copies the fleet's scalars and arrays together. The scalars are copied by value, so
        // changing a field afterwards does not change an object already returned.
        return new S_UT_FLEET()
        {
            POINT_ID = FLEET_POINT_ID,
            SEAMAP_ID = FLEET_SEAMAP_ID,
            STAY_X = FLEET_STAY_X,
            STAY_Y = FLEET_STAY_Y,
            FORMATION = FLEET_FORMATION,
            ACTIVE = FLEET_ACTIVE,
            SHIP_UID = FLEET_SHIP_UID,
            CAP_UID_AP = FLEET_CAP_UID_AP,
            CAP_UID_CP = FLEET_CAP_UID_CP,
            CAP_UID_BP = FLEET_CAP_UID_BP,
            MORAL = FLEET_MORAL,
            LAST_PONT_ID = FLEET_LAST_PONT_ID,
            SNEAK_FLAG = FLEET_SNEAK_FLAG,
            OFFICER_COLLECTION_ID = FLEET_OFFICER_COLLECTION_ID
        };
    }

    //イベント状態を取得
    public S_UT_EVENT_STATE GET_EVENT_STATE()
    {
        // Copies the event state fields. V_COUNTER here comes from EVENT_STATE_V_COUNTER.
        return new S_UT_EVENT_STATE()
        {
            EVENT_ID = EVENT_STATE_EVENT_ID,
            RANK_TOTAL = EVENT_STATE_RANK_TOTAL,
            RANK_DEFEAT = EVENT_STATE_RANK_DEFEAT,
            RANK_TREASURE = EVENT_STATE_RANK_TREASURE,
            RANK_INVEST = EVENT_STATE_RANK_INVEST,
            RANK_CATE = EVENT_STATE_RANK_CATE,
            POINT_DEFEAT = EVENT_STATE_POINT_DEFEAT,
            POINT_TREASURE = EVENT_STATE_POINT_TREASURE,
            POINT_INVEST = EVENT_STATE_POINT_INVEST,
            POINT_CATE = EVENT_STATE_POINT_CATE,
            REWARD_DEFEAT = EVENT_STATE_REWARD_DEFEAT,
            REWARD_TREASURE = EVENT_STATE_REWARD_TREASURE,
            REWARD_INVEST = EVENT_STATE_REWARD_INVEST,
            REWARD_CATE = EVENT_STATE_REWARD_CATE,
            CLEAR_STEP = EVENT_STATE_CLEAR_STEP,
            CLEAR_DEGREE = EVENT_STATE_CLEAR_DEGREE,
            REWARD_RANKING = EVENT_STATE_REWARD_RANKING,
            V_COUNTER = EVENT_STATE_V_COUNTER,
            EVENT_LOT_POINT = EVENT_STATE_EVENT_LOT_POINT,
            BOX_STEP = EVENT_STATE_BOX_STEP,
            LIMITED_ITEM_NUM = EVENT_STATE_LIMITED_ITEM_NUM,
            RAID_BOSS_REWARD = EVENT_STATE_RAID_BOSS_REWARD,
            ENHANCE_FLAG = EVENT_STATE_ENHANCE_FLAG
        };  
    }

    //イベント攻略情報を更新
    public S_UT_EVENT_ENEMY GET_EVENT_ENEMY()
    {
        // Builds the event enemy group from one int, two arrays and one ushort.
        return new S_UT_EVENT_ENEMY()
        {
            DECKID = EVENT_ENEMY_DECKID,
            DURABILITY = EVENT_ENEMY_DURABILITY,
            CREW = EVENT_ENEMY_CREW,
            CLEAR_STEP = EVENT_ENEMY_CLEAR_STEP
        };
    }

    //マッチング攻略情報を更新
    public S_UT_MATCH_BASIC GET_MATCH_BASIC()
    {
        // Copies the nine match basic values. No win rate or other derived value is computed.
        return new S_UT_MATCH_BASIC()
        {
            BTL_PT = MATCH_BASIC_BTL_PT,
            BTL_PT_RECOVER = MATCH_BASIC_BTL_PT_RECOVER,
            RATING = MATCH_BASIC_RATING,
            FERVER_KIND = MATCH_BASIC_FERVER_KIND,
            FERVER_END = MATCH_BASIC_FERVER_END,
            BTL_SCORE = MATCH_BASIC_BTL_SCORE,
            BTL_COUNT = MATCH_BASIC_BTL_COUNT,
            BTL_WIN = MATCH_BASIC_BTL_WIN,
            BTL_LOSE = MATCH_BASIC_BTL_LOSE
        };
    }

    //マッチング対戦相手情報を更新
    public S_UT_MATCH_TARGET GET_MATCH_TARGET()
    {
        // Copies the four player arrays, then SHIP1 through SHIP4 in declaration order. A missing
        // or misspelled line leaves that member at whatever default S_UT_MATCH_TARGET gives it.
        return new S_UT_MATCH_TARGET()
        {
            PLAYER_ID = MATCH_TARGET_PLAYER_ID,
            PLAYER_LV = MATCH_TARGET_PLAYER_LV,
            PLAYER_NAME = MATCH_TARGET_PLAYER_NAME,
            PLAYER_NATION = MATCH_TARGET_PLAYER_NATION,
            SHIP1_KIND = MATCH_TARGET_SHIP1_KIND,
            SHIP1_NAME = MATCH_TARGET_SHIP1_NAME,
            SHIP1_MAX_DURABILITY = MATCH_TARGET_SHIP1_MAX_DURABILITY,
            SHIP1_MAX_CREW = MATCH_TARGET_SHIP1_MAX_CREW,
            SHIP1_ATTACK = MATCH_TARGET_SHIP1_ATTACK,
            SHIP1_DEFENSE = MATCH_TARGET_SHIP1_DEFENSE,
            SHIP1_ATTR = MATCH_TARGET_SHIP1_ATTR,
            SHIP1_SYMBOL_COLOR = MATCH_TARGET_SHIP1_SYMBOL_COLOR,
            SHIP1_SAIL_COLOR = MATCH_TARGET_SHIP1_SAIL_COLOR,
            SHIP1_BODY_COLOR = MATCH_TARGET_SHIP1_BODY_COLOR,
            SHIP1_PARTS1 = MATCH_TARGET_SHIP1_PARTS1,
            SHIP1_PARTS2 = MATCH_TARGET_SHIP1_PARTS2,
            SHIP1_PARTS3 = MATCH_TARGET_SHIP1_PARTS3,
            SHIP1_PARTS4 = MATCH_TARGET_SHIP1_PARTS4,
            SHIP1_PARTS5 = MATCH_TARGET_SHIP1_PARTS5,
            SHIP1_PARTS6 = MATCH_TARGET_SHIP1_PARTS6,
            SHIP1_PARTS7 = MATCH_TARGET_SHIP1_PARTS7,
            SHIP1_PARTS8 = MATCH_TARGET_SHIP1_PARTS8,
            SHIP1_AP_ID = MATCH_TARGET_SHIP1_AP_ID,
            SHIP1_AP_LV = MATCH_TARGET_SHIP1_AP_LV,
            SHIP1_AP_SKILL_ID = MATCH_TARGET_SHIP1_AP_SKILL_ID,
            SHIP1_AP_SKILL_LV = MATCH_TARGET_SHIP1_AP_SKILL_LV,
            SHIP1_AP_HIDDEN_SKILL_ID = MATCH_TARGET_SHIP1_AP_HIDDEN_SKILL_ID,
            SHIP1_AP_BONUS = MATCH_TARGET_SHIP1_AP_BONUS,
            SHIP1_AP_BREAK_COUNT = MATCH_TARGET_SHIP1_AP_BREAK_COUNT,
            SHIP1_BP_ID = MATCH_TARGET_SHIP1_BP_ID,
            SHIP1_BP_LV = MATCH_TARGET_SHIP1_BP_LV,
            SHIP1_BP_SKILL_ID = MATCH_TARGET_SHIP1_BP_SKILL_ID,
            SHIP1_BP_SKILL_LV = MATCH_TARGET_SHIP1_BP_SKILL_LV,
            SHIP1_BP_HIDDEN_SKILL_ID = MATCH_TARGET_SHIP1_BP_HIDDEN_SKILL_ID,
            SHIP1_BP_BONUS = MATCH_TARGET_SHIP1_BP_BONUS,
            SHIP1_BP_BREAK_COUNT = MATCH_TARGET_SHIP1_BP_BREAK_COUNT,
            SHIP1_CP_ID = MATCH_TARGET_SHIP1_CP_ID,
            SHIP1_CP_LV = MATCH_TARGET_SHIP1_CP_LV,
            SHIP1_CP_SKILL_ID = MATCH_TARGET_SHIP1_CP_SKILL_ID,
            SHIP1_CP_SKILL_LV = MATCH_TARGET_SHIP1_CP_SKILL_LV,
            SHIP1_CP_HIDDEN_SKILL_ID = MATCH_TARGET_SHIP1_CP_HIDDEN_SKILL_ID,
            SHIP1_CP_BONUS = MATCH_TARGET_SHIP1_CP_BONUS,
            SHIP1_CP_BREAK_COUNT = MATCH_TARGET_SHIP1_CP_BREAK_COUNT,
            SHIP1_EMBLEM_ID = MATCH_TARGET_SHIP1_EMBLEM_ID,
            SHIP1_ENHANCE_NUM = MATCH_TARGET_SHIP1_ENHANCE_NUM,
            SHIP1_ENHANCE_DUR = MATCH_TARGET_SHIP1_ENHANCE_DUR,
            SHIP1_ENHANCE_CRUISE = MATCH_TARGET_SHIP1_ENHANCE_CRUISE,
            SHIP1_ENHANCE_CARGO = MATCH_TARGET_SHIP1_ENHANCE_CARGO,
            SHIP1_ENHANCE_CREW = MATCH_TARGET_SHIP1_ENHANCE_CREW,
            SHIP1_ENHANCE_ATTACK = MATCH_TARGET_SHIP1_ENHANCE_ATTACK,
            SHIP1_ENHANCE_DEFENCE = MATCH_TARGET_SHIP1_ENHANCE_DEFENCE,
            SHIP1_ENHANCE_DEF_SHORT = MATCH_TARGET_SHIP1_ENHANCE_DEF_SHORT,
            SHIP1_ENHANCE_DEF_MIDDLE = MATCH_TARGET_SHIP1_ENHANCE_DEF_MIDDLE,
            SHIP1_ENHANCE_DEF_LONG = MATCH_TARGET_SHIP1_ENHANCE_DEF_LONG,
            SHIP1_PARTS1_ADDITION = MATCH_TARGET_SHIP1_PARTS1_ADDITION,
            SHIP1_PARTS2_ADDITION = MATCH_TARGET_SHIP1_PARTS2_ADDITION,
            SHIP1_PARTS3_ADDITION = MATCH_TARGET_SHIP1_PARTS3_ADDITION,
            SHIP1_PARTS4_ADDITION = MATCH_TARGET_SHIP1_PARTS4_ADDITION,
            SHIP1_PARTS5_ADDITION = MATCH_TARGET_SHIP1_PARTS5_ADDITION,
            SHIP1_PARTS6_ADDITION = MATCH_TARGET_SHIP1_PARTS6_ADDITION,
            SHIP1_PARTS7_ADDITION = MATCH_TARGET_SHIP1_PARTS7_ADDITION,
            SHIP1_PARTS8_ADDITION = MATCH_TARGET_SHIP1_PARTS8_ADDITION,
            SHIP2_KIND = MATCH_TARGET_SHIP2_KIND,
            SHIP2_NAME = MATCH_TARGET_SHIP2_NAME,
            SHIP2_MAX_DURABILITY = MATCH_TARGET_SHIP2_MAX_DURABILITY,
            SHIP2_MAX_CREW = MATCH_TARGET_SHIP2_MAX_CREW,
            SHIP2_ATTACK = MATCH_TARGET_SHIP2_ATTACK,
            SHIP2_DEFENSE = MATCH_TARGET_SHIP2_DEFENSE,
            SHIP2_ATTR = MATCH_TARGET_SHIP2_ATTR,
            SHIP2_SYMBOL_COLOR = MATCH_TARGET_SHIP2_SYMBOL_COLOR,
            SHIP2_SAIL_COLOR = MATCH_TARGET_SHIP2_SAIL_COLOR,
            SHIP2_BODY_COLOR = MATCH_TARGET_SHIP2_BODY_COLOR,
            SHIP2_PARTS1 = MATCH_TARGET_SHIP2_PARTS1,
            SHIP2_PARTS2 = MATCH_TARGET_SHIP2_PARTS2,
            SHIP2_PARTS3 = MATCH_TARGET_SHIP2_PARTS3,
            SHIP2_PARTS4 = MATCH_TARGET_SHIP2_PARTS4,
            SHIP2_PARTS5 = MATCH_TARGET_SHIP2_PARTS5,
            SHIP2_PARTS6 = MATCH_TARGET_SHIP2_PARTS6,
            SHIP2_PARTS7 = MATCH_TARGET_SHIP2_PARTS7,
            SHIP2_PARTS8 = MATCH_TARGET_SHIP2_PARTS8,
            SHIP2_AP_ID = MATCH_TARGET_SHIP2_AP_ID,
            SHIP2_AP_LV = MATCH_TARGET_SHIP2_AP_LV,
            SHIP2_AP_SKILL_ID = MATCH_TARGET_SHIP2_AP_SKILL_ID,
            SHIP2_AP_SKILL_LV = MATCH_TARGET_SHIP2_AP_SKILL_LV,
            SHIP2_AP_HIDDEN_SKILL_ID = MATCH_TARGET_SHIP2_AP_HIDDEN_SKILL_ID,
            SHIP2_AP_BONUS = MATCH_TARGET_SHIP2_AP_BONUS,
            SHIP2_AP_BREAK_COUNT = MATCH_TARGET_SHIP2_AP_BREAK_COUNT,
            SHIP2_BP_ID = MATCH_TARGET_SHIP2_BP_ID,
            SHIP2_BP_LV = MATCH_TARGET_SHIP2_BP_LV,
            SHIP2_BP_SKILL_ID = MATCH_TARGET_SHIP2_BP_SKILL_ID,
            SHIP2_BP_SKILL_LV = MATCH_TARGET_SHIP2_BP_SKILL_LV,
            SHIP2_BP_HIDDEN_SKILL_ID = MATCH_TARGET_SHIP2_BP_HIDDEN_SKILL_ID,
            SHIP2_BP_BONUS = MATCH_TARGET_SHIP2_BP_BONUS,
            SHIP2_BP_BREAK_COUNT = MATCH_TARGET_SHIP2_BP_BREAK_COUNT,
            SHIP2_CP_ID = MATCH_TARGET_SHIP2_CP_ID,
            SHIP2_CP_LV = MATCH_TARGET_SHIP2_CP_LV,
            SHIP2_CP_SKILL_ID = MATCH_TARGET_SHIP2_CP_SKILL_ID,
            SHIP2_CP_SKILL_LV = MATCH_TARGET_SHIP2_CP_SKILL_LV,
            SHIP2_CP_HIDDEN_SKILL_ID = MATCH_TARGET_SHIP2_CP_HIDDEN_SKILL_ID,
            SHIP2_CP_BONUS = MATCH_TARGET_SHIP2_CP_BONUS,
            SHIP2_CP_BREAK_COUNT = MATCH_TARGET_SHIP2_CP_BREAK_COUNT,
            SHIP2_EMBLEM_ID = MATCH_TARGET_SHIP2_EMBLEM_ID,
            SHIP2_ENHANCE_NUM = MATCH_TARGET_SHIP2_ENHANCE_NUM,
            SHIP2_ENHANCE_DUR = MATCH_TARGET_SHIP2_ENHANCE_DUR,
            SHIP2_ENHANCE_CRUISE = MATCH_TARGET_SHIP2_ENHANCE_CRUISE,
            SHIP2_ENHANCE_CARGO = MATCH_TARGET_SHIP2_ENHANCE_CARGO,
            SHIP2_ENHANCE_CREW = MATCH_TARGET_SHIP2_ENHANCE_CREW,
            SHIP2_ENHANCE_ATTACK = MATCH_TARGET_SHIP2_ENHANCE_ATTACK,
            SHIP2_ENHANCE_DEFENCE = MATCH_TARGET_SHIP2_ENHANCE_DEFENCE,
            SHIP2_ENHANCE_DEF_SHORT = MATCH_TARGET_SHIP2_ENHANCE_DEF_SHORT,
            SHIP2_ENHANCE_DEF_MIDDLE = MATCH_TARGET_SHIP2_ENHANCE_DEF_MIDDLE,
            SHIP2_ENHANCE_DEF_LONG = MATCH_TARGET_SHIP2_ENHANCE_DEF_LONG,
            SHIP2_PARTS1_ADDITION = MATCH_TARGET_SHIP2_PARTS1_ADDITION,
            SHIP2_PARTS2_ADDITION = MATCH_TARGET_SHIP2_PARTS2_ADDITION,
            SHIP2_PARTS3_ADDITION = MATCH_TARGET_SHIP2_PARTS3_ADDITION,
            SHIP2_PARTS4_ADDITION = MATCH_TARGET_SHIP2_PARTS4_ADDITION,
            SHIP2_PARTS5_ADDITION = MATCH_TARGET_SHIP2_PARTS5_ADDITION,
            SHIP2_PARTS6_ADDITION = MATCH_TARGET_SHIP2_PARTS6_ADDITION,
            SHIP2_PARTS7_ADDITION = MATCH_TARGET_SHIP2_PARTS7_ADDITION,
            SHIP2_PARTS8_ADDITION = MATCH_TARGET_SHIP2_PARTS8_ADDITION,
            SHIP3_KIND = MATCH_TARGET_SHIP3_KIND,
            SHIP3_NAME = MATCH_TARGET_SHIP3_NAME,
            SHIP3_MAX_DURABILITY = MATCH_TARGET_SHIP3_MAX_DURABILITY,
            SHIP3_MAX_CREW = MATCH_TARGET_SHIP3_MAX_CREW,
            SHIP3_ATTACK = MATCH_TARGET_SHIP3_ATTACK,
            SHIP3_DEFENSE = MATCH_TARGET_SHIP3_DEFENSE,
            SHIP3_ATTR = MATCH_TARGET_SHIP3_ATTR,
            SHIP3_SYMBOL_COLOR = MATCH_TARGET_SHIP3_SYMBOL_COLOR,
            SHIP3_SAIL_COLOR = MATCH_TARGET_SHIP3_SAIL_COLOR,
            SHIP3_BODY_COLOR = MATCH_TARGET_SHIP3_BODY_COLOR,
            SHIP3_PARTS1 = MATCH_TARGET_SHIP3_PARTS1,
            SHIP3_PARTS2 = MATCH_TARGET_SHIP3_PARTS2,
            SHIP3_PARTS3 = MATCH_TARGET_SHIP3_PARTS3,
            SHIP3_PARTS4 = MATCH_TARGET_SHIP3_PARTS4,
            SHIP3_PARTS5 = MATCH_TARGET_SHIP3_PARTS5,
            SHIP3_PARTS6 = MATCH_TARGET_SHIP3_PARTS6,
            SHIP3_PARTS7 = MATCH_TARGET_SHIP3_PARTS7,
            SHIP3_PARTS8 = MATCH_TARGET_SHIP3_PARTS8,
            SHIP3_AP_ID = MATCH_TARGET_SHIP3_AP_ID,
            SHIP3_AP_LV = MATCH_TARGET_SHIP3_AP_LV,
            SHIP3_AP_SKILL_ID = MATCH_TARGET_SHIP3_AP_SKILL_ID,
            SHIP3_AP_SKILL_LV = MATCH_TARGET_SHIP3_AP_SKILL_LV,
            SHIP3_AP_HIDDEN_SKILL_ID = MATCH_TARGET_SHIP3_AP_HIDDEN_SKILL_ID,
            SHIP3_AP_BONUS = MATCH_TARGET_SHIP3_AP_BONUS,
            SHIP3_AP_BREAK_COUNT = MATCH_TARGET_SHIP3_AP_BREAK_COUNT,
            SHIP3_BP_ID = MATCH_TARGET_SHIP3_BP_ID,
            SHIP3_BP_LV = MATCH_TARGET_SHIP3_BP_LV,
            SHIP3_BP_SKILL_ID = MATCH_TARGET_SHIP3_BP_SKILL_ID,
            SHIP3_BP_SKILL_LV = MATCH_TARGET_SHIP3_BP_SKILL_LV,
            SHIP3_BP_HIDDEN_SKILL_ID = MATCH_TARGET_SHIP3_BP_HIDDEN_SKILL_ID,
            SHIP3_BP_BONUS = MATCH_TARGET_SHIP3_BP_BONUS,
            SHIP3_BP_BREAK_COUNT = MATCH_TARGET_SHIP3_BP_BREAK_COUNT,
            SHIP3_CP_ID = MATCH_TARGET_SHIP3_CP_ID,
            SHIP3_CP_LV = MATCH_TARGET_SHIP3_CP_LV,
            SHIP3_CP_SKILL_ID = MATCH_TARGET_SHIP3_CP_SKILL_ID,
            SHIP3_CP_SKILL_LV = MATCH_TARGET_SHIP3_CP_SKILL_LV,
            SHIP3_CP_HIDDEN_SKILL_ID = MATCH_TARGET_SHIP3_CP_HIDDEN_SKILL_ID,
            SHIP3_CP_BONUS = MATCH_TARGET_SHIP3_CP_BONUS,
            SHIP3_CP_BREAK_COUNT = MATCH_TARGET_SHIP3_CP_BREAK_COUNT,
            SHIP3_EMBLEM_ID = MATCH_TARGET_SHIP3_EMBLEM_ID,
            SHIP3_ENHANCE_NUM = MATCH_TARGET_SHIP3_ENHANCE_NUM,
            SHIP3_ENHANCE_DUR = MATCH_TARGET_SHIP3_ENHANCE_DUR,
            SHIP3_ENHANCE_CRUISE = MATCH_TARGET_SHIP3_ENHANCE_CRUISE,
            SHIP3_ENHANCE_CARGO = MATCH_TARGET_SHIP3_ENHANCE_CARGO,
            SHIP3_ENHANCE_CREW = MATCH_TARGET_SHIP3_ENHANCE_CREW,
            SHIP3_ENHANCE_ATTACK = MATCH_TARGET_SHIP3_ENHANCE_ATTACK,
            SHIP3_ENHANCE_DEFENCE = MATCH_TARGET_SHIP3_ENHANCE_DEFENCE,
            SHIP3_ENHANCE_DEF_SHORT = MATCH_TARGET_SHIP3_ENHANCE_DEF_SHORT,
            SHIP3_ENHANCE_DEF_MIDDLE = MATCH_TARGET_SHIP3_ENHANCE_DEF_MIDDLE,
            SHIP3_ENHANCE_DEF_LONG = MATCH_TARGET_SHIP3_ENHANCE_DEF_LONG,
            SHIP3_PARTS1_ADDITION = MATCH_TARGET_SHIP3_PARTS1_ADDITION,
            SHIP3_PARTS2_ADDITION = MATCH_TARGET_SHIP3_PARTS2_ADDITION,
            SHIP3_PARTS3_ADDITION = MATCH_TARGET_SHIP3_PARTS3_ADDITION,
            SHIP3_PARTS4_ADDITION = MATCH_TARGET_SHIP3_PARTS4_ADDITION,
            SHIP3_PARTS5_ADDITION = MATCH_TARGET_SHIP3_PARTS5_ADDITION,
            SHIP3_PARTS6_ADDITION = MATCH_TARGET_SHIP3_PARTS6_ADDITION,
            SHIP3_PARTS7_ADDITION = MATCH_TARGET_SHIP3_PARTS7_ADDITION,
            SHIP3_PARTS8_ADDITION = MATCH_TARGET_SHIP3_PARTS8_ADDITION,
            SHIP4_KIND = MATCH_TARGET_SHIP4_KIND,
            SHIP4_NAME = MATCH_TARGET_SHIP4_NAME,
            SHIP4_MAX_DURABILITY = MATCH_TARGET_SHIP4_MAX_DURABILITY,
            SHIP4_MAX_CREW = MATCH_TARGET_SHIP4_MAX_CREW,
            SHIP4_ATTACK = MATCH_TARGET_SHIP4_ATTACK,
            SHIP4_DEFENSE = MATCH_TARGET_SHIP4_DEFENSE,
            SHIP4_ATTR = MATCH_TARGET_SHIP4_ATTR,
            SHIP4_SYMBOL_COLOR = MATCH_TARGET_SHIP4_SYMBOL_COLOR,
            SHIP4_SAIL_COLOR = MATCH_TARGET_SHIP4_SAIL_COLOR,
            SHIP4_BODY_COLOR = MATCH_TARGET_SHIP4_BODY_COLOR,
            SHIP4_PARTS1 = MATCH_TARGET_SHIP4_PARTS1,
            SHIP4_PARTS2 = MATCH_TARGET_SHIP4_PARTS2,
            SHIP4_PARTS3 = MATCH_TARGET_SHIP4_PARTS3,
            SHIP4_PARTS4 = MATCH_TARGET_SHIP4_PARTS4,
            SHIP4_PARTS5 = MATCH_TARGET_SHIP4_PARTS5,
            SHIP4_PARTS6 = MATCH_TARGET_SHIP4_PARTS6,
            SHIP4_PARTS7 = MATCH_TARGET_SHIP4_PARTS7,
            SHIP4_PARTS8 = MATCH_TARGET_SHIP4_PARTS8,
            SHIP4_AP_ID = MATCH_TARGET_SHIP4_AP_ID,
            SHIP4_AP_LV = MATCH_TARGET_SHIP4_AP_LV,
            SHIP4_AP_SKILL_ID = MATCH_TARGET_SHIP4_AP_SKILL_ID,
            SHIP4_AP_SKILL_LV = MATCH_TARGET_SHIP4_AP_SKILL_LV,
            SHIP4_AP_HIDDEN_SKILL_ID = MATCH_TARGET_SHIP4_AP_HIDDEN_SKILL_ID,
            SHIP4_AP_BONUS = MATCH_TARGET_SHIP4_AP_BONUS,
            SHIP4_AP_BREAK_COUNT = MATCH_TARGET_SHIP4_AP_BREAK_COUNT,
            SHIP4_BP_ID = MATCH_TARGET_SHIP4_BP_ID,
            SHIP4_BP_LV = MATCH_TARGET_SHIP4_BP_LV,
            SHIP4_BP_SKILL_ID = MATCH_TARGET_SHIP4_BP_SKILL_ID,
            SHIP4_BP_SKILL_LV = MATCH_TARGET_SHIP4_BP_SKILL_LV,
            SHIP4_BP_HIDDEN_SKILL_ID = MATCH_TARGET_SHIP4_BP_HIDDEN_SKILL_ID,
            SHIP4_BP_BONUS = MATCH_TARGET_SHIP4_BP_BONUS,
            SHIP4_BP_BREAK_COUNT = MATCH_TARGET_SHIP4_BP_BREAK_COUNT,
            SHIP4_CP_ID = MATCH_TARGET_SHIP4_CP_ID,
            SHIP4_CP_LV = MATCH_TARGET_SHIP4_CP_LV,
            SHIP4_CP_SKILL_ID = MATCH_TARGET_SHIP4_CP_SKILL_ID,
            SHIP4_CP_SKILL_LV = MATCH_TARGET_SHIP4_CP_SKILL_LV,
            SHIP4_CP_HIDDEN_SKILL_ID = MATCH_TARGET_SHIP4_CP_HIDDEN_SKILL_ID,
            SHIP4_CP_BONUS = MATCH_TARGET_SHIP4_CP_BONUS,
            SHIP4_CP_BREAK_COUNT = MATCH_TARGET_SHIP4_CP_BREAK_COUNT,
            SHIP4_EMBLEM_ID = MATCH_TARGET_SHIP4_EMBLEM_ID,
            SHIP4_ENHANCE_NUM = MATCH_TARGET_SHIP4_ENHANCE_NUM,
            SHIP4_ENHANCE_DUR = MATCH_TARGET_SHIP4_ENHANCE_DUR,
            SHIP4_ENHANCE_CRUISE = MATCH_TARGET_SHIP4_ENHANCE_CRUISE,
            SHIP4_ENHANCE_CARGO = MATCH_TARGET_SHIP4_ENHANCE_CARGO,
            SHIP4_ENHANCE_CREW = MATCH_TARGET_SHIP4_ENHANCE_CREW,
            SHIP4_ENHANCE_ATTACK = MATCH_TARGET_SHIP4_ENHANCE_ATTACK,
            SHIP4_ENHANCE_DEFENCE = MATCH_TARGET_SHIP4_ENHANCE_DEFENCE,
            SHIP4_ENHANCE_DEF_SHORT = MATCH_TARGET_SHIP4_ENHANCE_DEF_SHORT,
            SHIP4_ENHANCE_DEF_MIDDLE = MATCH_TARGET_SHIP4_ENHANCE_DEF_MIDDLE,
            SHIP4_ENHANCE_DEF_LONG = MATCH_TARGET_SHIP4_ENHANCE_DEF_LONG,
            SHIP4_PARTS1_ADDITION = MATCH_TARGET_SHIP4_PARTS1_ADDITION,
            SHIP4_PARTS2_ADDITION = MATCH_TARGET_SHIP4_PARTS2_ADDITION,
            SHIP4_PARTS3_ADDITION = MATCH_TARGET_SHIP4_PARTS3_ADDITION,
            SHIP4_PARTS4_ADDITION = MATCH_TARGET_SHIP4_PARTS4_ADDITION,
            SHIP4_PARTS5_ADDITION = MATCH_TARGET_SHIP4_PARTS5_ADDITION,
            SHIP4_PARTS6_ADDITION = MATCH_TARGET_SHIP4_PARTS6_ADDITION,
            SHIP4_PARTS7_ADDITION = MATCH_TARGET_SHIP4_PARTS7_ADDITION,
            SHIP4_PARTS8_ADDITION = MATCH_TARGET_SHIP4_PARTS8_ADDITION
        };    
    }

    //マッチングイベント情報を取得
    public S_UT_MATCH_EVENT_BASIC GET_MATCH_EVENT_BASIC()
    {
        // Copies the three match event bytes.
        return new S_UT_MATCH_EVENT_BASIC()
        {
            LEAGUE = MATCH_EVENT_BASIC_LEAGUE,
            BOSS_PROB = MATCH_EVENT_BASIC_BOSS_PROB,
            RANK = MATCH_EVENT_BASIC_RANK
        };
    }

    //宝箱情報を取得
    public S_UT_TREASURE_MAP GET_TREASURE_MAP()
    {
        // Copies the seventeen treasure map arrays in their declaration order.
        return new S_UT_TREASURE_MAP()
        {
            ID = TREASURE_MAP_ID,
            CHART_ID = TREASURE_MAP_CHART_ID,
            GRADE = TREASURE_MAP_GRADE,
            TREASURE_KIND = TREASURE_MAP_TREASURE_KIND,
            TREASURE_ID1 = TREASURE_MAP_TREASURE_ID1,
            TREASURE_ID2 = TREASURE_MAP_TREASURE_ID2,
            TREASURE_ID3 = TREASURE_MAP_TREASURE_ID3,
            TREASURE_ID4 = TREASURE_MAP_TREASURE_ID4,
            TREASURE_ID5 = TREASURE_MAP_TREASURE_ID5,
            FAKE_FLAG = TREASURE_MAP_FAKE_FLAG,
            STATUS = TREASURE_MAP_STATUS,
            FIND_DATE = TREASURE_MAP_FIND_DATE,
            POINT_ID = TREASURE_MAP_POINT_ID,
            SALVAGE_PROGRESS = TREASURE_MAP_SALVAGE_PROGRESS,
            OBTAIN_REASON_ID = TREASURE_MAP_OBTAIN_REASON_ID,
            LATEST_FLAG = TREASURE_MAP_LATEST_FLAG,
            QUEST_ID = TREASURE_MAP_QUEST_ID
        };
    }

    //海上捜索状況を取得
    public S_UT_SEA_SEARCH GET_SEA_SEARCH()
    {
        // Copies the eleven sea search values, including both date strings, without converting
        // them.
        return new S_UT_SEA_SEARCH()
        {
            SALVAGE_POINT = SEA_SEARCH_SALVAGE_POINT,
            TOWING_STATUS = SEA_SEARCH_TOWING_STATUS,
            FISHING_TARGET_ID = SEA_SEARCH_FISHING_TARGET_ID,
            FISHING_PROGRESS = SEA_SEARCH_FISHING_PROGRESS,
            FISHING_START_DATE = SEA_SEARCH_FISHING_START_DATE,
            UNLOCK_CNT = SEA_SEARCH_UNLOCK_CNT,
            DAILY_FISHING_TREASURE_CNT = SEA_SEARCH_DAILY_FISHING_TREASURE_CNT,
            LAST_FISHING_TREASURE_GET_DATE = SEA_SEARCH_LAST_FISHING_TREASURE_GET_DATE,
            LENGTH_RATIO = SEA_SEARCH_LENGTH_RATIO,
            WEIGHT_RATIO = SEA_SEARCH_WEIGHT_RATIO,
            FISH_CHARACTER = SEA_SEARCH_FISH_CHARACTER
        };
    }
}
