/*
 * Carries a ladder PvP battle-point recovery reply with the player's and target's ratings, ranks
 * and battle record, plus jewel counts. GET_PVP_BASIC_INFO copies every PVP_BASIC_INFO_ field
 * one-for-one into an S_UT_PVP_BASIC_INFO.
 */
using System;

public class S_RECV_LADDER_PVP_RECOVERY_POINT_DATA : JSONPack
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
	/// JEWEL, JEWEL_FREE and JEWEL_PURCHASED are not passed on by GET_PVP_BASIC_INFO, so callers
	/// must read them from this object directly.
	/// </summary>
	public UInt32 JEWEL;
	public UInt16 JEWEL_FREE;
	public UInt16 JEWEL_PURCHASED;

	/// <summary>
	/// Each call returns a new object; these fields are all value types, so later edits to the
	/// result never write back here.
	/// </summary>
	public S_UT_PVP_BASIC_INFO GET_PVP_BASIC_INFO()
	{
		return new S_UT_PVP_BASIC_INFO()
		{
			PLAYER_RATING = this.PVP_BASIC_INFO_PLAYER_RATING,
			TARGET_RATING = this.PVP_BASIC_INFO_TARGET_RATING,
			PLAYER_RANK = this.PVP_BASIC_INFO_PLAYER_RANK,
			TARGET_RANK = this.PVP_BASIC_INFO_TARGET_RANK,
			CHANGE_CNT = this.PVP_BASIC_INFO_CHANGE_CNT,
			PLAYER_RANKING = this.PVP_BASIC_INFO_PLAYER_RANKING,
			TARGET_RANKING = this.PVP_BASIC_INFO_TARGET_RANKING,
			BTL_PT = this.PVP_BASIC_INFO_BTL_PT,
			BTL_PT_RECOVER = this.PVP_BASIC_INFO_BTL_PT_RECOVER,
			BTL_COUNT = this.PVP_BASIC_INFO_BTL_COUNT,
			BTL_WIN = this.PVP_BASIC_INFO_BTL_WIN,
			BTL_LOSE = this.PVP_BASIC_INFO_BTL_LOSE,
			BTL_DRAW = this.PVP_BASIC_INFO_BTL_DRAW,
			HINT_FLAG = this.PVP_BASIC_INFO_HINT_FLAG,
			CHANGE_DAILY_LIMIT = this.PVP_BASIC_INFO_CHANGE_DAILY_LIMIT
		};
	}
}
