/*
 * Carries a ladder PvP high-ranking reply and repackages its fields unchanged into an
 * S_UT_PVP_RANKING.
 */
using System;

public class S_RECV_LADDER_PVP_RANKING_HIGH_DATA : JSONPack
{
	public int[] PVP_RANKING_RANKING;
	public string[] PVP_RANKING_NAME;
	public UInt16[] PVP_RANKING_WORLD_ID;
	public int[] PVP_RANKING_RATING;
	/// <summary>
	/// The only single value here, the player's own rank, sent alongside the per-entry arrays.
	/// </summary>
	public int PVP_RANKING_SELF_RANK;
	public int[] PVP_RANKING_PLAYER_ID;
	public byte[] PVP_RANKING_LV;

	/// <summary>
	/// Each call returns a fresh object, and any unset array comes through as null.
	/// </summary>
	public S_UT_PVP_RANKING GET_PVP_RANKING()
	{
		return new S_UT_PVP_RANKING()
		{
			RANKING = this.PVP_RANKING_RANKING,
			NAME = this.PVP_RANKING_NAME,
			WORLD_ID = this.PVP_RANKING_WORLD_ID,
			RATING = this.PVP_RANKING_RATING,
			SELF_RANK = this.PVP_RANKING_SELF_RANK,
			PLAYER_ID = this.PVP_RANKING_PLAYER_ID,
			LV = this.PVP_RANKING_LV
		};
	}
}
