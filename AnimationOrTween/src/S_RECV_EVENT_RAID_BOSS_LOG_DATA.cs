/*
 * Carries a raid boss battle log as flat per-field arrays in a JSONPack reply. GET_RAID_BOSS_LOG
 * gathers all fifteen into one S_UT_RAID_BOSS_LOG, each under the same name without the
 * RAID_BOSS_LOG_ prefix.
 */
using System;

public class S_RECV_EVENT_RAID_BOSS_LOG_DATA : JSONPack								/* レイドボス戦歴取得通知 */
{
public UInt64[] RAID_BOSS_LOG_RAID_BOSS_ID;								/* RAID_BOSSID */
public UInt16[] RAID_BOSS_LOG_FIX_ID;								/* 敵ID */
public UInt16[] RAID_BOSS_LOG_BOSS_LV;								/* 討伐対象レベル */
/// <summary>
/// End and defeat times are kept as strings; nothing here parses them.
/// </summary>
public string[] RAID_BOSS_LOG_END_DATE;								/* 終了時間 */
public string[] RAID_BOSS_LOG_DEFEAT_DATE;								/* 撃破日付 */
public string[] RAID_BOSS_LOG_FIND_PLAYER_NAME;								/* 発見者名 */
public byte[] RAID_BOSS_LOG_FIND_FLAG;								/* 発見者フラグ */
/// <summary>
/// Current HP, read against BOSS_HP_MAX below: for example, 300 against a maximum of 1200 leaves a
/// quarter.
/// </summary>
public Int32[] RAID_BOSS_LOG_BOSS_HP;								/* 現在のボスHP */
public Int32[] RAID_BOSS_LOG_BOSS_HP_MAX;								/* ボスHP */
public byte[] RAID_BOSS_LOG_ALIVE_COUNT;								/* 生存数 */
public byte[] RAID_BOSS_LOG_MOST_DAMAGE_FLAG;								/* 一番倒したフラグ */
public byte[] RAID_BOSS_LOG_HP_FLAG;								/* 討伐HPフラグ */
public byte[] RAID_BOSS_LOG_STATE;								/* アタック状態 */
public byte[] RAID_BOSS_LOG_REWARD_FLAG;								/* 報酬獲得状態 */
public byte[] RAID_BOSS_LOG_HELP_COUNT;								/* 救援済み数 */

	/// <summary>
	/// Creates a new object on every call; a field added above needs its own line here, or it is
	/// left out of the result.
	/// </summary>
	public S_UT_RAID_BOSS_LOG GET_RAID_BOSS_LOG()
	{
		S_UT_RAID_BOSS_LOG __item = new S_UT_RAID_BOSS_LOG ();
		__item.RAID_BOSS_ID = RAID_BOSS_LOG_RAID_BOSS_ID;
		__item.FIX_ID = RAID_BOSS_LOG_FIX_ID;
		__item.BOSS_LV = RAID_BOSS_LOG_BOSS_LV;
		__item.END_DATE = RAID_BOSS_LOG_END_DATE;
		__item.DEFEAT_DATE = RAID_BOSS_LOG_DEFEAT_DATE;
		__item.FIND_PLAYER_NAME = RAID_BOSS_LOG_FIND_PLAYER_NAME;
		__item.FIND_FLAG = RAID_BOSS_LOG_FIND_FLAG;
		__item.BOSS_HP = RAID_BOSS_LOG_BOSS_HP;
		__item.BOSS_HP_MAX = RAID_BOSS_LOG_BOSS_HP_MAX;
		__item.ALIVE_COUNT = RAID_BOSS_LOG_ALIVE_COUNT;
		__item.MOST_DAMAGE_FLAG = RAID_BOSS_LOG_MOST_DAMAGE_FLAG;
		__item.HP_FLAG = RAID_BOSS_LOG_HP_FLAG;
		__item.STATE = RAID_BOSS_LOG_STATE;
		__item.REWARD_FLAG = RAID_BOSS_LOG_REWARD_FLAG;
		__item.HELP_COUNT = RAID_BOSS_LOG_HELP_COUNT;
		return __item;
	}


}
