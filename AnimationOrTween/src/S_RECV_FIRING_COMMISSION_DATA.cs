/// <summary>
/// Holds card attributes in CARD_ arrays, plus a separate UID array and an NP value, and GET_CARD
/// repackages the CARD_ group into a new S_UT_CARD.
/// </summary>
public class S_RECV_FIRING_COMMISSION_DATA : JSONPack
{
    /// <summary>
    /// GET_CARD reads neither UID nor NP. The card UID in the result comes from CARD_UID.
    /// </summary>
    public ulong[] UID;
    public int NP;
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

    public S_RECV_FIRING_COMMISSION_DATA()
    {
    }

    /// <summary>
    /// Uses the same field-to-member mapping as S_RECV_FLEET_UPDATE_READY_DATA.GET_CARD, so a
    /// renamed S_UT_CARD member breaks both.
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
}
