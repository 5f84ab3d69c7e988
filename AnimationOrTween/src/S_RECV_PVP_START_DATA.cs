/*
 * Holds PvP start data as flat fields, each prefixed with PVP_BASIC_INFO_ except the beginner
 * challenge flag. GET_PVP_BASIC_INFO regroups the prefixed fields into an S_UT_PVP_BASIC_INFO by
 * copying each one into the same-named member without the prefix. Nothing is computed.
 */
using System.Net.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

public class S_RECV_PVP_START_DATA : JSONPack
{
	public int PVP_BASIC_INFO_PLAYER_RATING;
	public int PVP_BASIC_INFO_TARGET_RATING;
	public byte PVP_BASIC_INFO_PLAYER_RANK;
	public byte PVP_BASIC_INFO_TARGET_RANK;
	public byte PVP_BASIC_INFO_CHANGE_CNT;
	public int PVP_BASIC_INFO_PLAYER_RANKING;
	public int PVP_BASIC_INFO_TARGET_RANKING;
	public byte PVP_BASIC_INFO_BTL_PT;
	public int PVP_BASIC_INFO_BTL_PT_RECOVER;
	public int PVP_BASIC_INFO_BTL_COUNT;
	public int PVP_BASIC_INFO_BTL_WIN;
	public int PVP_BASIC_INFO_BTL_LOSE;
	public int PVP_BASIC_INFO_BTL_DRAW;
	public byte PVP_BASIC_INFO_HINT_FLAG;
	public int PVP_BASIC_INFO_CHANGE_DAILY_LIMIT;
	/// <summary>
	/// GET_PVP_BASIC_INFO does not copy this flag, so callers must read it from this object
	/// directly.
	/// </summary>
	public int BEGINNER_CHALLENGE_NINA_FLAG;

	/// <summary>
	/// Builds a new S_UT_PVP_BASIC_INFO on every call with the field values at that moment; later
	/// changes to these int and byte fields do not reach an object already returned.
	/// </summary>
	public S_UT_PVP_BASIC_INFO GET_PVP_BASIC_INFO()
	{
		S_UT_PVP_BASIC_INFO _pvp_basic_info = new S_UT_PVP_BASIC_INFO ();
		_pvp_basic_info.PLAYER_RATING = PVP_BASIC_INFO_PLAYER_RATING;
		_pvp_basic_info.TARGET_RATING = PVP_BASIC_INFO_TARGET_RATING;
		_pvp_basic_info.PLAYER_RANK = PVP_BASIC_INFO_PLAYER_RANK;
		_pvp_basic_info.TARGET_RANK = PVP_BASIC_INFO_TARGET_RANK;
		_pvp_basic_info.CHANGE_CNT = PVP_BASIC_INFO_CHANGE_CNT;
		_pvp_basic_info.PLAYER_RANKING = PVP_BASIC_INFO_PLAYER_RANKING;
		_pvp_basic_info.TARGET_RANKING = PVP_BASIC_INFO_TARGET_RANKING;
		_pvp_basic_info.BTL_PT = PVP_BASIC_INFO_BTL_PT;
		_pvp_basic_info.BTL_PT_RECOVER = PVP_BASIC_INFO_BTL_PT_RECOVER;
		_pvp_basic_info.BTL_COUNT = PVP_BASIC_INFO_BTL_COUNT;
		_pvp_basic_info.BTL_WIN = PVP_BASIC_INFO_BTL_WIN;
		_pvp_basic_info.BTL_LOSE = PVP_BASIC_INFO_BTL_LOSE;
		_pvp_basic_info.BTL_DRAW = PVP_BASIC_INFO_BTL_DRAW;
		_pvp_basic_info.HINT_FLAG = PVP_BASIC_INFO_HINT_FLAG;
		_pvp_basic_info.CHANGE_DAILY_LIMIT = PVP_BASIC_INFO_CHANGE_DAILY_LIMIT;

		return _pvp_basic_info;
	}
}
