/// <summary>
/// Holds a dig-end packet's fields flat under the EVENT_DIG_STD_ and EVENT_DIG_RESULT_ prefixes.
/// GET_EVENT_DIG_STD gathers the nine STD fields into one S_UT_EVENT_DIG_STD, and
/// GET_EVENT_DIG_RESULT gathers the two RESULT arrays into an S_UT_EVENT_DIG_RESULT.
/// </summary>
public class S_RECV_EVENT_DIG_END_DATA : JSONPack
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
	/// These RESULT arrays are separate from the STD treasure arrays with the same suffixes, and
	/// only GET_EVENT_DIG_RESULT reads them.
	/// </summary>
	public int[] EVENT_DIG_RESULT_TREASURE_ID;
	public int[] EVENT_DIG_RESULT_TREASURE_NUM;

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

	public S_UT_EVENT_DIG_RESULT GET_EVENT_DIG_RESULT()
	{
		// Each call builds a new object, but its arrays are these same array objects, so an
		// element changed through one shows through the other.
		return new S_UT_EVENT_DIG_RESULT
		{
			TREASURE_ID = this.EVENT_DIG_RESULT_TREASURE_ID,
			TREASURE_NUM = this.EVENT_DIG_RESULT_TREASURE_NUM
		};
	}
}
