/*
 * Holds the guild boss ranking reply as plain fields with no getters: the own guild's rank and
 * points for today, yesterday and total, then per-period arrays of guild ID, name, points and
 * badge, plus the reward flag and rank history.
 */
using UnityEngine;

//----------------------------------------
// %S_RECV_GUILD_BOSS_RANK_DATA
// 
// ランキング情報取得通信のレスポンス
//----------------------------------------
public class S_RECV_GUILD_BOSS_RANK_DATA : JSONPack
{
	public int SELF_GUILD_RANK_TODAY;
	public int SELF_GUILD_POINT_TODAY;
	public int SELF_GUILD_RANK_YESTERDAY;
	public int SELF_GUILD_POINT_YESTERDAY;
	public int SELF_GUILD_RANK_TOTAL;
	public int SELF_GUILD_POINT_TOTAL;
	public int[] GUILD_ID_TODAY;
	public string[] GUILD_NAME_TODAY;
	public int[] GUILD_POINT_TODAY;
	public int[] GUILD_BADGE_TODAY;
	public int[] GUILD_ID_YESTERDAY;
	public string[] GUILD_NAME_YESTERDAY;
	public int[] GUILD_POINT_YESTERDAY;
	public int[] GUILD_BADGE_YESTERDAY;
	public int[] GUILD_ID_TOTAL;
	public string[] GUILD_NAME_TOTAL;
	public int[] GUILD_POINT_TOTAL;
	public int[] GUILD_BADGE_TOTAL;
	public int REWARD_RECV_FLAG;	// 報酬受け取り済みフラグ
	public int[] DAILY_RANK_HISTORY;	// 最新ランクから10日前までのランク履歴
}
