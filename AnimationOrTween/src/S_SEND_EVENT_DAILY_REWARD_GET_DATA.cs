/*
 * Pairs a byte DAY with a ushort EVENT_ID; both default to zero.
 */
using UnityEngine;

//SEND : デイリー報酬取得リクエスト
public class S_SEND_EVENT_DAILY_REWARD_GET_DATA:JSONPack
{
	public byte DAY;
	public ushort EVENT_ID;
}
