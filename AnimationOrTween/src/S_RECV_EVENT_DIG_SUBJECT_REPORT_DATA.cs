/// <summary>
/// Combines the nine EVENT_DIG_STD_ fields, an EVENT_REWARD_ group and loose report values for
/// points, fever, astral points, a skill card and SUBEVENT. GET_EVENT_DIG_STD and GET_EVENT_REWARD
/// regroup the two prefixed groups, and callers read the loose fields directly from the packet.
/// </summary>
public class S_RECV_EVENT_DIG_SUBJECT_REPORT_DATA : JSONPack
{
	public int[] EVENT_DIG_STD_TREASURE_ID;
	public int[] EVENT_DIG_STD_TREASURE_NUM;
	public int EVENT_DIG_STD_RESET_JEWEL;
	public int[] EVENT_DIG_STD_TREASURE;
	public byte EVENT_DIG_STD_REPORT_FLAG;
	public byte EVENT_DIG_STD_SUBJECT_UD_FLAG;
	public int EVENT_DIG_STD_REQUIRE_VITAL;
	public int[] EVENT_DIG_STD_TRAP;
	public int[] EVENT_DIG_STD_FAV_COLOR_INDEX;
	public int EVENT_POINT;
	public int EVENT_TOTAL_POINT;
	public string FEVER_TIME;
	public byte FEVER_TYPE;
	public byte FEVER_GAIN;
	public byte FEVER_COUNTER;
	/// <summary>
	/// EVENT_REWARD_DEFEAT and EVENT_REWARD_RANKING are arrays while EVENT_REWARD_LIMITED_ITEM is a
	/// single ushort, and GET_EVENT_REWARD hands the arrays on by reference.
	/// </summary>
	public ushort[] EVENT_REWARD_DEFEAT;
	public ushort[] EVENT_REWARD_RANKING;
	public ushort EVENT_REWARD_LIMITED_ITEM;
	/// <summary>
	/// GAIN_ASTRAL_POINT is a ushort while TOTAL_ASTRAL_POINT is an int, so the total's type can
	/// hold values above 65535.
	/// </summary>
	public ushort GAIN_ASTRAL_POINT;
	public int TOTAL_ASTRAL_POINT;
	public int PRESENT_NUM;
	public ulong SKILL_CARD_UID;
	public ushort SKILL_ID;
	public byte SKILL_LV;
	public int[] SUBEVENT;

	public S_UT_EVENT_DIG_STD GET_EVENT_DIG_STD()
	{
		return new S_UT_EVENT_DIG_STD
		{
			TREASURE_ID = this.EVENT_DIG_STD_TREASURE_ID,
			TREASURE_NUM = this.EVENT_DIG_STD_TREASURE_NUM,
			RESET_JEWEL = this.EVENT_DIG_STD_RESET_JEWEL,
			TREASURE = this.EVENT_DIG_STD_TREASURE,
			REPORT_FLAG = this.EVENT_DIG_STD_REPORT_FLAG,
			SUBJECT_UD_FLAG = this.EVENT_DIG_STD_SUBJECT_UD_FLAG,
			REQUIRE_VITAL = this.EVENT_DIG_STD_REQUIRE_VITAL,
			TRAP = this.EVENT_DIG_STD_TRAP,
			FAV_COLOR_INDEX = this.EVENT_DIG_STD_FAV_COLOR_INDEX
		};
	}

	public S_UT_EVENT_REWARD GET_EVENT_REWARD()
	{
		return new S_UT_EVENT_REWARD
		{
			DEFEAT = this.EVENT_REWARD_DEFEAT,
			RANKING = this.EVENT_REWARD_RANKING,
			LIMITED_ITEM = this.EVENT_REWARD_LIMITED_ITEM
		};
	}
}
