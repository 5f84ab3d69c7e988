using System;

/// <summary>
/// Reply to getting a dig subject ready, carrying the dig standard, the dig history and the items.
/// Each has its own GET_ method.
/// </summary>
public class S_RECV_EVENT_DIG_SUBJECT_READY_DATA : JSONPack
{
// [Server to Client] Response for "EventDigSubjectReadyServer".
// event_dig_std @ "S_UT_EVENT_DIG_STD[1]".
// event_dig_history @ "S_UT_EVENT_DIG_HISTORY[]".
// item @ "S_UT_ITEM[]".
// "Treasure_ID" treasure ID.
// "Treasure_Num" Quantity of treasure.
// "Reset_Jewel" Crystal quantity of a full reset required.
// "Treasure" latest treasure.
// "Report_Flag" Flag: report is already given or not. 0:not, 1:already.
// "Subject_UD_Flag" Detection flag whether update of Subject.
//                   0:No update, 1:There is an update.
// "Require_Vital" consumed Vit for digging.
// "Trap" Used for LotteryServer response.
// "Fav_Color_Index" Favicon color of the excavation and Index of style.
// "Date" date in unix time. Used in LotteryServer response.
// "Result" Used in LotteryServer response.
// "Item_ID" ID.
//           0- : Item type
//           The following contents added in each event.
//           - 2 : Apple
//           A P I digging ticket
//           - 3 : gold
//               A P I trade Rot ticket
//           - 4 : ruby
//               API ticker of leftover
// "Item_Num" Number.
	public int[] EVENT_DIG_STD_TREASURE_ID;
	/// <summary>
	/// TREASURE_NUM[i] is the count for TREASURE_ID[i], so both arrays must be the same length.
	/// </summary>
	public int[] EVENT_DIG_STD_TREASURE_NUM;
	public int EVENT_DIG_STD_RESET_JEWEL;
	public int[] EVENT_DIG_STD_TREASURE;
	public byte EVENT_DIG_STD_REPORT_FLAG;
	public byte EVENT_DIG_STD_SUBJECT_UD_FLAG;
	public int EVENT_DIG_STD_REQUIRE_VITAL;
	public int[] EVENT_DIG_STD_TRAP;
	public int[] EVENT_DIG_STD_FAV_COLOR_INDEX;
	/// <summary>
	/// Dates are strings, and the comment above says they are in unix time, so they must be parsed
	/// before they can be used as numbers.
	/// </summary>
	public string[] EVENT_DIG_HISTORY_DATE;
	public string[] EVENT_DIG_HISTORY_NAME;
	public int[] EVENT_DIG_HISTORY_RESULT;
	public int[] EVENT_DIG_HISTORY_TREASURE_ID;
	public int[] EVENT_DIG_HISTORY_TREASURE_NUM;
	/// <summary>
	/// Item IDs and counts are ushort, so each count is capped at 65535.
	/// </summary>
	public ushort[] ITEM_ID;
	public ushort[] ITEM_NUM;

    /// <summary>
    /// The constructor takes no parameters, and every field starts at its default of 0 or null.
    /// </summary>
    public S_RECV_EVENT_DIG_SUBJECT_READY_DATA()
    {
    }
    /// <summary>
    /// Maps the flat EVENT_DIG_STD_ fields onto an S_UT_EVENT_DIG_STD by dropping the prefix.
    /// </summary>
    public S_UT_EVENT_DIG_STD GET_EVENT_DIG_STD()
	{
		// Builds a new dig-standard record. RESET_JEWEL, REPORT_FLAG, SUBJECT_UD_FLAG and
		// REQUIRE_VITAL are copied as values, and the treasure, trap and color arrays are shared
		// by reference.
		return new S_UT_EVENT_DIG_STD(){TREASURE_ID = EVENT_DIG_STD_TREASURE_ID, TREASURE_NUM = EVENT_DIG_STD_TREASURE_NUM, RESET_JEWEL = EVENT_DIG_STD_RESET_JEWEL, TREASURE = EVENT_DIG_STD_TREASURE, REPORT_FLAG = EVENT_DIG_STD_REPORT_FLAG, SUBJECT_UD_FLAG = EVENT_DIG_STD_SUBJECT_UD_FLAG, REQUIRE_VITAL = EVENT_DIG_STD_REQUIRE_VITAL, TRAP = EVENT_DIG_STD_TRAP, FAV_COLOR_INDEX = EVENT_DIG_STD_FAV_COLOR_INDEX};
	}
    /// <summary>
    /// Maps the flat EVENT_DIG_HISTORY_ fields onto an S_UT_EVENT_DIG_HISTORY by dropping the
    /// prefix.
    /// </summary>
    public S_UT_EVENT_DIG_HISTORY GET_EVENT_DIG_HISTORY()
	{
		// Builds one history record made of five arrays that are shared by reference. Entries at
		// the same index in DATE, NAME, RESULT, TREASURE_ID and TREASURE_NUM are read together, so
		// all five arrays must stay the same length and order.
		return new S_UT_EVENT_DIG_HISTORY(){DATE = EVENT_DIG_HISTORY_DATE, NAME = EVENT_DIG_HISTORY_NAME, RESULT = EVENT_DIG_HISTORY_RESULT, TREASURE_ID = EVENT_DIG_HISTORY_TREASURE_ID, TREASURE_NUM = EVENT_DIG_HISTORY_TREASURE_NUM};
	}
    /// <summary>
    /// Maps ITEM_ID and ITEM_NUM onto an S_UT_ITEM.
    /// </summary>
    public S_UT_ITEM GET_ITEM()
	{
		// Builds one item record with ID and NUM shared by reference. ITEM_ID and ITEM_NUM are
		// matched by position, so ITEM_NUM[i] is the count for ITEM_ID[i].
		return new S_UT_ITEM(){ID = ITEM_ID, NUM = ITEM_NUM};
	}
}
