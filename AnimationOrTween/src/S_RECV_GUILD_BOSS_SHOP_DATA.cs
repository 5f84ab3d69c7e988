/*
 * Holds only the boss piece count from the shop query, with no getters.
 */
using UnityEngine;

//----------------------------------------
// %S_RECV_GUILD_BOSS_SHOP_DATA
// 
// ショップに商品情報取得通信のレスポンス
//----------------------------------------
public class S_RECV_GUILD_BOSS_SHOP_DATA : JSONPack
{
	public int BOSS_PIECE_NUM;	// ボスの欠片
}
