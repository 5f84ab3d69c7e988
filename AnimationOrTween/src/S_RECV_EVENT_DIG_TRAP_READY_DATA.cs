/// <summary>
/// Carries only the nine EVENT_DIG_STD_ fields, the same set as S_RECV_EVENT_DIG_OPEN_DATA, and
/// regroups them through GET_EVENT_DIG_STD into a new S_UT_EVENT_DIG_STD.
/// </summary>
public class S_RECV_EVENT_DIG_TRAP_READY_DATA : JSONPack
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

	/// <summary>
	/// The result shares this packet's arrays, so writing an element through either one changes
	/// both.
	/// </summary>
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
}
