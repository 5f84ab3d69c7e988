/*
 * Carries one ACCESS_TOKEN string, which is null until the caller assigns it.
 */
using UnityEngine;


//SEND : アクセス情報要求
public class S_SEND_DORSALIO_QUEST_USERINFO_DATA:JSONPack
{
	public string ACCESS_TOKEN;
}
