/*
 * Carries one AUTH_CODE string, which is null until the caller sets it.
 */
using UnityEngine;


//SEND : トークン取得要求
public class S_SEND_DORSALIO_QUEST_TOKEN_DATA:JSONPack
{
	public string AUTH_CODE;
}
