/// <summary>
/// Carries an officer-move reply: a STATE byte, seventeen CARD_-prefixed arrays and two SKILL_CARD_
/// arrays. GET_CARD copies the seventeen card arrays into a new S_UT_CARD on each call. STATE,
/// SKILL_CARD_ID and SKILL_CARD_NUM stay out of that object and are read directly.
/// </summary>
public class S_RECV_OFFICER_MOVE_DATA : JSONPack
{
    public S_RECV_OFFICER_MOVE_DATA()
    {
    }

    /// <summary>
    /// Makes no null or length check across the seventeen card arrays.
    /// </summary>
    public S_UT_CARD GET_CARD()
    {
        return new S_UT_CARD { 
            UID = this.CARD_UID, 
            ID = this.CARD_ID, 
            LV = this.CARD_LV, 
            BREAK_COUNT = this.CARD_BREAK_COUNT, 
            DEEDS = this.CARD_DEEDS, 
            EXP = this.CARD_EXP, 
            SKILL = this.CARD_SKILL, 
            SKILL_LV = this.CARD_SKILL_LV, 
            FLAG = this.CARD_FLAG, 
            BONUS = this.CARD_BONUS, 
            BRING_COST = this.CARD_BRING_COST, 
            AWAKE_COST = this.CARD_AWAKE_COST, 
            FIRE_NP = this.CARD_FIRE_NP, 
            LOCK_FLAG = this.CARD_LOCK_FLAG, 
            SKILL_POINT = this.CARD_SKILL_POINT, 
            PRESET_FLAG = this.CARD_PRESET_FLAG, 
            TMSTAMP = this.CARD_TMSTAMP
        };
    }

    public byte STATE;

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
    /// SKILL_CARD_ID and SKILL_CARD_NUM arrive as two arrays, and nothing here checks that their
    /// lengths match.
    /// </summary>
    public int[] SKILL_CARD_ID;

    public ushort[] SKILL_CARD_NUM;
}
