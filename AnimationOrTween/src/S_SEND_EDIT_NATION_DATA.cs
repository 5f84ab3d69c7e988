/*
 * Groups three blocks of fields: one point's base values, one nation's kingdom relations as
 * arrays, and the player's own kingdom standing.
 */
using UnityEngine;

public class S_SEND_EDIT_NATION_DATA:JSONPack
{
	public ushort POINT_ID;
	public byte POINT_BASE_CITY_LV;
	public ushort POINT_BASE_INVESTMENT;
	public byte POINT_BASE_ALLIANCE_PORT;
	public byte[] POINT_BASE_INTIMACY;
	public ushort POINT_BASE_INVEST_UNIT;

	public ushort NATION_ID;
	/// <summary>
	/// Fields spelled REALTION must be referenced with exactly that spelling.
	/// </summary>
	public byte[] KINGDOM_REALTION_PEERAGE;
	public byte[] KINGDOM_REALTION_INTIMACY;
	public ushort[] KINGDOM_REALTION_CONTRIBUTION;
	public byte[] KINGDOM_REALTION_TARGET_NATION;
	public byte[] KINGDOM_REALTION_TARGET_POLICY;

	public byte PL_KINGDOM_ID;
	public byte[] PL_KINGDOM_INTIMACY;
	public ushort[] PL_KINGDOM_CONTRIBUTION;
	public byte[] PL_KINGDOM_PEERAGE;
}
