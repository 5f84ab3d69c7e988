/// <summary>
/// Defines data classes derived from JSONPack whose public fields carry player, guild, platform
/// transaction and server-time values, and several of them turn those flat, prefixed fields into a
/// shared structure through a GET_ method. Each GET_ method builds a new S_UT_ object and assigns
/// it member by member with the prefix dropped (PLAYER_NAME goes to NAME, GUILD_BBS_TEXT goes to
/// TEXT), so the result reflects whatever the fields hold at call time. Nothing here assigns the
/// fields, so they must be filled before a GET_ call; until then they keep C# defaults, null for
/// strings and arrays and zero for numbers, and those defaults pass straight through. Three classes
/// repeat the same player block and GET_PLAYER mapping, and the two guild board classes share one
/// S_UT_GUILD_BBS mapping. Fields left out of a mapping, such as ANECDOTE_ID or RESULT, can only be
/// read on the object itself.
/// </summary>
public class S_RECV_ANECDOTE_REWARD_DATA : JSONPack
{
    // S_UT_PLAYER
    public string	PLAYER_NAME						;// 36	C	NOT NULL	10000
    public string	PLAYER_SELF_INTRODUCTION			;// 36	C	NOT NULL	PLAYER_BEFORE_SELF_INTRODUCTION
    /// <summary>
    /// PLAYER_WATER_NOW and PLAYER_WATER_MAX are ushort, so each holds 0 to 65535; GET_PLAYER
    /// copies them without comparing them, so a NOW value above MAX reaches the result unchanged.
    /// </summary>
    public ushort	PLAYER_WATER_NOW					;// 5		NOT NULL	
    public ushort	PLAYER_WATER_MAX					;// 5		NOT NULL	
    /// <summary>
    /// The food pair is byte, so its range is 0 to 255, much narrower than the ushort water pair
    /// above.
    /// </summary>
    public byte	PLAYER_FOOD_NOW						;// 3		NOT NULL	
    public byte	PLAYER_FOOD_MAX						;// 3		NOT NULL	
    /// <summary>
    /// PLAYER_SILVER is a signed int, so a negative value can be held and is passed on by
    /// GET_PLAYER without any check.
    /// </summary>
    public int	PLAYER_SILVER						;// 9		NOT NULL	10000
    public ushort	PLAYER_MILEAGE						;// 5		NOT NULL	
    public int	PLAYER_WATER_TO_RECOVER				;// 425		NOT NULL	
    public int	PLAYER_LOTTERY_POINT					;// 9		NOT NULL	
    public int 	PLAYER_CARD_MAX_NUM					;// 3		NOT NULL	
    public int 	PLAYER_CARD_MAX						;// 3		NOT NULL	
    public byte	PLAYER_LEVEL						;// 3		NOT NULL	
    public byte	PLAYER_MAX_LEVEL					;// 3		NOT NULL	
    public int	PLAYER_EXP							;// 9		NOT NULL	
    public int	PLAYER_EXP_ADD						;// 9		NOT NULL	
    /// <summary>
    /// PLAYER_BLUE_PRINT is one of three separate blueprint arrays in this class; GET_PLAYER hands
    /// each over on its own and nothing here checks that their lengths agree.
    /// </summary>
    public ushort[] PLAYER_BLUE_PRINT					;	// 7		NOT NULL	
    public int 	PLAYER_MATERIAL_SHIP					;// 9		NOT NULL	
    public int 	PLAYER_MATERIAL_SHIP_MAX				;// 9		NOT NULL	
    public byte	PLAYER_MATERIAL_REPAIR				;// 2		NOT NULL	
    public ushort PLAYER_DIG_POINT						;// 5		NOT NULL	
    public byte PLAYER_EXEC_FLAG						;// 2		NOT NULL	
    public byte	PLAYER_NOTICE_FREE_LOT				;// 2		NOT NULL	
    public ushort PLAYER_NOTICE_FRIEND_NUM				;// 5		NOT NULL	
    public ushort PLAYER_NOTICE_PRESENT_NUM				;// 5		NOT NULL	
    public byte	PLAYER_NOTICE_RENTAL_RETURN			;// 2		NOT NULL	
    public byte	PLAYER_NOTICE_DAILY_QUEST			;// 2		NOT NULL	
    public int	PLAYER_NOTICE_BUNDLE_REWARD_NUM		;// 2		NOT NULL	
    public byte	PLAYER_NOTICE_SALVAGE_SHOP_RESET		;// 2		NOT NULL	
    /// <summary>
    /// PLAYER_FEVER_RUIN_ID is a non-nullable int, so when never assigned it reads 0 rather than
    /// null, and GET_PLAYER passes that 0 on.
    /// </summary>
    public int	PLAYER_FEVER_RUIN_ID					;// 9		NULL	
    /// <summary>
    /// PLAYER_FEVER_END_DATE stays a string; this class does no date parsing, so its format is
    /// whatever was stored.
    /// </summary>
    public string PLAYER_FEVER_END_DATE				;// 42	C	NULL	
    public int	PLAYER_TOTAL_LOGIN_DAY				;// 9		NOT NULL	
    public byte	PLAYER_CARD_STOCK_MAX_NUM			;// 3		NOT NULL	
    public byte	PLAYER_SHIP_STOCK_MAX_NUM			;// 3		NOT NULL	
    public int PLAYER_CARPENTER_POSITION				;// 2		NOT NULL	
    public byte PLAYER_TUTORIAL_FLAG					;// 1		NOT NULL	
    public byte PLAYER_SYSTEM_LEVEL_CAP					;// 1		NOT NULL	
    public byte PLAYER_LADDER_PVP_HINT					;// JVS-[191]	2012/01/12 ADD START
    /// <summary>
    /// PLAYER_VIP_LEVEL and the free counts below are int while PLAYER_VIP_FREE_FLAG is byte, so
    /// the counts accept values far beyond the 0 to 255 range of the flag.
    /// </summary>
    public int PLAYER_VIP_LEVEL							;
    public byte PLAYER_VIP_FREE_FLAG					;
    public int PLAYER_FREE_VITAL_NUM					;
    public int PLAYER_FREE_GACHA_NUM					;
    public int PLAYER_FREE_DIG_NUM						;
    public int PLAYER_FREE_PVP_NUM						;
    /// <summary>
    /// PLAYER_FIRST_CHARGE_FLAG is an int, not a byte like the other single flags around it, so any
    /// int value is carried through.
    /// </summary>
    public int PLAYER_FIRST_CHARGE_FLAG					;// JVS-[191]	2012/01/12 ADD END
    /// <summary>
    /// PLAYER_BLUE_PRINT_UID uses ulong elements, wider than the ushort elements of
    /// PLAYER_BLUE_PRINT, and is kept as its own array rather than merged with it.
    /// </summary>
    public ulong[] PLAYER_BLUE_PRINT_UID				;	// 19	UNSIGNED BIGINT	NOT NULL	設計図
    public byte[] PLAYER_BLUE_PRINT_LOCKFLAG			;	// 1	TINYINT			NOT NULL	設計図の固定フラグ
    public byte PLAYER_KEYMAP_COMMAND_STEP				;// 1		NOT NULL	0	// キーマップ
    public int PLAYER_BEGINNER_CHALLENGE_FLAG			;// 1		NOT NULL	// UT-[8020]UT-WS[75]	2013/04/15 追加開始
    public byte PLAYER_SHIP_PART_STOCK_MAX_NUM			;// UT-[8021]	2013/03/19 ADD START
    public byte PLAYER_BLUEPRINT_STOCK_MAX_NUM			;
    public ushort PLAYER_JEWEL_FREE						;
    public ushort PLAYER_JEWEL_PURCHASED				;// UT-[8021]	2013/03/19 ADD END
    public byte PLAYER_SHOW_DLG							;// PCP-[11019]	2014/07/29 ADD
    /// <summary>
    /// ANECDOTE_ID is not part of the S_UT_PLAYER mapping, so GET_PLAYER drops it and callers read
    /// it from this object.
    /// </summary>
    public byte ANECDOTE_ID								;// json_ut_final \104\5001--1090--1689_図鑑JSON.xls
    
    

    /// <summary>
    /// The constructor assigns nothing, so an instance can be made with new and no arguments and
    /// then filled field by field.
    /// </summary>
    public S_RECV_ANECDOTE_REWARD_DATA()
    {	/****************************************/
        /* コンストラクタ						*/
        /****************************************/
    }

    /// <summary>
    /// Builds a fresh S_UT_PLAYER on each call, so two calls give two separate objects; arrays such
    /// as PLAYER_BLUE_PRINT are assigned as they are, with no copy made in this method.
    /// </summary>
    public S_UT_PLAYER GET_PLAYER()
    {
        S_UT_PLAYER DATA = new S_UT_PLAYER();
        // Every assignment strips the PLAYER_ prefix; each target member is written once and none
        // is read back inside this method.
        DATA.NAME										= this.PLAYER_NAME;
        DATA.SELF_INTRODUCTION							= this.PLAYER_SELF_INTRODUCTION;
        DATA.WATER_NOW									= this.PLAYER_WATER_NOW;
        DATA.WATER_MAX									= this.PLAYER_WATER_MAX;
        DATA.FOOD_NOW									= this.PLAYER_FOOD_NOW;
        DATA.FOOD_MAX									= this.PLAYER_FOOD_MAX;
        DATA.SILVER										= this.PLAYER_SILVER;
        DATA.MILEAGE									= this.PLAYER_MILEAGE;
        DATA.WATER_TO_RECOVER							= this.PLAYER_WATER_TO_RECOVER;
        DATA.LOTTERY_POINT								= this.PLAYER_LOTTERY_POINT;
        DATA.CARD_MAX_NUM								= this.PLAYER_CARD_MAX_NUM;
        DATA.CARD_MAX									= this.PLAYER_CARD_MAX;
        DATA.LEVEL										= this.PLAYER_LEVEL;
        DATA.MAX_LEVEL									= this.PLAYER_MAX_LEVEL;
        DATA.EXP										= this.PLAYER_EXP;
        DATA.EXP_ADD									= this.PLAYER_EXP_ADD;
        // The blueprint array is handed over whole; if PLAYER_BLUE_PRINT was never assigned,
        // BLUE_PRINT receives null here.
        DATA.BLUE_PRINT									= this.PLAYER_BLUE_PRINT;
        DATA.MATERIAL_SHIP								= this.PLAYER_MATERIAL_SHIP;
        DATA.MATERIAL_SHIP_MAX							= this.PLAYER_MATERIAL_SHIP_MAX;
        DATA.MATERIAL_REPAIR							= this.PLAYER_MATERIAL_REPAIR;
        DATA.DIG_POINT									= this.PLAYER_DIG_POINT;
        DATA.EXEC_FLAG									= this.PLAYER_EXEC_FLAG;
        DATA.NOTICE_FREE_LOT							= this.PLAYER_NOTICE_FREE_LOT;
        DATA.NOTICE_FRIEND_NUM							= this.PLAYER_NOTICE_FRIEND_NUM;
        DATA.NOTICE_PRESENT_NUM							= this.PLAYER_NOTICE_PRESENT_NUM;
        DATA.NOTICE_RENTAL_RETURN						= this.PLAYER_NOTICE_RENTAL_RETURN;
        DATA.NOTICE_DAILY_QUEST							= this.PLAYER_NOTICE_DAILY_QUEST;
        DATA.NOTICE_BUNDLE_REWARD_NUM					= this.PLAYER_NOTICE_BUNDLE_REWARD_NUM;
        DATA.NOTICE_SALVAGE_SHOP_RESET					= this.PLAYER_NOTICE_SALVAGE_SHOP_RESET;
        // A FEVER_RUIN_ID of 0 is passed on as it is, since the int field cannot be null.
        DATA.FEVER_RUIN_ID								= this.PLAYER_FEVER_RUIN_ID;
        DATA.FEVER_END_DATE								= this.PLAYER_FEVER_END_DATE;	// KPI-213
        DATA.TOTAL_LOGIN_DAY							= this.PLAYER_TOTAL_LOGIN_DAY;	// PCP-[11019]
        DATA.CARD_STOCK_MAX_NUM							= this.PLAYER_CARD_STOCK_MAX_NUM;
        DATA.SHIP_STOCK_MAX_NUM							= this.PLAYER_SHIP_STOCK_MAX_NUM;
        DATA.CARPENTER_POSITION							= this.PLAYER_CARPENTER_POSITION;
        DATA.TUTORIAL_FLAG								= this.PLAYER_TUTORIAL_FLAG;
        DATA.SYSTEM_LEVEL_CAP							= this.PLAYER_SYSTEM_LEVEL_CAP;
        DATA.LADDER_PVP_HINT							= this.PLAYER_LADDER_PVP_HINT;
        DATA.VIP_LEVEL									= this.PLAYER_VIP_LEVEL;
        DATA.VIP_FREE_FLAG								= this.PLAYER_VIP_FREE_FLAG;
        DATA.FREE_VITAL_NUM								= this.PLAYER_FREE_VITAL_NUM;
        DATA.FREE_GACHA_NUM								= this.PLAYER_FREE_GACHA_NUM;
        DATA.FREE_DIG_NUM								= this.PLAYER_FREE_DIG_NUM;
        DATA.FREE_PVP_NUM								= this.PLAYER_FREE_PVP_NUM;
        DATA.FIRST_CHARGE_FLAG							= this.PLAYER_FIRST_CHARGE_FLAG;
        // BLUE_PRINT_UID and BLUE_PRINT_LOCKFLAG are assigned independently of BLUE_PRINT above,
        // with no step that pairs their entries.
        DATA.BLUE_PRINT_UID								= this.PLAYER_BLUE_PRINT_UID;	// 設計図
        DATA.BLUE_PRINT_LOCKFLAG						= this.PLAYER_BLUE_PRINT_LOCKFLAG;	// 設計図の固定フラグ
        DATA.KEYMAP_COMMAND_STEP						= this.PLAYER_KEYMAP_COMMAND_STEP;	// キーマップ
        DATA.BEGINNER_CHALLENGE_FLAG					= this.PLAYER_BEGINNER_CHALLENGE_FLAG;
        DATA.SHIP_PART_STOCK_MAX_NUM					= this.PLAYER_SHIP_PART_STOCK_MAX_NUM;		// UT-[8021]	2013/03/19 ADD START
        DATA.BLUEPRINT_STOCK_MAX_NUM					= this.PLAYER_BLUEPRINT_STOCK_MAX_NUM;
        DATA.JEWEL_FREE									= this.PLAYER_JEWEL_FREE;
        DATA.JEWEL_PURCHASED							= this.PLAYER_JEWEL_PURCHASED;		// UT-[8021]	2013/03/19 ADD END
        // SHOW_DLG is the final member set before the object is returned.
        DATA.SHOW_DLG = this.PLAYER_SHOW_DLG;
        // Returns the new object; any PLAYER_ string or array that was never assigned shows up as
        // null in it.
        return DATA;
    }

}

/// <summary>
/// Holds guild search results as eight arrays that GET_GUILD_SEARCH moves across unchanged; nothing
/// in this class checks that the arrays have equal lengths.
/// </summary>
public class S_RECV_GUILD_SEARCH_DATA : JSONPack
{
    /// <summary>
    /// GUILD_SEARCH_ID and GUILD_SEARCH_DONATION are int arrays, so their elements can exceed the
    /// byte range used by the policy, level and member columns.
    /// </summary>
    public int[]		GUILD_SEARCH_ID;				// C
    public string[]		GUILD_SEARCH_NAME;				// C
    /// <summary>
    /// POLICY, LEVEL and MEMBER_NUM are byte arrays, so each element is limited to 0 to 255.
    /// </summary>
    public byte[]		GUILD_SEARCH_POLICY;			// U
    public byte[]		GUILD_SEARCH_LEVEL;				// U
    public byte[]		GUILD_SEARCH_MEMBER_NUM;		// U
    public int[]		GUILD_SEARCH_DONATION;			// C
    public string[]		GUILD_SEARCH_LEADER;			// C
    public string[]		GUILD_SEARCH_PROFILE;			// C

    /// <summary>
    /// The constructor sets nothing; all eight arrays stay null until assigned.
    /// </summary>
    public S_RECV_GUILD_SEARCH_DATA()
    {	/****************************************/
        /* コンストラクタ						*/
        /****************************************/
    }

    /// <summary>
    /// Builds a new S_UT_GUILD_SEARCH and assigns each array under its name without the
    /// GUILD_SEARCH_ prefix; a null array stays null in the result.
    /// </summary>
    public S_UT_GUILD_SEARCH GET_GUILD_SEARCH()
    {
        S_UT_GUILD_SEARCH DATA = new S_UT_GUILD_SEARCH();
        DATA.ID							= this.GUILD_SEARCH_ID;			
        DATA.NAME						= this.GUILD_SEARCH_NAME;			
        DATA.POLICY						= this.GUILD_SEARCH_POLICY;		
        DATA.LEVEL						= this.GUILD_SEARCH_LEVEL;		
        DATA.MEMBER_NUM					= this.GUILD_SEARCH_MEMBER_NUM;	
        DATA.DONATION					= this.GUILD_SEARCH_DONATION;		
        DATA.LEADER						= this.GUILD_SEARCH_LEADER;		
        DATA.PROFILE					= this.GUILD_SEARCH_PROFILE;		
        return DATA;
    }

}

/// <summary>
/// Holds guild lapis history as five arrays plus a COMMAND byte, and converts the arrays into
/// S_UT_GUILD_LAPIS_HISTORY through GET_GUILD_LAPIS_HISTORY.
/// </summary>
public class S_RECV_GUILD_LAPIS_HISTORY_DATA : JSONPack
{
    /// <summary>
    /// COMMAND is not copied by GET_GUILD_LAPIS_HISTORY, so callers read it from this object.
    /// </summary>
    public byte COMMAND					;

    public int[] GUILD_LAPIS_HISTORY_PLAYER_ID;
    public string[] GUILD_LAPIS_HISTORY_PLAYER_NAME;
    /// <summary>
    /// Dates are kept as strings; no parsing or ordering of the history happens here.
    /// </summary>
    public string[] GUILD_LAPIS_HISTORY_DATE;
    /// <summary>
    /// TYPE and VALUE are int arrays passed on without any check of their values or of how their
    /// lengths match the other arrays.
    /// </summary>
    public int[] GUILD_LAPIS_HISTORY_TYPE;
    public int[] GUILD_LAPIS_HISTORY_VALUE;


    public S_RECV_GUILD_LAPIS_HISTORY_DATA()
    {	/****************************************/
        /* コンストラクタ						*/
        /****************************************/
    }

    /// <summary>
    /// Assigns the five arrays to a new S_UT_GUILD_LAPIS_HISTORY in a fixed order; COMMAND is the
    /// only field left behind.
    /// </summary>
    public S_UT_GUILD_LAPIS_HISTORY GET_GUILD_LAPIS_HISTORY()
    {
        S_UT_GUILD_LAPIS_HISTORY DATA = new S_UT_GUILD_LAPIS_HISTORY();
        DATA.PLAYER_ID					= this.GUILD_LAPIS_HISTORY_PLAYER_ID;
        DATA.PLAYER_NAME				= this.GUILD_LAPIS_HISTORY_PLAYER_NAME;
        DATA.DATE						= this.GUILD_LAPIS_HISTORY_DATE;
        DATA.TYPE						= this.GUILD_LAPIS_HISTORY_TYPE;
        DATA.VALUE						= this.GUILD_LAPIS_HISTORY_VALUE;
        return DATA;
    }

}

/// <summary>
/// Holds a guild board listing: one MYSELF_ID value and seven arrays, all mapped into
/// S_UT_GUILD_BBS by GET_GUILD_BBS.
/// </summary>
public class S_RECV_GUILD_BBS_READY_DATA : JSONPack
{
    /// <summary>
    /// GUILD_BBS_MYSELF_ID is a single int, unlike the arrays below, and becomes MYSELF_ID in the
    /// result.
    /// </summary>
    public int GUILD_BBS_MYSELF_ID		;

    /// <summary>
    /// GUILD_BBS_BBS_ID uses ulong elements, wider than the int PLAYER_ID array beside it.
    /// </summary>
    public ulong[] GUILD_BBS_BBS_ID		;
    public int[] GUILD_BBS_PLAYER_ID	;
    public string[] GUILD_BBS_PLAYER_NAME	;
    public string[] GUILD_BBS_DATE		;
    public int[] GUILD_BBS_TYPE			;
    public int[] GUILD_BBS_PARAM		;
    public string[] GUILD_BBS_TEXT		;


    public S_RECV_GUILD_BBS_READY_DATA()
    {	/****************************************/
        /* コンストラクタ						*/
        /****************************************/
    }

    /// <summary>
    /// Creates a new S_UT_GUILD_BBS and assigns all eight fields; arrays are assigned as they are,
    /// so a null array stays null.
    /// </summary>
    public S_UT_GUILD_BBS GET_GUILD_BBS()
    {
        S_UT_GUILD_BBS DATA = new S_UT_GUILD_BBS();
        DATA.MYSELF_ID					= this.GUILD_BBS_MYSELF_ID;
        DATA.BBS_ID						= this.GUILD_BBS_BBS_ID;
        DATA.PLAYER_ID					= this.GUILD_BBS_PLAYER_ID;
        DATA.PLAYER_NAME				= this.GUILD_BBS_PLAYER_NAME;
        DATA.DATE						= this.GUILD_BBS_DATE;
        DATA.TYPE						= this.GUILD_BBS_TYPE;
        DATA.PARAM						= this.GUILD_BBS_PARAM;
        DATA.TEXT						= this.GUILD_BBS_TEXT;
        return DATA;
    }

}

/// <summary>
/// Carries the same board fields as S_RECV_GUILD_BBS_READY_DATA plus a RESULT byte, and maps them
/// to S_UT_GUILD_BBS in the same way.
/// </summary>
public class S_RECV_GUILD_BBS_ACTION_DATA : JSONPack
{
    /// <summary>
    /// RESULT is not part of the S_UT_GUILD_BBS object built below, so it must be read on this
    /// instance.
    /// </summary>
    public byte RESULT					;

    public int GUILD_BBS_MYSELF_ID		;
    public ulong[] GUILD_BBS_BBS_ID		;
    public int[] GUILD_BBS_PLAYER_ID	;
    public string[] GUILD_BBS_PLAYER_NAME	;
    public string[] GUILD_BBS_DATE		;
    public int[] GUILD_BBS_TYPE			;
    public int[] GUILD_BBS_PARAM		;
    public string[] GUILD_BBS_TEXT		;


    public S_RECV_GUILD_BBS_ACTION_DATA()
    {	/****************************************/
        /* コンストラクタ						*/
        /****************************************/
    }

    /// <summary>
    /// Uses the same assignment sequence as the other GET_GUILD_BBS; a change to the S_UT_GUILD_BBS
    /// members has to be made in both methods.
    /// </summary>
    public S_UT_GUILD_BBS GET_GUILD_BBS()
    {
        S_UT_GUILD_BBS DATA = new S_UT_GUILD_BBS();
        DATA.MYSELF_ID					= this.GUILD_BBS_MYSELF_ID;
        DATA.BBS_ID						= this.GUILD_BBS_BBS_ID;
        DATA.PLAYER_ID					= this.GUILD_BBS_PLAYER_ID;
        DATA.PLAYER_NAME				= this.GUILD_BBS_PLAYER_NAME;
        DATA.DATE						= this.GUILD_BBS_DATE;
        DATA.TYPE						= this.GUILD_BBS_TYPE;
        DATA.PARAM						= this.GUILD_BBS_PARAM;
        DATA.TEXT						= this.GUILD_BBS_TEXT;
        return DATA;
    }

}

/// <summary>
/// Holds guild ranking values, three arrays and three single values, and GET_GUILD_RANKING copies
/// all six.
/// </summary>
public class S_RECV_GUILD_GET_RANKING_DATA : JSONPack
{
    /// <summary>
    /// CUR_RANK and BEFORE_RANK are int arrays while CUR_POINT uses ulong, so points can run well
    /// past int range without overflowing here.
    /// </summary>
    public int[] GUILD_RANKING_CUR_RANK			;    // JSON_ITEM_NO15
    public int[] GUILD_RANKING_BEFORE_RANK			;    // JSON_ITEM_NO16
    public ulong[] GUILD_RANKING_CUR_POINT			;    // JSON_ITEM_NO17
    /// <summary>
    /// REWARD_FLAG is a single byte rather than an array, so it applies to the whole ranking rather
    /// than to single entries.
    /// </summary>
    public byte GUILD_RANKING_REWARD_FLAG			;    // JSON_ITEM_NO18
	/// <summary>
	/// The two update dates are plain strings copied into the result as they are.
	/// </summary>
	public string GUILD_RANKING_HOUR_UPDATE_DATE	;	// C
	public string GUILD_RANKING_WEEK_UPDATE_DATE	;	// C

    public S_RECV_GUILD_GET_RANKING_DATA()
    {	/********************************************/
        /* コンストラクタ							*/
        /********************************************/
    }

    /// <summary>
    /// Returns a new S_UT_GUILD_RANKING with all six fields assigned; no rank or point is compared
    /// or sorted.
    /// </summary>
    public S_UT_GUILD_RANKING GET_GUILD_RANKING()
    {
        S_UT_GUILD_RANKING DATA = new S_UT_GUILD_RANKING();
        DATA.CUR_RANK					= this.GUILD_RANKING_CUR_RANK;
        DATA.BEFORE_RANK				= this.GUILD_RANKING_BEFORE_RANK;
        DATA.CUR_POINT					= this.GUILD_RANKING_CUR_POINT;
        DATA.REWARD_FLAG				= this.GUILD_RANKING_REWARD_FLAG;
		DATA.HOUR_UPDATE_DATE			= this.GUILD_RANKING_HOUR_UPDATE_DATE;
		DATA.WEEK_UPDATE_DATE			= this.GUILD_RANKING_WEEK_UPDATE_DATE;
        return DATA;
    }

}

/// <summary>
/// Repeats the player block of the other player classes and adds ASTRAL_PT and LIMITED_ITEM, which
/// stay outside the S_UT_PLAYER mapping.
/// </summary>
public class S_RECV_EVENT_DAILY_REWARD_GET_DATA : JSONPack
{
    // S_UT_PLAYER
    public string	PLAYER_NAME						;// 36	C	NOT NULL	10000
    public string	PLAYER_SELF_INTRODUCTION			;// 36	C	NOT NULL	PLAYER_BEFORE_SELF_INTRODUCTION
    /// <summary>
    /// Water values are ushort here as in the other player classes, so a change to one field type
    /// has to be made in each copy of this block.
    /// </summary>
    public ushort	PLAYER_WATER_NOW					;// 5		NOT NULL	
    public ushort	PLAYER_WATER_MAX					;// 5		NOT NULL	
    public byte	PLAYER_FOOD_NOW						;// 3		NOT NULL	
    public byte	PLAYER_FOOD_MAX						;// 3		NOT NULL	
    public int	PLAYER_SILVER						;// 9		NOT NULL	10000
    public ushort	PLAYER_MILEAGE						;// 5		NOT NULL	
    public int	PLAYER_WATER_TO_RECOVER				;// 425		NOT NULL	
    public int	PLAYER_LOTTERY_POINT					;// 9		NOT NULL	
    public int 	PLAYER_CARD_MAX_NUM					;// 3		NOT NULL	
    public int 	PLAYER_CARD_MAX						;// 3		NOT NULL	
    public byte	PLAYER_LEVEL						;// 3		NOT NULL	
    public byte	PLAYER_MAX_LEVEL					;// 3		NOT NULL	
    public int	PLAYER_EXP							;// 9		NOT NULL	
    public int	PLAYER_EXP_ADD						;// 9		NOT NULL	
    public ushort[] PLAYER_BLUE_PRINT					;	// 7		NOT NULL	
    public int 	PLAYER_MATERIAL_SHIP					;// 9		NOT NULL	
    public int 	PLAYER_MATERIAL_SHIP_MAX				;// 9		NOT NULL	
    public byte	PLAYER_MATERIAL_REPAIR				;// 2		NOT NULL	
    public ushort PLAYER_DIG_POINT						;// 5		NOT NULL	
    public byte PLAYER_EXEC_FLAG						;// 2		NOT NULL	
    public byte	PLAYER_NOTICE_FREE_LOT				;// 2		NOT NULL	
    public ushort PLAYER_NOTICE_FRIEND_NUM				;// 5		NOT NULL	
    public ushort PLAYER_NOTICE_PRESENT_NUM				;// 5		NOT NULL	
    public byte	PLAYER_NOTICE_RENTAL_RETURN			;// 2		NOT NULL	
    public byte	PLAYER_NOTICE_DAILY_QUEST			;// 2		NOT NULL	
    public int	PLAYER_NOTICE_BUNDLE_REWARD_NUM		;// 2		NOT NULL	
    public byte	PLAYER_NOTICE_SALVAGE_SHOP_RESET		;// 2		NOT NULL	
    /// <summary>
    /// As elsewhere, this int reads 0 when unassigned, not null.
    /// </summary>
    public int	PLAYER_FEVER_RUIN_ID					;// 9		NULL	
    public string PLAYER_FEVER_END_DATE				;// 42	C	NULL	
    public int	PLAYER_TOTAL_LOGIN_DAY				;// 9		NOT NULL	
    public byte	PLAYER_CARD_STOCK_MAX_NUM			;// 3		NOT NULL	
    public byte	PLAYER_SHIP_STOCK_MAX_NUM			;// 3		NOT NULL	
    public int PLAYER_CARPENTER_POSITION				;// 2		NOT NULL	
    public byte PLAYER_TUTORIAL_FLAG					;// 1		NOT NULL	
    public byte PLAYER_SYSTEM_LEVEL_CAP					;// 1		NOT NULL	
    public byte PLAYER_LADDER_PVP_HINT					;// JVS-[191]	2012/01/12 ADD START
    public int PLAYER_VIP_LEVEL							;
    public byte PLAYER_VIP_FREE_FLAG					;
    public int PLAYER_FREE_VITAL_NUM					;
    public int PLAYER_FREE_GACHA_NUM					;
    public int PLAYER_FREE_DIG_NUM						;
    public int PLAYER_FREE_PVP_NUM						;
    public int PLAYER_FIRST_CHARGE_FLAG					;// JVS-[191]	2012/01/12 ADD END
    /// <summary>
    /// The UID array and the lock flag array below are separate arrays, and nothing in this class
    /// checks that their lengths agree.
    /// </summary>
    public ulong[] PLAYER_BLUE_PRINT_UID				;	// 19	UNSIGNED BIGINT	NOT NULL	設計図
    public byte[] PLAYER_BLUE_PRINT_LOCKFLAG			;	// 1	TINYINT			NOT NULL	設計図の固定フラグ
    public byte PLAYER_KEYMAP_COMMAND_STEP				;// 1		NOT NULL	0	// キーマップ
    public int PLAYER_BEGINNER_CHALLENGE_FLAG			;// 1		NOT NULL	// UT-[8020]UT-WS[75]	2013/04/15 追加開始
    public byte PLAYER_SHIP_PART_STOCK_MAX_NUM			;// UT-[8021]	2013/03/19 ADD START
    public byte PLAYER_BLUEPRINT_STOCK_MAX_NUM			;
    public ushort PLAYER_JEWEL_FREE						;
    public ushort PLAYER_JEWEL_PURCHASED				;// UT-[8021]	2013/03/19 ADD END
    public byte PLAYER_SHOW_DLG							;// PCP-[11019]	2014/07/29 ADD
    /// <summary>
    /// ASTRAL_PT and LIMITED_ITEM are ushort, 0 to 65535, and GET_PLAYER leaves both out, so they
    /// are read straight from this object.
    /// </summary>
    public ushort ASTRAL_PT								;// json_ut_final\大会_共闘戦勝敗数記録.xls
    public ushort LIMITED_ITEM							;// json_ut_final\大会_共闘戦勝敗数記録.xls


    /// <summary>
    /// The constructor is empty; ASTRAL_PT and LIMITED_ITEM read 0 until assigned.
    /// </summary>
    public S_RECV_EVENT_DAILY_REWARD_GET_DATA()
    {	/****************************************/
        /* コンストラクタ						*/
        /****************************************/
    }

    /// <summary>
    /// Same member-by-member copy into a new S_UT_PLAYER as the other GET_PLAYER methods, stopping
    /// at SHOW_DLG.
    /// </summary>
    public S_UT_PLAYER GET_PLAYER()
    {
        S_UT_PLAYER DATA = new S_UT_PLAYER();
        DATA.NAME										= this.PLAYER_NAME;
        DATA.SELF_INTRODUCTION							= this.PLAYER_SELF_INTRODUCTION;
        DATA.WATER_NOW									= this.PLAYER_WATER_NOW;
        DATA.WATER_MAX									= this.PLAYER_WATER_MAX;
        DATA.FOOD_NOW									= this.PLAYER_FOOD_NOW;
        DATA.FOOD_MAX									= this.PLAYER_FOOD_MAX;
        DATA.SILVER										= this.PLAYER_SILVER;
        DATA.MILEAGE									= this.PLAYER_MILEAGE;
        DATA.WATER_TO_RECOVER							= this.PLAYER_WATER_TO_RECOVER;
        DATA.LOTTERY_POINT								= this.PLAYER_LOTTERY_POINT;
        DATA.CARD_MAX_NUM								= this.PLAYER_CARD_MAX_NUM;
        DATA.CARD_MAX									= this.PLAYER_CARD_MAX;
        DATA.LEVEL										= this.PLAYER_LEVEL;
        DATA.MAX_LEVEL									= this.PLAYER_MAX_LEVEL;
        DATA.EXP										= this.PLAYER_EXP;
        DATA.EXP_ADD									= this.PLAYER_EXP_ADD;
        DATA.BLUE_PRINT									= this.PLAYER_BLUE_PRINT;
        DATA.MATERIAL_SHIP								= this.PLAYER_MATERIAL_SHIP;
        DATA.MATERIAL_SHIP_MAX							= this.PLAYER_MATERIAL_SHIP_MAX;
        DATA.MATERIAL_REPAIR							= this.PLAYER_MATERIAL_REPAIR;
        DATA.DIG_POINT									= this.PLAYER_DIG_POINT;
        DATA.EXEC_FLAG									= this.PLAYER_EXEC_FLAG;
        DATA.NOTICE_FREE_LOT							= this.PLAYER_NOTICE_FREE_LOT;
        DATA.NOTICE_FRIEND_NUM							= this.PLAYER_NOTICE_FRIEND_NUM;
        DATA.NOTICE_PRESENT_NUM							= this.PLAYER_NOTICE_PRESENT_NUM;
        DATA.NOTICE_RENTAL_RETURN						= this.PLAYER_NOTICE_RENTAL_RETURN;
        DATA.NOTICE_DAILY_QUEST							= this.PLAYER_NOTICE_DAILY_QUEST;
        DATA.NOTICE_BUNDLE_REWARD_NUM					= this.PLAYER_NOTICE_BUNDLE_REWARD_NUM;
        DATA.NOTICE_SALVAGE_SHOP_RESET					= this.PLAYER_NOTICE_SALVAGE_SHOP_RESET;
        DATA.FEVER_RUIN_ID								= this.PLAYER_FEVER_RUIN_ID;
        DATA.FEVER_END_DATE								= this.PLAYER_FEVER_END_DATE;	// KPI-213
        DATA.TOTAL_LOGIN_DAY							= this.PLAYER_TOTAL_LOGIN_DAY;	// PCP-[11019]
        DATA.CARD_STOCK_MAX_NUM							= this.PLAYER_CARD_STOCK_MAX_NUM;
        DATA.SHIP_STOCK_MAX_NUM							= this.PLAYER_SHIP_STOCK_MAX_NUM;
        DATA.CARPENTER_POSITION							= this.PLAYER_CARPENTER_POSITION;
        DATA.TUTORIAL_FLAG								= this.PLAYER_TUTORIAL_FLAG;
        DATA.SYSTEM_LEVEL_CAP							= this.PLAYER_SYSTEM_LEVEL_CAP;
        DATA.LADDER_PVP_HINT							= this.PLAYER_LADDER_PVP_HINT;
        DATA.VIP_LEVEL									= this.PLAYER_VIP_LEVEL;
        DATA.VIP_FREE_FLAG								= this.PLAYER_VIP_FREE_FLAG;
        DATA.FREE_VITAL_NUM								= this.PLAYER_FREE_VITAL_NUM;
        DATA.FREE_GACHA_NUM								= this.PLAYER_FREE_GACHA_NUM;
        DATA.FREE_DIG_NUM								= this.PLAYER_FREE_DIG_NUM;
        DATA.FREE_PVP_NUM								= this.PLAYER_FREE_PVP_NUM;
        DATA.FIRST_CHARGE_FLAG							= this.PLAYER_FIRST_CHARGE_FLAG;
        DATA.BLUE_PRINT_UID								= this.PLAYER_BLUE_PRINT_UID;	// 設計図
        DATA.BLUE_PRINT_LOCKFLAG						= this.PLAYER_BLUE_PRINT_LOCKFLAG;	// 設計図の固定フラグ
        DATA.KEYMAP_COMMAND_STEP						= this.PLAYER_KEYMAP_COMMAND_STEP;	// キーマップ
        DATA.BEGINNER_CHALLENGE_FLAG					= this.PLAYER_BEGINNER_CHALLENGE_FLAG;
        DATA.SHIP_PART_STOCK_MAX_NUM					= this.PLAYER_SHIP_PART_STOCK_MAX_NUM;		// UT-[8021]	2013/03/19 ADD START
        DATA.BLUEPRINT_STOCK_MAX_NUM					= this.PLAYER_BLUEPRINT_STOCK_MAX_NUM;
        DATA.JEWEL_FREE									= this.PLAYER_JEWEL_FREE;
        DATA.JEWEL_PURCHASED							= this.PLAYER_JEWEL_PURCHASED;		// UT-[8021]	2013/03/19 ADD END
        DATA.SHOW_DLG = this.PLAYER_SHOW_DLG;
        return DATA;
    }
}

/// <summary>
/// Result of a DORSALIO login check. No conversion method exists, so callers read RESULT_CODE,
/// SYS_ERROR and the account and session fields directly.
/// </summary>
public class S_RECV_DORSALIO_LOGIN_CHECK_DATA : JSONPack
{
    /// <summary>
    /// RESULT_CODE is an int with no conversion method, so callers decide what its values mean;
    /// SYS_ERROR is a separate string and nothing here ties the two together.
    /// </summary>
    public int RESULT_CODE;
    public string SYS_ERROR;
    public string ACCOUNT_ID;
	public string ACCOUNT_NAME;
    /// <summary>
    /// TOKEN_SESSION is kept as a plain string; this class does not check or transform it.
    /// </summary>
    public string TOKEN_SESSION;
    /// <summary>
    /// EXT_PARAM1 to EXT_PARAM3 are plain strings that nothing in this class reads.
    /// </summary>
    public string EXT_PARAM1;
    public string EXT_PARAM2;
    public string EXT_PARAM3;


    public S_RECV_DORSALIO_LOGIN_CHECK_DATA()
    {	/********************************************/
        /* コンストラクタ							*/
        /********************************************/
    }
}

/// <summary>
/// Result of creating a DORSALIO purchase transaction. Every field is a plain value that callers
/// read directly.
/// </summary>
public class S_RECV_DORSALIO_CREATE_TRANSACTION_DATA : JSONPack
{
    /// <summary>
    /// TRANSACTION_ID and PLATFORM_ORDER_ID are both strings, so ids that look numeric are not
    /// converted.
    /// </summary>
    public string TRANSACTION_ID;
    public string PLATFORM_ORDER_ID;
    /// <summary>
    /// PLATFORM_ORDER_TIME is a string, not a DateTime; any parsing is left to callers.
    /// </summary>
    public string PLATFORM_ORDER_TIME;
    public string EXT_PARAM;
    /// <summary>
    /// REMAIN_DAYS is the only numeric field here and is a signed int, so negative values can be
    /// held.
    /// </summary>
    public int REMAIN_DAYS;


    public S_RECV_DORSALIO_CREATE_TRANSACTION_DATA()
    {	/********************************************/
        /* コンストラクタ							*/
        /********************************************/
    }
}

/// <summary>
/// Holds only STATUS_CODE; it reads 0 until assigned, so a 0 alone cannot tell an unset object from
/// one assigned 0.
/// </summary>
public class S_RECV_DORSALIO_QUEST_TRANSACTION_DATA : JSONPack
{
    public int STATUS_CODE;


    public S_RECV_DORSALIO_QUEST_TRANSACTION_DATA()
    {	/********************************************/
        /* コンストラクタ							*/
        /********************************************/
    }
}

/// <summary>
/// Same single STATUS_CODE layout as the quest transaction class, kept as its own type.
/// </summary>
public class S_RECV_DORSALIO_DELETE_TRANSACTION_DATA : JSONPack
{
    public int STATUS_CODE;


    public S_RECV_DORSALIO_DELETE_TRANSACTION_DATA()
    {	/********************************************/
        /* コンストラクタ							*/
        /********************************************/
    }
}
/// <summary>
/// STATUS_CODE plus ACCESS_TOKEN; the token is a string that stays null until assigned.
/// </summary>
public class S_RECV_DORSALIO_QUEST_TOKEN_DATA : JSONPack
{
    public int STATUS_CODE;
    public string ACCESS_TOKEN;


    public S_RECV_DORSALIO_QUEST_TOKEN_DATA()
    {	/********************************************/
        /* コンストラクタ							*/
        /********************************************/
    }
}
/// <summary>
/// Three string identifiers next to STATUS_CODE; LOGIN_NAME, USERSDKID and ID are independent and
/// not combined here.
/// </summary>
public class S_RECV_DORSALIO_QUEST_USERINFO_DATA : JSONPack
{
    public int STATUS_CODE;
    public string LOGIN_NAME;
    public string USERSDKID;
    public string ID;


    public S_RECV_DORSALIO_QUEST_USERINFO_DATA()
    {	/********************************************/
        /* コンストラクタ							*/
        /********************************************/
    }
}



/// <summary>
/// Only RESULT_CODE and SYS_ERROR, the same pair that opens S_RECV_DORSALIO_LOGIN_CHECK_DATA,
/// without account or session fields.
/// </summary>
public class S_RECV_CAYENNE_IOS_LOGIN_CHECK_DATA : JSONPack
{
    public int RESULT_CODE;
    public string SYS_ERROR;

    public S_RECV_CAYENNE_IOS_LOGIN_CHECK_DATA()
    {	/********************************************/
        /* コンストラクタ							*/
        /********************************************/
    }
}

/// <summary>
/// Has the same two-field layout as the login check above; it holds no receipt content itself.
/// </summary>
public class S_RECV_CAYENNE_IOS_IN_APP_PURCHASE_RECEIPT_CHECK_DATA : JSONPack
{
    public int RESULT_CODE;
    public string SYS_ERROR;


    public S_RECV_CAYENNE_IOS_IN_APP_PURCHASE_RECEIPT_CHECK_DATA()
    {	/********************************************/
        /* コンストラクタ							*/
        /********************************************/
    }
}
/// <summary>
/// A single USER_NAME string; the class does not check its length or content.
/// </summary>
public class S_RECV_DORSALIO_RANDOM_USERNAME_DATA : JSONPack
{
	public string USER_NAME;


	public S_RECV_DORSALIO_RANDOM_USERNAME_DATA()
	{	/********************************************/
		/* コンストラクタ							*/
		/********************************************/
	}
}

/// <summary>
/// Combines converted item arrays, a count, the full player block and a date, with separate
/// GET_ITEM and GET_PLAYER methods for the item and player parts.
/// </summary>
public class S_RECV_ITEM_CONVERT_DATA : JSONPack
{
    /// <summary>
    /// ITEM_ID and ITEM_NUM are separate ushort arrays that GET_ITEM passes on together; nothing
    /// here checks that they are the same length.
    /// </summary>
    public ushort[] ITEM_ID ;		       // 6
    public ushort[] ITEM_NUM ;		       // 6
    /// <summary>
    /// CONVERT_NUM is a byte, 0 to 255, and neither GET_ITEM nor GET_PLAYER copies it.
    /// </summary>
    public byte CONVERT_NUM;
    // S_UT_PLAYER
    public string	PLAYER_NAME						;// 36	C	NOT NULL	10000
    public string	PLAYER_SELF_INTRODUCTION			;// 36	C	NOT NULL	PLAYER_BEFORE_SELF_INTRODUCTION
    public ushort	PLAYER_WATER_NOW					;// 5		NOT NULL	
    public ushort	PLAYER_WATER_MAX					;// 5		NOT NULL	
    public byte	PLAYER_FOOD_NOW						;// 3		NOT NULL	
    public byte	PLAYER_FOOD_MAX						;// 3		NOT NULL	
    public int	PLAYER_SILVER						;// 9		NOT NULL	10000
    public ushort	PLAYER_MILEAGE						;// 5		NOT NULL	
    public int	PLAYER_WATER_TO_RECOVER				;// 425		NOT NULL	
    public int	PLAYER_LOTTERY_POINT					;// 9		NOT NULL	
    public int 	PLAYER_CARD_MAX_NUM					;// 3		NOT NULL	
    public int 	PLAYER_CARD_MAX						;// 3		NOT NULL	
    public byte	PLAYER_LEVEL						;// 3		NOT NULL	
    public byte	PLAYER_MAX_LEVEL					;// 3		NOT NULL	
    public int	PLAYER_EXP							;// 9		NOT NULL	
    public int	PLAYER_EXP_ADD						;// 9		NOT NULL	
    public ushort[] PLAYER_BLUE_PRINT					;	// 7		NOT NULL	
    public int 	PLAYER_MATERIAL_SHIP					;// 9		NOT NULL	
    public int 	PLAYER_MATERIAL_SHIP_MAX				;// 9		NOT NULL	
    public byte	PLAYER_MATERIAL_REPAIR				;// 2		NOT NULL	
    public ushort PLAYER_DIG_POINT						;// 5		NOT NULL	
    public byte PLAYER_EXEC_FLAG						;// 2		NOT NULL	
    public byte	PLAYER_NOTICE_FREE_LOT				;// 2		NOT NULL	
    public ushort PLAYER_NOTICE_FRIEND_NUM				;// 5		NOT NULL	
    public ushort PLAYER_NOTICE_PRESENT_NUM				;// 5		NOT NULL	
    public byte	PLAYER_NOTICE_RENTAL_RETURN			;// 2		NOT NULL	
    public byte	PLAYER_NOTICE_DAILY_QUEST			;// 2		NOT NULL	
    public int	PLAYER_NOTICE_BUNDLE_REWARD_NUM		;// 2		NOT NULL	
    public byte	PLAYER_NOTICE_SALVAGE_SHOP_RESET		;// 2		NOT NULL	
    public int	PLAYER_FEVER_RUIN_ID					;// 9		NULL	
    public string PLAYER_FEVER_END_DATE				;// 42	C	NULL	
    public int	PLAYER_TOTAL_LOGIN_DAY				;// 9		NOT NULL	
    public byte	PLAYER_CARD_STOCK_MAX_NUM			;// 3		NOT NULL	
    public byte	PLAYER_SHIP_STOCK_MAX_NUM			;// 3		NOT NULL	
    public int PLAYER_CARPENTER_POSITION				;// 2		NOT NULL	
    public byte PLAYER_TUTORIAL_FLAG					;// 1		NOT NULL	
    public byte PLAYER_SYSTEM_LEVEL_CAP					;// 1		NOT NULL	
    public byte PLAYER_LADDER_PVP_HINT					;// JVS-[191]	2012/01/12 ADD START
    public int PLAYER_VIP_LEVEL							;
    public byte PLAYER_VIP_FREE_FLAG					;
    public int PLAYER_FREE_VITAL_NUM					;
    public int PLAYER_FREE_GACHA_NUM					;
    public int PLAYER_FREE_DIG_NUM						;
    public int PLAYER_FREE_PVP_NUM						;
    public int PLAYER_FIRST_CHARGE_FLAG					;// JVS-[191]	2012/01/12 ADD END
    public ulong[] PLAYER_BLUE_PRINT_UID				;	// 19	UNSIGNED BIGINT	NOT NULL	設計図
    public byte[] PLAYER_BLUE_PRINT_LOCKFLAG			;	// 1	TINYINT			NOT NULL	設計図の固定フラグ
    public byte PLAYER_KEYMAP_COMMAND_STEP				;// 1		NOT NULL	0	// キーマップ
    public int PLAYER_BEGINNER_CHALLENGE_FLAG			;// 1		NOT NULL	// UT-[8020]UT-WS[75]	2013/04/15 追加開始
    public byte PLAYER_SHIP_PART_STOCK_MAX_NUM			;// UT-[8021]	2013/03/19 ADD START
    public byte PLAYER_BLUEPRINT_STOCK_MAX_NUM			;
    public ushort PLAYER_JEWEL_FREE						;
    public ushort PLAYER_JEWEL_PURCHASED				;// UT-[8021]	2013/03/19 ADD END
    public byte PLAYER_SHOW_DLG							;// PCP-[11019]	2014/07/29 ADD
    /// <summary>
    /// CONVERT_DATE comes after the player block and, like CONVERT_NUM, is left out of both GET_
    /// methods.
    /// </summary>
    public string CONVERT_DATE;


    public S_RECV_ITEM_CONVERT_DATA()
    {	/****************************************/
        /* コンストラクタ						*/
        /****************************************/
    }

    /// <summary>
    /// GET_ITEM builds a new S_UT_ITEM holding only the two item arrays, independent of GET_PLAYER,
    /// so a caller wanting both makes two calls.
    /// </summary>
    public S_UT_ITEM GET_ITEM()
    {
        S_UT_ITEM DATA = new S_UT_ITEM();
        DATA.ID							= this.ITEM_ID;
        DATA.NUM						= this.ITEM_NUM;
        return DATA;
    }

    /// <summary>
    /// Copies the player block into a new S_UT_PLAYER exactly as the other two player classes do.
    /// </summary>
    public S_UT_PLAYER GET_PLAYER()
    {
        S_UT_PLAYER DATA = new S_UT_PLAYER();
        DATA.NAME										= this.PLAYER_NAME;
        DATA.SELF_INTRODUCTION							= this.PLAYER_SELF_INTRODUCTION;
        DATA.WATER_NOW									= this.PLAYER_WATER_NOW;
        DATA.WATER_MAX									= this.PLAYER_WATER_MAX;
        DATA.FOOD_NOW									= this.PLAYER_FOOD_NOW;
        DATA.FOOD_MAX									= this.PLAYER_FOOD_MAX;
        DATA.SILVER										= this.PLAYER_SILVER;
        DATA.MILEAGE									= this.PLAYER_MILEAGE;
        DATA.WATER_TO_RECOVER							= this.PLAYER_WATER_TO_RECOVER;
        DATA.LOTTERY_POINT								= this.PLAYER_LOTTERY_POINT;
        DATA.CARD_MAX_NUM								= this.PLAYER_CARD_MAX_NUM;
        DATA.CARD_MAX									= this.PLAYER_CARD_MAX;
        DATA.LEVEL										= this.PLAYER_LEVEL;
        DATA.MAX_LEVEL									= this.PLAYER_MAX_LEVEL;
        DATA.EXP										= this.PLAYER_EXP;
        DATA.EXP_ADD									= this.PLAYER_EXP_ADD;
        DATA.BLUE_PRINT									= this.PLAYER_BLUE_PRINT;
        DATA.MATERIAL_SHIP								= this.PLAYER_MATERIAL_SHIP;
        DATA.MATERIAL_SHIP_MAX							= this.PLAYER_MATERIAL_SHIP_MAX;
        DATA.MATERIAL_REPAIR							= this.PLAYER_MATERIAL_REPAIR;
        DATA.DIG_POINT									= this.PLAYER_DIG_POINT;
        DATA.EXEC_FLAG									= this.PLAYER_EXEC_FLAG;
        DATA.NOTICE_FREE_LOT							= this.PLAYER_NOTICE_FREE_LOT;
        DATA.NOTICE_FRIEND_NUM							= this.PLAYER_NOTICE_FRIEND_NUM;
        DATA.NOTICE_PRESENT_NUM							= this.PLAYER_NOTICE_PRESENT_NUM;
        DATA.NOTICE_RENTAL_RETURN						= this.PLAYER_NOTICE_RENTAL_RETURN;
        DATA.NOTICE_DAILY_QUEST							= this.PLAYER_NOTICE_DAILY_QUEST;
        DATA.NOTICE_BUNDLE_REWARD_NUM					= this.PLAYER_NOTICE_BUNDLE_REWARD_NUM;
        DATA.NOTICE_SALVAGE_SHOP_RESET					= this.PLAYER_NOTICE_SALVAGE_SHOP_RESET;
        DATA.FEVER_RUIN_ID								= this.PLAYER_FEVER_RUIN_ID;
        DATA.FEVER_END_DATE								= this.PLAYER_FEVER_END_DATE;	// KPI-213
        DATA.TOTAL_LOGIN_DAY							= this.PLAYER_TOTAL_LOGIN_DAY;	// PCP-[11019]
        DATA.CARD_STOCK_MAX_NUM							= this.PLAYER_CARD_STOCK_MAX_NUM;
        DATA.SHIP_STOCK_MAX_NUM							= this.PLAYER_SHIP_STOCK_MAX_NUM;
        DATA.CARPENTER_POSITION							= this.PLAYER_CARPENTER_POSITION;
        DATA.TUTORIAL_FLAG								= this.PLAYER_TUTORIAL_FLAG;
        DATA.SYSTEM_LEVEL_CAP							= this.PLAYER_SYSTEM_LEVEL_CAP;
        DATA.LADDER_PVP_HINT							= this.PLAYER_LADDER_PVP_HINT;
        DATA.VIP_LEVEL									= this.PLAYER_VIP_LEVEL;
        DATA.VIP_FREE_FLAG								= this.PLAYER_VIP_FREE_FLAG;
        DATA.FREE_VITAL_NUM								= this.PLAYER_FREE_VITAL_NUM;
        DATA.FREE_GACHA_NUM								= this.PLAYER_FREE_GACHA_NUM;
        DATA.FREE_DIG_NUM								= this.PLAYER_FREE_DIG_NUM;
        DATA.FREE_PVP_NUM								= this.PLAYER_FREE_PVP_NUM;
        DATA.FIRST_CHARGE_FLAG							= this.PLAYER_FIRST_CHARGE_FLAG;
        DATA.BLUE_PRINT_UID								= this.PLAYER_BLUE_PRINT_UID;	// 設計図
        DATA.BLUE_PRINT_LOCKFLAG						= this.PLAYER_BLUE_PRINT_LOCKFLAG;	// 設計図の固定フラグ
        DATA.KEYMAP_COMMAND_STEP						= this.PLAYER_KEYMAP_COMMAND_STEP;	// キーマップ
        DATA.BEGINNER_CHALLENGE_FLAG					= this.PLAYER_BEGINNER_CHALLENGE_FLAG;
        DATA.SHIP_PART_STOCK_MAX_NUM					= this.PLAYER_SHIP_PART_STOCK_MAX_NUM;		// UT-[8021]	2013/03/19 ADD START
        DATA.BLUEPRINT_STOCK_MAX_NUM					= this.PLAYER_BLUEPRINT_STOCK_MAX_NUM;
        DATA.JEWEL_FREE									= this.PLAYER_JEWEL_FREE;
        DATA.JEWEL_PURCHASED							= this.PLAYER_JEWEL_PURCHASED;		// UT-[8021]	2013/03/19 ADD END
        DATA.SHOW_DLG = this.PLAYER_SHOW_DLG;
        return DATA;
    }

}

/// <summary>
/// Holds server time and two switch values, and GET_SYSTEM copies all three into an S_UT_SYSTEM.
/// </summary>
public class S_RECV_EDIT_GET_SERVER_TIME_DATA : JSONPack
{
    /// <summary>
    /// SYSTEM_SERVER_TIME is a string; GET_SYSTEM copies it without parsing or time-zone
    /// conversion.
    /// </summary>
    public string SYSTEM_SERVER_TIME            ;   // 62    C       GMT-0	
    /// <summary>
    /// SYSTEM_SERIAL_ENABLE is a byte copied as-is, so any value from 0 to 255 reaches the result.
    /// </summary>
    public byte SYSTEM_SERIAL_ENABLE            ;   // 2	

	// JVS[420] 2012/08/10 ADD START
    public byte SYSTEM_CPU_32BIT_LIMIT			;	
	// JVS[420] 2012/08/10 ADD END

    public S_RECV_EDIT_GET_SERVER_TIME_DATA()
    {	/********************************************/
        /* コンストラクタ							*/
        /********************************************/
    }

    /// <summary>
    /// Returns a new S_UT_SYSTEM with the three SYSTEM_ fields assigned under their unprefixed
    /// names.
    /// </summary>
    public S_UT_SYSTEM GET_SYSTEM()
    {
        S_UT_SYSTEM DATA = new S_UT_SYSTEM();
        DATA.SERVER_TIME								= this.SYSTEM_SERVER_TIME;
        DATA.SERIAL_ENABLE								= this.SYSTEM_SERIAL_ENABLE;
		// CPU_32BIT_LIMIT gets the same byte held here, 0 when never assigned.
		DATA.CPU_32BIT_LIMIT							= this.SYSTEM_CPU_32BIT_LIMIT;
        return DATA;
    }

}
