/*
 * Holds a ladder PvP match-history reply as a count and a set of per-match arrays, and hands them
 * over one-for-one to an S_UT_MATCH_HISTORY.
 */
using System;

public class S_RECV_LADDER_PVP_HISTORY_DATA : JSONPack
{
	/// <summary>
	/// A byte, so it holds at most 255, and nothing here compares it with the array lengths.
	/// </summary>
	public byte MATCH_HISTORY_NUM;
	public byte[] MATCH_HISTORY_ATTACK;
	public int[] MATCH_HISTORY_TARGET_ID;
	public UInt16[] MATCH_HISTORY_TARGET_WORLD_ID;
	public UInt16[] MATCH_HISTORY_TARGET_RATE;
	public string[] MATCH_HISTORY_NAME;
	public int[] MATCH_HISTORY_LEVEL;
	public byte[] MATCH_HISTORY_RESULT;
	public string[] MATCH_HISTORY_DATE;

	/// <summary>
	/// Each call builds a new object, and any array left unset here reaches it as null.
	/// </summary>
	public S_UT_MATCH_HISTORY GET_MATCH_HISTORY()
	{
		return new S_UT_MATCH_HISTORY()
		{
			NUM = MATCH_HISTORY_NUM,
			ATTACK = MATCH_HISTORY_ATTACK,
			TARGET_ID = MATCH_HISTORY_TARGET_ID,
			TARGET_WORLD_ID = MATCH_HISTORY_TARGET_WORLD_ID,
			TARGET_RATE = MATCH_HISTORY_TARGET_RATE,
			NAME = MATCH_HISTORY_NAME,
			LEVEL = MATCH_HISTORY_LEVEL,
			RESULT = MATCH_HISTORY_RESULT,
			DATE = MATCH_HISTORY_DATE
		};
	}
}
