/*
 * Request payload naming one anecdote by a byte id, so only values 0 through 255 fit.
 */
using UnityEngine;


//SEND : 逸話の詳細リクエスト
public class S_SEND_ANECDOTE_DETAIL_DATA:JSONPack
{
	public byte ANECDOTE_ID;
}
