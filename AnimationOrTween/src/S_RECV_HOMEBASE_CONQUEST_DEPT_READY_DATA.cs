/// <summary>
/// Holds one received message as flat fields whose name prefixes (SEAMAP_, POINT_, ALBUM_PORT_,
/// RUIN_) mark groups, and regroups them on request. Each GET_ method builds a new S_UT_ object
/// from one prefix group. Array fields are assigned by reference, so the object and the returned
/// wrapper share the same arrays.
/// </summary>
public class S_RECV_HOMEBASE_CONQUEST_DEPT_READY_DATA : JSONPack
{
	public byte[] SEAMAP_SLOT;

	public ushort[] POINT_INDEX;

	public byte[] POINT_DISCOVER;

	public byte[] POINT_ALLIANCE;

	public ushort[] ALBUM_PORT_ID;

	public ushort[] ALBUM_PORT_ACTIVE_POINT;

	public byte[] ALBUM_PORT_CITY_LV;

	public ushort[] ALBUM_PORT_INVESTMENT;

	public byte[] ALBUM_PORT_ALLIANCE_PORT;

	public byte[] ALBUM_PORT_INTIMACY1;

	public byte[] ALBUM_PORT_INTIMACY2;

	public byte[] ALBUM_PORT_INTIMACY3;

	public byte[] ALBUM_PORT_INTIMACY4;

	public byte[] ALBUM_PORT_INTIMACY5;

	public ushort[] ALBUM_PORT_INVEST_UNIT;

	/// <summary>
	/// DEGREE is a single byte rather than an array, and none of the GET_ methods returns it.
	/// </summary>
	public byte DEGREE;

	public ushort[] RUIN_ID;

	public byte[] RUIN_PROGRESS;

	public byte[] RUIN_STATE;

	/// <summary>
	/// Every call makes a new wrapper, but writes to its SLOT array change SEAMAP_SLOT too.
	/// </summary>
	public S_UT_SEAMAP GET_SEAMAP()
	{
		return new S_UT_SEAMAP
		{
			SLOT = SEAMAP_SLOT
		};
	}

	public S_UT_POINT GET_POINT()
	{
		return new S_UT_POINT
		{
			INDEX = POINT_INDEX,
			DISCOVER = POINT_DISCOVER,
			ALLIANCE = POINT_ALLIANCE
		};
	}

	/// <summary>
	/// Each ALBUM_PORT_ field goes to the wrapper field with the same name minus the prefix.
	/// </summary>
	public S_UT_ALBUM_PORT GET_ALBUM_PORT()
	{
		return new S_UT_ALBUM_PORT
		{
			ID = ALBUM_PORT_ID,
			ACTIVE_POINT = ALBUM_PORT_ACTIVE_POINT,
			CITY_LV = ALBUM_PORT_CITY_LV,
			INVESTMENT = ALBUM_PORT_INVESTMENT,
			ALLIANCE_PORT = ALBUM_PORT_ALLIANCE_PORT,
			INTIMACY1 = ALBUM_PORT_INTIMACY1,
			INTIMACY2 = ALBUM_PORT_INTIMACY2,
			INTIMACY3 = ALBUM_PORT_INTIMACY3,
			INTIMACY4 = ALBUM_PORT_INTIMACY4,
			INTIMACY5 = ALBUM_PORT_INTIMACY5,
			INVEST_UNIT = ALBUM_PORT_INVEST_UNIT
		};
	}

	public S_UT_RUIN GET_RUIN()
	{
		return new S_UT_RUIN
		{
			ID = RUIN_ID,
			PROGRESS = RUIN_PROGRESS,
			STATE = RUIN_STATE
		};
	}
}
