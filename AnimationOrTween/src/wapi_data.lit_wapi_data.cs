
/// <summary>
/// Holds one full player-state message as flat public fields, grouped by name prefix, and splits
/// them into typed section objects through the GET_ methods. Each getter pairs a section member
/// with the field of the same name minus the prefix, so renaming or adding a field here means
/// updating its getter by hand as well.
/// </summary>
public class S_RECV_SYNC_PLAYER_ALL_DATA : JSONPack
{
    /// <summary>
    /// Any field the message does not set keeps its C# default: null for strings and arrays, zero
    /// for numbers. No getter checks for that, so a section can carry null arrays and callers must
    /// handle them.
    /// </summary>
    public string PLAYER_NAME;
    /// <summary>
    /// The introduction text reaches SELF_INTRODUCTION as the same string reference. .NET strings
    /// cannot be changed in place, so sharing it lets neither side alter the other's text.
    /// </summary>
    public string PLAYER_SELF_INTRODUCTION;
    /// <summary>
    /// Both water values are ushort, so each lies in 0 to 65535, and nothing here keeps
    /// PLAYER_WATER_NOW at or below PLAYER_WATER_MAX. With MAX left at its default of 0, an integer
    /// division NOW / MAX made by a caller throws DivideByZeroException rather than giving a ratio.
    /// </summary>
    public ushort PLAYER_WATER_NOW;
    public ushort PLAYER_WATER_MAX;
    /// <summary>
    /// The food pair is byte, not ushort like the water pair, so each holds only 0 to 255. A food
    /// total of 300 cannot be stored here.
    /// </summary>
    public byte PLAYER_FOOD_NOW;
    public byte PLAYER_FOOD_MAX;
    /// <summary>
    /// Silver is a signed int, so the type itself allows negative amounts and tops out at
    /// 2147483647. GET_PLAYER copies it without any range check.
    /// </summary>
    public int PLAYER_SILVER;
    public ushort PLAYER_MILEAGE;
    /// <summary>
    /// Unlike the ushort water pair, this recovery value is an int, so it can hold amounts above
    /// 65535 and below zero.
    /// </summary>
    public int PLAYER_WATER_TO_RECOVER;
    public int PLAYER_LOTTERY_POINT;
    /// <summary>
    /// PLAYER_CARD_MAX_NUM and PLAYER_CARD_MAX are two separate ints copied to two separate
    /// members. GET_PLAYER does not derive one from the other, so each must be set on its own.
    /// </summary>
    public int PLAYER_CARD_MAX_NUM;
    public int PLAYER_CARD_MAX;
    /// <summary>
    /// PLAYER_LEVEL, PLAYER_MAX_LEVEL and PLAYER_SYSTEM_LEVEL_CAP are all bytes from 0 to 255. No
    /// code here relates them, so a level above its maximum passes through GET_PLAYER unchanged.
    /// </summary>
    public byte PLAYER_LEVEL;
    public byte PLAYER_MAX_LEVEL;
    /// <summary>
    /// Player experience is an int while CARD_EXP is a ushort array. The player value can therefore
    /// exceed 65535 where a card's cannot.
    /// </summary>
    public int PLAYER_EXP;
    public int PLAYER_EXP_ADD;
    /// <summary>
    /// Array fields are reference types, so a getter hands over the same array object, not a copy.
    /// Changing an element through a section object also changes it here and in every other section
    /// object built from this message.
    /// </summary>
    public ushort[] PLAYER_BLUE_PRINT;
    /// <summary>
    /// The ship material pair is int but PLAYER_MATERIAL_REPAIR is a byte. The repair value stops
    /// at 255 while the ship values reach 2147483647.
    /// </summary>
    public int PLAYER_MATERIAL_SHIP;
    public int PLAYER_MATERIAL_SHIP_MAX;
    public byte PLAYER_MATERIAL_REPAIR;
    public ushort PLAYER_DIG_POINT;
    /// <summary>
    /// This is a byte, and nothing here limits it to 0 or 1, so any value from 0 to 255 is copied
    /// to EXEC_FLAG as it is. The same holds for the other byte notice flags below.
    /// </summary>
    public byte PLAYER_EXEC_FLAG;
    public byte PLAYER_NOTICE_FREE_LOT;
    /// <summary>
    /// The friend and present notice counts are ushort, 0 to 65535, whereas
    /// PLAYER_NOTICE_BUNDLE_REWARD_NUM further down is an int with a far larger range.
    /// </summary>
    public ushort PLAYER_NOTICE_FRIEND_NUM;
    public ushort PLAYER_NOTICE_PRESENT_NUM;
    public byte PLAYER_NOTICE_RENTAL_RETURN;
    public byte PLAYER_NOTICE_DAILY_QUEST;
    public int PLAYER_NOTICE_BUNDLE_REWARD_NUM;
    public byte PLAYER_NOTICE_SALVAGE_SHOP_RESET;
    /// <summary>
    /// PLAYER_FEVER_RUIN_ID is an int while RUIN_ID elements are ushort. Comparing the two promotes
    /// the ushort to int, so a value here above 65535 or below zero can match no RUIN_ID entry.
    /// </summary>
    public int PLAYER_FEVER_RUIN_ID;
    /// <summary>
    /// The fever end is a string here, while MATCH_BASIC_FERVER_END further down is an int. Code
    /// that handles both must treat the two representations differently.
    /// </summary>
    public string PLAYER_FEVER_END_DATE;
    public int PLAYER_TOTAL_LOGIN_DAY;
    /// <summary>
    /// These stock limits are bytes, so each caps at 255, while PLAYER_CARD_MAX_NUM is an int.
    /// Copying a larger int limit into one of them needs an explicit cast, which in an unchecked
    /// context keeps only the low 8 bits. For example, 300 becomes 44.
    /// </summary>
    public byte PLAYER_CARD_STOCK_MAX_NUM;
    public byte PLAYER_SHIP_STOCK_MAX_NUM;
    public int PLAYER_CARPENTER_POSITION;
    public byte PLAYER_TUTORIAL_FLAG;
    public byte PLAYER_SYSTEM_LEVEL_CAP;
    public byte PLAYER_LADDER_PVP_HINT;
    /// <summary>
    /// The VIP level is an int but its free flag is a byte, so VIP_LEVEL and VIP_FREE_FLAG carry
    /// different ranges into the player section.
    /// </summary>
    public int PLAYER_VIP_LEVEL;
    public byte PLAYER_VIP_FREE_FLAG;
    public int PLAYER_FREE_VITAL_NUM;
    public int PLAYER_FREE_GACHA_NUM;
    public int PLAYER_FREE_DIG_NUM;
    public int PLAYER_FREE_PVP_NUM;
    /// <summary>
    /// This charge flag is an int, whereas SEASON_CP_FIRST_CHARGE_FLAG is a byte. The two are
    /// copied by different getters and nothing here links them.
    /// </summary>
    public int PLAYER_FIRST_CHARGE_FLAG;
    /// <summary>
    /// Stored apart from PLAYER_BLUE_PRINT and PLAYER_BLUE_PRINT_LOCKFLAG. Nothing here checks that
    /// the three arrays have the same length, so a reader that indexes them together must check the
    /// bounds itself.
    /// </summary>
    public ulong[] PLAYER_BLUE_PRINT_UID;
    public byte[] PLAYER_BLUE_PRINT_LOCKFLAG;
    /// <summary>
    /// PLAYER_KEYMAP_COMMAND_STEP goes only to the player section. GET_KEYMAP does not receive it,
    /// so code working from the key map section alone will not see this value.
    /// </summary>
    public byte PLAYER_KEYMAP_COMMAND_STEP;
    public int PLAYER_BEGINNER_CHALLENGE_FLAG;
    public byte PLAYER_SHIP_PART_STOCK_MAX_NUM;
    public byte PLAYER_BLUEPRINT_STOCK_MAX_NUM;
    /// <summary>
    /// Free and purchased jewels are kept apart as two ushorts. Adding them in C# promotes both to
    /// int, so 65535 + 1 gives 65536 without wrapping. Casting that sum back to ushort in an
    /// unchecked context would give 0.
    /// </summary>
    public ushort PLAYER_JEWEL_FREE;
    public ushort PLAYER_JEWEL_PURCHASED;
    /// <summary>
    /// PLAYER_SHOW_DLG is the last value GET_PLAYER assigns. Its initializer runs after the
    /// section's parameterless constructor and sets members top to bottom in the order written.
    /// </summary>
    public byte PLAYER_SHOW_DLG;
    /// <summary>
    /// Fleet fields start here. FLEET_LAST_PONT_ID keeps its spelling because GET_FLEET maps it to
    /// LAST_PONT_ID by that name.
    /// </summary>
    public int FLEET_POINT_ID;
    /// <summary>
    /// The fleet sea map is a single byte, the same type as each element of LOG_SEAMAP_START_ID and
    /// LOG_SEAMAP_END_ID, so values compare without conversion.
    /// </summary>
    public byte FLEET_SEAMAP_ID;
    /// <summary>
    /// Stay coordinates are ushort, the same type as the LOG_BEGIN_ and LOG_END_ coordinate
    /// elements, each from 0 to 65535.
    /// </summary>
    public ushort FLEET_STAY_X;
    public ushort FLEET_STAY_Y;
    public byte FLEET_FORMATION;
    public byte FLEET_ACTIVE;
    /// <summary>
    /// Fleet ship UIDs are ulong, the same element type as SHIP_UID and the captain arrays below.
    /// Matching a fleet entry against the ship section therefore needs no conversion.
    /// </summary>
    public ulong[] FLEET_SHIP_UID;
    public ulong[] FLEET_CAP_UID_AP;
    public ulong[] FLEET_CAP_UID_CP;
    public ulong[] FLEET_CAP_UID_BP;
    public byte FLEET_MORAL;
    public int FLEET_LAST_PONT_ID;
    public byte FLEET_SNEAK_FLAG;
    /// <summary>
    /// Officer collection IDs are int, unlike the ulong captain UIDs above, so the two kinds of
    /// identifier cannot be compared without a conversion.
    /// </summary>
    public int[] FLEET_OFFICER_COLLECTION_ID;
    /// <summary>
    /// Card fields are separate arrays, one per attribute. Nothing here checks that their lengths
    /// match CARD_UID.
    /// </summary>
    public ulong[] CARD_UID;
    /// <summary>
    /// Each card has a ulong UID and a separate int ID. GET_CARD passes the two arrays as distinct
    /// members, so code that looks cards up must choose which one it matches on.
    /// </summary>
    public int[] CARD_ID;
    public byte[] CARD_LV;
    public byte[] CARD_BREAK_COUNT;
    public byte[] CARD_DEEDS;
    /// <summary>
    /// Card experience is a ushort per card, capped at 65535, while CARD_AWAKE_COST beside it is
    /// int.
    /// </summary>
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
    /// <summary>
    /// Card timestamps are signed 32-bit ints, so each is limited to 2147483647. The type carries
    /// no unit, and GET_CARD passes them to TMSTAMP unconverted.
    /// </summary>
    public int[] CARD_TMSTAMP;
    /// <summary>
    /// Ship fields are one array per attribute, except SHIP_REBUILD_LIMIT, which is a single value
    /// for the whole section.
    /// </summary>
    public ulong[] SHIP_UID;
    public ushort[] SHIP_KIND_ID;
    /// <summary>
    /// Ship names are a string array. Besides the array itself being null, any single element can
    /// be null too, so per-ship code must check both.
    /// </summary>
    public string[] SHIP_NAME;
    public byte[] SHIP_CONDITION;
    public ushort[] SHIP_CREW;
    public byte[] SHIP_STATE;
    public byte[] SHIP_PRESET_FLAG;
    /// <summary>
    /// The double underscore is part of the name and matches MAX__PARTS in GET_SHIP.
    /// </summary>
    public byte[] SHIP_MAX__PARTS;
    /// <summary>
    /// Each numbered part slot holds ulong UIDs, the same type as SHIP_PARTS_UID. A slot value can
    /// be compared directly against the owned-parts UIDs.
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
    /// <summary>
    /// Cargo and cruise range use mixed widths. SHIP_MAX_CARGO and SHIP_CARGO are both ushort, but
    /// SHIP_MAX_CRUSERANGE is byte while SHIP_CRUSERANGE is ushort. A current range of 300 fits,
    /// yet no maximum range can exceed 255.
    /// </summary>
    public ushort[] SHIP_MAX_CARGO;
    public ushort[] SHIP_MAX_DURABILITY;
    public ushort[] SHIP_MAX_CREW;
    public byte[] SHIP_MAX_CRUSERANGE;
    public ushort[] SHIP_ATTACK;
    /// <summary>
    /// Attack is ushort but defense is byte, so defense stops at 255 while attack reaches 65535.
    /// </summary>
    public byte[] SHIP_DEFENSE;
    public byte[] SHIP_ATTR;
    public ushort[] SHIP_CARGO;
    public ushort[] SHIP_CRUSERANGE;
    public byte[] SHIP_WAVE_RESIST_VAL;
    public ushort[] SHIP_SKILL_ID1;
    public ushort[] SHIP_SKILL_ID2;
    public ushort[] SHIP_SKILL_ID3;
    /// <summary>
    /// Ship emblems are ulong UIDs here, while RENTAL_EMBLEM_ID and BORROW_EMBLEM_ID are int IDs,
    /// so the three do not share one type.
    /// </summary>
    public ulong[] SHIP_EMBLEM_UID;
    /// <summary>
    /// The ten enhancement arrays are int and are copied by name into the ten ENHANCE_ members. The
    /// rental and borrow sections carry the same ten names, so a name change here should be matched
    /// in both.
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
    public int SHIP_REBUILD_LIMIT;
    /// <summary>
    /// LOG_KIND, LOG_NUM and LOG_TREASURE_BOX_DEFAULT_NUM are single values. The arrays that follow
    /// are per-entry, and nothing here ties their length to LOG_NUM.
    /// </summary>
    public string LOG_HEADER_DATE;
    public byte LOG_KIND;
    /// <summary>
    /// LOG_NUM is a byte, so the count it declares is at most 255, even though each per-entry array
    /// below could hold more elements than that.
    /// </summary>
    public byte LOG_NUM;
    public byte LOG_TREASURE_BOX_DEFAULT_NUM;
    /// <summary>
    /// The start and end sea map IDs are byte arrays, matching the type of FLEET_SEAMAP_ID.
    /// </summary>
    public byte[] LOG_SEAMAP_START_ID;
    public byte[] LOG_SEAMAP_END_ID;
    public ushort[] LOG_BEGIN_X;
    public ushort[] LOG_BEGIN_Y;
    public ushort[] LOG_END_X;
    public ushort[] LOG_END_Y;
    public byte[] LOG_REPORT_KIND;
    /// <summary>
    /// Report IDs and numbers are ushort, while the report kind, battle, read, day and food values
    /// are bytes and stop at 255.
    /// </summary>
    public ushort[] LOG_REPORT_ID;
    public ushort[] LOG_REPORT_NUM;
    public byte[] LOG_REPORT_BATTLE;
    public byte[] LOG_REPORT_READ;
    public byte[] LOG_REPORT_DAY;
    public byte[] LOG_REPORT_FOOD;
    public ushort[] LOG_SKILL_ID;
    public byte[] LOG_SKILL_ORDER;
    /// <summary>
    /// Point indices are ushort, while the discover and alliance values beside them are bytes.
    /// </summary>
    public ushort[] POINT_INDEX;
    public byte[] POINT_DISCOVER;
    public byte[] POINT_ALLIANCE;
    /// <summary>
    /// Quest IDs are int, the same element type as QUEST_CLEAR_ID, CLEARED_QUEST,
    /// KEYMAP_SUBJECT_QUESTID, TREASURE_MAP_QUEST_ID and ALBUM_OFFICER_QUEST_ID, so values from any
    /// of these compare without conversion.
    /// </summary>
    public int[] QUEST_ID;
    public byte[] QUEST_PROC;
    public byte[] QUEST_RESULT;
    /// <summary>
    /// QUEST_PARAM is ushort per entry, so each parameter lies in 0 to 65535.
    /// </summary>
    public ushort[] QUEST_PARAM;
    public int[] QUEST_CLEAR_ID;
    /// <summary>
    /// Accept dates are a string array, and any element can be null independently of the quest ID
    /// at the same position.
    /// </summary>
    public string[] QUEST_ACCEPT_DATE;
    public byte[] SEAMAP_SLOT;
    /// <summary>
    /// Ruin fields are mapped by GET_RUIN, where RUIN_ID becomes ID.
    /// </summary>
    public ushort[]	 RUIN_ID;
    /// <summary>
    /// Ruin progress and state are byte arrays, 0 to 255 per element.
    /// </summary>
    public byte[] RUIN_PROGRESS;
    public byte[] RUIN_STATE;
    /// <summary>
    /// These SHIP_PARTS_ fields (no digit) describe owned parts. They are separate from
    /// SHIP_PARTS1UID to SHIP_PARTS8UID above, which GET_SHIP maps into the ship section.
    /// </summary>
    public ulong[] SHIP_PARTS_UID;
    /// <summary>
    /// Owned parts carry a ulong UID and a ushort ID. The ushort ID has the same type as the
    /// RENTAL_PARTS1 to RENTAL_PARTS8 and BORROW_PARTS1 to BORROW_PARTS8 values, while
    /// SHIP_PARTS1UID to SHIP_PARTS8UID hold UIDs.
    /// </summary>
    public ushort[] SHIP_PARTS_ID;
    public byte[] SHIP_PARTS_STATE;
    public byte[] SHIP_PARTS_LOCK;
    /// <summary>
    /// Upgrade bonus and count are int arrays, copied to UPGRADE_BONUS and UPGRADE_COUNT unchanged.
    /// </summary>
    public int[] SHIP_PARTS_UPGRADE_BONUS;
    public int[] SHIP_PARTS_UPGRADE_COUNT;
    /// <summary>
    /// Rental fields are arrays, one element per entry. The BORROW_ fields further down use the
    /// same member names as single values.
    /// </summary>
    public int[]	RENTAL_PLAYER_ID;
    /// <summary>
    /// Rental player IDs are int, while BORROW_PLAYER_ID is ulong. A borrow ID above 2147483647
    /// cannot be stored in a rental int without a cast that changes its value.
    /// </summary>
    public string[]	RENTAL_NAME;
    public byte[]	RENTAL_SHIP_ID;
    public string[]	RENTAL_SHIP_NAME;
    public string[]	RENTAL_PLAYER_NAME;
    public byte[]	RENTAL_PLAYER_LV;
    public ushort[]	RENTAL_MAX_DURABILITY;
    public ushort[]	RENTAL_MAX_CREW;
    /// <summary>
    /// Rental cargo and cruise range are bytes, so 255 is their top, whereas SHIP_MAX_CARGO is
    /// ushort. A ship cargo of 300 has no exact rental form.
    /// </summary>
    public byte[]	RENTAL_MAX_CARGO;
    public byte[]	RENTAL_MAX_CRUSE_RANGE;
    public ushort[]	RENTAL_ATTACK;
    public byte[]	RENTAL_DEFENSE;
    public byte[]	RENTAL_ATTR;
    public int[]	RENTAL_SYMBOL_COLOR;
    public int[]	RENTAL_SAIL_COLOR;
    public int[]	RENTAL_BODY_COLOR;
    /// <summary>
    /// The eight rental part values are ushort, not ulong UIDs like SHIP_PARTS1UID. Each one pairs
    /// by number with the RENTAL_PARTS1_ADDITION to RENTAL_PARTS8_ADDITION arrays below.
    /// </summary>
    public ushort[]	RENTAL_PARTS1;
    public ushort[]	RENTAL_PARTS2;
    public ushort[]	RENTAL_PARTS3;
    public ushort[]	RENTAL_PARTS4;
    public ushort[]	RENTAL_PARTS5;
    public ushort[]	RENTAL_PARTS6;
    public ushort[]	RENTAL_PARTS7;
    public ushort[]	RENTAL_PARTS8;
    /// <summary>
    /// The AP, BP and CP groups each have nine fields with identical suffixes and types, and
    /// GET_RENTAL maps all three the same way. Changing one group's type without the others, or
    /// without the matching BORROW_ group, leaves them out of line.
    /// </summary>
    public ushort[]	RENTAL_AP_ID;
    public byte[]	RENTAL_AP_DEEDS;
    public byte[]	RENTAL_AP_LV;
    public ushort[]	RENTAL_AP_SKILL_ID;
    public byte[]	RENTAL_AP_SKILL_LV;
    public byte[]	RENTAL_AP_BONUS;
    public byte[]	RENTAL_AP_SHIP_SKILL_POINT;
    public ushort[]	RENTAL_AP_HIDDEN_SKILL_ID;
    public byte[]	RENTAL_AP_BREAK_COUNT;
    public ushort[]	RENTAL_BP_ID;
    public byte[]	RENTAL_BP_DEEDS;
    public byte[]	RENTAL_BP_LV;
    public ushort[]	RENTAL_BP_SKILL_ID;
    public byte[]	RENTAL_BP_SKILL_LV;
    public byte[]	RENTAL_BP_BONUS;
    public byte[]	RENTAL_BP_SHIP_SKILL_POINT;
    public ushort[]	RENTAL_BP_HIDDEN_SKILL_ID;
    public byte[]	RENTAL_BP_BREAK_COUNT;
    public ushort[]	RENTAL_CP_ID;
    public byte[]	RENTAL_CP_DEEDS;
    public byte[]	RENTAL_CP_LV;
    public ushort[]	RENTAL_CP_SKILL_ID;
    public byte[]	RENTAL_CP_SKILL_LV;
    public byte[]	RENTAL_CP_BONUS;
    public byte[]	RENTAL_CP_SHIP_SKILL_POINT;
    public ushort[]	RENTAL_CP_HIDDEN_SKILL_ID;
    public byte[]	RENTAL_CP_BREAK_COUNT;
    /// <summary>
    /// RENTAL_FRIEND is a byte per entry with no BORROW_ counterpart.
    /// </summary>
    public byte[]	RENTAL_FRIEND;
    public ushort[]	RENTAL_SKILL_ID1;
    public ushort[]	RENTAL_SKILL_ID2;
    public ushort[]	RENTAL_SKILL_ID3;
    public int[] RENTAL_EMBLEM_ID;
    public int[]	RENTAL_ENHANCE_NUM;
    public int[]	RENTAL_ENHANCE_DUR;
    public int[]	RENTAL_ENHANCE_CRUISE;
    public int[]	RENTAL_ENHANCE_CARGO;
    public int[]	RENTAL_ENHANCE_CREW;
    public int[]	RENTAL_ENHANCE_ATTACK;
    public int[]	RENTAL_ENHANCE_DEFENCE;
    public int[]	RENTAL_ENHANCE_DEF_SHORT;
    public int[]	RENTAL_ENHANCE_DEF_MIDDLE;
    public int[]	RENTAL_ENHANCE_DEF_LONG;
    /// <summary>
    /// The ADDITION arrays are int and are numbered 1 to 8 like RENTAL_PARTS1 to RENTAL_PARTS8
    /// above. GET_RENTAL maps each one by its number.
    /// </summary>
    public int[]	RENTAL_PARTS1_ADDITION;
    public int[]	RENTAL_PARTS2_ADDITION;
    public int[]	RENTAL_PARTS3_ADDITION;
    public int[]	RENTAL_PARTS4_ADDITION;
    public int[]	RENTAL_PARTS5_ADDITION;
    public int[]	RENTAL_PARTS6_ADDITION;
    public int[]	RENTAL_PARTS7_ADDITION;
    public int[]	RENTAL_PARTS8_ADDITION;
    /// <summary>
    /// The doubled ALBUM_DISCOVER_DISCOVER_ prefix loses only the first ALBUM_DISCOVER_, so the
    /// section member is DISCOVER_ID.
    /// </summary>
    public ushort[] ALBUM_DISCOVER_DISCOVER_ID;
    public byte[]	ALBUM_DISCOVER_REPORT;
    /// <summary>
    /// Fishing count and total length are ushort per entry, capping each at 65535, while the weight
    /// array uses a wider unsigned type reaching 4294967295.
    /// </summary>
    public ushort[]	ALBUM_DISCOVER_FISHING_CNT;
    public ushort[]	ALBUM_DISCOVER_TOTAL_LENGTH;
    public uint[]	ALBUM_DISCOVER_WEIGHT;
    public ushort[]	ALBUM_DISCOVER_CHART_ID;
    /// <summary>
    /// Officer album group and skill IDs are ushort, while ALBUM_OFFICER_QUEST_ID is int like
    /// QUEST_ID.
    /// </summary>
    public ushort[]	ALBUM_OFFICER_GROUP_ID;
    public byte[]	ALBUM_OFFICER_AWAKE;
    public int[]	ALBUM_OFFICER_QUEST_ID;
    public ushort[]	ALBUM_OFFICER_SKILL_ID;
    public byte[]	ALBUM_OFFICER_DEEDSOFVALOR;
    /// <summary>
    /// PL_KINGDOM_ID is a single byte, while the other PL_KINGDOM_ fields are arrays.
    /// </summary>
    public byte PL_KINGDOM_ID;
    /// <summary>
    /// Intimacy appears in several shapes: as byte arrays here, in KINGDOM_RELATION_ and in
    /// POINT_BASE_, and as a single byte in IDLE_INTIMACY. Each is mapped only by its own getter
    /// and none is derived from another.
    /// </summary>
    public byte[]	PL_KINGDOM_INTIMACY;
    public ushort[]	PL_KINGDOM_CONTRIBUTION;
    public byte[]	PL_KINGDOM_PEERAGE;
    /// <summary>
    /// PORTINFO_TRADE_ID is the only array in the port section. The rest are single values.
    /// </summary>
    public ushort[]		PORTINFO_TRADE_ID;
    /// <summary>
    /// The ally and enemy nation IDs are single bytes, the same type as PL_KINGDOM_ID, so they
    /// compare with it directly.
    /// </summary>
    public byte		PORTINFO_ALLY_NATION_ID;
    public byte		PORTINFO_ENEMY_NATION_ID;
    public byte		PORTINFO_SEA_DANGER;
    public ushort	PORTINFO_FASHION_ID;
    public byte		PORTINFO_FIRST_ENTER;
    public byte		PORTINFO_PERMIT_ENTER;
    public byte		PORTINFO_NEED_PEERAGE;
    public byte		PORTINFO_ENABLE_WARP;
    /// <summary>
    /// Items are two ushort arrays, so an item count above 65535 cannot be stored in ITEM_NUM.
    /// </summary>
    public ushort	[]ITEM_ID;
    public ushort	[]ITEM_NUM;
    /// <summary>
    /// Tweet targets are ulong, the same element type as FRIEND_PLAYER_ID and BLOCK_PLAYER_ID.
    /// </summary>
    public ulong[]	TWEET_TARGET_ID;
    public string[]	TWEET_CONTENT;
    public ushort[]	FASHION_FASHION_GOODS;
    public ushort[]	FASHION_FASHION_CITY;
    /// <summary>
    /// The fashion end dates are strings and GET_FASHION passes them on without parsing.
    /// </summary>
    public string[]	FASHION_FASHION_END_DATE;
    public ushort[]	FASHION_DISREPUTE_GOODS;
    public ushort[]	FASHION_DISREPUTE_CITY;
    public string[]	FASHION_DISREPUTE_END_DATE;
    /// <summary>
    /// Friend player IDs are ulong, whereas the guild member, request, offer and invite player IDs
    /// are int. Matching a friend to a guild member needs a conversion between them.
    /// </summary>
    public ulong[]		FRIEND_PLAYER_ID;
    public string[]		FRIEND_NAME;
    /// <summary>
    /// Friend level is ushort, while guild member level and PLAYER_LEVEL are bytes.
    /// </summary>
    public ushort[]		FRIEND_LEVEL;
    public byte[]		FRIEND_STATUS;
    public byte[]			FRIEND_ONLINE_STATUS;
    /// <summary>
    /// CANCEL_ID is not assigned by any getter here, so it can be read only from this object.
    /// </summary>
    public int[] CANCEL_ID;
    /// <summary>
    /// The relation arrays use the same element types as the PL_KINGDOM_ arrays: byte for peerage
    /// and intimacy, ushort for contribution.
    /// </summary>
    public byte[]		KINGDOM_RELATION_PEERAGE;
    public byte[]		KINGDOM_RELATION_INTIMACY;
    public ushort[]	KINGDOM_RELATION_CONTRIBUTION;
    public byte[]		KINGDOM_RELATION_TARGET_NATION;
    public byte[]		KINGDOM_RELATION_TARGET_POLICY;
    public byte		POINT_BASE_CITY_LV;
    public ushort		POINT_BASE_INVESTMENT;
    public byte		POINT_BASE_ALLIANCE_PORT;
    public byte[]	POINT_BASE_INTIMACY;
    /// <summary>
    /// Investment and invest unit are both ushort. An integer quotient such as 250 / 100 truncates
    /// to 2, and a unit left at its default of 0 makes that division throw.
    /// </summary>
    public ushort		POINT_BASE_INVEST_UNIT;
    /// <summary>
    /// The borrow section uses the same member names as the rental section, but as single values.
    /// The two mappings must be kept in step by hand.
    /// </summary>
    public ulong BORROW_PLAYER_ID;
    /// <summary>
    /// BORROW_TARGET_ID has no RENTAL_ counterpart. Together with RENTAL_FRIEND, which has no
    /// BORROW_ counterpart, it is where the member lists of the two mappings differ.
    /// </summary>
    public ulong BORROW_TARGET_ID;
    public string BORROW_NAME;
    /// <summary>
    /// The borrowed ship ID is a byte like each RENTAL_SHIP_ID element, while BORROW_PLAYER_ID
    /// above is ulong, unlike the int RENTAL_PLAYER_ID elements.
    /// </summary>
    public byte	BORROW_SHIP_ID;
    public string BORROW_SHIP_NAME;
    public string		BORROW_PLAYER_NAME;
    public byte		BORROW_PLAYER_LV;
    public ushort		BORROW_MAX_DURABILITY;
    public ushort		BORROW_MAX_CREW;
    public byte		BORROW_MAX_CARGO;
    public byte		BORROW_MAX_CRUSE_RANGE;
    public ushort		BORROW_ATTACK;
    public byte		BORROW_DEFENSE;
    public byte		BORROW_ATTR;
    public int		BORROW_SYMBOL_COLOR;
    public int		BORROW_SAIL_COLOR;
    public int		BORROW_BODY_COLOR;
    /// <summary>
    /// Borrow part values are ushort like the rental ones. Each pairs by number with
    /// BORROW_PARTS1_ADDITION to BORROW_PARTS8_ADDITION.
    /// </summary>
    public ushort	BORROW_PARTS1;
    public ushort	BORROW_PARTS2;
    public ushort	BORROW_PARTS3;
    public ushort	BORROW_PARTS4;
    public ushort	BORROW_PARTS5;
    public ushort	BORROW_PARTS6;
    public ushort	BORROW_PARTS7;
    public ushort	BORROW_PARTS8;
    public ushort	BORROW_AP_ID;
    public byte		BORROW_AP_DEEDS;
    public byte		BORROW_AP_LV;
    public ushort	BORROW_AP_SKILL_ID;
    public byte		BORROW_AP_SKILL_LV;
    public byte		BORROW_AP_BONUS;
    public byte		BORROW_AP_SHIP_SKILL_POINT;
    public ushort	BORROW_AP_HIDDEN_SKILL_ID;
    public byte		BORROW_AP_BREAK_COUNT;
    public ushort	BORROW_BP_ID;
    public byte		BORROW_BP_DEEDS;
    public byte		BORROW_BP_LV;
    public ushort	BORROW_BP_SKILL_ID;
    public byte		BORROW_BP_SKILL_LV;
    public byte		BORROW_BP_BONUS;
    public byte		BORROW_BP_SHIP_SKILL_POINT;
    public ushort	BORROW_BP_HIDDEN_SKILL_ID;
    public byte		BORROW_BP_BREAK_COUNT;
    public ushort	BORROW_CP_ID;
    public byte		BORROW_CP_DEEDS;
    public byte		BORROW_CP_LV;
    public ushort	BORROW_CP_SKILL_ID;
    public byte		BORROW_CP_SKILL_LV;
    public byte		BORROW_CP_BONUS;
    public byte		BORROW_CP_SHIP_SKILL_POINT;
    public ushort	BORROW_CP_HIDDEN_SKILL_ID;
    public byte		BORROW_CP_BREAK_COUNT;
    public ushort	BORROW_SKILL_ID1;
    public ushort	BORROW_SKILL_ID2;
    public ushort	BORROW_SKILL_ID3;
    /// <summary>
    /// The borrow emblem is an int like RENTAL_EMBLEM_ID, not a ulong UID like SHIP_EMBLEM_UID.
    /// </summary>
    public int BORROW_EMBLEM_ID;
    public int		BORROW_ENHANCE_NUM;
    public int		BORROW_ENHANCE_DUR;
    public int		BORROW_ENHANCE_CRUISE;
    public int		BORROW_ENHANCE_CARGO;
    public int		BORROW_ENHANCE_CREW;
    public int		BORROW_ENHANCE_ATTACK;
    public int		BORROW_ENHANCE_DEFENCE;
    public int		BORROW_ENHANCE_DEF_SHORT;
    public int		BORROW_ENHANCE_DEF_MIDDLE;
    public int		BORROW_ENHANCE_DEF_LONG;
    public int		BORROW_PARTS1_ADDITION;
    public int		BORROW_PARTS2_ADDITION;
    public int		BORROW_PARTS3_ADDITION;
    public int		BORROW_PARTS4_ADDITION;
    public int		BORROW_PARTS5_ADDITION;
    public int		BORROW_PARTS6_ADDITION;
    public int		BORROW_PARTS7_ADDITION;
    public int		BORROW_PARTS8_ADDITION;
    /// <summary>
    /// IDLE_ID is ushort, and the three values after it are bytes, each 0 to 255.
    /// </summary>
    public ushort IDLE_ID;
    public byte IDLE_INTIMACY;
    public byte IDLE_JEALOUSY;
    public byte IDLE_ENCOUNTER;
    /// <summary>
    /// Event IDs are ushort, so at most 65536 distinct values. The type, image, reward-open and
    /// restriction values are byte arrays.
    /// </summary>
    public ushort[] EVENT_LIST_ID;
    public string[] EVENT_LIST_NAME;
    public string[] EVENT_LIST_NOTICE;
    public string[] EVENT_LIST_BEGIN;
    public string[] EVENT_LIST_END;
    public string[] EVENT_LIST_FINAL;
    public byte[] EVENT_LIST_TYPE;
    public byte[] EVENT_LIST_IMAGE;
    public byte[] EVENT_LIST_REWARD_OPEN;
    /// <summary>
    /// COOLDOWN_BEGIN and COOLDOWN_END are separate string arrays, and nothing here checks that an
    /// end falls after its begin.
    /// </summary>
    public string[] EVENT_LIST_COOLDOWN_BEGIN;
    public string[] EVENT_LIST_COOLDOWN_END;
    public byte[] EVENT_LIST_GUILD_REWARD_OPEN;
    public string[] EVENT_LIST_NEXT_ROUND;
    public string[] EVENT_LIST_END_TIME_CURRENT_ROUND;
    public byte[] EVENT_LIST_RESTRICTION;
    /// <summary>
    /// Notice tweets pair a content array with an end-date array. Unlike the TWEET_ fields, they
    /// carry no target ID.
    /// </summary>
    public string[] NOTICE_TWEET_CONTENT;
    public string[] NOTICE_TWEET_END_DATE;
    /// <summary>
    /// The server time is kept as a string and passed through unparsed.
    /// </summary>
    public string SYSTEM_SERVER_TIME;
    /// <summary>
    /// Both system flags are bytes, and nothing here restricts them to 0 or 1.
    /// </summary>
    public byte SYSTEM_SERIAL_ENABLE;
    public byte	SYSTEM_CPU_32BIT_LIMIT;
    /// <summary>
    /// Trade IDs are ushort, the same element type as PORTINFO_TRADE_ID, so port trade IDs can be
    /// matched against this list directly.
    /// </summary>
    public ushort[]	TRADE_ID;
    public ushort[] TRADE_NUM;
    /// <summary>
    /// Sell and purchase prices are int while TRADE_NUM is ushort. An int product of the two can
    /// overflow: 40000 × 60000 = 2400000000, which is above int's 2147483647.
    /// </summary>
    public int[] TRADE_SELL ;
    public int[] TRADE_PURCHASE;
    public ushort[] TRADE_MAX_CAPACITY;
    /// <summary>
    /// Campaign fields are arrays, one per attribute. Reward slots 1 to 8 each span four arrays
    /// (TYPE, ID, NUM, PROB), all mapped one to one by GET_TOOLCAMPAIGN.
    /// </summary>
    public int[] TOOLCAMPAIGN_ID;
    public byte[] TOOLCAMPAIGN_TYPE;
    public string[] TOOLCAMPAIGN_TITLE;
    public string[] TOOLCAMPAIGN_EXPLAIN;
    /// <summary>
    /// The campaign image ID, special notice, group and both priority values are ints.
    /// </summary>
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
    /// TARGET1 to TARGET8 are eight separate int arrays mapped in order. Adding a ninth target
    /// needs a new field here and a new line in GET_TOOLCAMPAIGN.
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
    /// Each reward slot mixes widths: the type is byte, the ID ushort, the count int and the
    /// probability ushort. The probability stays a raw ushort from 0 to 65535, and no scaling is
    /// applied here.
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
    /// <summary>
    /// The transit values are byte arrays, and GET_TOOLCAMPAIGN assigns them last.
    /// </summary>
    public byte[] TOOLCAMPAIGN_DIRECT_TRANSIT;
    public byte[] TOOLCAMPAIGN_BTN_TRANSIT1;
    public byte[] TOOLCAMPAIGN_BTN_TRANSIT2;
    public byte[] TOOLCAMPAIGN_BTN_TRANSIT3;
    /// <summary>
    /// FERVER is spelled this way in both the field and the section member, and the getter matches
    /// them by that spelling.
    /// </summary>
    public byte MATCH_BASIC_BTL_PT;
    /// <summary>
    /// Match battle points are a byte but their recovery value is an int, the same shape as the
    /// PVP_BASIC_INFO_ pair.
    /// </summary>
    public int MATCH_BASIC_BTL_PT_RECOVER;
    public int MATCH_BASIC_RATING;
    public byte MATCH_BASIC_FERVER_KIND;
    public int MATCH_BASIC_FERVER_END;
    public int MATCH_BASIC_BTL_SCORE;
    public int MATCH_BASIC_BTL_COUNT;
    public int MATCH_BASIC_BTL_WIN;
    public int MATCH_BASIC_BTL_LOSE;
    /// <summary>
    /// The guild's own ID and leader ID are single ints, whereas GUILD_STD_SUBLEADER_ID is an int
    /// array, so more than one subleader can be listed.
    /// </summary>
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
    /// Member ID, name and level arrays sit side by side. Member level is byte, while the guild
    /// level is int.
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
    /// <summary>
    /// The request, offer and invite lists each repeat a pattern of ID, name and further details.
    /// The request and invite levels are bytes.
    /// </summary>
    public int[] GUILD_STD_REQUEST_ID;
    public string[] GUILD_STD_REQUEST_NAME;
    public byte[] GUILD_STD_REQUEST_LEVEL;
    public int[] GUILD_STD_OFFER_PLAYER_ID;
    public string[] GUILD_STD_OFFER_PLAYER_NAME;
    /// <summary>
    /// Offer guild IDs are int like GUILD_STD_ID, so an offer can be compared with the player's
    /// guild directly.
    /// </summary>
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
    /// <summary>
    /// Creation date and join limit are strings, copied to CREATE_DATE and JOIN_LIMIT unparsed.
    /// </summary>
    public string GUILD_STD_CREATE_DATE;
    public string GUILD_STD_JOIN_LIMIT;
    public int[] GUILD_STD_SUBLEADER_ID;
    /// <summary>
    /// CHAT_PRIVATE_NUM is not mapped by any getter, so it is read only from this object.
    /// </summary>
    public int CHAT_PRIVATE_NUM;
    /// <summary>
    /// PvP info has its own BTL_ fields, separate from the MATCH_BASIC_ battle fields above. Each
    /// is mapped only by its own getter.
    /// </summary>
    public int	 PVP_BASIC_INFO_PLAYER_RATING;
    public int		PVP_BASIC_INFO_TARGET_RATING;
    public byte		PVP_BASIC_INFO_PLAYER_RANK;
    public byte		PVP_BASIC_INFO_TARGET_RANK;
    /// <summary>
    /// PVP_BASIC_INFO_CHANGE_CNT is a byte while PVP_BASIC_INFO_CHANGE_DAILY_LIMIT is an int, and
    /// nothing here keeps the count within the limit.
    /// </summary>
    public byte		PVP_BASIC_INFO_CHANGE_CNT;
    public int		PVP_BASIC_INFO_PLAYER_RANKING;
    public int		PVP_BASIC_INFO_TARGET_RANKING;
    /// <summary>
    /// PvP battle points are a byte like MATCH_BASIC_BTL_PT. The PvP fields add BTL_DRAW, which the
    /// match fields lack.
    /// </summary>
    public byte		PVP_BASIC_INFO_BTL_PT;
    public int		PVP_BASIC_INFO_BTL_PT_RECOVER;
    public int		PVP_BASIC_INFO_BTL_COUNT;
    public int		PVP_BASIC_INFO_BTL_WIN;
    public int		PVP_BASIC_INFO_BTL_LOSE;
    public int		PVP_BASIC_INFO_BTL_DRAW;
    public byte		PVP_BASIC_INFO_HINT_FLAG;
    public int PVP_BASIC_INFO_CHANGE_DAILY_LIMIT;
    /// <summary>
    /// HOMEBASE_UID is a ulong, unlike the ushort point base IDs below.
    /// </summary>
    public ulong HOMEBASE_UID;
    public ushort HOMEBASE_POINT_BASE_ID;
    public ushort HOMEBASE_RELOCATE_POINT_BASE_ID;
    public byte HOMEBASE_LV;
    /// <summary>
    /// Cost and its two maximums are ushort. Adding MAX_COST and ADDITIONAL_MAX_COST promotes to
    /// int, so 60000 + 10000 gives 70000 without wrapping, but that total would not fit back in a
    /// ushort.
    /// </summary>
    public ushort HOMEBASE_COST;
    public ushort HOMEBASE_MAX_COST;
    public ushort HOMEBASE_ADDITIONAL_MAX_COST;
    /// <summary>
    /// Factory and facility counts are bytes paired with byte maximums, and no count is checked
    /// against its maximum here.
    /// </summary>
    public byte HOMEBASE_FACTORY_NUM;
    public byte HOMEBASE_MAX_FACTORY_NUM;
    public string HOMEBASE_UPDATE_END_DATE;
    public string HOMEBASE_LAST_LOGIN_DATE;
    public byte	HOMEBASE_STATE;
    public byte HOMEBASE_FACILITY_NUM;
    public byte HOMEBASE_MAX_FACILITY_NUM;
    public byte HOMEBASE_ADDITIONAL_MAX_FACILITY_NUM;
    /// <summary>
    /// The level reward arrays are not mapped by any getter and must be read directly from this
    /// object.
    /// </summary>
    public int[]	LEVEL_REWARD_RECV_FLAG;
    public int[]			LEVEL_REWARD_RECV_LEVEL;
    /// <summary>
    /// PLAYER_CREATE_TIME is not copied by GET_PLAYER, so it can be read only from this object.
    /// </summary>
    public string PLAYER_CREATE_TIME;
    /// <summary>
    /// COMPETITION_ID is ushort, and the notice, begin, end and final values are strings passed on
    /// unparsed.
    /// </summary>
    public ushort	 COMPETITION_ID;
    public string	 COMPETITION_NOTICE;
    public string	 COMPETITION_BEGIN;
    public string	 COMPETITION_END;
    public string	 COMPETITION_FINAL;
    public byte		 COMPETITION_IMAGE;
    /// <summary>
    /// FORCE1 to FORCE5 are five separate bytes, and GET_COMPETITION copies each to the member with
    /// the same number.
    /// </summary>
    public byte		 COMPETITION_FORCE1;
    public byte		 COMPETITION_FORCE2;
    public byte		 COMPETITION_FORCE3;
    public byte		 COMPETITION_FORCE4;
    public byte		 COMPETITION_FORCE5;
    public byte		 COMPETITION_TEXT;
    public byte		 COMPETITION_AREA;
    public byte		 COMPETITION_BONUS_TYPE;
    public ushort	 COMPETITION_BONUS_NUM;
    public byte		 COMPETITION_VICTORY_BONUS_TYPE;
    public byte		 COMPETITION_REWARD;
    public byte		 COMPETITION_REWARD_TOP;
    public byte		 COMPETITION_REWARD_OPEN_FLAG;
    public byte		 COMPETITION_VICTORY_FORCE_ID;
    /// <summary>
    /// Bonus and enabled bonus IDs are ushort arrays. KEYMAP_BONUS_BONUS_MAX is a byte, so at most
    /// 255, and nothing ties the arrays' lengths to it.
    /// </summary>
    public ushort[] KEYMAP_BONUS_BONUS_ID;
    public string[]	KEYMAP_BONUS_END_DATE;
    public ushort[] KEYMAP_BONUS_ENABLE_BONUS_ID;
    public byte		KEYMAP_BONUS_BONUS_MAX;
    public int		KEYMAP_BONUS_HAVE_POINT;
    /// <summary>
    /// Key map officer map IDs are bytes, the same element type as KEYMAP_MAP_ID, so the two lists
    /// can be matched without conversion.
    /// </summary>
    public byte[] KEYMAP_OFFICER_MAP_ID;
    public uint[] KEYMAP_OFFICER_OFFICER_ID;
    public ulong[] KEYMAP_OFFICER_BASE_OFFICER_ID;
    public ushort[]		KEYMAP_OFFICER_POINT;
    public ushort[] KEYMAP_OFFICER_OPEN_FLAG_ID;
    public byte[] KEYMAP_OFFICER_OPEN_FLAG;
    /// <summary>
    /// Only FREE_RECOVER_VITAL_NUM_BY_BEGINNER is mapped, by GET_FREE_RECOVER. The BEGINNER_ fields
    /// that follow have no getter here and must be read directly.
    /// </summary>
    public int FREE_RECOVER_VITAL_NUM_BY_BEGINNER;
    public int BEGINNER_CHALLENGE_NINA_FLAG;
    public int BEGINNER_INVITE_SUPPORT_RECV_FLAG;
    public string BEGINNER_INVITE_SUPPORT_RECV_NAME;
    /// <summary>
    /// The block list has the same five fields and types as the friend list: ulong IDs, string
    /// names, ushort levels and byte statuses.
    /// </summary>
    public ulong[] BLOCK_PLAYER_ID;
    public string[] BLOCK_NAME;
    public ushort[] BLOCK_LEVEL;
    public byte[] BLOCK_STATUS;
    public byte[] BLOCK_ONLINE_STATUS;
    /// <summary>
    /// The doubled EXCURSION_TITLE_TITLE_ prefix loses only EXCURSION_TITLE_, so the section member
    /// is TITLE_ID.
    /// </summary>
    public ushort[]	EXCURSION_TITLE_TITLE_ID;
    public string[]	EXCURSION_TITLE_STILL_MENU_URL;
    public string[]	EXCURSION_TITLE_STILL_ICON_URL;
    public byte[]	EXCURSION_TITLE_EXP_TYPE;
    public string[]	EXCURSION_TITLE_STILL_EXP1_URL;
    public string[]	EXCURSION_TITLE_STILL_EXP2_URL;
    public string[]	EXCURSION_TITLE_STILL_EXP3_URL;
    public string[]	EXCURSION_TITLE_EXP1;
    public string[]	EXCURSION_TITLE_EXP2;
    public string[]	EXCURSION_TITLE_EXP3;
    public byte[]	EXCURSION_TITLE_SPECIAL_ID;
    public string[]	EXCURSION_TITLE_URL_WEB;
    public string[]	EXCURSION_TITLE_URL_SP;
    /// <summary>
    /// EXCURSION_SPECIAL_ID is one byte, the element type of EXCURSION_TITLE_SPECIAL_ID, so a
    /// title's special ID can be compared with it directly.
    /// </summary>
    public byte		EXCURSION_SPECIAL_ID;
    public string	EXCURSION_SPECIAL_BEGIN;
    public string	EXCURSION_SPECIAL_END;
    public string	EXCURSION_SPECIAL_IMAGE_URL;
    public string	SEASON_CP_BEGIN_DATE;
    public string	SEASON_CP_END_DATE;
    /// <summary>
    /// Item count, probability and free item count are uint, from 0 to 4294967295. Subtracting a
    /// larger uint from a smaller one wraps in an unchecked context, so 0 - 1 gives 4294967295.
    /// </summary>
    public uint		SEASON_CP_ITEM_NUM;
    public byte		SEASON_CP_FIRST_CHARGE_FLAG;
    public uint		SEASON_CP_PROB;
    public uint		SEASON_CP_FREE_ITEM_COUNT;
    /// <summary>
    /// The three end-time lists are separate string arrays with no shared length check.
    /// </summary>
    public string[]		SEASON_CP_INSURANCE_END_TIME;
    public string[]		SEASON_CP_MERCHANT_END_TIME;
    public string[]		SEASON_CP_REPAIR_END_TIME;
    /// <summary>
    /// The cleared-quest lists are not mapped by any getter here.
    /// </summary>
    public int[]		CLEARED_QUEST;
    public string[]		CLEARED_TIME;
    /// <summary>
    /// Map IDs and map states are bytes, while KEYMAP_SURVEY_POINT is an int array.
    /// </summary>
    public byte[]					KEYMAP_MAP_ID;
    public byte[]					KEYMAP_MAP_STATE;
    public int[]			KEYMAP_SURVEY_POINT;
    public ushort[] KEYMAP_SUBJECT_LIST;
    public byte[] KEYMAP_SUBJECT_KEYMAP;
    public int[] KEYMAP_SUBJECT_QUESTID;
    public byte[] KEYMAP_SUBJECT_STATE;
    public byte[] KEYMAP_SUBJECT_FIRST;
    public int[] KEYMAP_SUBJECT_ACCEPTABLE;
    /// <summary>
    /// KEYMAP_SUBJECT_MAX is a byte, so at most 255, and nothing ties the SUBJECT_ array lengths to
    /// it.
    /// </summary>
    public byte KEYMAP_SUBJECT_MAX;
    /// <summary>
    /// The overlord, master guild and guild boss fields are not mapped by any getter here.
    /// </summary>
    public int[]	OVERLORD_LIST;
    public string[]	MASTER_GUILD_LIST;
    public int[]	MASTER_AREA_LIST;
    public int[]	MASTER_GUILDID_LIST;
    public int GUILD_BOSS_EVENTID;
    /// <summary>
    /// Treasure map IDs and chart IDs are ushort, the same element type as ALBUM_DISCOVER_CHART_ID.
    /// </summary>
    public ushort[]			TREASURE_MAP_ID;
    public ushort[]			TREASURE_MAP_CHART_ID;
    public byte[]			TREASURE_MAP_GRADE;
    public byte[]			TREASURE_MAP_TREASURE_KIND;
    /// <summary>
    /// TREASURE_ID1 to TREASURE_ID5 are five ushort arrays mapped by number. A sixth needs a new
    /// field here and a new line in GET_TREASURE_MAP.
    /// </summary>
    public ushort[]			TREASURE_MAP_TREASURE_ID1;
    public ushort[]			TREASURE_MAP_TREASURE_ID2;
    public ushort[] TREASURE_MAP_TREASURE_ID3;
    public ushort[] TREASURE_MAP_TREASURE_ID4;
    public ushort[] TREASURE_MAP_TREASURE_ID5;
    public byte[]			TREASURE_MAP_FAKE_FLAG;
    public byte[]			TREASURE_MAP_STATUS;
    /// <summary>
    /// Find dates are strings and are not parsed here.
    /// </summary>
    public string[]			TREASURE_MAP_FIND_DATE;
    public ushort[]			TREASURE_MAP_POINT_ID;
    public byte[]			TREASURE_MAP_SALVAGE_PROGRESS;
    public byte[]			TREASURE_MAP_OBTAIN_REASON_ID;
    public byte[]			TREASURE_MAP_LATEST_FLAG;
    public int[]			TREASURE_MAP_QUEST_ID;
    /// <summary>
    /// The salvage point is an int. Towing status, fishing target and unlock count are ushort, and
    /// progress, daily count and the ratios are bytes.
    /// </summary>
    public int SEA_SEARCH_SALVAGE_POINT;
    public ushort SEA_SEARCH_TOWING_STATUS;
    public ushort SEA_SEARCH_FISHING_TARGET_ID;
    public byte SEA_SEARCH_FISHING_PROGRESS;
    /// <summary>
    /// Both sea search dates are single strings, passed through unparsed.
    /// </summary>
    public string SEA_SEARCH_FISHING_START_DATE;
    public ushort SEA_SEARCH_UNLOCK_CNT;
    public byte SEA_SEARCH_DAILY_FISHING_TREASURE_CNT;
    public string SEA_SEARCH_LAST_FISHING_TREASURE_GET_DATE;
    /// <summary>
    /// The length and weight ratios are bytes from 0 to 255, and no scaling is applied to them
    /// here.
    /// </summary>
    public byte SEA_SEARCH_LENGTH_RATIO;
    public byte SEA_SEARCH_WEIGHT_RATIO;
    public byte SEA_SEARCH_FISH_CHARACTER;
    /// <summary>
    /// Fields are left at their defaults until something fills them in. Nothing is set in the
    /// constructor.
    /// </summary>
    public S_RECV_SYNC_PLAYER_ALL_DATA()
    {
    }
    /// <summary>
    /// Builds a new player section on every call. Scalars are copied by value; arrays are shared
    /// with this object.
    /// </summary>
    public S_UT_PLAYER GET_PLAYER()
    {
        // PLAYER_ prefixed fields map to members without the prefix. PLAYER_CREATE_TIME is not
        // among them.
        return new S_UT_PLAYER(){
            NAME				= this.PLAYER_NAME,
            SELF_INTRODUCTION			= this.PLAYER_SELF_INTRODUCTION,
            WATER_NOW			= this.PLAYER_WATER_NOW,
            WATER_MAX			= this.PLAYER_WATER_MAX,
            FOOD_NOW			= this.PLAYER_FOOD_NOW,
            FOOD_MAX			= this.PLAYER_FOOD_MAX,
            SILVER			= this.PLAYER_SILVER,
            MILEAGE			= this.PLAYER_MILEAGE,
            WATER_TO_RECOVER	= this.PLAYER_WATER_TO_RECOVER,
            LOTTERY_POINT		= this.PLAYER_LOTTERY_POINT,
            CARD_MAX_NUM		= this.PLAYER_CARD_MAX_NUM,
            CARD_MAX			= this.PLAYER_CARD_MAX,
            LEVEL				= this.PLAYER_LEVEL,
            MAX_LEVEL			= this.PLAYER_MAX_LEVEL,
            EXP				= this.PLAYER_EXP,
            EXP_ADD			= this.PLAYER_EXP_ADD,
            BLUE_PRINT			= this.PLAYER_BLUE_PRINT,
            MATERIAL_SHIP		= this.PLAYER_MATERIAL_SHIP,
            MATERIAL_SHIP_MAX	= this.PLAYER_MATERIAL_SHIP_MAX,
            MATERIAL_REPAIR	= this.PLAYER_MATERIAL_REPAIR,
            DIG_POINT			= this.PLAYER_DIG_POINT,
            EXEC_FLAG			= this.PLAYER_EXEC_FLAG,
            NOTICE_FREE_LOT	= this.PLAYER_NOTICE_FREE_LOT,
            NOTICE_FRIEND_NUM	= this.PLAYER_NOTICE_FRIEND_NUM,
            NOTICE_PRESENT_NUM	= this.PLAYER_NOTICE_PRESENT_NUM,
            NOTICE_RENTAL_RETURN				= this.PLAYER_NOTICE_RENTAL_RETURN,
            NOTICE_DAILY_QUEST				= this.PLAYER_NOTICE_DAILY_QUEST,
            NOTICE_BUNDLE_REWARD_NUM = this.PLAYER_NOTICE_BUNDLE_REWARD_NUM,
            NOTICE_SALVAGE_SHOP_RESET = this.PLAYER_NOTICE_SALVAGE_SHOP_RESET,
            FEVER_RUIN_ID		= this.PLAYER_FEVER_RUIN_ID,
            FEVER_END_DATE	= this.PLAYER_FEVER_END_DATE,
            TOTAL_LOGIN_DAY	= this.PLAYER_TOTAL_LOGIN_DAY,
            CARD_STOCK_MAX_NUM  = this.PLAYER_CARD_STOCK_MAX_NUM,
            SHIP_STOCK_MAX_NUM				= this.PLAYER_SHIP_STOCK_MAX_NUM,
            CARPENTER_POSITION			= this.PLAYER_CARPENTER_POSITION,
            TUTORIAL_FLAG						= this.PLAYER_TUTORIAL_FLAG,
            SYSTEM_LEVEL_CAP = this.PLAYER_SYSTEM_LEVEL_CAP,
            LADDER_PVP_HINT = this.PLAYER_LADDER_PVP_HINT,
            VIP_LEVEL = this.PLAYER_VIP_LEVEL,
            VIP_FREE_FLAG = this.PLAYER_VIP_FREE_FLAG,
            FREE_VITAL_NUM = this.PLAYER_FREE_VITAL_NUM,
            FREE_GACHA_NUM = this.PLAYER_FREE_GACHA_NUM,
            FREE_DIG_NUM = this.PLAYER_FREE_DIG_NUM,
            FREE_PVP_NUM = this.PLAYER_FREE_PVP_NUM,
            FIRST_CHARGE_FLAG = this.PLAYER_FIRST_CHARGE_FLAG,
            BLUE_PRINT_UID		= this.PLAYER_BLUE_PRINT_UID,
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
    /// Builds the fleet section. The three captain UID arrays and FLEET_SHIP_UID are passed through
    /// as they are, with no length check between them.
    /// </summary>
    public S_UT_FLEET GET_FLEET()
    {
        // The initializer runs after the section's parameterless constructor and sets members in
        // the order written, and the trailing comma after the last assignment is legal C#. Scalars
        // such as FLEET_STAY_X are read at the moment of the call, so a section built while it
        // held 120 keeps that 120 even if this field changes later.
        return new S_UT_FLEET(){
            POINT_ID			= this.FLEET_POINT_ID,
            SEAMAP_ID			= this.FLEET_SEAMAP_ID,
            STAY_X						= this.FLEET_STAY_X,
            STAY_Y						= this.FLEET_STAY_Y,
            FORMATION					= this.FLEET_FORMATION,
            ACTIVE						= this.FLEET_ACTIVE,
            SHIP_UID					= this.FLEET_SHIP_UID,
            CAP_UID_AP						= this.FLEET_CAP_UID_AP,
            CAP_UID_CP						= this.FLEET_CAP_UID_CP,
            CAP_UID_BP						= this.FLEET_CAP_UID_BP,
            MORAL						= this.FLEET_MORAL,
            LAST_PONT_ID = this.FLEET_LAST_PONT_ID,
            SNEAK_FLAG = this.FLEET_SNEAK_FLAG,
            OFFICER_COLLECTION_ID      = this.FLEET_OFFICER_COLLECTION_ID,
        };
    }
    /// <summary>
    /// Builds the card section from the CARD_ arrays without checking lengths. A short array leaves
    /// later cards with no value for that attribute.
    /// </summary>
    public S_UT_CARD GET_CARD()
    {
        // If CARD_UID has three elements but CARD_LV has two, reading LV[2] for the third card
        // throws IndexOutOfRangeException. The getter itself reads no elements, so short or null
        // arrays do not fail here; they fail later where they are indexed.
        return new S_UT_CARD(){
            UID						= this.CARD_UID,
            ID						= this.CARD_ID,
            LV						= this.CARD_LV,
            BREAK_COUNT			= this.CARD_BREAK_COUNT,
            DEEDS						= this.CARD_DEEDS,
            EXP							= this.CARD_EXP,
            SKILL						= this.CARD_SKILL,
            SKILL_LV					= this.CARD_SKILL_LV,
            FLAG						= this.CARD_FLAG,
	    BONUS					= this.CARD_BONUS,
	    BRING_COST				= this.CARD_BRING_COST,
	    AWAKE_COST				= this.CARD_AWAKE_COST,
	    FIRE_NP					= this.CARD_FIRE_NP,
            LOCK_FLAG					= this.CARD_LOCK_FLAG,
	    SKILL_POINT				= this.CARD_SKILL_POINT,
	    PRESET_FLAG				= this.CARD_PRESET_FLAG,
	    TMSTAMP    = this.CARD_TMSTAMP
        };
    }
    /// <summary>
    /// Builds the ship section. REBUILD_LIMIT is the only scalar; everything else is a per-ship
    /// array.
    /// </summary>
    public S_UT_SHIP GET_SHIP()
    {
        // The eight part slots come through as eight separate arrays. Reading one ship's parts
        // means reading the same index from PARTS1UID through PARTS8UID, because the getter does
        // not gather them into per-ship records.
        return new S_UT_SHIP(){
            UID = this.SHIP_UID,
	    KIND_ID = this.SHIP_KIND_ID,
            NAME = this.SHIP_NAME,
	    CONDITION = this.SHIP_CONDITION,
	    CREW = this.SHIP_CREW,
	    STATE = this.SHIP_STATE,
            PRESET_FLAG = this.SHIP_PRESET_FLAG,
	    MAX__PARTS = this.SHIP_MAX__PARTS,
	    PARTS1UID = this.SHIP_PARTS1UID,
	    PARTS2UID = this.SHIP_PARTS2UID,
	    PARTS3UID = this.SHIP_PARTS3UID,
	    PARTS4UID = this.SHIP_PARTS4UID,
	    PARTS5UID = this.SHIP_PARTS5UID,
	    PARTS6UID = this.SHIP_PARTS6UID,
	    PARTS7UID = this.SHIP_PARTS7UID,
	    PARTS8UID = this.SHIP_PARTS8UID,
	    SYMBOL_COL = this.SHIP_SYMBOL_COL,
	    SAIL_COL = this.SHIP_SAIL_COL,
	    BODY_COL = this.SHIP_BODY_COL,
	    MAX_CARGO = this.SHIP_MAX_CARGO,
	    MAX_DURABILITY = this.SHIP_MAX_DURABILITY,
	    MAX_CREW = this.SHIP_MAX_CREW,
	    MAX_CRUSERANGE = this.SHIP_MAX_CRUSERANGE,
	    ATTACK = this.SHIP_ATTACK,
	    DEFENSE = this.SHIP_DEFENSE,
	    ATTR = this.SHIP_ATTR,
	    CARGO = this.SHIP_CARGO,
	    CRUSERANGE = this.SHIP_CRUSERANGE,
	    WAVE_RESIST_VAL = this.SHIP_WAVE_RESIST_VAL,
	    SKILL_ID1 = this.SHIP_SKILL_ID1,
	    SKILL_ID2 = this.SHIP_SKILL_ID2,
	    SKILL_ID3 = this.SHIP_SKILL_ID3,
	    EMBLEM_UID = this.SHIP_EMBLEM_UID,
	    ENHANCE_NUM = this.SHIP_ENHANCE_NUM,
	    ENHANCE_DUR = this.SHIP_ENHANCE_DUR,
	    ENHANCE_CRUISE = this.SHIP_ENHANCE_CRUISE,
	    ENHANCE_CARGO = this.SHIP_ENHANCE_CARGO,
	    ENHANCE_CREW = this.SHIP_ENHANCE_CREW,
	    ENHANCE_ATTACK = this.SHIP_ENHANCE_ATTACK,
	    ENHANCE_DEFENCE = this.SHIP_ENHANCE_DEFENCE,
	    ENHANCE_DEF_SHORT = this.SHIP_ENHANCE_DEF_SHORT,
	    ENHANCE_DEF_MIDDLE = this.SHIP_ENHANCE_DEF_MIDDLE,
	    ENHANCE_DEF_LONG = this.SHIP_ENHANCE_DEF_LONG,
	    REBUILD_LIMIT = this.SHIP_REBUILD_LIMIT,
        };
    }
    /// <summary>
    /// Builds the log section, mixing three header scalars with per-entry arrays.
    /// </summary>
    public S_UT_LOG GET_LOG()
    {
        // If LOG_NUM is 3 but LOG_BEGIN_X holds two values, a loop up to NUM fails at index 2 with
        // IndexOutOfRangeException. The getter copies NUM and the arrays without comparing them.
        return new S_UT_LOG(){
            HEADER_DATE		= this.LOG_HEADER_DATE,
            KIND			= this.LOG_KIND,
            NUM				= this.LOG_NUM,
            TREASURE_BOX_DEFAULT_NUM				= this.LOG_TREASURE_BOX_DEFAULT_NUM,
            SEAMAP_START_ID				= this.LOG_SEAMAP_START_ID,
            SEAMAP_END_ID					= this.LOG_SEAMAP_END_ID,
            BEGIN_X								= this.LOG_BEGIN_X,
            BEGIN_Y								= this.LOG_BEGIN_Y,
            END_X								= this.LOG_END_X,
            END_Y								= this.LOG_END_Y,
            REPORT_KIND						= this.LOG_REPORT_KIND,
            REPORT_ID							= this.LOG_REPORT_ID,
            REPORT_NUM						= this.LOG_REPORT_NUM,
            REPORT_BATTLE						= this.LOG_REPORT_BATTLE,
            REPORT_READ						= this.LOG_REPORT_READ,
            REPORT_DAY						= this.LOG_REPORT_DAY,
            REPORT_FOOD						= this.LOG_REPORT_FOOD,
            SKILL_ID							= this.LOG_SKILL_ID,
            SKILL_ORDER							= this.LOG_SKILL_ORDER,
        };
    }
    /// <summary>
    /// Builds the point section from three arrays.
    /// </summary>
    public S_UT_POINT GET_POINT()
    {
        // Calling GET_POINT twice gives two distinct S_UT_POINT objects, each built from the same
        // three fields as they stand at that call.
        return new S_UT_POINT(){
            INDEX			= this.POINT_INDEX,
            DISCOVER			= this.POINT_DISCOVER,
            ALLIANCE			= this.POINT_ALLIANCE
        };
    }
    /// <summary>
    /// Builds the quest section. QUEST_ACCEPT_DATE strings are not parsed here.
    /// </summary>
    public S_UT_QUEST GET_QUEST()
    {
        // The quest arrays are assigned in declaration order. QUEST_CLEAR_ID is passed alongside
        // QUEST_ID, and no relation between the two arrays is checked.
        return new S_UT_QUEST(){
            ID				= this.QUEST_ID,
            PROC				= this.QUEST_PROC,
            RESULT				= this.QUEST_RESULT,
            PARAM				= this.QUEST_PARAM,
            CLEAR_ID			= this.QUEST_CLEAR_ID,
            ACCEPT_DATE	= this.QUEST_ACCEPT_DATE
        };
    }
    /// <summary>
    /// The sea map section carries only the slot array.
    /// </summary>
    public S_UT_SEAMAP GET_SEAMAP()
    {
        // No getter writes to this object; each only reads fields. GET_SEAMAP and the others can
        // therefore be called in any order, any number of times, with no effect on one another.
        return new S_UT_SEAMAP(){
            SLOT			= this.SEAMAP_SLOT
        };
    }
    /// <summary>
    /// Builds the ruin section from three arrays.
    /// </summary>
    public S_UT_RUIN GET_RUIN()
    {
        // RUIN_ID elements are ushort. PLAYER_FEVER_RUIN_ID is an int and goes to the player
        // section, not to this one.
        return new S_UT_RUIN(){
            ID					= this.RUIN_ID,
            PROGRESS			= this.RUIN_PROGRESS,
            STATE				= this.RUIN_STATE
        };
    }
    /// <summary>
    /// Builds the owned-parts section, not the per-ship part slots.
    /// </summary>
    public S_UT_SHIP_PARTS GET_SHIP_PARTS()
    {
        // Six arrays are copied. UPGRADE_BONUS and UPGRADE_COUNT are int, while STATE and LOCK are
        // byte, so their value ranges differ.
        return new S_UT_SHIP_PARTS(){
            UID						= this.SHIP_PARTS_UID,
            ID						= this.SHIP_PARTS_ID,
            STATE						= this.SHIP_PARTS_STATE,
            LOCK						= this.SHIP_PARTS_LOCK,
            UPGRADE_BONUS				= this.SHIP_PARTS_UPGRADE_BONUS,
            UPGRADE_COUNT				= this.SHIP_PARTS_UPGRADE_COUNT,
        };
    }
    /// <summary>
    /// Builds the rental section, where every member is an array. Keep it in step with GET_BORROW,
    /// which has the same member names as scalars.
    /// </summary>
    public S_UT_RENTAL GET_RENTAL()
    {
        // Every member here receives an array. If a caller pairs index i across them, all must
        // have an element at i. For example, reading entry 4 needs RENTAL_CP_LV and every other
        // rental array to hold at least five elements.
        return new S_UT_RENTAL(){
            PLAYER_ID			= this.RENTAL_PLAYER_ID,
            NAME					= this.RENTAL_NAME,
            SHIP_ID				= this.RENTAL_SHIP_ID,
            SHIP_NAME				= this.RENTAL_SHIP_NAME,
            PLAYER_NAME			= this.RENTAL_PLAYER_NAME,
            PLAYER_LV				= this.RENTAL_PLAYER_LV,
            MAX_DURABILITY		= this.RENTAL_MAX_DURABILITY,
            MAX_CREW				= this.RENTAL_MAX_CREW,
            MAX_CARGO				= this.RENTAL_MAX_CARGO,
            MAX_CRUSE_RANGE	= this.RENTAL_MAX_CRUSE_RANGE,
            ATTACK				= this.RENTAL_ATTACK,
            DEFENSE				= this.RENTAL_DEFENSE,
            ATTR					= this.RENTAL_ATTR,
            SYMBOL_COLOR					= this.RENTAL_SYMBOL_COLOR,
            SAIL_COLOR				= this.RENTAL_SAIL_COLOR,
            BODY_COLOR				= this.RENTAL_BODY_COLOR,
            PARTS1				= this.RENTAL_PARTS1,
            PARTS2				= this.RENTAL_PARTS2,
            PARTS3				= this.RENTAL_PARTS3,
            PARTS4				= this.RENTAL_PARTS4,
            PARTS5				= this.RENTAL_PARTS5,
            PARTS6				= this.RENTAL_PARTS6,
            PARTS7				= this.RENTAL_PARTS7,
            PARTS8				= this.RENTAL_PARTS8,
            AP_ID					= this.RENTAL_AP_ID,
            AP_DEEDS				= this.RENTAL_AP_DEEDS,
            AP_LV					= this.RENTAL_AP_LV,
            AP_SKILL_ID			= this.RENTAL_AP_SKILL_ID,
            AP_SKILL_LV			= this.RENTAL_AP_SKILL_LV,
            AP_BONUS				= this.RENTAL_AP_BONUS,
            AP_SHIP_SKILL_POINT	= this.RENTAL_AP_SHIP_SKILL_POINT,
            AP_HIDDEN_SKILL_ID	= this.RENTAL_AP_HIDDEN_SKILL_ID,
            AP_BREAK_COUNT		= this.RENTAL_AP_BREAK_COUNT,
            BP_ID					= this.RENTAL_BP_ID,
            BP_DEEDS				= this.RENTAL_BP_DEEDS,
            BP_LV					= this.RENTAL_BP_LV,
            BP_SKILL_ID			= this.RENTAL_BP_SKILL_ID,
            BP_SKILL_LV			= this.RENTAL_BP_SKILL_LV,
            BP_BONUS				= this.RENTAL_BP_BONUS,
            BP_SHIP_SKILL_POINT	= this.RENTAL_BP_SHIP_SKILL_POINT,
            BP_HIDDEN_SKILL_ID	= this.RENTAL_BP_HIDDEN_SKILL_ID,
            BP_BREAK_COUNT		= this.RENTAL_BP_BREAK_COUNT,
            CP_ID					= this.RENTAL_CP_ID,
            CP_DEEDS				= this.RENTAL_CP_DEEDS,
            CP_LV					= this.RENTAL_CP_LV,
            CP_SKILL_ID			= this.RENTAL_CP_SKILL_ID,
            CP_SKILL_LV			= this.RENTAL_CP_SKILL_LV,
            CP_BONUS				= this.RENTAL_CP_BONUS,
            CP_SHIP_SKILL_POINT	= this.RENTAL_CP_SHIP_SKILL_POINT,
            CP_HIDDEN_SKILL_ID	= this.RENTAL_CP_HIDDEN_SKILL_ID,
            CP_BREAK_COUNT		= this.RENTAL_CP_BREAK_COUNT,
            FRIEND				= this.RENTAL_FRIEND,
            SKILL_ID1			= this.RENTAL_SKILL_ID1,
            SKILL_ID2				= this.RENTAL_SKILL_ID2,
            SKILL_ID3				= this.RENTAL_SKILL_ID3,
            EMBLEM_ID = this.RENTAL_EMBLEM_ID,
            ENHANCE_NUM			= this.RENTAL_ENHANCE_NUM,
            ENHANCE_DUR			= this.RENTAL_ENHANCE_DUR,
            ENHANCE_CRUISE		= this.RENTAL_ENHANCE_CRUISE,
            ENHANCE_CARGO			= this.RENTAL_ENHANCE_CARGO,
            ENHANCE_CREW			= this.RENTAL_ENHANCE_CREW,
            ENHANCE_ATTACK		= this.RENTAL_ENHANCE_ATTACK,
            ENHANCE_DEFENCE		= this.RENTAL_ENHANCE_DEFENCE,
            ENHANCE_DEF_SHORT		= this.RENTAL_ENHANCE_DEF_SHORT,
            ENHANCE_DEF_MIDDLE	= this.RENTAL_ENHANCE_DEF_MIDDLE,
            ENHANCE_DEF_LONG		= this.RENTAL_ENHANCE_DEF_LONG,
            PARTS1_ADDITION		= this.RENTAL_PARTS1_ADDITION,
            PARTS2_ADDITION		= this.RENTAL_PARTS2_ADDITION,
            PARTS3_ADDITION		= this.RENTAL_PARTS3_ADDITION,
            PARTS4_ADDITION		= this.RENTAL_PARTS4_ADDITION,
            PARTS5_ADDITION		= this.RENTAL_PARTS5_ADDITION,
            PARTS6_ADDITION		= this.RENTAL_PARTS6_ADDITION,
            PARTS7_ADDITION		= this.RENTAL_PARTS7_ADDITION,
            PARTS8_ADDITION		= this.RENTAL_PARTS8_ADDITION,
        };
    }
    /// <summary>
    /// Builds the discovery album section. WEIGHT is the one uint array here.
    /// </summary>
    public S_UT_ALBUM_DISCOVER GET_ALBUM_DISCOVER()
    {
        // Six arrays are copied, and DISCOVER_ID receives the field with the doubled prefix.
        return new S_UT_ALBUM_DISCOVER(){
            DISCOVER_ID			= this.ALBUM_DISCOVER_DISCOVER_ID,
            REPORT					= this.ALBUM_DISCOVER_REPORT,
            FISHING_CNT			= this.ALBUM_DISCOVER_FISHING_CNT,
            TOTAL_LENGTH		= this.ALBUM_DISCOVER_TOTAL_LENGTH,
            WEIGHT				= this.ALBUM_DISCOVER_WEIGHT,
            CHART_ID				= this.ALBUM_DISCOVER_CHART_ID
        };
    }
    /// <summary>
    /// Builds the officer album section.
    /// </summary>
    public S_UT_ALBUM_OFFICER GET_ALBUM_OFFICER()
    {
        // The officer album members take five arrays of three element types: ushort for group and
        // skill, byte for awake and deeds, and int for quest.
        return new S_UT_ALBUM_OFFICER() {
            GROUP_ID				= this.ALBUM_OFFICER_GROUP_ID,
            AWAKE					= this.ALBUM_OFFICER_AWAKE,
            QUEST_ID				= this.ALBUM_OFFICER_QUEST_ID,
            SKILL_ID				= this.ALBUM_OFFICER_SKILL_ID,
            DEEDSOFVALOR			= this.ALBUM_OFFICER_DEEDSOFVALOR
        };
    }
    /// <summary>
    /// Builds the player kingdom section: one ID plus arrays.
    /// </summary>
    public S_UT_PL_KINGDOM GET_PL_KINGDOM()
    {
        // ID receives a single byte while the other three members receive arrays, so ID is one
        // value for the whole section rather than one per entry.
        return new S_UT_PL_KINGDOM() {
            ID					= this.PL_KINGDOM_ID,
            INTIMACY					= this.PL_KINGDOM_INTIMACY,
            CONTRIBUTION		= this.PL_KINGDOM_CONTRIBUTION,
            PEERAGE				= this.PL_KINGDOM_PEERAGE
        };
    }
    /// <summary>
    /// Builds the port info section: TRADE_ID is an array, the rest are scalars.
    /// </summary>
    public S_UT_PORTINFO GET_PORTINFO()
    {
        // FASHION_ID here is a single ushort, while the fashion section built by GET_FASHION holds
        // ushort arrays. The two sections are built separately from different fields.
        return new S_UT_PORTINFO() {
            TRADE_ID = this.PORTINFO_TRADE_ID,
            ALLY_NATION_ID = this.PORTINFO_ALLY_NATION_ID,
            ENEMY_NATION_ID = this.PORTINFO_ENEMY_NATION_ID,
            SEA_DANGER = this.PORTINFO_SEA_DANGER,
            FASHION_ID			= this.PORTINFO_FASHION_ID,
            FIRST_ENTER			= this.PORTINFO_FIRST_ENTER,
            PERMIT_ENTER		= this.PORTINFO_PERMIT_ENTER,
            NEED_PEERAGE		= this.PORTINFO_NEED_PEERAGE,
            ENABLE_WARP	= this.PORTINFO_ENABLE_WARP
        };
    }
    /// <summary>
    /// Builds the item section from ITEM_ID and ITEM_NUM.
    /// </summary>
    public S_UT_ITEM GET_ITEM()
    {
        // On an object with no fields set, ID and NUM are both null. With three ITEM_ID values and
        // two ITEM_NUM values, the third item has no count to read.
        return new S_UT_ITEM() {
            ID = this.ITEM_ID,
            NUM				= this.ITEM_NUM
        };
    }
    /// <summary>
    /// Builds the tweet section.
    /// </summary>
    public S_UT_TWEET GET_TWEET()
    {
        // Two arrays are passed: ulong targets and string contents, with no length check between
        // them.
        return new S_UT_TWEET() {
            TARGET_ID = this.TWEET_TARGET_ID,
            CONTENT				= this.TWEET_CONTENT
        };
    }
    /// <summary>
    /// Builds the fashion section. The doubled FASHION_FASHION_ prefix loses only the first
    /// FASHION_.
    /// </summary>
    public S_UT_FASHION GET_FASHION()
    {
        // The disrepute fields carry a single prefix and lose it entirely, so
        // FASHION_DISREPUTE_CITY becomes DISREPUTE_CITY.
        return new S_UT_FASHION() {
            FASHION_GOODS = this.FASHION_FASHION_GOODS,
            FASHION_CITY			= this.FASHION_FASHION_CITY,
            FASHION_END_DATE		= this.FASHION_FASHION_END_DATE,
            DISREPUTE_GOODS		= this.FASHION_DISREPUTE_GOODS,
            DISREPUTE_CITY		= this.FASHION_DISREPUTE_CITY,
            DISREPUTE_END_DATE	= this.FASHION_DISREPUTE_END_DATE
        };
    }
    /// <summary>
    /// Builds the friend section. It uses the same layout as GET_BLOCK.
    /// </summary>
    public S_UT_FRIEND GET_FRIEND()
    {
        // STATUS and ONLINE_STATUS are separate byte arrays, and the getter copies them without
        // combining them.
        return new S_UT_FRIEND() {
            PLAYER_ID			= this.FRIEND_PLAYER_ID,
            NAME			= this.FRIEND_NAME,
            LEVEL				= this.FRIEND_LEVEL,
            STATUS			  = this.FRIEND_STATUS,
            ONLINE_STATUS = this.FRIEND_ONLINE_STATUS
        };
    }
    /// <summary>
    /// Builds the kingdom relation section.
    /// </summary>
    public S_UT_KINGDOM_RELATION GET_KINGDOM_RELATION()
    {
        // All five members receive arrays. Unlike GET_PL_KINGDOM, there is no single ID value
        // here.
        return new S_UT_KINGDOM_RELATION() {
            PEERAGE				= this.KINGDOM_RELATION_PEERAGE,
            INTIMACY				= this.KINGDOM_RELATION_INTIMACY,
            CONTRIBUTION		= this.KINGDOM_RELATION_CONTRIBUTION,
            TARGET_NATION		= this.KINGDOM_RELATION_TARGET_NATION,
            TARGET_POLICY		= this.KINGDOM_RELATION_TARGET_POLICY
        };
    }
    /// <summary>
    /// Builds the point base section. INTIMACY is its only array.
    /// </summary>
    public S_UT_POINT_BASE GET_POINT_BASE()
    {
        // INTIMACY keeps POINT_BASE_INTIMACY's byte-array shape. CITY_LV, INVESTMENT,
        // ALLIANCE_PORT and INVEST_UNIT are single values read at the call.
        return new S_UT_POINT_BASE(){
            CITY_LV							= this.POINT_BASE_CITY_LV,
            INVESTMENT							= this.POINT_BASE_INVESTMENT,
            ALLIANCE_PORT					= this.POINT_BASE_ALLIANCE_PORT,
            INTIMACY							= this.POINT_BASE_INTIMACY,
            INVEST_UNIT				= this.POINT_BASE_INVEST_UNIT
        };
    }
    /// <summary>
    /// Builds the borrow section from single values, matching the rental layout one to one.
    /// </summary>
    public S_UT_BORROW GET_BORROW()
    {
        // Every value here is a scalar or a string, so the borrow section shares no arrays with
        // this object. The strings are references, but strings cannot be changed in place.
        return new S_UT_BORROW(){
            PLAYER_ID					= this.BORROW_PLAYER_ID,
            TARGET_ID					= this.BORROW_TARGET_ID,
            NAME						= this.BORROW_NAME,
            SHIP_ID						= this.BORROW_SHIP_ID,
            SHIP_NAME					= this.BORROW_SHIP_NAME,
            PLAYER_NAME					= this.BORROW_PLAYER_NAME,
            PLAYER_LV					= this.BORROW_PLAYER_LV,
            MAX_DURABILITY				= this.BORROW_MAX_DURABILITY,
            MAX_CREW					= this.BORROW_MAX_CREW,
            MAX_CARGO					= this.BORROW_MAX_CARGO,
            MAX_CRUSE_RANGE				= this.BORROW_MAX_CRUSE_RANGE,
            ATTACK						= this.BORROW_ATTACK,
            DEFENSE						= this.BORROW_DEFENSE,
            ATTR						= this.BORROW_ATTR,
            SYMBOL_COLOR				= this.BORROW_SYMBOL_COLOR,
            SAIL_COLOR					= this.BORROW_SAIL_COLOR,
            BODY_COLOR					= this.BORROW_BODY_COLOR,
            PARTS1						= this.BORROW_PARTS1,
            PARTS2						= this.BORROW_PARTS2,
            PARTS3						= this.BORROW_PARTS3,
            PARTS4						= this.BORROW_PARTS4,
            PARTS5						= this.BORROW_PARTS5,
            PARTS6						= this.BORROW_PARTS6,
            PARTS7						= this.BORROW_PARTS7,
            PARTS8						= this.BORROW_PARTS8,
            AP_ID						= this.BORROW_AP_ID,
            AP_DEEDS					= this.BORROW_AP_DEEDS,
            AP_LV						= this.BORROW_AP_LV,
            AP_SKILL_ID					= this.BORROW_AP_SKILL_ID,
            AP_SKILL_LV					= this.BORROW_AP_SKILL_LV,
            AP_BONUS					= this.BORROW_AP_BONUS,
            AP_SHIP_SKILL_POINT			= this.BORROW_AP_SHIP_SKILL_POINT,
            AP_HIDDEN_SKILL_ID			= this.BORROW_AP_HIDDEN_SKILL_ID,
            AP_BREAK_COUNT				= this.BORROW_AP_BREAK_COUNT,
            BP_ID						= this.BORROW_BP_ID,
            BP_DEEDS					= this.BORROW_BP_DEEDS,
            BP_LV						= this.BORROW_BP_LV,
            BP_SKILL_ID					= this.BORROW_BP_SKILL_ID,
            BP_SKILL_LV					= this.BORROW_BP_SKILL_LV,
            BP_BONUS					= this.BORROW_BP_BONUS,
            BP_SHIP_SKILL_POINT			= this.BORROW_BP_SHIP_SKILL_POINT,
            BP_HIDDEN_SKILL_ID			= this.BORROW_BP_HIDDEN_SKILL_ID,
            BP_BREAK_COUNT				= this.BORROW_BP_BREAK_COUNT,
            CP_ID						= this.BORROW_CP_ID,
            CP_DEEDS					= this.BORROW_CP_DEEDS,
            CP_LV						= this.BORROW_CP_LV,
            CP_SKILL_ID					= this.BORROW_CP_SKILL_ID,
            CP_SKILL_LV					= this.BORROW_CP_SKILL_LV,
            CP_BONUS					= this.BORROW_CP_BONUS,
            CP_SHIP_SKILL_POINT			= this.BORROW_CP_SHIP_SKILL_POINT,
            CP_HIDDEN_SKILL_ID			= this.BORROW_CP_HIDDEN_SKILL_ID,
            CP_BREAK_COUNT				= this.BORROW_CP_BREAK_COUNT,
            SKILL_ID1					= this.BORROW_SKILL_ID1,
            SKILL_ID2					= this.BORROW_SKILL_ID2,
            SKILL_ID3					= this.BORROW_SKILL_ID3,
            EMBLEM_ID = this.BORROW_EMBLEM_ID,
            ENHANCE_NUM					= this.BORROW_ENHANCE_NUM,
            ENHANCE_DUR					= this.BORROW_ENHANCE_DUR,
            ENHANCE_CRUISE				= this.BORROW_ENHANCE_CRUISE,
            ENHANCE_CARGO				= this.BORROW_ENHANCE_CARGO,
            ENHANCE_CREW				= this.BORROW_ENHANCE_CREW,
            ENHANCE_ATTACK				= this.BORROW_ENHANCE_ATTACK,
            ENHANCE_DEFENCE				= this.BORROW_ENHANCE_DEFENCE,
            ENHANCE_DEF_SHORT			= this.BORROW_ENHANCE_DEF_SHORT,
            ENHANCE_DEF_MIDDLE			= this.BORROW_ENHANCE_DEF_MIDDLE,
            ENHANCE_DEF_LONG			= this.BORROW_ENHANCE_DEF_LONG,
            PARTS1_ADDITION				= this.BORROW_PARTS1_ADDITION,
            PARTS2_ADDITION				= this.BORROW_PARTS2_ADDITION,
            PARTS3_ADDITION				= this.BORROW_PARTS3_ADDITION,
            PARTS4_ADDITION				= this.BORROW_PARTS4_ADDITION,
            PARTS5_ADDITION				= this.BORROW_PARTS5_ADDITION,
            PARTS6_ADDITION				= this.BORROW_PARTS6_ADDITION,
            PARTS7_ADDITION				= this.BORROW_PARTS7_ADDITION,
            PARTS8_ADDITION				= this.BORROW_PARTS8_ADDITION,
        };
    }
    /// <summary>
    /// Builds the idle section from four scalars.
    /// </summary>
    public S_UT_IDLE GET_IDLE()
    {
        // The trailing comma after ENCOUNTER is allowed in C# object initializers, and all four
        // values are read at the call.
        return new S_UT_IDLE(){
            ID				= this.IDLE_ID,
            INTIMACY			= this.IDLE_INTIMACY,
            JEALOUSY			= this.IDLE_JEALOUSY,
            ENCOUNTER			= this.IDLE_ENCOUNTER,
        };
    }
    /// <summary>
    /// Builds the event list section. All date fields are passed through as strings.
    /// </summary>
    public S_UT_EVENT_LIST GET_EVENT_LIST()
    {
        // Fifteen arrays are assigned in declaration order, and the initializer does not compare
        // BEGIN with END or FINAL.
        return new S_UT_EVENT_LIST(){
            ID					    = this.EVENT_LIST_ID,
            NAME					= this.EVENT_LIST_NAME,
            NOTICE				= this.EVENT_LIST_NOTICE,
            BEGIN				= this.EVENT_LIST_BEGIN,
            END					= this.EVENT_LIST_END,
            FINAL				= this.EVENT_LIST_FINAL,
            TYPE				= this.EVENT_LIST_TYPE,
            IMAGE				= this.EVENT_LIST_IMAGE,
            REWARD_OPEN		    = this.EVENT_LIST_REWARD_OPEN,
            COOLDOWN_BEGIN      = this.EVENT_LIST_COOLDOWN_BEGIN,
            COOLDOWN_END        = this.EVENT_LIST_COOLDOWN_END,
            GUILD_REWARD_OPEN   = this.EVENT_LIST_GUILD_REWARD_OPEN,
            NEXT_ROUND          = this.EVENT_LIST_NEXT_ROUND,
            END_TIME_CURRENT_ROUND = this.EVENT_LIST_END_TIME_CURRENT_ROUND,
            RESTRICTION = this.EVENT_LIST_RESTRICTION
        };
    }
    /// <summary>
    /// Builds the notice tweet section.
    /// </summary>
    public S_UT_NOTICE_TWEET GET_NOTICE_TWEET()
    {
        // The two arrays are passed without a length check, so a content entry may have no end
        // date.
        return new S_UT_NOTICE_TWEET(){
            CONTENT			= this.NOTICE_TWEET_CONTENT,
            END_DATE				= this.NOTICE_TWEET_END_DATE
        };
    }
    /// <summary>
    /// Builds the system section. SERVER_TIME is kept as a string.
    /// </summary>
    public S_UT_SYSTEM GET_SYSTEM()
    {
        // SERIAL_ENABLE and CPU_32BIT_LIMIT are copied as bytes with no check of their values.
        return new S_UT_SYSTEM(){
            SERVER_TIME = this.SYSTEM_SERVER_TIME,
            SERIAL_ENABLE				= this.SYSTEM_SERIAL_ENABLE,
            CPU_32BIT_LIMIT	= this.SYSTEM_CPU_32BIT_LIMIT
        };
    }
    /// <summary>
    /// Builds the trade section from five arrays.
    /// </summary>
    public S_UT_TRADE GET_TRADE()
    {
        // NUM and MAX_CAPACITY are both ushort arrays, and nothing here keeps NUM at or below
        // MAX_CAPACITY.
        return new S_UT_TRADE(){
            ID							= this.TRADE_ID,
            NUM							= this.TRADE_NUM,
            SELL						= this.TRADE_SELL ,
            PURCHASE					= this.TRADE_PURCHASE,
            MAX_CAPACITY				= this.TRADE_MAX_CAPACITY
        };
    }
    /// <summary>
    /// Builds the campaign section. The eight target and eight reward slots are mapped in order,
    /// one to one.
    /// </summary>
    public S_UT_TOOLCAMPAIGN GET_TOOLCAMPAIGN()
    {
        // Fifty-eight members are set in declaration order. A TOOLCAMPAIGN_ field added to this
        // class but not listed here never reaches the section.
        return new S_UT_TOOLCAMPAIGN(){
            ID = this.TOOLCAMPAIGN_ID, 
            TYPE = this.TOOLCAMPAIGN_TYPE,
            TITLE = this.TOOLCAMPAIGN_TITLE,
            EXPLAIN = this.TOOLCAMPAIGN_EXPLAIN,
            SPECIAL_IMAGE_ID = this.TOOLCAMPAIGN_SPECIAL_IMAGE_ID,
            DATE_NOTICE = this.TOOLCAMPAIGN_DATE_NOTICE,
            DATE_BEGIN = this.TOOLCAMPAIGN_DATE_BEGIN,
            DATE_END = this.TOOLCAMPAIGN_DATE_END,
            DATE_FINAL = this.TOOLCAMPAIGN_DATE_FINAL,
            DATE_UPDATE = this.TOOLCAMPAIGN_DATE_UPDATE,
            SPECIAL_NOTICE = this.TOOLCAMPAIGN_SPECIAL_NOTICE,
            GROUP_ID = this.TOOLCAMPAIGN_GROUP_ID,
            PRIORITY = this.TOOLCAMPAIGN_PRIORITY,
            ITEM_PRIORITY = this.TOOLCAMPAIGN_ITEM_PRIORITY,
            TARGET1 = this.TOOLCAMPAIGN_TARGET1,
	    TARGET2 = this.TOOLCAMPAIGN_TARGET2,
	    TARGET3 = this.TOOLCAMPAIGN_TARGET3,
	    TARGET4 = this.TOOLCAMPAIGN_TARGET4,
	    TARGET5 = this.TOOLCAMPAIGN_TARGET5,
	    TARGET6 = this.TOOLCAMPAIGN_TARGET6,
	    TARGET7 = this.TOOLCAMPAIGN_TARGET7,
	    TARGET8 = this.TOOLCAMPAIGN_TARGET8,
	    REWARD_TYPE1 = this.TOOLCAMPAIGN_REWARD_TYPE1,
	    REWARD_ID1 = this.TOOLCAMPAIGN_REWARD_ID1,
	    REWARD_NUM1 = this.TOOLCAMPAIGN_REWARD_NUM1,
	    REWARD_PROB1 = this.TOOLCAMPAIGN_REWARD_PROB1,
	    REWARD_TYPE2 = this.TOOLCAMPAIGN_REWARD_TYPE2,
	    REWARD_ID2 = this.TOOLCAMPAIGN_REWARD_ID2,
	    REWARD_NUM2 = this.TOOLCAMPAIGN_REWARD_NUM2,
	    REWARD_PROB2 = this.TOOLCAMPAIGN_REWARD_PROB2,
	    REWARD_TYPE3 = this.TOOLCAMPAIGN_REWARD_TYPE3,
	    REWARD_ID3 = this.TOOLCAMPAIGN_REWARD_ID3,
	    REWARD_NUM3 = this.TOOLCAMPAIGN_REWARD_NUM3,
	    REWARD_PROB3 = this.TOOLCAMPAIGN_REWARD_PROB3,
	    REWARD_TYPE4 = this.TOOLCAMPAIGN_REWARD_TYPE4,
	    REWARD_ID4 = this.TOOLCAMPAIGN_REWARD_ID4,
	    REWARD_NUM4 = this.TOOLCAMPAIGN_REWARD_NUM4,
	    REWARD_PROB4 = this.TOOLCAMPAIGN_REWARD_PROB4,
	    REWARD_TYPE5 = this.TOOLCAMPAIGN_REWARD_TYPE5,
	    REWARD_ID5 = this.TOOLCAMPAIGN_REWARD_ID5,
	    REWARD_NUM5 = this.TOOLCAMPAIGN_REWARD_NUM5,
	    REWARD_PROB5 = this.TOOLCAMPAIGN_REWARD_PROB5,
	    REWARD_TYPE6 = this.TOOLCAMPAIGN_REWARD_TYPE6,
	    REWARD_ID6 = this.TOOLCAMPAIGN_REWARD_ID6,
	    REWARD_NUM6 = this.TOOLCAMPAIGN_REWARD_NUM6,
	    REWARD_PROB6 = this.TOOLCAMPAIGN_REWARD_PROB6,
	    REWARD_TYPE7 = this.TOOLCAMPAIGN_REWARD_TYPE7,
	    REWARD_ID7 = this.TOOLCAMPAIGN_REWARD_ID7,
	    REWARD_NUM7 = this.TOOLCAMPAIGN_REWARD_NUM7,
	    REWARD_PROB7 = this.TOOLCAMPAIGN_REWARD_PROB7,
	    REWARD_TYPE8 = this.TOOLCAMPAIGN_REWARD_TYPE8,
	    REWARD_ID8 = this.TOOLCAMPAIGN_REWARD_ID8,
	    REWARD_NUM8 = this.TOOLCAMPAIGN_REWARD_NUM8,
	    REWARD_PROB8 = this.TOOLCAMPAIGN_REWARD_PROB8,
	    DIRECT_TRANSIT = this.TOOLCAMPAIGN_DIRECT_TRANSIT,
	    BTN_TRANSIT1 = this.TOOLCAMPAIGN_BTN_TRANSIT1,
	    BTN_TRANSIT2 = this.TOOLCAMPAIGN_BTN_TRANSIT2,
	    BTN_TRANSIT3 = this.TOOLCAMPAIGN_BTN_TRANSIT3
        };
    }
    /// <summary>
    /// Builds the match section. FERVER_END is an int, not a date string.
    /// </summary>
    public S_UT_MATCH_BASIC GET_MATCH_BASIC()
    {
        // BTL_WIN and BTL_LOSE are separate ints, and nothing here keeps their sum within
        // BTL_COUNT.
        return new S_UT_MATCH_BASIC(){
            BTL_PT							= this.MATCH_BASIC_BTL_PT,
            BTL_PT_RECOVER					= this.MATCH_BASIC_BTL_PT_RECOVER,
            RATING							= this.MATCH_BASIC_RATING,
            FERVER_KIND						= this.MATCH_BASIC_FERVER_KIND,
            FERVER_END						= this.MATCH_BASIC_FERVER_END,
            BTL_SCORE						= this.MATCH_BASIC_BTL_SCORE,
            BTL_COUNT						= this.MATCH_BASIC_BTL_COUNT,
            BTL_WIN							= this.MATCH_BASIC_BTL_WIN,
            BTL_LOSE							= this.MATCH_BASIC_BTL_LOSE
        };
    }
    /// <summary>
    /// Builds the guild section. It holds the player's guild scalars plus the member, request,
    /// offer and invite arrays.
    /// </summary>
    public S_UT_GUILD_STD GET_GUILD_STD()
    {
        // Scalars and arrays are mixed here. LEADER_ID and DELEGATE_PLAYER_ID are single ints,
        // SUBLEADER_ID is an int array, and CREATE_DATE and JOIN_LIMIT stay strings.
        return new S_UT_GUILD_STD(){
            ID							= this.GUILD_STD_ID,
            NAME							= this.GUILD_STD_NAME,
            MYSELF_ID				= this.GUILD_STD_MYSELF_ID,
            PRIVATE_FLAG					= this.GUILD_STD_PRIVATE_FLAG,
            OFFER_PERMIT_FLAG					= this.GUILD_STD_OFFER_PERMIT_FLAG,
            NOTICE_FLAG					= this.GUILD_STD_NOTICE_FLAG,
            LEADER_ID					= this.GUILD_STD_LEADER_ID,
            LEADER_NAME					= this.GUILD_STD_LEADER_NAME,
            DELEGATE_PLAYER_ID					= this.GUILD_STD_DELEGATE_PLAYER_ID,
            DELEGATE_PLAYER_NAME					= this.GUILD_STD_DELEGATE_PLAYER_NAME,
            MEMBER_ID					= this.GUILD_STD_MEMBER_ID,
            MEMBER_NAME					= this.GUILD_STD_MEMBER_NAME,
            MEMBER_LV					= this.GUILD_STD_MEMBER_LV,
            POLICY						= this.GUILD_STD_POLICY,
            PROFILE						= this.GUILD_STD_PROFILE,
            LEVEL						= this.GUILD_STD_LEVEL,
            DONATION					= this.GUILD_STD_DONATION,
            LEADER_FLAG					= this.GUILD_STD_LEADER_FLAG,
            TITLE						= this.GUILD_STD_TITLE,
            REQUEST_ID					= this.GUILD_STD_REQUEST_ID,
            REQUEST_NAME					= this.GUILD_STD_REQUEST_NAME,
            REQUEST_LEVEL					= this.GUILD_STD_REQUEST_LEVEL,
            OFFER_PLAYER_ID					= this.GUILD_STD_OFFER_PLAYER_ID,
            OFFER_PLAYER_NAME					= this.GUILD_STD_OFFER_PLAYER_NAME,
            OFFER_GUILD_ID					= this.GUILD_STD_OFFER_GUILD_ID,
            OFFER_GUILD_NAME					= this.GUILD_STD_OFFER_GUILD_NAME,
            OFFER_GUILD_POLICY					= this.GUILD_STD_OFFER_GUILD_POLICY,
            OFFER_GUILD_LEVEL					= this.GUILD_STD_OFFER_GUILD_LEVEL,
            OFFER_GUILD_MEMBER_NUM					= this.GUILD_STD_OFFER_GUILD_MEMBER_NUM,
            OFFER_GUILD_DONATION					= this.GUILD_STD_OFFER_GUILD_DONATION,
            OFFER_GUILD_LEADER					= this.GUILD_STD_OFFER_GUILD_LEADER,
            OFFER_GUILD_PROFILE					= this.GUILD_STD_OFFER_GUILD_PROFILE,
            INVITE_PLAYER_ID					= this.GUILD_STD_INVITE_PLAYER_ID,
            INVITE_PLAYER_NAME					= this.GUILD_STD_INVITE_PLAYER_NAME,
            INVITE_PLAYER_LEVEL					= this.GUILD_STD_INVITE_PLAYER_LEVEL,
            CREATE_DATE					= this.GUILD_STD_CREATE_DATE,
	    JOIN_LIMIT					= this.GUILD_STD_JOIN_LIMIT,
            SUBLEADER_ID					= this.GUILD_STD_SUBLEADER_ID
        };
    }
    /// <summary>
    /// Builds the PvP section, separate from the match section.
    /// </summary>
    public S_UT_PVP_BASIC_INFO GET_PVP_BASIC_INFO()
    {
        // The PLAYER_ and TARGET_ values for rating, rank and ranking are copied in pairs. Rank is
        // a byte while ranking is an int, so rank stops at 255.
        return new S_UT_PVP_BASIC_INFO(){
            PLAYER_RATING						= this.PVP_BASIC_INFO_PLAYER_RATING,
            TARGET_RATING						= this.PVP_BASIC_INFO_TARGET_RATING,
            PLAYER_RANK					= this.PVP_BASIC_INFO_PLAYER_RANK,
            TARGET_RANK					= this.PVP_BASIC_INFO_TARGET_RANK,
            CHANGE_CNT					= this.PVP_BASIC_INFO_CHANGE_CNT,
            PLAYER_RANKING						= this.PVP_BASIC_INFO_PLAYER_RANKING,
            TARGET_RANKING						= this.PVP_BASIC_INFO_TARGET_RANKING,
            BTL_PT							= this.PVP_BASIC_INFO_BTL_PT,
            BTL_PT_RECOVER					= this.PVP_BASIC_INFO_BTL_PT_RECOVER,
            BTL_COUNT						= this.PVP_BASIC_INFO_BTL_COUNT,
            BTL_WIN							= this.PVP_BASIC_INFO_BTL_WIN,
            BTL_LOSE						= this.PVP_BASIC_INFO_BTL_LOSE,
            BTL_DRAW						= this.PVP_BASIC_INFO_BTL_DRAW,
            HINT_FLAG						= this.PVP_BASIC_INFO_HINT_FLAG,
            CHANGE_DAILY_LIMIT						= this.PVP_BASIC_INFO_CHANGE_DAILY_LIMIT
        };
    }
    /// <summary>
    /// Builds the home base section. Its dates stay as strings.
    /// </summary>
    public S_UT_HOMEBASE GET_HOMEBASE()
    {
        // RELOCATE_POINT_BASE_ID and POINT_BASE_ID are both ushort. Nothing here compares them,
        // and a default of 0 in either passes through.
        return new S_UT_HOMEBASE(){
            UID							= this.HOMEBASE_UID,
            POINT_BASE_ID							= this.HOMEBASE_POINT_BASE_ID,
            RELOCATE_POINT_BASE_ID					= this.HOMEBASE_RELOCATE_POINT_BASE_ID,
            LV							= this.HOMEBASE_LV,
            COST						= this.HOMEBASE_COST,
            MAX_COST					= this.HOMEBASE_MAX_COST,
            ADDITIONAL_MAX_COST					= this.HOMEBASE_ADDITIONAL_MAX_COST,
            FACTORY_NUM						= this.HOMEBASE_FACTORY_NUM,
            MAX_FACTORY_NUM					= this.HOMEBASE_MAX_FACTORY_NUM,
            UPDATE_END_DATE					= this.HOMEBASE_UPDATE_END_DATE,
            LAST_LOGIN_DATE					= this.HOMEBASE_LAST_LOGIN_DATE,
            STATE						= this.HOMEBASE_STATE,
            FACILITY_NUM					= this.HOMEBASE_FACILITY_NUM,
            MAX_FACILITY_NUM					= this.HOMEBASE_MAX_FACILITY_NUM,
            ADDITIONAL_MAX_FACILITY_NUM					= this.HOMEBASE_ADDITIONAL_MAX_FACILITY_NUM
        };
    }
    /// <summary>
    /// Builds the competition section from scalars only.
    /// </summary>
    public S_UT_COMPETITION GET_COMPETITION()
    {
        // Twenty scalars and strings are copied, so the section shares no arrays with this object.
        return new S_UT_COMPETITION(){
            ID							= this.COMPETITION_ID,
            NOTICE							= this.COMPETITION_NOTICE,
            BEGIN				= this.COMPETITION_BEGIN,
            END							= this.COMPETITION_END,
            FINAL							= this.COMPETITION_FINAL,
            IMAGE						= this.COMPETITION_IMAGE,
            FORCE1					= this.COMPETITION_FORCE1,
            FORCE2					= this.COMPETITION_FORCE2,
            FORCE3					= this.COMPETITION_FORCE3,
            FORCE4					= this.COMPETITION_FORCE4,
            FORCE5					= this.COMPETITION_FORCE5,
            TEXT					= this.COMPETITION_TEXT,
            AREA							= this.COMPETITION_AREA,
            BONUS_TYPE					= this.COMPETITION_BONUS_TYPE,
            BONUS_NUM							= this.COMPETITION_BONUS_NUM,
            VICTORY_BONUS_TYPE				= this.COMPETITION_VICTORY_BONUS_TYPE,
            REWARD							= this.COMPETITION_REWARD,
            REWARD_TOP					= this.COMPETITION_REWARD_TOP,
            REWARD_OPEN_FLAG					= this.COMPETITION_REWARD_OPEN_FLAG,
            VICTORY_FORCE_ID					= this.COMPETITION_VICTORY_FORCE_ID
        };
    }
    /// <summary>
    /// Builds the key map bonus section.
    /// </summary>
    public S_UT_KEYMAP_BONUS GET_KEYMAP_BONUS()
    {
        // BONUS_MAX is copied as a byte alongside the two ushort ID arrays, and HAVE_POINT is an
        // int.
        return new S_UT_KEYMAP_BONUS(){
            BONUS_ID						= this.KEYMAP_BONUS_BONUS_ID,
            END_DATE						= this.KEYMAP_BONUS_END_DATE,
	    ENABLE_BONUS_ID					= this.KEYMAP_BONUS_ENABLE_BONUS_ID,
            BONUS_MAX						= this.KEYMAP_BONUS_BONUS_MAX,
            HAVE_POINT						= this.KEYMAP_BONUS_HAVE_POINT
        };
    }
    /// <summary>
    /// Builds the key map officer section. OFFICER_ID is a uint array and BASE_OFFICER_ID is a
    /// ulong array.
    /// </summary>
    public S_UT_KEYMAP_OFFICER GET_KEYMAP_OFFICER()
    {
        // OPEN_FLAG_ID and OPEN_FLAG are separate arrays, and nothing here ties each flag to its
        // ID by length.
        return new S_UT_KEYMAP_OFFICER(){
            MAP_ID							= this.KEYMAP_OFFICER_MAP_ID,
            OFFICER_ID						= this.KEYMAP_OFFICER_OFFICER_ID,
            BASE_OFFICER_ID						= this.KEYMAP_OFFICER_BASE_OFFICER_ID,
            POINT						= this.KEYMAP_OFFICER_POINT,
            OPEN_FLAG_ID						= this.KEYMAP_OFFICER_OPEN_FLAG_ID,
            OPEN_FLAG						= this.KEYMAP_OFFICER_OPEN_FLAG
        };
    }
    /// <summary>
    /// Builds the free recovery section, which has a single member.
    /// </summary>
    public S_UT_FREE_RECOVER GET_FREE_RECOVER()
    {
        // Only FREE_RECOVER_VITAL_NUM_BY_BEGINNER is read here. PLAYER_FREE_VITAL_NUM goes to the
        // player section instead.
        return new S_UT_FREE_RECOVER(){
            VITAL_NUM_BY_BEGINNER = this.FREE_RECOVER_VITAL_NUM_BY_BEGINNER
        };
    }
    /// <summary>
    /// Builds the block list section. It uses the same layout as GET_FRIEND.
    /// </summary>
    public S_UT_BLOCK GET_BLOCK()
    {
        // The member names match GET_FRIEND's, but the section type differs, so a friend section
        // cannot be passed where a block section is expected.
        return new S_UT_BLOCK() {
            PLAYER_ID			= this.BLOCK_PLAYER_ID,
            NAME			= this.BLOCK_NAME,
            LEVEL				= this.BLOCK_LEVEL,
            STATUS			    = this.BLOCK_STATUS,
            ONLINE_STATUS       = this.BLOCK_ONLINE_STATUS
        };
    }
    /// <summary>
    /// Builds the excursion title section. The URL strings are passed through unchecked.
    /// </summary>
    public S_UT_EXCURSION_TITLE GET_EXCURSION_TITLE()
    {
        // Thirteen arrays are copied. EXP1 to EXP3 and STILL_EXP1_URL to STILL_EXP3_URL are
        // numbered sets, each mapped by its number.
        return new S_UT_EXCURSION_TITLE() {
            TITLE_ID			= this.EXCURSION_TITLE_TITLE_ID,
            STILL_MENU_URL			= this.EXCURSION_TITLE_STILL_MENU_URL,
            STILL_ICON_URL			= this.EXCURSION_TITLE_STILL_ICON_URL,
            EXP_TYPE			= this.EXCURSION_TITLE_EXP_TYPE,
            STILL_EXP1_URL			= this.EXCURSION_TITLE_STILL_EXP1_URL,
            STILL_EXP2_URL			= this.EXCURSION_TITLE_STILL_EXP2_URL,
            STILL_EXP3_URL			= this.EXCURSION_TITLE_STILL_EXP3_URL,
            EXP1			= this.EXCURSION_TITLE_EXP1,
            EXP2			= this.EXCURSION_TITLE_EXP2,
            EXP3			= this.EXCURSION_TITLE_EXP3,
            SPECIAL_ID			= this.EXCURSION_TITLE_SPECIAL_ID,
            URL_WEB			= this.EXCURSION_TITLE_URL_WEB,
            URL_SP			= this.EXCURSION_TITLE_URL_SP
        };
    }
    /// <summary>
    /// Builds the excursion special section.
    /// </summary>
    public S_UT_EXCURSION_SPECIAL GET_EXCURSION_SPECIAL()
    {
        // ID is a byte, and BEGIN, END and IMAGE_URL are strings. Nothing is shared with this
        // object apart from string references, which cannot be changed in place.
        return new S_UT_EXCURSION_SPECIAL() {
            ID			= this.EXCURSION_SPECIAL_ID,
            BEGIN			= this.EXCURSION_SPECIAL_BEGIN,
            END			= this.EXCURSION_SPECIAL_END,
            IMAGE_URL			= this.EXCURSION_SPECIAL_IMAGE_URL
        };
    }
    /// <summary>
    /// Builds the season campaign section: uint counters plus three end-time string arrays.
    /// </summary>
    public S_UT_SEASON_CP GET_SEASON_CP()
    {
        // BEGIN_DATE and END_DATE are not compared with each other, and the three uint counters
        // are read at the call.
        return new S_UT_SEASON_CP(){
            BEGIN_DATE = this.SEASON_CP_BEGIN_DATE,
            END_DATE = this.SEASON_CP_END_DATE,
            ITEM_NUM = this.SEASON_CP_ITEM_NUM,
            FIRST_CHARGE_FLAG = this.SEASON_CP_FIRST_CHARGE_FLAG,
            PROB = this.SEASON_CP_PROB,
            FREE_ITEM_COUNT = this.SEASON_CP_FREE_ITEM_COUNT,
            INSURANCE_END_TIME = this.SEASON_CP_INSURANCE_END_TIME,
            MERCHANT_END_TIME = this.SEASON_CP_MERCHANT_END_TIME,
            REPAIR_END_TIME = this.SEASON_CP_REPAIR_END_TIME
        };
    }
    /// <summary>
    /// Builds the key map section. SUBJECT_MAX is its only scalar.
    /// </summary>
    public S_UT_KEYMAP GET_KEYMAP()
    {
        // SURVEY_POINT is an int per map and SUBJECT_ACCEPTABLE an int per subject. The map and
        // subject arrays are separate lists with their own lengths.
        return new S_UT_KEYMAP(){
            MAP_ID				= this.KEYMAP_MAP_ID,
            MAP_STATE				= this.KEYMAP_MAP_STATE,
            SURVEY_POINT				= this.KEYMAP_SURVEY_POINT,
            SUBJECT_LIST						= this.KEYMAP_SUBJECT_LIST,
            SUBJECT_KEYMAP						= this.KEYMAP_SUBJECT_KEYMAP,
            SUBJECT_QUESTID						= this.KEYMAP_SUBJECT_QUESTID,
            SUBJECT_STATE						= this.KEYMAP_SUBJECT_STATE,
            SUBJECT_FIRST						= this.KEYMAP_SUBJECT_FIRST,
            SUBJECT_ACCEPTABLE					= this.KEYMAP_SUBJECT_ACCEPTABLE,
            SUBJECT_MAX						= this.KEYMAP_SUBJECT_MAX
        };
    }
    /// <summary>
    /// Builds the treasure map section. Treasure IDs 1 to 5 are separate arrays.
    /// </summary>
    public S_UT_TREASURE_MAP GET_TREASURE_MAP()
    {
        // QUEST_ID here is an int array like the one in the quest section. STATUS and FAKE_FLAG
        // are bytes, and FIND_DATE stays a string array.
        return new S_UT_TREASURE_MAP(){
            ID				= this.TREASURE_MAP_ID,
            CHART_ID				= this.TREASURE_MAP_CHART_ID,
            GRADE				= this.TREASURE_MAP_GRADE,
            TREASURE_KIND					= this.TREASURE_MAP_TREASURE_KIND,
            TREASURE_ID1					= this.TREASURE_MAP_TREASURE_ID1,
            TREASURE_ID2					= this.TREASURE_MAP_TREASURE_ID2,
            TREASURE_ID3					= this.TREASURE_MAP_TREASURE_ID3,
            TREASURE_ID4					= this.TREASURE_MAP_TREASURE_ID4,
            TREASURE_ID5					= this.TREASURE_MAP_TREASURE_ID5,
            FAKE_FLAG					= this.TREASURE_MAP_FAKE_FLAG,
            STATUS				= this.TREASURE_MAP_STATUS,
            FIND_DATE					= this.TREASURE_MAP_FIND_DATE,
            POINT_ID						= this.TREASURE_MAP_POINT_ID,
            SALVAGE_PROGRESS					= this.TREASURE_MAP_SALVAGE_PROGRESS,
            OBTAIN_REASON_ID					= this.TREASURE_MAP_OBTAIN_REASON_ID,
            LATEST_FLAG					= this.TREASURE_MAP_LATEST_FLAG,
            QUEST_ID					= this.TREASURE_MAP_QUEST_ID
        };
    }
    /// <summary>
    /// Builds the sea search section from scalars. The dates stay as strings.
    /// </summary>
    public S_UT_SEA_SEARCH GET_SEA_SEARCH()
    {
        // Eleven scalars and strings are copied. Like GET_COMPETITION, the result holds no array
        // shared with this object.
        return new S_UT_SEA_SEARCH(){
            SALVAGE_POINT						= this.SEA_SEARCH_SALVAGE_POINT,
            TOWING_STATUS						= this.SEA_SEARCH_TOWING_STATUS,
            FISHING_TARGET_ID						= this.SEA_SEARCH_FISHING_TARGET_ID,
            FISHING_PROGRESS						= this.SEA_SEARCH_FISHING_PROGRESS,
            FISHING_START_DATE						= this.SEA_SEARCH_FISHING_START_DATE,
            UNLOCK_CNT					= this.SEA_SEARCH_UNLOCK_CNT,
            DAILY_FISHING_TREASURE_CNT					= this.SEA_SEARCH_DAILY_FISHING_TREASURE_CNT,
            LAST_FISHING_TREASURE_GET_DATE						= this.SEA_SEARCH_LAST_FISHING_TREASURE_GET_DATE,
            LENGTH_RATIO						= this.SEA_SEARCH_LENGTH_RATIO,
            WEIGHT_RATIO						= this.SEA_SEARCH_WEIGHT_RATIO,
            FISH_CHARACTER						= this.SEA_SEARCH_FISH_CHARACTER
        };
    }
}
