/*
 * Holds the reply to a guild boss battle request and regroups the GUILD_BOSS_, SYSTEM_ and
 * SYNC_WATER_ fields into S_UT_GUILD_BOSS, S_UT_SYSTEM and S_UT_SYNC_WATER, through getters that
 * each build a new object per call. The remaining fields, such as BOSS_HP, the SKILL_ arrays,
 * PIECE_NUM and the round and rank values, belong to no group and are read directly.
 */
using UnityEngine;

//----------------------------------------
// %S_RECV_GUILD_BOSS_BATTLE_DATA
// 
// 戦闘クエリのレスポンス
//----------------------------------------
public class S_RECV_GUILD_BOSS_BATTLE_DATA : JSONPack
{
	public int BOSS_HP;	// ボスのHP
	public int SELF_GET_POINT;	// ラウンド勝者の獲得ポイント
	public int SELF_ROUND_POINT;	// ラウンドポイント
	public byte[] SKILL_SIDE;	// スキルを使った側
	public byte[] SKILL_LV;	// スキルのレベル
	public int[] SKILL_ID;	// 使ったスキル
	public int GUILD_BOSS_MAX_POINT;
	public int GUILD_BOSS_MAX_TIME;
	public string[] GUILD_BOSS_MEMBER_NAME;
	public int[] GUILD_BOSS_MEMBER_POINT;
	public byte GUILD_BOSS_ENERGY_NUM;
	/// <summary>
	/// Kept apart from the top-level BOSS_HP above, and only this one is copied by GET_GUILD_BOSS
	/// into S_UT_GUILD_BOSS.BOSS_HP.
	/// </summary>
	public int GUILD_BOSS_BOSS_HP;
	public int GUILD_BOSS_DEFEAT_TIME;
	public int GUILD_BOSS_ROUND;
	public string SYSTEM_SERVER_TIME;
	public byte SYSTEM_SERIAL_ENABLE;
	public byte SYSTEM_CPU_32BIT_LIMIT;
	public int PIECE_NUM;	// ボスの欠片
	public int GUILD_ROUND_POINT;	// ポイント
	public int GUILD_DMG_RANK;
	public ushort SYNC_WATER_NOW;
	public ushort SYNC_WATER_MAX;
	public int SYNC_WATER_TO_RECOVER;
	public S_UT_GUILD_BOSS GET_GUILD_BOSS()
	{
		var tmp = new S_UT_GUILD_BOSS();
		tmp.MAX_POINT = GUILD_BOSS_MAX_POINT;
		tmp.MAX_TIME = GUILD_BOSS_MAX_TIME;
		tmp.MEMBER_NAME = GUILD_BOSS_MEMBER_NAME;
		tmp.MEMBER_POINT = GUILD_BOSS_MEMBER_POINT;
		tmp.ENERGY_NUM = GUILD_BOSS_ENERGY_NUM;
		tmp.BOSS_HP = GUILD_BOSS_BOSS_HP;
		tmp.DEFEAT_TIME = GUILD_BOSS_DEFEAT_TIME;
		tmp.ROUND = GUILD_BOSS_ROUND;

		return tmp;
    }
	public S_UT_SYSTEM GET_SYSTEM()
	{
		var tmp = new S_UT_SYSTEM();
		tmp.SERVER_TIME = SYSTEM_SERVER_TIME;
		tmp.SERIAL_ENABLE = SYSTEM_SERIAL_ENABLE;
		tmp.CPU_32BIT_LIMIT = SYSTEM_CPU_32BIT_LIMIT;

		return tmp;
    }
	/// <summary>
	/// Copies the three SYNC_WATER_ values unchanged, with no range check between NOW and MAX.
	/// </summary>
	public S_UT_SYNC_WATER GET_SYNC_WATER()
	{
		var tmp = new S_UT_SYNC_WATER();
		tmp.NOW = SYNC_WATER_NOW;
		tmp.MAX = SYNC_WATER_MAX;
		tmp.TO_RECOVER = SYNC_WATER_TO_RECOVER;

		return tmp;
    }
}
