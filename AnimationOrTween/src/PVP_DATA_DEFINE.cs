/// <summary>
/// Declares JSONPack subclasses whose public fields hold flat values, with related values spread
/// over name-prefixed fields such as SYNC_WATER_NOW or TREASURE_MAP_ID. Each GET_ method gathers
/// one prefix group into a newly constructed S_UT_ object through an object initializer, dropping
/// the prefix from each member name. The getters only read fields and keep no state of their own,
/// so they can be called in any order and any number of times, and each call builds a new object.
/// Several groups recur across classes with identical getter bodies, among them sync-water,
/// kingdom-relation, treasure-map and album-bonus.
/// </summary>
public class S_RECV_INVEST_READY_DATA : JSONPack
{
	/// <summary>
	/// No getter reads CARDS, so it reaches callers only as this raw array.
	/// </summary>
	public byte[] CARDS;
	/// <summary>
	/// These three fields are the group GET_SYNC_WATER copies; NOW and MAX are ushort (0 to 65535),
	/// while TO_RECOVER is int.
	/// </summary>
	public ushort SYNC_WATER_NOW;
	public ushort SYNC_WATER_MAX;
	public int SYNC_WATER_TO_RECOVER;
	/// <summary>
	/// The skill pair has no getter here and is read as plain fields.
	/// </summary>
	public ulong SKILL_OFFICER_UID;
	public int SKILL_ID;
	public byte FEVER_TYPE;
	public int INVEST_COST;
	public int DRAW_COST;
	/// <summary>
	/// The three SYSTEM_ fields form the group GET_SYSTEM copies; SERVER_TIME stays a string, and
	/// nothing here parses it.
	/// </summary>
	public string SYSTEM_SERVER_TIME;
	public byte SYSTEM_SERIAL_ENABLE;
	public byte SYSTEM_CPU_32BIT_LIMIT;
	/// <summary>
	/// The three values are value types and are copied into the new object, so later writes to this
	/// pack do not change an object already returned.
	/// </summary>
	public S_UT_SYNC_WATER GET_SYNC_WATER()
	{
		return new S_UT_SYNC_WATER() { NOW=SYNC_WATER_NOW, MAX=SYNC_WATER_MAX, TO_RECOVER=SYNC_WATER_TO_RECOVER };
	}
	/// <summary>
	/// Each call returns a new S_UT_SYSTEM built from the current SYSTEM_ fields, with the server
	/// time string passed through unchanged.
	/// </summary>
	public S_UT_SYSTEM GET_SYSTEM()
	{
		return new S_UT_SYSTEM() { SERVER_TIME=SYSTEM_SERVER_TIME, SERIAL_ENABLE=SYSTEM_SERIAL_ENABLE, CPU_32BIT_LIMIT=SYSTEM_CPU_32BIT_LIMIT };
	}
}
/// <summary>
/// Only the POINT_BASE_, KINGDOM_RELATION_, QUEST_, LV_UP_, EVENT_REWARD_ and PL_KINGDOM_ prefixes
/// have getters; SILVER, the FEVER_ and SKILL_ fields and the rest are read as plain fields.
/// </summary>
public class S_RECV_INVEST_DATA : JSONPack
{
	public int SILVER;
	public int BASE_POINT;
	public int BONUS_POINT;
	public int SHIP_KIND_BONUS_POINT;
	public byte POINT_BASE_CITY_LV;
	public ushort POINT_BASE_INVESTMENT;
	public byte POINT_BASE_ALLIANCE_PORT;
	/// <summary>
	/// This is the only array in the POINT_BASE_ group; the other four members are scalars.
	/// </summary>
	public byte[] POINT_BASE_INTIMACY;
	public ushort POINT_BASE_INVEST_UNIT;
	/// <summary>
	/// The five KINGDOM_RELATION_ arrays are handed to GET_KINGDOM_RELATION together, and their
	/// lengths are not compared with one another anywhere here.
	/// </summary>
	public byte[] KINGDOM_RELATION_PEERAGE;
	public byte[] KINGDOM_RELATION_INTIMACY;
	public ushort[] KINGDOM_RELATION_CONTRIBUTION;
	public byte[] KINGDOM_RELATION_TARGET_NATION;
	public byte[] KINGDOM_RELATION_TARGET_POLICY;
	/// <summary>
	/// The six QUEST_ arrays, including the string dates in QUEST_ACCEPT_DATE, feed GET_QUEST; no
	/// getter checks that they match in length.
	/// </summary>
	public int[] QUEST_ID;
	public byte[] QUEST_PROC;
	public byte[] QUEST_RESULT;
	public ushort[] QUEST_PARAM;
	public int[] QUEST_CLEAR_ID;
	public string[] QUEST_ACCEPT_DATE;
	public byte LV_UP_LEVEL;
	/// <summary>
	/// The LV_UP_ water values are int, while the SYNC_WATER_ fields in other classes use ushort
	/// for NOW and MAX.
	/// </summary>
	public int LV_UP_WATER_NOW;
	public int LV_UP_WATER_MAX;
	public int LV_UP_WATER_TO_RECOVER;
	public byte LV_UP_FOOD_NOW;
	public byte LV_UP_FOOD_MAX;
	public ushort LV_UP_DIG_POINT;
	public int PRESENT_NUM;
	public byte CHART_MISSION;
	public int FAME_GAIN;
	/// <summary>
	/// Despite its prefix, EVENT_TOTAL_POINT is not part of the EVENT_REWARD_ group and
	/// GET_EVENT_REWARD ignores it; EVENT_NEED_VITAL is likewise left out.
	/// </summary>
	public int EVENT_TOTAL_POINT;
	public string FEVER_TIME;
	public byte FEVER_TYPE;
	public byte FEVER_COUNTER;
	public ushort[] EVENT_REWARD_DEFEAT;
	public ushort[] EVENT_REWARD_RANKING;
	public ushort EVENT_REWARD_LIMITED_ITEM;
	public ulong SKILL_OFFICER_UID;
	public int SKILL_ID;
	public ushort GAIN_ASTRAL_POINT;
	public int TOTAL_ASTRAL_POINT;
	public byte EVENT_NEED_VITAL;
	public int[] SUBEVENT;
	public int NOTICE_BUNDLE_REWARD_NUM;
	/// <summary>
	/// These four PL_KINGDOM_ fields are the group GET_PL_KINGDOM wraps: one byte ID and three
	/// arrays.
	/// </summary>
	public byte PL_KINGDOM_ID;
	public byte[] PL_KINGDOM_INTIMACY;
	public ushort[] PL_KINGDOM_CONTRIBUTION;
	public byte[] PL_KINGDOM_PEERAGE;
	public int BEGINNER_CHALLENGE_NINA_FLAG;
	public int SEASON_CP_FLAG;
	/// <summary>
	/// Copies the four scalars by value and passes the POINT_BASE_INTIMACY array reference as it
	/// is, without copying its elements.
	/// </summary>
	public S_UT_POINT_BASE GET_POINT_BASE()
	{
		return new S_UT_POINT_BASE() { CITY_LV=POINT_BASE_CITY_LV, INVESTMENT=POINT_BASE_INVESTMENT, ALLIANCE_PORT=POINT_BASE_ALLIANCE_PORT, INTIMACY=POINT_BASE_INTIMACY, INVEST_UNIT=POINT_BASE_INVEST_UNIT };
	}
	/// <summary>
	/// Passes all five arrays by reference; an array left unset stays null and is passed on as
	/// null.
	/// </summary>
	public S_UT_KINGDOM_RELATION GET_KINGDOM_RELATION()
	{
		return new S_UT_KINGDOM_RELATION() { PEERAGE=KINGDOM_RELATION_PEERAGE, INTIMACY=KINGDOM_RELATION_INTIMACY, CONTRIBUTION=KINGDOM_RELATION_CONTRIBUTION, TARGET_NATION=KINGDOM_RELATION_TARGET_NATION, TARGET_POLICY=KINGDOM_RELATION_TARGET_POLICY };
	}
	/// <summary>
	/// Builds the quest group from six array references; nothing checks that index i in one array
	/// lines up with index i in another.
	/// </summary>
	public S_UT_QUEST GET_QUEST()
	{
		return new S_UT_QUEST() { ID=QUEST_ID, PROC=QUEST_PROC, RESULT=QUEST_RESULT, PARAM=QUEST_PARAM, CLEAR_ID=QUEST_CLEAR_ID, ACCEPT_DATE=QUEST_ACCEPT_DATE };
	}
	/// <summary>
	/// Copies all seven LV_UP_ scalars, so the result is a snapshot of the level-up values at the
	/// time of the call.
	/// </summary>
	public S_UT_LV_UP GET_LV_UP()
	{
		return new S_UT_LV_UP() { LEVEL=LV_UP_LEVEL, WATER_NOW=LV_UP_WATER_NOW, WATER_MAX=LV_UP_WATER_MAX, WATER_TO_RECOVER=LV_UP_WATER_TO_RECOVER, FOOD_NOW=LV_UP_FOOD_NOW, FOOD_MAX=LV_UP_FOOD_MAX, DIG_POINT=LV_UP_DIG_POINT };
	}
	/// <summary>
	/// Mixes two array references with one scalar, LIMITED_ITEM, which is copied by value.
	/// </summary>
	public S_UT_EVENT_REWARD GET_EVENT_REWARD()
	{
		return new S_UT_EVENT_REWARD() { DEFEAT=EVENT_REWARD_DEFEAT, RANKING=EVENT_REWARD_RANKING, LIMITED_ITEM=EVENT_REWARD_LIMITED_ITEM };
	}
	/// <summary>
	/// Copies the byte ID and passes the three array references on.
	/// </summary>
	public S_UT_PL_KINGDOM GET_PL_KINGDOM()
	{
		return new S_UT_PL_KINGDOM() { ID=PL_KINGDOM_ID, INTIMACY=PL_KINGDOM_INTIMACY, CONTRIBUTION=PL_KINGDOM_CONTRIBUTION, PEERAGE=PL_KINGDOM_PEERAGE };
	}
}
/// <summary>
/// Holds a silver value and a single seamap-stack group.
/// </summary>
public class S_RECV_IDLE_HINT_DATA : JSONPack
{
	public int SILVER;
	public short[] SEAMAP_STACK_STACK;
	/// <summary>
	/// The doubled name comes from the group prefix SEAMAP_STACK_ plus the member STACK, so
	/// SEAMAP_STACK_STACK maps to STACK.
	/// </summary>
	public S_UT_SEAMAP_STACK GET_SEAMAP_STACK()
	{
		return new S_UT_SEAMAP_STACK() { STACK=SEAMAP_STACK_STACK };
	}
}
/// <summary>
/// Combines an idle-talk group, a treasure-map group and loose scalars such as SILVER, RESULT and
/// the JEWEL_ counts.
/// </summary>
public class S_RECV_IDLE_TALK_DATA : JSONPack
{
	public byte IDLE_TALK_TYPE;
	public string IDLE_TALK_STR_VAL;
	/// <summary>
	/// The three numeric talk values have different widths: ulong, ushort and byte. Keep these
	/// widths when changing the S_UT_IDLE_TALK mapping.
	/// </summary>
	public ulong IDLE_TALK_NUM_VAL1;
	public ushort IDLE_TALK_NUM_VAL2;
	public byte IDLE_TALK_NUM_VAL3;
	public int SILVER;
	public byte EXEC_FLAG;
	public byte MAX_INT_TYPE;
	public int PRESENT_NUM;
	public byte CHART_MISSION;
	public int LOT_POINT;
	public byte RESULT;
	public int BEGINNER_CHALLENGE_NINA_FLAG;
	/// <summary>
	/// These 17 TREASURE_MAP_ arrays are exactly the members GET_TREASURE_MAP copies; the same
	/// block appears in the present, story and bar-loyalty classes.
	/// </summary>
	public ushort[] TREASURE_MAP_ID;
	public ushort[] TREASURE_MAP_CHART_ID;
	public byte[] TREASURE_MAP_GRADE;
	public byte[] TREASURE_MAP_TREASURE_KIND;
	public ushort[] TREASURE_MAP_TREASURE_ID1;
	public ushort[] TREASURE_MAP_TREASURE_ID2;
	public ushort[] TREASURE_MAP_TREASURE_ID3;
	public ushort[] TREASURE_MAP_TREASURE_ID4;
	public ushort[] TREASURE_MAP_TREASURE_ID5;
	public byte[] TREASURE_MAP_FAKE_FLAG;
	public byte[] TREASURE_MAP_STATUS;
	public string[] TREASURE_MAP_FIND_DATE;
	public ushort[] TREASURE_MAP_POINT_ID;
	public byte[] TREASURE_MAP_SALVAGE_PROGRESS;
	public byte[] TREASURE_MAP_OBTAIN_REASON_ID;
	public byte[] TREASURE_MAP_LATEST_FLAG;
	public int[] TREASURE_MAP_QUEST_ID;
	/// <summary>
	/// Although it starts with GET_, this is a field, not a method, and neither it nor
	/// GET_TREASURE_MAP_ID is included in the S_UT_TREASURE_MAP result.
	/// </summary>
	public byte GET_TREASURE_MAP_STATUS;
	public ushort GET_TREASURE_MAP_ID;
	public ushort JEWEL_FREE;
	public ushort JEWEL_PURCHASED;
	/// <summary>
	/// Copies the five IDLE_TALK_ values, with the string passed as a reference and the numbers
	/// copied by value.
	/// </summary>
	public S_UT_IDLE_TALK GET_IDLE_TALK()
	{
		return new S_UT_IDLE_TALK() { TYPE=IDLE_TALK_TYPE, STR_VAL=IDLE_TALK_STR_VAL, NUM_VAL1=IDLE_TALK_NUM_VAL1, NUM_VAL2=IDLE_TALK_NUM_VAL2, NUM_VAL3=IDLE_TALK_NUM_VAL3 };
	}
	/// <summary>
	/// Passes all 17 array references unchecked, so a null or shorter array reaches callers as it
	/// arrived.
	/// </summary>
	public S_UT_TREASURE_MAP GET_TREASURE_MAP()
	{
		return new S_UT_TREASURE_MAP() { ID=TREASURE_MAP_ID, CHART_ID=TREASURE_MAP_CHART_ID, GRADE=TREASURE_MAP_GRADE, TREASURE_KIND=TREASURE_MAP_TREASURE_KIND, TREASURE_ID1=TREASURE_MAP_TREASURE_ID1, TREASURE_ID2=TREASURE_MAP_TREASURE_ID2, TREASURE_ID3=TREASURE_MAP_TREASURE_ID3, TREASURE_ID4=TREASURE_MAP_TREASURE_ID4, TREASURE_ID5=TREASURE_MAP_TREASURE_ID5, FAKE_FLAG=TREASURE_MAP_FAKE_FLAG, STATUS=TREASURE_MAP_STATUS, FIND_DATE=TREASURE_MAP_FIND_DATE, POINT_ID=TREASURE_MAP_POINT_ID, SALVAGE_PROGRESS=TREASURE_MAP_SALVAGE_PROGRESS, OBTAIN_REASON_ID=TREASURE_MAP_OBTAIN_REASON_ID, LATEST_FLAG=TREASURE_MAP_LATEST_FLAG, QUEST_ID=TREASURE_MAP_QUEST_ID };
	}
}
/// <summary>
/// SKILL_ID is ushort here, while S_RECV_INVEST_DATA declares it as int.
/// </summary>
public class S_RECV_IDLE_PRESENT_DATA : JSONPack
{
	public ushort ID;
	public byte RESULT;
	/// <summary>
	/// ITEM_ID and ITEM_NUM are the pair that GET_ITEM wraps.
	/// </summary>
	public ushort[] ITEM_ID;
	public ushort[] ITEM_NUM;
	public int SILVER;
	public byte EXEC_FLAG;
	public byte MAX_INT_TYPE;
	public int PRESENT_NUM;
	public byte CHART_MISSION;
	public int LOT_POINT;
	public ulong SKILL_OFFICER_UID;
	public ushort SKILL_ID;
	public int BEGINNER_CHALLENGE_NINA_FLAG;
	public ushort[] TREASURE_MAP_ID;
	public ushort[] TREASURE_MAP_CHART_ID;
	public byte[] TREASURE_MAP_GRADE;
	public byte[] TREASURE_MAP_TREASURE_KIND;
	public ushort[] TREASURE_MAP_TREASURE_ID1;
	public ushort[] TREASURE_MAP_TREASURE_ID2;
	public ushort[] TREASURE_MAP_TREASURE_ID3;
	public ushort[] TREASURE_MAP_TREASURE_ID4;
	public ushort[] TREASURE_MAP_TREASURE_ID5;
	public byte[] TREASURE_MAP_FAKE_FLAG;
	public byte[] TREASURE_MAP_STATUS;
	public string[] TREASURE_MAP_FIND_DATE;
	public ushort[] TREASURE_MAP_POINT_ID;
	public byte[] TREASURE_MAP_SALVAGE_PROGRESS;
	public byte[] TREASURE_MAP_OBTAIN_REASON_ID;
	public byte[] TREASURE_MAP_LATEST_FLAG;
	public int[] TREASURE_MAP_QUEST_ID;
	public byte GET_TREASURE_MAP_STATUS;
	public ushort GET_TREASURE_MAP_ID;
	public ushort JEWEL_FREE;
	public ushort JEWEL_PURCHASED;
	/// <summary>
	/// Wraps the two item arrays without comparing their lengths.
	/// </summary>
	public S_UT_ITEM GET_ITEM()
	{
		return new S_UT_ITEM() { ID=ITEM_ID, NUM=ITEM_NUM };
	}
	/// <summary>
	/// Same 17-array mapping as in the idle-talk class; if a treasure-map member is added, every
	/// copy of this getter must change too.
	/// </summary>
	public S_UT_TREASURE_MAP GET_TREASURE_MAP()
	{
		return new S_UT_TREASURE_MAP() { ID=TREASURE_MAP_ID, CHART_ID=TREASURE_MAP_CHART_ID, GRADE=TREASURE_MAP_GRADE, TREASURE_KIND=TREASURE_MAP_TREASURE_KIND, TREASURE_ID1=TREASURE_MAP_TREASURE_ID1, TREASURE_ID2=TREASURE_MAP_TREASURE_ID2, TREASURE_ID3=TREASURE_MAP_TREASURE_ID3, TREASURE_ID4=TREASURE_MAP_TREASURE_ID4, TREASURE_ID5=TREASURE_MAP_TREASURE_ID5, FAKE_FLAG=TREASURE_MAP_FAKE_FLAG, STATUS=TREASURE_MAP_STATUS, FIND_DATE=TREASURE_MAP_FIND_DATE, POINT_ID=TREASURE_MAP_POINT_ID, SALVAGE_PROGRESS=TREASURE_MAP_SALVAGE_PROGRESS, OBTAIN_REASON_ID=TREASURE_MAP_OBTAIN_REASON_ID, LATEST_FLAG=TREASURE_MAP_LATEST_FLAG, QUEST_ID=TREASURE_MAP_QUEST_ID };
	}
}
/// <summary>
/// Same layout as the present pack, except that it has no item arrays and no
/// BEGINNER_CHALLENGE_NINA_FLAG.
/// </summary>
public class S_RECV_IDLE_STORY_DATA : JSONPack
{
	public ushort ID;
	public byte RESULT;
	public int SILVER;
	public byte EXEC_FLAG;
	public byte MAX_INT_TYPE;
	public int PRESENT_NUM;
	public byte CHART_MISSION;
	public int LOT_POINT;
	public ulong SKILL_OFFICER_UID;
	public ushort SKILL_ID;
	public ushort[] TREASURE_MAP_ID;
	public ushort[] TREASURE_MAP_CHART_ID;
	public byte[] TREASURE_MAP_GRADE;
	public byte[] TREASURE_MAP_TREASURE_KIND;
	public ushort[] TREASURE_MAP_TREASURE_ID1;
	public ushort[] TREASURE_MAP_TREASURE_ID2;
	public ushort[] TREASURE_MAP_TREASURE_ID3;
	public ushort[] TREASURE_MAP_TREASURE_ID4;
	public ushort[] TREASURE_MAP_TREASURE_ID5;
	public byte[] TREASURE_MAP_FAKE_FLAG;
	public byte[] TREASURE_MAP_STATUS;
	public string[] TREASURE_MAP_FIND_DATE;
	public ushort[] TREASURE_MAP_POINT_ID;
	public byte[] TREASURE_MAP_SALVAGE_PROGRESS;
	public byte[] TREASURE_MAP_OBTAIN_REASON_ID;
	public byte[] TREASURE_MAP_LATEST_FLAG;
	public int[] TREASURE_MAP_QUEST_ID;
	public byte GET_TREASURE_MAP_STATUS;
	public ushort GET_TREASURE_MAP_ID;
	public ushort JEWEL_FREE;
	public ushort JEWEL_PURCHASED;
	/// <summary>
	/// Identical mapping to the other treasure-map getters.
	/// </summary>
	public S_UT_TREASURE_MAP GET_TREASURE_MAP()
	{
		return new S_UT_TREASURE_MAP() { ID=TREASURE_MAP_ID, CHART_ID=TREASURE_MAP_CHART_ID, GRADE=TREASURE_MAP_GRADE, TREASURE_KIND=TREASURE_MAP_TREASURE_KIND, TREASURE_ID1=TREASURE_MAP_TREASURE_ID1, TREASURE_ID2=TREASURE_MAP_TREASURE_ID2, TREASURE_ID3=TREASURE_MAP_TREASURE_ID3, TREASURE_ID4=TREASURE_MAP_TREASURE_ID4, TREASURE_ID5=TREASURE_MAP_TREASURE_ID5, FAKE_FLAG=TREASURE_MAP_FAKE_FLAG, STATUS=TREASURE_MAP_STATUS, FIND_DATE=TREASURE_MAP_FIND_DATE, POINT_ID=TREASURE_MAP_POINT_ID, SALVAGE_PROGRESS=TREASURE_MAP_SALVAGE_PROGRESS, OBTAIN_REASON_ID=TREASURE_MAP_OBTAIN_REASON_ID, LATEST_FLAG=TREASURE_MAP_LATEST_FLAG, QUEST_ID=TREASURE_MAP_QUEST_ID };
	}
}
/// <summary>
/// Two separate groups: targeted tweets, as IDs plus content, and notice tweets, as content plus an
/// end date.
/// </summary>
public class S_RECV_TWEET_DATA : JSONPack
{
	public ulong[] TWEET_TARGET_ID;
	public string[] TWEET_CONTENT;
	public string[] NOTICE_TWEET_CONTENT;
	/// <summary>
	/// End dates are kept as strings; no code here parses or compares them.
	/// </summary>
	public string[] NOTICE_TWEET_END_DATE;
	public S_UT_TWEET GET_TWEET()
	{
		return new S_UT_TWEET() { TARGET_ID=TWEET_TARGET_ID, CONTENT=TWEET_CONTENT };
	}
	public S_UT_NOTICE_TWEET GET_NOTICE_TWEET()
	{
		return new S_UT_NOTICE_TWEET() { CONTENT=NOTICE_TWEET_CONTENT, END_DATE=NOTICE_TWEET_END_DATE };
	}
}
/// <summary>
/// Carries the officer-album group, the album-bonus pair shared by every album pack, and a seamap
/// stack.
/// </summary>
public class S_RECV_ALBUM_OFFICER_DATA : JSONPack
{
	public ushort[] ALBUM_OFFICER_GROUP_ID;
	public byte[] ALBUM_OFFICER_AWAKE;
	public int[] ALBUM_OFFICER_QUEST_ID;
	public ushort[] ALBUM_OFFICER_SKILL_ID;
	public byte[] ALBUM_OFFICER_DEEDSOFVALOR;
	public int[] ALBUM_BONUS_ID;
	public byte[] ALBUM_BONUS_FLAG;
	public short[] SEAMAP_STACK_STACK;
	/// <summary>
	/// Passes the five ALBUM_OFFICER_ arrays by reference.
	/// </summary>
	public S_UT_ALBUM_OFFICER GET_ALBUM_OFFICER()
	{
		return new S_UT_ALBUM_OFFICER() { GROUP_ID=ALBUM_OFFICER_GROUP_ID, AWAKE=ALBUM_OFFICER_AWAKE, QUEST_ID=ALBUM_OFFICER_QUEST_ID, SKILL_ID=ALBUM_OFFICER_SKILL_ID, DEEDSOFVALOR=ALBUM_OFFICER_DEEDSOFVALOR };
	}
	public S_UT_ALBUM_BONUS GET_ALBUM_BONUS()
	{
		return new S_UT_ALBUM_BONUS() { ID=ALBUM_BONUS_ID, FLAG=ALBUM_BONUS_FLAG };
	}
	public S_UT_SEAMAP_STACK GET_SEAMAP_STACK()
	{
		return new S_UT_SEAMAP_STACK() { STACK=SEAMAP_STACK_STACK };
	}
}
/// <summary>
/// Declares no fields, so anything it carries comes from JSONPack itself.
/// </summary>
public class S_RECV_ALBUM_OFFICER_TUTORIAL_DATA : JSONPack
{
}
public class S_RECV_ALBUM_PORT_DATA : JSONPack
{
	public ushort[] ALBUM_PORT_ID;
	public ushort[] ALBUM_PORT_ACTIVE_POINT;
	public byte[] ALBUM_PORT_CITY_LV;
	public ushort[] ALBUM_PORT_INVESTMENT;
	public byte[] ALBUM_PORT_ALLIANCE_PORT;
	/// <summary>
	/// The port album keeps intimacy as five separate arrays, INTIMACY1 to INTIMACY5, whereas
	/// POINT_BASE_INTIMACY is a single array.
	/// </summary>
	public byte[] ALBUM_PORT_INTIMACY1;
	public byte[] ALBUM_PORT_INTIMACY2;
	public byte[] ALBUM_PORT_INTIMACY3;
	public byte[] ALBUM_PORT_INTIMACY4;
	public byte[] ALBUM_PORT_INTIMACY5;
	public ushort[] ALBUM_PORT_INVEST_UNIT;
	public int[] ALBUM_BONUS_ID;
	public byte[] ALBUM_BONUS_FLAG;
	/// <summary>
	/// Maps eleven arrays one-to-one into S_UT_ALBUM_PORT, with no length check.
	/// </summary>
	public S_UT_ALBUM_PORT GET_ALBUM_PORT()
	{
		return new S_UT_ALBUM_PORT() { ID=ALBUM_PORT_ID, ACTIVE_POINT=ALBUM_PORT_ACTIVE_POINT, CITY_LV=ALBUM_PORT_CITY_LV, INVESTMENT=ALBUM_PORT_INVESTMENT, ALLIANCE_PORT=ALBUM_PORT_ALLIANCE_PORT, INTIMACY1=ALBUM_PORT_INTIMACY1, INTIMACY2=ALBUM_PORT_INTIMACY2, INTIMACY3=ALBUM_PORT_INTIMACY3, INTIMACY4=ALBUM_PORT_INTIMACY4, INTIMACY5=ALBUM_PORT_INTIMACY5, INVEST_UNIT=ALBUM_PORT_INVEST_UNIT };
	}
	/// <summary>
	/// Same album-bonus getter as in the other album packs.
	/// </summary>
	public S_UT_ALBUM_BONUS GET_ALBUM_BONUS()
	{
		return new S_UT_ALBUM_BONUS() { ID=ALBUM_BONUS_ID, FLAG=ALBUM_BONUS_FLAG };
	}
}
/// <summary>
/// TRADE_ID, POINT_BASE_ID and POINT_LV have no getter; POINT_BASE_ID is an array here and is not
/// turned into an S_UT_POINT_BASE.
/// </summary>
public class S_RECV_ALBUM_TRADE_DATA : JSONPack
{
	public ushort[] TRADE_ID;
	public int[] ALBUM_BONUS_ID;
	public byte[] ALBUM_BONUS_FLAG;
	public ushort[] POINT_BASE_ID;
	public byte[] POINT_LV;
	public S_UT_ALBUM_BONUS GET_ALBUM_BONUS()
	{
		return new S_UT_ALBUM_BONUS() { ID=ALBUM_BONUS_ID, FLAG=ALBUM_BONUS_FLAG };
	}
}
public class S_RECV_ALBUM_ITEM_DATA : JSONPack
{
	/// <summary>
	/// ITEM_ID is byte[] here but ushort[] in S_RECV_IDLE_PRESENT_DATA.
	/// </summary>
	public byte[] ITEM_ID;
	public int[] ALBUM_BONUS_ID;
	public byte[] ALBUM_BONUS_FLAG;
	public S_UT_ALBUM_BONUS GET_ALBUM_BONUS()
	{
		return new S_UT_ALBUM_BONUS() { ID=ALBUM_BONUS_ID, FLAG=ALBUM_BONUS_FLAG };
	}
}
public class S_RECV_ALBUM_DISCOVER_DATA : JSONPack
{
	public ushort[] ALBUM_DISCOVER_DISCOVER_ID;
	public byte[] ALBUM_DISCOVER_REPORT;
	public ushort[] ALBUM_DISCOVER_FISHING_CNT;
	public ushort[] ALBUM_DISCOVER_TOTAL_LENGTH;
	/// <summary>
	/// WEIGHT is the only uint array in the discover group; the other numeric arrays are ushort or
	/// byte.
	/// </summary>
	public uint[] ALBUM_DISCOVER_WEIGHT;
	public ushort[] ALBUM_DISCOVER_CHART_ID;
	public int[] ALBUM_BONUS_ID;
	public byte[] ALBUM_BONUS_FLAG;
	/// <summary>
	/// Maps six arrays; the ALBUM_DISCOVER_ prefix is dropped, so ALBUM_DISCOVER_DISCOVER_ID
	/// becomes DISCOVER_ID.
	/// </summary>
	public S_UT_ALBUM_DISCOVER GET_ALBUM_DISCOVER()
	{
		return new S_UT_ALBUM_DISCOVER() { DISCOVER_ID=ALBUM_DISCOVER_DISCOVER_ID, REPORT=ALBUM_DISCOVER_REPORT, FISHING_CNT=ALBUM_DISCOVER_FISHING_CNT, TOTAL_LENGTH=ALBUM_DISCOVER_TOTAL_LENGTH, WEIGHT=ALBUM_DISCOVER_WEIGHT, CHART_ID=ALBUM_DISCOVER_CHART_ID };
	}
	public S_UT_ALBUM_BONUS GET_ALBUM_BONUS()
	{
		return new S_UT_ALBUM_BONUS() { ID=ALBUM_BONUS_ID, FLAG=ALBUM_BONUS_FLAG };
	}
}
/// <summary>
/// The ship list is a raw byte array; only the bonus pair has a getter.
/// </summary>
public class S_RECV_ALBUM_SHIP_DATA : JSONPack
{
	public byte[] SHIP_ID;
	public int[] ALBUM_BONUS_ID;
	public byte[] ALBUM_BONUS_FLAG;
	public S_UT_ALBUM_BONUS GET_ALBUM_BONUS()
	{
		return new S_UT_ALBUM_BONUS() { ID=ALBUM_BONUS_ID, FLAG=ALBUM_BONUS_FLAG };
	}
}
/// <summary>
/// Carries the full treasure-map group without the JEWEL_ fields that the idle packs include.
/// </summary>
public class S_RECV_BAR_LOYALTY_DATA : JSONPack
{
	public int SILVER;
	public byte CREW_QUALITY;
	public byte EXEC_FLAG;
	public ushort[] TREASURE_MAP_ID;
	public ushort[] TREASURE_MAP_CHART_ID;
	public byte[] TREASURE_MAP_GRADE;
	public byte[] TREASURE_MAP_TREASURE_KIND;
	public ushort[] TREASURE_MAP_TREASURE_ID1;
	public ushort[] TREASURE_MAP_TREASURE_ID2;
	public ushort[] TREASURE_MAP_TREASURE_ID3;
	public ushort[] TREASURE_MAP_TREASURE_ID4;
	public ushort[] TREASURE_MAP_TREASURE_ID5;
	public byte[] TREASURE_MAP_FAKE_FLAG;
	public byte[] TREASURE_MAP_STATUS;
	public string[] TREASURE_MAP_FIND_DATE;
	public ushort[] TREASURE_MAP_POINT_ID;
	public byte[] TREASURE_MAP_SALVAGE_PROGRESS;
	public byte[] TREASURE_MAP_OBTAIN_REASON_ID;
	public byte[] TREASURE_MAP_LATEST_FLAG;
	public int[] TREASURE_MAP_QUEST_ID;
	public byte GET_TREASURE_MAP_STATUS;
	public ushort GET_TREASURE_MAP_ID;
	/// <summary>
	/// Same 17-array treasure-map mapping as elsewhere.
	/// </summary>
	public S_UT_TREASURE_MAP GET_TREASURE_MAP()
	{
		return new S_UT_TREASURE_MAP() { ID=TREASURE_MAP_ID, CHART_ID=TREASURE_MAP_CHART_ID, GRADE=TREASURE_MAP_GRADE, TREASURE_KIND=TREASURE_MAP_TREASURE_KIND, TREASURE_ID1=TREASURE_MAP_TREASURE_ID1, TREASURE_ID2=TREASURE_MAP_TREASURE_ID2, TREASURE_ID3=TREASURE_MAP_TREASURE_ID3, TREASURE_ID4=TREASURE_MAP_TREASURE_ID4, TREASURE_ID5=TREASURE_MAP_TREASURE_ID5, FAKE_FLAG=TREASURE_MAP_FAKE_FLAG, STATUS=TREASURE_MAP_STATUS, FIND_DATE=TREASURE_MAP_FIND_DATE, POINT_ID=TREASURE_MAP_POINT_ID, SALVAGE_PROGRESS=TREASURE_MAP_SALVAGE_PROGRESS, OBTAIN_REASON_ID=TREASURE_MAP_OBTAIN_REASON_ID, LATEST_FLAG=TREASURE_MAP_LATEST_FLAG, QUEST_ID=TREASURE_MAP_QUEST_ID };
	}
}
/// <summary>
/// Combines a player-kingdom group with a sync-water group and a silver value.
/// </summary>
public class S_RECV_PALACE_COUNTRY_CHANGE_DATA : JSONPack
{
	public byte PL_KINGDOM_ID;
	public byte[] PL_KINGDOM_INTIMACY;
	public ushort[] PL_KINGDOM_CONTRIBUTION;
	public byte[] PL_KINGDOM_PEERAGE;
	public int SILVER;
	public ushort SYNC_WATER_NOW;
	public ushort SYNC_WATER_MAX;
	public int SYNC_WATER_TO_RECOVER;
	/// <summary>
	/// Copies the ID and passes the three arrays on.
	/// </summary>
	public S_UT_PL_KINGDOM GET_PL_KINGDOM()
	{
		return new S_UT_PL_KINGDOM() { ID=PL_KINGDOM_ID, INTIMACY=PL_KINGDOM_INTIMACY, CONTRIBUTION=PL_KINGDOM_CONTRIBUTION, PEERAGE=PL_KINGDOM_PEERAGE };
	}
	/// <summary>
	/// Same sync-water copy as in S_RECV_INVEST_READY_DATA.
	/// </summary>
	public S_UT_SYNC_WATER GET_SYNC_WATER()
	{
		return new S_UT_SYNC_WATER() { NOW=SYNC_WATER_NOW, MAX=SYNC_WATER_MAX, TO_RECOVER=SYNC_WATER_TO_RECOVER };
	}
}
public class S_RECV_PALACE_DIRECTION_DATA : JSONPack
{
	/// <summary>
	/// KINGDOM_ID and DIRECTION have no getter, and KINGDOM_ID is not part of any PL_KINGDOM_
	/// group.
	/// </summary>
	public byte KINGDOM_ID;
	public byte DIRECTION;
	public ushort SYNC_WATER_NOW;
	public ushort SYNC_WATER_MAX;
	public int SYNC_WATER_TO_RECOVER;
	public byte[] KINGDOM_RELATION_PEERAGE;
	public byte[] KINGDOM_RELATION_INTIMACY;
	public ushort[] KINGDOM_RELATION_CONTRIBUTION;
	public byte[] KINGDOM_RELATION_TARGET_NATION;
	public byte[] KINGDOM_RELATION_TARGET_POLICY;
	public byte RESULT;
	/// <summary>
	/// Copies the three SYNC_WATER_ values into a new object.
	/// </summary>
	public S_UT_SYNC_WATER GET_SYNC_WATER()
	{
		return new S_UT_SYNC_WATER() { NOW=SYNC_WATER_NOW, MAX=SYNC_WATER_MAX, TO_RECOVER=SYNC_WATER_TO_RECOVER };
	}
	/// <summary>
	/// Passes the five KINGDOM_RELATION_ arrays by reference, unchecked.
	/// </summary>
	public S_UT_KINGDOM_RELATION GET_KINGDOM_RELATION()
	{
		return new S_UT_KINGDOM_RELATION() { PEERAGE=KINGDOM_RELATION_PEERAGE, INTIMACY=KINGDOM_RELATION_INTIMACY, CONTRIBUTION=KINGDOM_RELATION_CONTRIBUTION, TARGET_NATION=KINGDOM_RELATION_TARGET_NATION, TARGET_POLICY=KINGDOM_RELATION_TARGET_POLICY };
	}
}
