/// <summary>
/// Collects six groups of data in one object, each marked by a field prefix: FLEET_, CARD_, SHIP_,
/// QUEST_, TRADE_ and PRESET_. Each GET_ method builds a new S_UT_ object from exactly one group by
/// stripping the prefix, and every field here is read by exactly one getter. The getters only read
/// fields and share no other state, so they can be called in any order or more than once. GET_CARD
/// and GET_SHIP use the same mappings as S_RECV_FIRING_COMMISSION_DATA and S_RECV_CREW_ADD_DATA, so
/// a change to S_UT_CARD or S_UT_SHIP touches all of them.
/// </summary>
public class S_RECV_FLEET_UPDATE_READY_DATA : JSONPack
{
    /// <summary>
    /// The FLEET_ group mixes byte, ushort and int scalars with the four UID arrays and
    /// FLEET_OFFICER_COLLECTION_ID, and GET_FLEET passes both kinds through unchanged.
    /// </summary>
    public int FLEET_POINT_ID;
    public byte FLEET_SEAMAP_ID;
    public ushort FLEET_STAY_X;
    public ushort FLEET_STAY_Y;
    public byte FLEET_FORMATION;
    public byte FLEET_ACTIVE;
    public ulong[] FLEET_SHIP_UID;
    /// <summary>
    /// The AP, CP and BP suffixes of these three arrays are kept in S_UT_FLEET and reappear in the
    /// PRESET_ group, so the same three-way split shows up in both GET_FLEET and GET_PRESET.
    /// </summary>
    public ulong[] FLEET_CAP_UID_AP;
    public ulong[] FLEET_CAP_UID_CP;
    public ulong[] FLEET_CAP_UID_BP;
    public byte FLEET_MORAL;
    public int FLEET_LAST_PONT_ID;
    public byte FLEET_SNEAK_FLAG;
    public int[] FLEET_OFFICER_COLLECTION_ID;
    /// <summary>
    /// The CARD_ block runs from here through CARD_TMSTAMP and matches the CARD_ fields of
    /// S_RECV_FIRING_COMMISSION_DATA in both names and types.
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
    /// This SHIP_ block, SHIP_REBUILD_LIMIT included, has the same names and types as in
    /// S_RECV_CREW_ADD_DATA, but there is no SILVER field here.
    /// </summary>
    public ulong[] SHIP_UID;
    public ushort[] SHIP_KIND_ID;
    public string[] SHIP_NAME;
    public byte[] SHIP_CONDITION;
    public ushort[] SHIP_CREW;
    public byte[] SHIP_STATE;
    public byte[] SHIP_PRESET_FLAG;
    public byte[] SHIP_MAX__PARTS;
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
    public int SHIP_REBUILD_LIMIT;
    public int[] QUEST_ID;
    public byte[] QUEST_PROC;
    public byte[] QUEST_RESULT;
    public ushort[] QUEST_PARAM;
    public int[] QUEST_CLEAR_ID;
    /// <summary>
    /// These dates are kept as strings, and GET_QUEST passes them on without parsing, so any
    /// date-format handling lies outside this class.
    /// </summary>
    public string[] QUEST_ACCEPT_DATE;
    public ushort[] TRADE_ID;
    public ushort[] TRADE_NUM;
    public int[] TRADE_SELL;
    public int[] TRADE_PURCHASE;
    public ushort[] TRADE_MAX_CAPACITY;
    /// <summary>
    /// The PRESET_ group begins with four byte scalars and continues with arrays from PRESET_INDEX
    /// on. The doubled PRESET_PRESET_ names lose only the first prefix in GET_PRESET, becoming
    /// PRESET_STOCK, PRESET_STOCK_LIMIT and PRESET_NO.
    /// </summary>
    public byte PRESET_IS_ENABLE;
    public byte PRESET_PRESET_STOCK;
    public byte PRESET_PRESET_STOCK_LIMIT;
    public byte PRESET_PRESET_NO;
    public byte[] PRESET_INDEX;
    public string[] PRESET_NAME;
    public ulong[] PRESET_SHIP_UID;
    public ulong[] PRESET_CAP_UID_AP;
    public ulong[] PRESET_CAP_UID_CP;
    public ulong[] PRESET_CAP_UID_BP;

    /// <summary>
    /// The constructor assigns nothing, so until the fields are set from outside every getter
    /// returns objects full of null arrays and zeros.
    /// </summary>
    public S_RECV_FLEET_UPDATE_READY_DATA()
    {
    }

    /// <summary>
    /// Builds a new S_UT_FLEET from the fourteen FLEET_ fields on each call, with no copies or
    /// checks.
    /// </summary>
    public S_UT_FLEET GET_FLEET()
    {
        return new S_UT_FLEET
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

    /// <summary>
    /// Uses the same mapping as S_RECV_FIRING_COMMISSION_DATA.GET_CARD and returns a new S_UT_CARD
    /// on each call.
    /// </summary>
    public S_UT_CARD GET_CARD()
    {
        return new S_UT_CARD
        {
            UID = CARD_UID,
            ID = CARD_ID,
            LV = CARD_LV,
            BREAK_COUNT = CARD_BREAK_COUNT,
            DEEDS = CARD_DEEDS,
            EXP = CARD_EXP,
            SKILL = CARD_SKILL,
            SKILL_LV = CARD_SKILL_LV,
            FLAG = CARD_FLAG,
            BONUS = CARD_BONUS,
            BRING_COST = CARD_BRING_COST,
            AWAKE_COST = CARD_AWAKE_COST,
            FIRE_NP = CARD_FIRE_NP,
            LOCK_FLAG = CARD_LOCK_FLAG,
            SKILL_POINT = CARD_SKILL_POINT,
            PRESET_FLAG = CARD_PRESET_FLAG,
            TMSTAMP = CARD_TMSTAMP
        };
    }

    /// <summary>
    /// Uses the same mapping as S_RECV_CREW_ADD_DATA.GET_SHIP, including the scalar
    /// SHIP_REBUILD_LIMIT carried into REBUILD_LIMIT.
    /// </summary>
    public S_UT_SHIP GET_SHIP()
    {
        return new S_UT_SHIP
        {
            UID = SHIP_UID,
            KIND_ID = SHIP_KIND_ID,
            NAME = SHIP_NAME,
            CONDITION = SHIP_CONDITION,
            CREW = SHIP_CREW,
            STATE = SHIP_STATE,
            PRESET_FLAG = SHIP_PRESET_FLAG,
            MAX__PARTS = SHIP_MAX__PARTS,
            PARTS1UID = SHIP_PARTS1UID,
            PARTS2UID = SHIP_PARTS2UID,
            PARTS3UID = SHIP_PARTS3UID,
            PARTS4UID = SHIP_PARTS4UID,
            PARTS5UID = SHIP_PARTS5UID,
            PARTS6UID = SHIP_PARTS6UID,
            PARTS7UID = SHIP_PARTS7UID,
            PARTS8UID = SHIP_PARTS8UID,
            SYMBOL_COL = SHIP_SYMBOL_COL,
            SAIL_COL = SHIP_SAIL_COL,
            BODY_COL = SHIP_BODY_COL,
            MAX_CARGO = SHIP_MAX_CARGO,
            MAX_DURABILITY = SHIP_MAX_DURABILITY,
            MAX_CREW = SHIP_MAX_CREW,
            MAX_CRUSERANGE = SHIP_MAX_CRUSERANGE,
            ATTACK = SHIP_ATTACK,
            DEFENSE = SHIP_DEFENSE,
            ATTR = SHIP_ATTR,
            CARGO = SHIP_CARGO,
            CRUSERANGE = SHIP_CRUSERANGE,
            WAVE_RESIST_VAL = SHIP_WAVE_RESIST_VAL,
            SKILL_ID1 = SHIP_SKILL_ID1,
            SKILL_ID2 = SHIP_SKILL_ID2,
            SKILL_ID3 = SHIP_SKILL_ID3,
            EMBLEM_UID = SHIP_EMBLEM_UID,
            ENHANCE_NUM = SHIP_ENHANCE_NUM,
            ENHANCE_DUR = SHIP_ENHANCE_DUR,
            ENHANCE_CRUISE = SHIP_ENHANCE_CRUISE,
            ENHANCE_CARGO = SHIP_ENHANCE_CARGO,
            ENHANCE_CREW = SHIP_ENHANCE_CREW,
            ENHANCE_ATTACK = SHIP_ENHANCE_ATTACK,
            ENHANCE_DEFENCE = SHIP_ENHANCE_DEFENCE,
            ENHANCE_DEF_SHORT = SHIP_ENHANCE_DEF_SHORT,
            ENHANCE_DEF_MIDDLE = SHIP_ENHANCE_DEF_MIDDLE,
            ENHANCE_DEF_LONG = SHIP_ENHANCE_DEF_LONG,
            REBUILD_LIMIT = SHIP_REBUILD_LIMIT
        };
    }

    /// <summary>
    /// Carries all six QUEST_ fields into a new S_UT_QUEST. Nothing checks that the arrays agree in
    /// length.
    /// </summary>
    public S_UT_QUEST GET_QUEST()
    {
        return new S_UT_QUEST
        {
            ID = QUEST_ID,
            PROC = QUEST_PROC,
            RESULT = QUEST_RESULT,
            PARAM = QUEST_PARAM,
            CLEAR_ID = QUEST_CLEAR_ID,
            ACCEPT_DATE = QUEST_ACCEPT_DATE
        };
    }

    /// <summary>
    /// Carries the five TRADE_ arrays into a new S_UT_TRADE, keeping their mix of ushort and int
    /// element types.
    /// </summary>
    public S_UT_TRADE GET_TRADE()
    {
        return new S_UT_TRADE
        {
            ID = TRADE_ID,
            NUM = TRADE_NUM,
            SELL = TRADE_SELL,
            PURCHASE = TRADE_PURCHASE,
            MAX_CAPACITY = TRADE_MAX_CAPACITY
        };
    }

    /// <summary>
    /// Carries all ten PRESET_ fields, scalars and arrays alike, into a new S_UT_PRESET.
    /// </summary>
    public S_UT_PRESET GET_PRESET()
    {
        return new S_UT_PRESET
        {
            IS_ENABLE = PRESET_IS_ENABLE,
            PRESET_STOCK = PRESET_PRESET_STOCK,
            PRESET_STOCK_LIMIT = PRESET_PRESET_STOCK_LIMIT,
            PRESET_NO = PRESET_PRESET_NO,
            INDEX = PRESET_INDEX,
            NAME = PRESET_NAME,
            SHIP_UID = PRESET_SHIP_UID,
            CAP_UID_AP = PRESET_CAP_UID_AP,
            CAP_UID_CP = PRESET_CAP_UID_CP,
            CAP_UID_BP = PRESET_CAP_UID_BP
        };
    }
}
