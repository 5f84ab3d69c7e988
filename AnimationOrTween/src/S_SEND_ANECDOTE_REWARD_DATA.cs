/*
 * Carries one byte ANECDOTE_ID, the same shape as S_SEND_ANECDOTE_DETAIL_DATA.
 */
using UnityEngine;


//SEND : 逸話の報酬獲得リクエスト
public class S_SEND_ANECDOTE_REWARD_DATA:JSONPack
{
	public byte ANECDOTE_ID;
}
