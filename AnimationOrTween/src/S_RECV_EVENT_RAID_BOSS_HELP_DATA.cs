/*
 * Holds the names of players who helped against an event raid boss.
 */
using System;

public class S_RECV_EVENT_RAID_BOSS_HELP_DATA : JSONPack								/* イベントレイドボス救援者一覧取得通知 */
{
public string[] PLAYER_NAME;								/* プレイヤー名 */

}
