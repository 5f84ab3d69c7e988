/// <summary>
/// Holds ship attributes as public arrays, plus the scalars SHIP_REBUILD_LIMIT and SILVER, and
/// repackages the SHIP_ group into an S_UT_SHIP through GET_SHIP. The constructor assigns nothing,
/// so every field keeps its default (null arrays, zero numbers) until something outside sets it.
/// GET_SHIP reads every SHIP_ field and drops the prefix to name the matching S_UT_SHIP member.
/// SILVER is the one field it never reads.
/// </summary>
public class S_RECV_CREW_ADD_DATA : JSONPack
{
    /// <summary>
    /// No code here ties the SHIP_ array lengths together, so whether the arrays line up index by
    /// index depends on whoever fills them.
    /// </summary>
    public ulong[] SHIP_UID;
    public ushort[] SHIP_KIND_ID;
    public string[] SHIP_NAME;
    public byte[] SHIP_CONDITION;
    public ushort[] SHIP_CREW;
    public byte[] SHIP_STATE;
    public byte[] SHIP_PRESET_FLAG;
    /// <summary>
    /// MAX__PARTS, with its double underscore, is also the member name used in GET_SHIP, so both
    /// sides must change together.
    /// </summary>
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
    /// <summary>
    /// This is a single int rather than an array, so GET_SHIP passes one REBUILD_LIMIT however many
    /// entries the arrays hold.
    /// </summary>
    public int SHIP_REBUILD_LIMIT;
    /// <summary>
    /// SILVER has no counterpart in GET_SHIP and is not carried into the S_UT_SHIP result.
    /// </summary>
    public int SILVER;

    public S_RECV_CREW_ADD_DATA()
    {
    }

    /// <summary>
    /// Returns a new S_UT_SHIP on each call, assigning the fields as they stand. It makes no copies
    /// and checks no lengths, and a null field is assigned as null.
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
}
