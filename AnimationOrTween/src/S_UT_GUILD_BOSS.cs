/*
 * Holds guild boss state: point and time limits, member names and points as arrays, and single
 * values for energy, boss HP, defeat time and round. Print logs each field.
 */
using UnityEngine;

public class S_UT_GUILD_BOSS
{
	public int MAX_POINT;
	public int MAX_TIME;
	public string[] MEMBER_NAME;
	public int[] MEMBER_POINT;
	/// <summary>
	/// byte, so this count stays between 0 and 255.
	/// </summary>
	public byte ENERGY_NUM;
	public int BOSS_HP;
	public int DEFEAT_TIME;
	public int ROUND;

	public void Print()
	{
		Debug.Log(this.MAX_POINT);
		Debug.Log(this.MAX_TIME);
		Debug.Log(this.MEMBER_NAME);
		Debug.Log(this.MEMBER_POINT);
		Debug.Log(this.ENERGY_NUM);
		Debug.Log(this.BOSS_HP);
		Debug.Log(this.DEFEAT_TIME);
		Debug.Log(this.ROUND);
	}
}
